/*
 * Declares the COM vtable binding for a formulated raster: Create takes a distribution type and an
 * optional value, and MakeDERasterDataset turns a path, cell size and extent into a raster dataset
 * element.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	using ESRI.ArcGIS.Geodatabase;
	using ESRI.ArcGIS.Geometry;

	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("B81BA228-6C79-4A69-BB30-BA35BCD9E710")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPRasterFormulated
	{
		#region Methods

		/// <summary>
		/// Value travels by reference as a VARIANT, and [Optional] lets callers that honor the
		/// marker leave it out.
		/// </summary>
		void Create(esriRasterDistributionEnum Type, [Optional] ref object Value);
		
		IDERasterDataset MakeDERasterDataset(string PathName, double CellSize, IEnvelope Extent);

		#endregion Methods
	}
}
