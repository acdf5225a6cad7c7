/*
 * Wraps a COM geoprocessing data type that implements IGPRasterGDBEnvPyramidType together with
 * IGPDataType and IClone. Every member is an extern call that the runtime dispatches to the COM
 * object. There is no managed state to keep in sync and no call order is imposed on the managed
 * side. The type reports descriptive strings and help details, constructs IGPValue objects from
 * text, and validates data types and values against a domain.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
    using ESRI.ArcGIS.esriSystem;
    using ESRI.ArcGIS.Geodatabase;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM activates the class identified by this CLSID when the wrapper is constructed.
    /// </summary>
    [Guid("59ba607a-071b-44f3-806e-cd4751c49eb9")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class GPRasterGDBEnvPyramidTypeClass : GPRasterGDBEnvPyramidType, IGPRasterGDBEnvPyramidType, IGPDataType, IClone
    {
        /// <summary>
        /// get_Name, get_DisplayName, get_HelpFile and get_MetadataFile all return strings
        /// marshaled from BSTRs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_Name();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_DisplayName();
        /// <summary>
        /// get_ControlCLSID returns a UID object rather than a raw Guid.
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
        /// get_HelpContext returns an int with no marshaling attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_HelpContext();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_MetadataFile();
        /// <summary>
        /// CreateValue is the path from text to a new IGPValue object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPValue CreateValue([In, MarshalAs(UnmanagedType.BStr)] string text);
        /// <summary>
        /// ValidateDataType receives another IGPDataType, and ValidateValue receives a value plus
        /// an IGPDomain. Each returns an IGPMessage object with its outcome.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage ValidateDataType([In, MarshalAs(UnmanagedType.Interface)] IGPDataType Type);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage ValidateValue([In, MarshalAs(UnmanagedType.Interface)] IGPValue Value, [In, MarshalAs(UnmanagedType.Interface)] IGPDomain Domain);
        /// <summary>
        /// These IClone members let the type object be duplicated or compared with another IClone.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IClone Clone();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In, MarshalAs(UnmanagedType.Interface)] IClone src);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IClone other);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In, MarshalAs(UnmanagedType.Interface)] IClone other);
    }
}
