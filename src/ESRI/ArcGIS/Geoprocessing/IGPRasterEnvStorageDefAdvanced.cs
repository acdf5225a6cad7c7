/*
 * Declares a COM interface with one read-write string property, CreationOptions; its DispId serves
 * late binding, while vtable calls use member position.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	
	[ComImport]
	[Guid("77DFC4EB-7FFA-4D81-AE70-5A9B3EBF026E")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPRasterEnvStorageDefAdvanced
	{
		#region Methods

		[DispId(0x60010000)]
		string CreationOptions { get; set; }

		#endregion Methods
	}
}
