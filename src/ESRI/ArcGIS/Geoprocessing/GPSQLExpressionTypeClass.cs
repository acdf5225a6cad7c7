/*
 * Exposes a creatable COM class for an SQL expression geoprocessing data type to managed code.
 * Every property getter and method is an extern InternalCall stub, so the runtime forwards each
 * call through COM interop to the native object named by the class Guid. Strings cross the
 * boundary as BSTRs and objects as interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// FCanCreate lets managed code construct the native object for this Guid with new.
	/// ClassInterfaceType.None means no class interface is generated, so members are reached
	/// through the listed interfaces.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("ba73590f-5f77-47af-aa9d-69a1489f5020")]
	public class GPSQLExpressionTypeClass : GPSQLExpressionType, IGPSQLExpressionType, IGPStringType, IGPDataType, IClone
	{
		/// <summary>
		/// Each returned BSTR is converted by the marshaller into a managed string.
		/// </summary>
		public extern virtual string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		public extern virtual string DisplayName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// ControlCLSID and FullName come back as COM interface pointers wrapped for managed use.
		/// </summary>
		public extern virtual UID ControlCLSID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public extern virtual IName FullName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public extern virtual string HelpFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// HelpContext is a plain int, so it needs no MarshalAs attribute.
		/// </summary>
		public extern virtual int HelpContext { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public extern virtual string MetadataFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// The text goes out as an input-only BSTR, and the IGPValue result comes back as an
		/// interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IGPValue CreateValue([In, MarshalAs(UnmanagedType.BStr)] string text);
		/// <summary>
		/// The argument and the IGPMessage result both cross the boundary as interface pointers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IGPMessage ValidateDataType([In, MarshalAs(UnmanagedType.Interface)] IGPDataType Type);
		/// <summary>
		/// Value and Domain are both passed in as interface pointers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IGPMessage ValidateValue([In, MarshalAs(UnmanagedType.Interface)] IGPValue Value, [In, MarshalAs(UnmanagedType.Interface)] IGPDomain Domain);
		/// <summary>
		/// Clone returns an IClone interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IClone Clone();
		/// <summary>
		/// Assign, IsEqual and IsIdentical each take the other object as an input-only IClone
		/// interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void Assign([In, MarshalAs(UnmanagedType.Interface)] IClone src);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IClone other);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual bool IsIdentical([In, MarshalAs(UnmanagedType.Interface)] IClone other);
	}
}
