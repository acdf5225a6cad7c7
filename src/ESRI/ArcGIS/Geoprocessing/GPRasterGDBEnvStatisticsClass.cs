/*
 * Wraps a COM raster geodatabase statistics environment value that is exposed through
 * IGPRasterGDBEnvStatistics and IGPValue. Every method is an extern InternalCall with no managed
 * body, so behaviour lives entirely in the COM object. A failing HRESULT becomes a managed
 * exception. The value can report its data type, take and give text, be cloned and compared, and
 * be written to or read from XML or an IStream.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
    using ESRI.ArcGIS.esriSystem;
    using ESRI.ArcGIS.Geodatabase;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// When this wrapper is created, the CLSID is passed to COM so that the matching object is
    /// activated instead of a managed constructor running.
    /// </summary>
    [Guid("94f81626-002e-4c51-8829-a04c6cb5e8ea")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class GPRasterGDBEnvStatisticsClass : GPRasterGDBEnvStatistics, IGPRasterGDBEnvStatistics, IGPValue, IClone, IXMLSerialize, IPersistStream
    {
        /// <summary>
        /// get_DataType returns the IGPDataType object that describes this value, wrapped as a
        /// managed interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPDataType get_DataType();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEmpty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
        /// <summary>
        /// The BStr attribute converts the returned BSTR into a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetAsText();
        /// <summary>
        /// SetAsText reports its outcome as an IGPMessage object, and the caller must inspect it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage SetAsText([In, MarshalAs(UnmanagedType.BStr)] string text);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IClone Clone();
        /// <summary>
        /// Assign, IsEqual and IsIdentical receive the other object through IClone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In, MarshalAs(UnmanagedType.Interface)] IClone src);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IClone other);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In, MarshalAs(UnmanagedType.Interface)] IClone other);
        /// <summary>
        /// Serialize and Deserialize use IXMLSerializeData for XML persistence. The IPersistStream
        /// members that follow persist the same value to a stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Serialize([In, MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);
        /// <summary>
        /// The CLSID returned through the out parameter lets a stream reader recreate this COM
        /// class before Load runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassID(out Guid pClassID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.Interface)] IStream pstm);
        /// <summary>
        /// A nonzero fClearDirty asks the object to reset its dirty state once Save has written the
        /// stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] int fClearDirty);
        /// <summary>
        /// The size bound comes back through an out _ULARGE_INTEGER.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSizeMax(out _ULARGE_INTEGER pcbSize);
    }
}
