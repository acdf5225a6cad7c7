/*
 * Wraps a creatable COM geoprocessing function class, identified by its Guid, for calls through
 * IGPFunction. Every method is an extern InternalCall stub that COM interop dispatches to the
 * native object, with arguments marshalled as interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("effae3c7-d681-428c-9fe4-b28af7208c0a")]
	public class GPServerCachingManageMapCacheTilesWorkerClass : GPServerCachingManageMapCacheTilesWorker, IGPFunction
	{
		/// <summary>
		/// The native bool answer is passed straight through.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual bool IsLicensed();
		/// <summary>
		/// The returned object arrives as a VARIANT, so its managed type follows whatever the
		/// native side puts in it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object GetRenderer([In, MarshalAs(UnmanagedType.Interface)] IGPParameter pParam);
		/// <summary>
		/// updateValues travels as a plain input flag beside the paramvalues and envMgr interface
		/// pointers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IGPMessages Validate([In, MarshalAs(UnmanagedType.Interface)] IArray paramvalues, [In] bool updateValues, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr);
		/// <summary>
		/// There is no return value, so TrackCancel and message are handed over as interface
		/// pointers for the native code to use.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void Execute([In, MarshalAs(UnmanagedType.Interface)] IArray paramvalues, [In, MarshalAs(UnmanagedType.Interface)] ITrackCancel TrackCancel, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr, [In, MarshalAs(UnmanagedType.Interface)] IGPMessages message);
	}
}
