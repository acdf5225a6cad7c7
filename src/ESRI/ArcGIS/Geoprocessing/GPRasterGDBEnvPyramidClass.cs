/*
 * Wraps a COM raster geodatabase pyramid environment value that is exposed through
 * IGPRasterGDBEnvPyramid3. The wrapper has no managed fields or bodies. Each call is forwarded by
 * the runtime to the COM object, and failing HRESULTs come back as exceptions. The value can
 * describe its data type, move to and from text, be cloned and compared, and persist through XML
 * serialization or an IStream.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
    using ESRI.ArcGIS.esriSystem;
    using ESRI.ArcGIS.Geodatabase;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID names the COM class to create. FCanCreate marks the class as creatable, so
    /// constructing this wrapper creates the COM object.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("23fb67ca-72ad-4a7b-b4ac-3705c1c5d6cf")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class GPRasterGDBEnvPyramidClass : GPRasterGDBEnvPyramid, IGPRasterGDBEnvPyramid3, IGPValue, IClone, IXMLSerialize, IPersistStream
    {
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
        /// Text leaves COM as a BSTR and arrives as a managed string. SetAsText sends text the
        /// other way.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetAsText();
        /// <summary>
        /// SetAsText returns an IGPMessage object instead of an error code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage SetAsText([In, MarshalAs(UnmanagedType.BStr)] string text);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IClone Clone();
        /// <summary>
        /// Assign takes its source as an IClone interface pointer. IsEqual and IsIdentical return
        /// marshaled booleans.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In, MarshalAs(UnmanagedType.Interface)] IClone src);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IClone other);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In, MarshalAs(UnmanagedType.Interface)] IClone other);
        /// <summary>
        /// Serialize and Deserialize handle the XML path. Load and Save further down are the stream
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Serialize([In, MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassID(out Guid pClassID);
        /// <summary>
        /// Load and Save work on a COM IStream. A nonzero fClearDirty passed to Save requests that
        /// the dirty state be reset after writing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.Interface)] IStream pstm);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] int fClearDirty);
        /// <summary>
        /// GetSizeMax writes its size bound into an out _ULARGE_INTEGER, the unsigned 64-bit COM
        /// structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSizeMax(out _ULARGE_INTEGER pcbSize);
    }
}
