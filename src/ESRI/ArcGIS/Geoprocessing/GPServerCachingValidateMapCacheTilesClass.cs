/*
 * Wraps a creatable COM geoprocessing function class, identified by its Guid, used through
 * IGPFunction. Each method is an extern InternalCall stub, so COM interop forwards it to the
 * native object and marshals arguments as interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("1cf3ff42-1c26-42bd-8789-263f14bc4bc4")]
	public class GPServerCachingValidateMapCacheTilesClass : GPServerCachingValidateMapCacheTiles, IGPFunction
	{
		/// <summary>
		/// The native check returns a bool that is surfaced unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual bool IsLicensed();
		/// <summary>
		/// The result is marshalled as a VARIANT, so callers receive an object whose type the
		/// native side decides.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object GetRenderer([In, MarshalAs(UnmanagedType.Interface)] IGPParameter pParam);
		/// <summary>
		/// The two object parameters go in as interface pointers, and the collected messages return
		/// as an IGPMessages interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IGPMessages Validate([In, MarshalAs(UnmanagedType.Interface)] IArray paramvalues, [In] bool updateValues, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr);
		/// <summary>
		/// Execute returns void, so the caller receives output only through the passed-in objects
		/// such as message.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void Execute([In, MarshalAs(UnmanagedType.Interface)] IArray paramvalues, [In, MarshalAs(UnmanagedType.Interface)] ITrackCancel TrackCancel, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr, [In, MarshalAs(UnmanagedType.Interface)] IGPMessages message);
	}
}
