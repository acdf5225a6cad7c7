/*
 * Declares the COM vtable binding for a list of IGPParameterInfo objects, edited by appending,
 * inserting or removing at an int index, or clearing it.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	
	[ComImport]
	[Guid("0785EAB1-F0F7-4CF7-A813-2E67612B0FE4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPParameterInfos
	{
		#region Methods

		void Add(IGPParameterInfo pParmInfo);
		
		void Insert(int Index, IGPParameterInfo pParmInfo);
		
		void Remove(int Index);
		
		void RemoveAll();

		#endregion Methods
	}
}
