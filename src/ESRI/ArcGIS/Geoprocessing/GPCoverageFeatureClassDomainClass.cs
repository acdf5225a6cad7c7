/*
 * Wraps a creatable COM coclass, identified by its Guid, that serves as a domain over coverage
 * feature classes. Every member is an extern InternalCall, so calls pass straight to the COM
 * object, and the state that AddType, DeleteType and SetTopologyFilter change is kept there.
 * MemberOf and MakeList then work from that same object. The object can also be cloned and
 * compared through IClone and persisted through IXMLSerialize or IPersistStream. Reading back
 * needs the matching pair: Deserialize for Serialize output and Load for Save output.
 */
using System;
using System.Runtime.InteropServices;
namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// ClassInterfaceType.None exposes only the listed interfaces, so callers cast to
	/// IGPCoverageFeatureClassDomain to reach AddType and the other domain calls.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("3FE7B260-CE52-11D5-933A-0080C71A3226")]
	public class GPCoverageFeatureClassDomainClass : GPCoverageFeatureClassDomain, ESRI.ArcGIS.esriSystem.IClone, ESRI.ArcGIS.esriSystem.IXMLSerialize, ESRI.ArcGIS.esriSystem.IPersistStream, ESRI.ArcGIS.Geodatabase.IGPDomain, IGPCoverageFeatureClassDomain
	{
		#region "IClone, IXMLSerialize and IPersistStream Methods"
		/// <summary>
		/// Returns the copy as an IClone interface pointer, which the caller casts to the interface
		/// it needs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.esriSystem.IClone Clone();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Assign([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IClone src);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IClone other);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsIdentical([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IClone other);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Serialize([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IXMLSerializeData data);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IXMLSerializeData data);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetClassID(out System.Guid pClassID);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void IsDirty();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Load([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IStream pstm);

		/// <summary>
		/// A nonzero fClearDirty clears the dirty state after writing, and zero leaves it set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Save([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IStream pstm, [In] int fClearDirty);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetSizeMax(out ESRI.ArcGIS.esriSystem._ULARGE_INTEGER pcbSize);
		#endregion

		#region "IGPDomain Methods"
		/// <summary>
		/// The returned message reports whether the value belongs to the domain as the COM object
		/// currently holds it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPMessage MemberOf([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPValue Value);
		#endregion

		#region "IGPCoverageFeatureClassDomain Methods"

		/// <summary>
		/// Takes one coverage feature class type as an enum value. Nothing is returned, so the
		/// call's only effect is on the COM object's internal state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void AddType([In] ESRI.ArcGIS.DataSourcesFile.esriCoverageFeatureClassType Type);

		/// <summary>
		/// Takes the same enum type as AddType and likewise returns nothing, so its effect also
		/// stays inside the object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void DeleteType([In] ESRI.ArcGIS.DataSourcesFile.esriCoverageFeatureClassType Type);

		/// <summary>
		/// Takes a value as an interface pointer and returns an IArray built by the COM object, so
		/// the caller holds only an interface pointer to the result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.esriSystem.IArray MakeList([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPValue pValue);

		/// <summary>
		/// The bool crosses as a VARIANT_BOOL, the default for COM interop, together with a
		/// topology enum value. The call returns nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetTopologyFilter([In] bool filter, [In] ESRI.ArcGIS.DataSourcesFile.esriFeatureClassTopology Type);

		#endregion

	}
}
