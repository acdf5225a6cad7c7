/*
 * Wraps a COM geoprocessing data type that implements IGPRasterGDBEnvCompressionType and
 * IGPDataType. Managed code sees only extern calls that the runtime routes to the COM object. The
 * type supplies its name, help and metadata strings, builds IGPValue instances from text, and
 * validates other data types and candidate values. IClone lets the type itself be copied and
 * compared. No field or managed logic sits between the caller and COM, so every result depends on
 * the underlying object.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
    using ESRI.ArcGIS.esriSystem;
    using ESRI.ArcGIS.Geodatabase;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This CLSID determines which COM class gets instantiated when the wrapper is created with
    /// new. ClassInterfaceType.None exposes only the interfaces listed on the declaration.
    /// </summary>
    [Guid("3a6e3231-e3e8-4827-b8bd-49e17b43d1a9")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class GPRasterGDBEnvCompressionTypeClass : GPRasterGDBEnvCompressionType, IGPRasterGDBEnvCompressionType, IGPDataType, IClone
    {
        /// <summary>
        /// get_Name and get_DisplayName both return strings marshaled from BSTRs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_Name();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_DisplayName();
        /// <summary>
        /// get_ControlCLSID returns a UID object and get_FullName returns an IName. Both arrive as
        /// COM interface pointers wrapped for managed use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern UID get_ControlCLSID();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IName get_FullName();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_HelpFile();
        /// <summary>
        /// get_HelpContext returns a plain int that needs no marshaling attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_HelpContext();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_MetadataFile();
        /// <summary>
        /// CreateValue produces a new IGPValue from text. SetAsText on a value class, by contrast,
        /// fills an object that already exists.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPValue CreateValue([In, MarshalAs(UnmanagedType.BStr)] string text);
        /// <summary>
        /// Both validators report their result as an IGPMessage object rather than a status code.
        /// ValidateValue also receives an IGPDomain alongside the value being checked.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage ValidateDataType([In, MarshalAs(UnmanagedType.Interface)] IGPDataType Type);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage ValidateValue([In, MarshalAs(UnmanagedType.Interface)] IGPValue Value, [In, MarshalAs(UnmanagedType.Interface)] IGPDomain Domain);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IClone Clone();
        /// <summary>
        /// Assign, IsEqual and IsIdentical take the other object through its IClone interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In, MarshalAs(UnmanagedType.Interface)] IClone src);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IClone other);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In, MarshalAs(UnmanagedType.Interface)] IClone other);
    }
}
