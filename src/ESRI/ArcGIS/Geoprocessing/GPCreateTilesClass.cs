/*
 * Wraps a creatable COM object that produces tiles. The CreateTiles calls take an array of inputs,
 * the second one also a ratio, and GetNextTile returns one envelope per call. GetNextTile and
 * Reset take no arguments, so the position between calls must be kept inside the COM object, and
 * each instance carries its own iteration state.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("B2C861D1-5957-4BF9-AF30-870B4D61A5FF")]
	public class GPCreateTilesClass : GPCreateTiles, IGPCreateTiles
	{
		#region "IGPCreateTiles Methods"
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CreateTiles([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray pInputs);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CreateTilesByPercentage([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray pInputs, [In] double ratio);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        /// <summary>
        /// Each call returns an IEnvelope interface pointer, and the wrapper adds no
        /// end-of-sequence check of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ESRI.ArcGIS.Geometry.IEnvelope GetNextTile();
		#endregion
	}
}
