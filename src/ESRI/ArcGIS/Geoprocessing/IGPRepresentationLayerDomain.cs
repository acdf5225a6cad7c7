/*
 * Declares the COM vtable binding for a representation layer domain whose geometry types are added
 * or deleted one esriGeometryType at a time.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	using ESRI.ArcGIS.Geometry;

	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("D077B637-868A-4AC0-9F8E-1A3308560C92")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPRepresentationLayerDomain
	{
		#region Methods

		void AddType(esriGeometryType Type);
		
		void DeleteType(esriGeometryType Type);

		#endregion Methods
	}
}
