/*
 * Declares a hidden COM interface with a single IsNull method that takes no arguments and returns
 * nothing; FHidden keeps the type out of type library browsers.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	using System;
	using System.Runtime.InteropServices;

	
	[ComImport]
	[Guid("F3348DB1-2FE4-429F-943B-0BEF6695DE1B")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPProtectNames
	{
		#region Methods

		void IsNull();

		#endregion Methods
	}
}
