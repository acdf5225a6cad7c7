/*
 * Declares the COM binding for two read-write result options, a densify flag and a transport type
 * from GeoDatabaseDistributed.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	using ESRI.ArcGIS.GeoDatabaseDistributed;

	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("25842766-41A0-43C7-8718-5E74E20B562E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPResultOptions2
	{
		#region Methods

		[DispId(0x60010000)]
		bool DensifyFeatures { get; set; }

		/// <summary>
		/// DispIds only label members for late binding; vtable calls follow declaration order, so
		/// the skipped id does not shift this slot.
		/// </summary>
		[DispId(0x60010002)]
		esriGDSTransportType TransportType { get; set; }

		#endregion Methods
	}
}
