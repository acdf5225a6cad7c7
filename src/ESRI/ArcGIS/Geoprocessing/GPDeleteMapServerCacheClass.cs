/*
 * Wraps a native COM geoprocessing function so .NET code can create and call it. The runtime
 * activates the class registered under the Guid attribute, and each extern method forwards its
 * arguments through COM interop to that object's IGPFunction implementation, with no managed logic
 * in between.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, Guid("D9BD0F46-BC3B-40B7-9FF8-93C521A589BF"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class GPDeleteMapServerCacheClass : GPDeleteMapServerCache, IGPFunction
	{
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsLicensed();
        /// <summary>
        /// The VARIANT result is unmarshaled into a plain object, so callers must test its runtime
        /// type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetRenderer([In, MarshalAs(UnmanagedType.Interface)] IGPParameter pParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ESRI.ArcGIS.Geodatabase.IGPMessages Validate([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray paramvalues, [In] bool updateValues, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr);
        /// <summary>
        /// Returns nothing, and its only inputs to the native code are the four interface pointers
        /// passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray paramvalues, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.ITrackCancel TrackCancel, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPMessages message);
	}
}
