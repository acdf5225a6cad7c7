/*
 * Wraps a creatable COM geoprocessing function, and every member is an extern InternalCall
 * forwarded to the COM object. Validate takes the parameter array, an updateValues flag and an
 * environment manager, and returns messages. Execute takes the same array plus a cancel tracker,
 * an environment manager and a messages object it writes into, since it returns nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("B28D53D5-612A-4C93-9F11-5D4B7B7CF2F5")]
	public class GPCreateMapServerCacheClass : GPCreateMapServerCache, IGPFunction
	{
		#region "IGPFunction Methods"
		/// <summary>
		/// Results come back as a returned IGPMessages object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPMessages Validate([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray paramvalues, [In] bool updateValues, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Execute([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray paramvalues, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.ITrackCancel TrackCancel, [In, MarshalAs(UnmanagedType.Interface)] IGPEnvironmentManager envMgr, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPMessages message);

		/// <summary>
		/// The result is marshalled as a VARIANT, so the managed caller receives a boxed object
		/// whose type depends on what the COM object puts in it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetRenderer([In, MarshalAs(UnmanagedType.Interface)] IGPParameter pParam );

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsLicensed();
		#endregion
	}
}
