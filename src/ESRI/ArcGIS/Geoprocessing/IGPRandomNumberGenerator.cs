/*
 * Declares the COM vtable binding for a random number generator seeded with an int and a generator
 * type, with Reset and a GetValue that names the distribution as a string.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("F6ADCF0E-13BB-4CD9-B6C6-630FFCC8052B")]
	public interface IGPRandomNumberGenerator
	{
		#region Methods

		void Initialize(int Seed, esriRandomNumberGeneratorType Type);
		
		void Reset();
		
		double GetValue(string distribution);

		#endregion Methods
	}
}
