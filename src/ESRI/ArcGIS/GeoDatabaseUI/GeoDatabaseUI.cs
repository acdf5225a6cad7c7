/*
 * Declares COM interop bindings for geodatabase user-interface components: two creatable class
 * wrappers and a set of IUnknown-based interfaces covering field calculation, export, version and
 * privilege dialogs, query pages and table display settings. No member has a managed body. Each
 * one is either an InternalCall extern or an interface member, so the runtime forwards every call
 * to the native COM object through its vtable. Window handles cross as int tagged with the
 * OLE_HANDLE alias, strings cross as BSTR, and object arguments cross as interface pointers. A
 * caller gets an object either by creating one of the class types or by casting a native object to
 * one of the interfaces, which makes the runtime issue a QueryInterface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
	/// <summary>
	/// The runtime creates this class from the COM class id in the Guid and routes each extern call
	/// to the native object. ClassInterfaceType.None stops .NET from generating a class interface,
	/// so callers reach the object only through the interfaces it lists.
	/// </summary>
	[ComImport, Guid("D94954D3-FD95-4D12-9AAB-B6C08C433439"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class GdbAdminWindowFactoryClass : GdbAdminWindowFactory, IGdbAdminWindowFactory
	{
		/// <summary>
		/// An extern with InternalCall and no body, so the runtime routes the call to the native
		/// object's IGdbAdminWindowFactory slot. For that reason these three members must keep the
		/// same signatures and order as that interface's declarations.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Open([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IWorkspace workspace);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ShowConnectedUsers([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IWorkspace workspace);
		/// <summary>
		/// Takes a dataset name rather than a workspace. A null argument goes out as a null
		/// interface pointer, and how the native side treats it is up to that object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ShowDatasetLocks([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IDatasetName dataset);
	}

	/// <summary>
	/// Follows the same creatable-wrapper pattern as the admin window factory class. The Guid is
	/// the class id used for creation, and the single method is forwarded to
	/// IHistoricalMarkerManager.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("281507BA-493D-4DEF-94A7-B0B5550D06FD")]
	public class HistoricalMarkerManagerClass : HistoricalMarkerManager, IHistoricalMarkerManager
	{
		/// <summary>
		/// The parent window handle is passed as a plain 32-bit int. ComAliasName only records the
		/// OLE_HANDLE type-library name and changes no marshaling.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DoModal([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IHistoricalWorkspace historicalWorkspace, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParentWnd);
	}

	/// <summary>
	/// InterfaceIsIUnknown makes this an IUnknown-only interface. Calls go by vtable slot in
	/// declaration order, so reordering, inserting or removing members anywhere in such an
	/// interface sends calls to the wrong native method.
	/// </summary>
	[ComImport, Guid("28232C3A-D7D8-450C-A1DA-9C1EF5A5A175"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICalculator
	{
		/// <summary>
		/// Returns an envelope as an interface pointer. The runtime wraps a non-null result in a
		/// runtime callable wrapper, and a null pointer comes back as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		ESRI.ArcGIS.Geometry.IEnvelope Calculate();
	}

	/// <summary>
	/// If this is implemented in managed code and handed to native code, the runtime exposes the
	/// object through a COM callable wrapper, and these three members fill its vtable slots in this
	/// order.
	/// </summary>
	[ComImport, Guid("4FFEA595-65D7-431A-A102-F8377402DC88"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICalculatorCallback
	{
		/// <summary>
		/// The bool parameters and the result carry no MarshalAs, so default COM interop Boolean
		/// marshaling applies in both directions.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Status([In]int rowsWritten, [In] bool lastStatus);
		/// <summary>
		/// errorMsg crosses as a BSTR. For an In parameter the interop layer builds a managed
		/// string from it, and the native caller keeps ownership of its buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool CalculatorError([In]int rowID, [In] bool bHasOID, [In] esriCalculatorErrorType errorType, [In] bool bShowPrompt, [In, MarshalAs(UnmanagedType.BStr)]string errorMsg);
		/// <summary>
		/// Takes the same arguments as CalculatorError minus bShowPrompt, and returns void, so
		/// nothing flows back from this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CalculatorWarning([In] int rowID, [In] bool bHasOID, [In] esriCalculatorErrorType errorType, [In, MarshalAs(UnmanagedType.BStr)] string errorMsg);
	}

	/// <summary>
	/// A single-slot interface: DoModal takes the owner window as an OLE_HANDLE-aliased int and
	/// hands back an envelope interface pointer.
	/// </summary>
	[ComImport, Guid("309194D6-CCEB-11D2-9F24-00C04F6BC886"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICalculatorUI
	{
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		ESRI.ArcGIS.Geometry.IEnvelope DoModal([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentWindow);
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("504996E3-9ABE-4A42-847D-39D641B7FD41")]
	public interface ICalculatorUI2
	{
		/// <summary>
		/// Each property up to Field has only a setter, so it takes one vtable slot, and its value
		/// cannot be read back through this interface. DispId values play no part in calls on an
		/// IUnknown-only interface.
		/// </summary>
		[DispId(1610678272)]
		ESRI.ArcGIS.Geodatabase.ITable Table
		{
			[MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.Interface), In]
			set;
		}
		[DispId(1610678273)]
		ESRI.ArcGIS.Geodatabase.ISelectionSet SelectionSet
		{
			[param: MarshalAs(UnmanagedType.Interface), In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		[DispId(1610678274)]
		ESRI.ArcGIS.Geodatabase.IQueryFilter QueryFilter
		{
			[param: MarshalAs(UnmanagedType.Interface), In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		[DispId(1610678275)]
		ITableDataCallback  Callback
		{
			[MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
		/// <summary>
		/// Field is passed as a BSTR that the interop layer allocates for the call and frees
		/// afterwards, so under COM rules the native side must copy it if it keeps the value.
		/// </summary>
		[DispId(1610678276)]
		string Field
		{
			[MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}
		/// <summary>
		/// DoModal sits in the slot after the five setters, so adding a getter to any property
		/// above it would shift DoModal's slot.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ESRI.ArcGIS.Geometry.IEnvelope DoModal([ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE"), In] int parentWindow);
	}

	/// <summary>
	/// Unlike most interfaces here it carries no TypeLibType flags, which changes nothing about
	/// calling. The vtable still has DoModal first and the SelectedVersion getter second.
	/// </summary>
	[ComImport, Guid("B647D0BC-6221-4497-80DC-C12A7068C728"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IChangeVersionDialog
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool DoModal([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IWorkspace workspace);

		/// <summary>
		/// SelectedVersion comes back as an interface pointer wrapped by the runtime. Its DispId
		/// has no effect on which slot is called.
		/// </summary>
		[DispId(1610678273)]
		ESRI.ArcGIS.Geodatabase.IVersion SelectedVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// FHidden only marks the interface as hidden in type-library browsers. It does not affect how
	/// calls are made.
	/// </summary>
	[ComImport, Guid("4657D94F-5FFB-11D3-9F6C-00C04F6BC886"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation)]
	public interface IDefaultTableProperty
	{
		[DispId(1610678272)]
		ESRI.ArcGIS.Display.IColor SelectionColor
		{
			// SelectionColor takes two slots, a getter and a setter, and both pass the color as an
			// interface pointer.
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In, MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("4147A361-EFC4-11D3-A0A4-00C04F6BC626"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IExportOperation
	{
		/// <summary>
		/// GetOptions returns its result in three places: the dataset name as the return value,
		/// plus saveProjection and option through out parameters that the native side writes before
		/// returning.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		ESRI.ArcGIS.Geodatabase.IDatasetName GetOptions([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IFeatureClass featureClass, [In, MarshalAs(UnmanagedType.BStr)] string layerName, [In] bool hasSelection, [In] bool supportMapProjection, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd, out bool saveProjection, out esriExportTableOptions option);
		/// <summary>
		/// Both export methods take the source as a dataset name, a query filter and a selection
		/// set. ExportFeatureClass also takes a geometry definition and gives its output as a
		/// feature-class name instead of a dataset name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ExportTable([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IDatasetName inputDatasetName, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IQueryFilter inputQueryFilter, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.ISelectionSet inputSelectionSet, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IDatasetName outputDatasetName, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ExportFeatureClass([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IDatasetName inputDatasetName, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IQueryFilter inputQueryFilter, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.ISelectionSet inputSelectionSet, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGeometryDef inputGeometryDef, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IFeatureClassName outputFClassName, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parantHWnd);
	}

	/// <summary>
	/// Hidden like IDefaultTableProperty. Its one setter-only property takes one vtable slot.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation), Guid("2F6E5F8B-B8B1-44BB-B55B-DBAA0321B9C2")]
	public interface IGPCalculatorUI
	{
		[DispId(1610678272)]
		ESRI.ArcGIS.Geodatabase.IDETable DETable
		{
			[param: MarshalAs(UnmanagedType.Interface), In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation), Guid("331DC86B-6C88-4A46-A025-9A13BFFF5374")]
	public interface IGPQueryPropertyPage
	{
		/// <summary>
		/// The two arguments are distinct interface types, IDETable first and ITable second, and
		/// each goes out as its own interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddDETable([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IDETable pDETable, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.ITable pTable);
	}
    /// <summary>
    /// This is the interface the admin window factory class implements. Its three members are
    /// declared in the same order as the class's extern methods, which keeps the slot mapping
    /// aligned.
    /// </summary>
    [ComImport, Guid("31047739-1FD4-4732-9A27-D327252C340D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGdbAdminWindowFactory
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Open([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IWorkspace workspace);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowConnectedUsers([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IWorkspace workspace);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowDatasetLocks([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IDatasetName dataset);
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F5E4DF8B-6CE9-449A-B1CF-B94ACFA41646"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IHistoricalMarkerManager
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DoModal([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IHistoricalWorkspace historicalWorkspace, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParentWnd);
	}

	/// <summary>
	/// Takes no arguments and returns a bool, which uses default COM Boolean marshaling.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("FB895243-121E-11D3-80BA-0080C7625171")]
	public interface INewVersionDialog
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool DoModal();
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("097EE20C-4DA2-40C0-B43A-D2B5F37B1774")]
	public interface IPrivilegesDialog
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DoModal([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IDatasetName dataset);
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("3F562D92-BB1C-4D4F-A1E3-998A1793C384")]
	public interface IProtectNameGeoDatabaseUI
	{
		/// <summary>
		/// Both methods take plain ints tagged with ComAliasName. The alias is metadata only and
		/// does not change marshaling, and leaving off [In] changes nothing because by-value ints
		/// are already passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ProtectOLE_HANDLE([ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int aHandle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ProtectOLE_COLOR([ComAliasName("ESRI.ArcGIS.esriSystem.OLE_COLOR")] int aColor);
	}

	[ComImport, Guid("813C9EEC-5D9D-40C8-918C-6725A73EEF10"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IQueryPropertyPage2
	{
		/// <summary>
		/// Mixes setter-only properties, one getter-only property and a method. The slots run in
		/// declaration order, from ExpressionLabel first to FreeCursors last.
		/// </summary>
		[DispId(1610678272)]
		string ExpressionLabel
		{
			[MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(1610678273)]
		ESRI.ArcGIS.Geodatabase.ITable Table
		{
			[MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.Interface), In]
			set;
		}
		[DispId(1610678274)]
		string Expression
		{
			[MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}
		[DispId(1610678275)]
		ESRI.ArcGIS.Geodatabase.IQueryFilter QueryFilter
		{
			// QueryFilter is the only readable property here, and the pointer it returns is
			// wrapped in a runtime callable wrapper.
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1610678276)]
		ITableDataCallback Callback
		{
			[MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.Interface), In]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FreeCursors();
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("9D3D2768-7760-43F3-B200-69BB4D852180"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IQueryPropertyPageFieldInfo
	{
		/// <summary>
		/// SetFieldInfo pairs a BSTR field name with an IFieldInfo pointer. RemoveAllFieldInfos and
		/// RefreshFields take no arguments and return nothing, so any effect they have stays inside
		/// the native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFieldInfo([In, MarshalAs(UnmanagedType.BStr)] string fieldName, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IFieldInfo pFieldInfo);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveAllFieldInfos();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RefreshFields();
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("1C1B8CE1-D23B-4EDE-9A0E-2F65AF61F1D1")]
	public interface ITableCalculator
	{
		/// <summary>
		/// A read-write bool property, so it takes two consecutive slots.
		/// </summary>
		[DispId(1610678272)]
		bool FireRowChangedEventsForJoins
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("BB16FF23-F083-4191-B921-6291CA3B512F"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ITableCharacteristics
	{
		/// <summary>
		/// Fonts cross as stdole.IFontDisp interface pointers, the OLE font automation type, so a
		/// caller passes an OLE font object rather than a managed font.
		/// </summary>
		[DispId(1610678272), ComAliasName("stdole.IFontDisp")]
		stdole.IFontDisp HeadingFont
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")]
			get;
			[param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		[DispId(1610678273), ComAliasName("stdole.IFontDisp")]
		stdole.IFontDisp CellFont
		{
			[return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		[DispId(1610678274)]
		ESRI.ArcGIS.Display.IColor HeadingTextColor
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In, MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		[DispId(1610678275)]
		ESRI.ArcGIS.Display.IColor CellTextColor
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In, MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// IndexFieldCharacter is a BSTR in both directions. A returned BSTR is copied into a
		/// managed string and then freed by the interop layer.
		/// </summary>
		[DispId(1610678276)]
		string IndexFieldCharacter
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: MarshalAs(UnmanagedType.BStr), In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		[DispId(1610678277)]
		bool ShowIndexFieldCharacter
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		/// <summary>
		/// The DispIds jump from 1610678277 to 1610678284 and then to 1610678286, but the vtable
		/// slots stay contiguous because an IUnknown-only interface is called by declaration order,
		/// not by DispId.
		/// </summary>
		[DispId(1610678284)]
		bool AutoValidateEdits
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		[DispId(1610678286)]
		bool ShowCodedValueDomainDescriptions
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
	}
}
