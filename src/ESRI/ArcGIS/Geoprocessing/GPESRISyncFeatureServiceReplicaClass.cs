/*
 * Provides a creatable .NET wrapper for a native geoprocessing function. Every member is an extern
 * COM interop call into the object activated from the Guid attribute, and no managed fields hold
 * state between calls.
 */
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("42C961B1-60B8-4258-863C-D4D77623871F"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class GPESRISyncFeatureServiceReplicaClass : GPESRISyncFeatureServiceReplica, IGPFunction
	{
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsLicensed();
        /// <summary>
        /// The pParam interface goes in, and the result comes back as a VARIANT unmarshaled into an
        /// object of whatever type the native side supplies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetRenderer([In, MarshalAs(UnmanagedType.Interface)] IGPParameter pParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPMessages Validate([In, MarshalAs(UnmanagedType.Interface)] IArray paramvalues, [In] bool updateValues, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute([In, MarshalAs(UnmanagedType.Interface)] IArray paramvalues, [In, MarshalAs(UnmanagedType.Interface)] ITrackCancel TrackCancel, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr, [In, MarshalAs(UnmanagedType.Interface)] IGPMessages message);
	}
}
