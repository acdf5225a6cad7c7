/*
 * Declares a hidden COM interface with one read-write bool property, CheckSchema, reached through
 * its vtable slot or its DispId.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("5E4BD402-B643-4358-BFE4-4B4B1E7F84B3")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IGPSchemaCheckImpl
	{
		#region Methods

		[DispId(0x60010000)]
		bool CheckSchema { get; set; }

		#endregion Methods
	}
}
