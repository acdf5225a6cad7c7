/*
 * Declares the COM vtable binding for a point whose only member sets its X and Y coordinates as
 * doubles.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("A3CD267B-86A1-4ED6-A8DD-5AE09B84F00E")]
	public interface IGPPoint
	{
		#region Methods

		void SetCoords(double X, double Y);

		#endregion Methods
	}
}
