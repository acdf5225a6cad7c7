/*
 * Wraps a creatable COM factory class, identified by its Guid, that managed code calls through
 * IGPFunctionFactory. Each method is an extern InternalCall stub forwarded by COM interop, so
 * function lookup happens entirely on the native side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// FCanCreate allows new to create the native factory object.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("14dbf4fc-b5f0-4517-a0e4-cc646f62f238")]
	public class GPServerCachingFunctionFactoryClass : GPServerCachingFunctionFactory, IGPFunctionFactory
	{
		/// <summary>
		/// GetFunction and GetFunctionName both pass Name as an input-only BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IGPFunction GetFunction([In, MarshalAs(UnmanagedType.BStr)] string Name);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IGPName GetFunctionName([In, MarshalAs(UnmanagedType.BStr)] string Name);
		/// <summary>
		/// GetFunctionNames and GetFunctionEnvironments take no arguments and return enumerator
		/// interfaces that callers walk natively.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IEnumGPName GetFunctionNames();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IEnumGPEnvironment GetFunctionEnvironments();
	}
}
