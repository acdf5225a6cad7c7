/*
 * Makes a native geoprocessing function creatable from .NET. The runtime activates the COM class
 * named by the Guid attribute and routes each extern IGPFunction member straight to it, so the
 * work is done natively rather than in this class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("F1E917EC-2244-4667-9A90-D187D56C9214")]
	public class GPESRICreateFeatureServiceReplicaClass : GPESRICreateFeatureServiceReplica, IGPFunction
	{
        /// <summary>
        /// The bool result is converted from the COM VARIANT_BOOL that the native method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsLicensed();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetRenderer([In, MarshalAs(UnmanagedType.Interface)] IGPParameter pParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ESRI.ArcGIS.Geodatabase.IGPMessages Validate([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray paramvalues, [In] bool updateValues, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr);
        /// <summary>
        /// TrackCancel and the messages object are passed as separate interfaces, each marshaled as
        /// an [In] interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray paramvalues, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.ITrackCancel TrackCancel, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPMessages message);
	}
}
