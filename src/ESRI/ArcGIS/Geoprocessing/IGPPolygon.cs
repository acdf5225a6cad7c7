/*
 * Declares the COM vtable binding for a polygon built from IGPPoint objects or raw X and Y pairs,
 * and read back by int index.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("3F78D6D8-0B9A-4677-AE55-84FF0519549D")]
	public interface IGPPolygon
	{
		#region Methods

		IGPPoint GetPoint(int Index);

		void AddPoint(IGPPoint Point);
		
		/// <summary>
		/// Coordinates come back through two out doubles instead of a returned point.
		/// </summary>
		void GetCoords(int Index, out double X, out double Y);
		
		void AddCoords(double X, double Y);

		#endregion Methods
	}
}
