/*
 * Wraps a creatable COM coclass, identified by the Guid on the class, that serves as a
 * geoprocessing domain. Every member is an extern InternalCall forwarded to the COM object, so all
 * behaviour and state live there. The members copy and compare the object (IClone), write it to
 * and read it from XML (IXMLSerialize) or a binary stream (IPersistStream), expose browse filters
 * for opening and saving (IGxFilterInfo), and test whether a value belongs to the domain
 * (MemberOf). A round trip needs the matching pair: XML written by Serialize is read back by
 * Deserialize, and a stream written by Save is read back by Load.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// With ClassInterfaceType.None, COM callers reach this object only through the interfaces
	/// listed after the base type.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("B5C0DBCB-9953-4E01-A753-88C7EC07AF4F")]
	public class GPCovAnnoDomainClass : GPCovAnnoDomain, ESRI.ArcGIS.esriSystem.IClone, ESRI.ArcGIS.esriSystem.IXMLSerialize, ESRI.ArcGIS.esriSystem.IPersistStream, ESRI.ArcGIS.Geodatabase.IGPDomain, IGPAnnoDomain, ESRI.ArcGIS.Geodatabase.IGxFilterInfo
	{
		#region "IClone, IXMLSerialize and IPersistStream Methods"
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

		/// <summary>
		/// Writes the object's CLSID into the out parameter, which lets a stream reader know which
		/// class to create before it calls Load.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetClassID(out System.Guid pClassID);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void IsDirty();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Load([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IStream pstm);

		/// <summary>
		/// Under IPersistStream, a nonzero fClearDirty clears the object's dirty state after
		/// writing, and zero leaves that state as it was.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Save([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IStream pstm, [In] int fClearDirty);

		/// <summary>
		/// Reports an upper bound on the bytes Save would write, as a 64-bit unsigned value, so a
		/// caller can size a stream beforehand.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetSizeMax(out ESRI.ArcGIS.esriSystem._ULARGE_INTEGER pcbSize);
		#endregion

		#region "IGxFilterInfo Properties"
		/// <summary>
		/// Both filter properties return an IArray interface pointer built by the COM object.
		/// </summary>
		public virtual extern ESRI.ArcGIS.esriSystem.IArray OpenGxObjectFilters
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		public virtual extern ESRI.ArcGIS.esriSystem.IArray SaveGxObjectFilters
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		#endregion

		#region "IGPDomain Methods"
		/// <summary>
		/// Returns a message describing whether the value lies in this domain. The value crosses as
		/// an interface pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPMessage MemberOf([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPValue Value);
		#endregion
	}
}
