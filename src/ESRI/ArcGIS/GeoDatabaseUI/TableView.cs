/*
 * Declares managed COM interop views of native table-view, table-control, color and callback
 * interfaces, so .NET code can drive a native attribute-table grid and exchange notifications with
 * it. Every interface is IUnknown-based, so the CLR calls each member by its vtable position,
 * which comes from declaration order after IUnknown's three slots (0–2). Renaming a member is
 * harmless, but reordering, inserting or removing one shifts every later slot. ITableView3,
 * ITableControl2, ITableControl3 and ITableDataCallback2 do not inherit. Each one repeats an
 * earlier interface's members in the same order and appends new ones. PreserveSig is not set, so a
 * failing native HRESULT surfaces as an exception and the native retval becomes the managed return
 * value.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using stdole;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    /// <summary>
    /// The Guid is what QueryInterface asks for, and it must equal the native interface ID;
    /// otherwise casting a COM object to this type throws InvalidCastException.
    /// </summary>
    [ComImport, Guid("11B27696-AC0E-11D2-A08C-0000F8775BF9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ITableView
    {
        /// <summary>
        /// parentHWnd carries the parent window handle as a 32-bit int, as the OLE_HANDLE alias
        /// states, and initialExtent is passed to native code as a pointer to the rectangle.
        /// </summary>
        void Show([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd, [In] ref tagRECT initialExtent, [In] bool initiallyVisible);
    }

    /// <summary>
    /// Show comes last here but first in ITableView, so its slot differs between the two; they are
    /// separate contracts, not a base and a derived interface.
    /// </summary>
    [ComImport, Guid("B68CFFCB-A325-4BD0-BA35-33A51012B025"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITableView2
    {
        /// <summary>
        /// DispIds matter only to late-bound IDispatch callers; calls from this code go through
        /// vtable slots, so these numbers do not pick which native method runs.
        /// </summary>
        [DispId(1610678272)]
        ITable Table { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(1610678273)]
        IQueryFilter QueryFilter { [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(1610678274)]
        ISelectionSet SelectionSet { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// A setter-only property takes a single slot, and reading it from C# fails to compile
        /// because no getter is declared.
        /// </summary>
        [DispId(1610678276)]
        esriTableSelectionActions TableSelectionAction { [param: In] set; }
        [DispId(1610678277)]
        bool ShowSelected { get; [param: In] set; }
        [DispId(1610678278)]
        bool ShowAliasNamesInColumnHeadings { get; [param: In] set; }
        [DispId(1610678279)]
        ITableViewCallback Callback { [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        void Show([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd, [In] ref tagRECT initialExtent, [In] bool initiallyVisible);
    }

    /// <summary>
    /// Properties take one slot per accessor but one DispId per property. Table, with get and set,
    /// fills the first two slots, and QueryFilter's DispId is one higher than the Table DispId.
    /// </summary>
    [ComImport, Guid("EEDBF036-7E29-4C42-881E-B8E7ADDC727A"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITableView3
    {
        [DispId(1610678272)]
        ITable Table { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1610678273)]
        IQueryFilter QueryFilter { [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1610678274)]
        ISelectionSet SelectionSet { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1610678276)]
        esriTableSelectionActions TableSelectionAction { [param: In] set; }

        [DispId(1610678277)]
        bool ShowSelected { get; [param: In] set; }

        [DispId(1610678278)]
        bool ShowAliasNamesInColumnHeadings { get; [param: In] set; }

        [DispId(1610678279)]
        ITableViewCallback Callback { [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Counting slots: Table get 3 and set 4, QueryFilter 5, SelectionSet 6 and 7,
        /// TableSelectionAction 8, ShowSelected 9 and 10, ShowAliasNamesInColumnHeadings 11 and 12,
        /// Callback 13, so Show lands at 14, the same as in ITableView2.
        /// </summary>
        void Show([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd, [In] ref tagRECT initialExtent, [In] bool initiallyVisible);

        /// <summary>
        /// Appended after Show at slot 15, so every member shared with ITableView2 keeps its
        /// position.
        /// </summary>
        [DispId(1610678284)]
        bool AllowEditing { [param: In] set; }
    }

    [ComImport, Guid("38CDB63F-BFAD-11D2-9F23-00C04F6BC886"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITableControl
    {
        void EditChanged();
        void RemoveAndReloadCache();
        /// <summary>
        /// pSelection has no [In] attribute, yet as a by-value parameter it still travels only into
        /// the native call.
        /// </summary>
        void UpdateSelection([MarshalAs(UnmanagedType.Interface)] ISelectionSet pSelection);
        void DrawSelectedShapes([In, MarshalAs(UnmanagedType.Interface)] IDisplay pDisplay);
        void RereadFIDs([MarshalAs(UnmanagedType.Interface)] ISelectionSet pSelection);
        void SetCurrentRow([In] bool isOid, [In] int rowNumber);
        int GetCurrentRow([In] bool isOid);
        void Redraw();
    }

    /// <summary>
    /// Repeats ITableControl's eight methods in the same order and adds ReadToEndOfTable at slot
    /// 11, so the first eight slots line up with ITableControl.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("6831ECBD-4264-4BEF-82E6-A6311A0B4FA0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITableControl2
    {
        void EditChanged();
        void RemoveAndReloadCache();
        void UpdateSelection([MarshalAs(UnmanagedType.Interface)] ISelectionSet pSelection);
        void DrawSelectedShapes([In, MarshalAs(UnmanagedType.Interface)] IDisplay pDisplay);
        void RereadFIDs([MarshalAs(UnmanagedType.Interface)] ISelectionSet pSelection);
        void SetCurrentRow([In] bool isOid, [In] int rowNumber);
        int GetCurrentRow([In] bool isOid);
        void Redraw();
        void ReadToEndOfTable();
    }

    /// <summary>
    /// Keeps ITableControl2's nine methods in order and adds three, so the twelve methods fill
    /// slots 3 through 14.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("1E5471D9-7F04-4479-97AB-576A12A7CB9C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITableControl3
    {
        void EditChanged();
        void RemoveAndReloadCache();
        void UpdateSelection([MarshalAs(UnmanagedType.Interface)] ISelectionSet pSelection);
        void DrawSelectedShapes([In, MarshalAs(UnmanagedType.Interface)] IDisplay pDisplay);
        void RereadFIDs([MarshalAs(UnmanagedType.Interface)] ISelectionSet pSelection);
        void SetCurrentRow([In] bool isOid, [In] int rowNumber);
        int GetCurrentRow([In] bool isOid);
        void Redraw();
        void ReadToEndOfTable();
        /// <summary>
        /// fieldName crosses as a BSTR that the marshaler allocates for the call and frees
        /// afterwards; the color and font objects go as interface pointers.
        /// </summary>
        void SetCellFont([In] int oid, [In, MarshalAs(UnmanagedType.BStr)] string fieldName, [In, MarshalAs(UnmanagedType.Interface)] IColor pCellColor, [In, MarshalAs(UnmanagedType.Interface)] IFont pTextFont, [In, MarshalAs(UnmanagedType.Interface)] IColor pTextColor);
        void InsertNextRowAt([In] esriTVRowInsertPlacement placement, [In] int oid);
        void ExecuteOptionCommand([In] esriTableViewOptions option);
    }

    /// <summary>
    /// GetCurrentRow repeats ITableControl's signature but sits at slot 3 here, not at slot 9 as in
    /// ITableControl, so the two declarations cannot be swapped.
    /// </summary>
    [ComImport, Guid("071B47F3-293E-4868-BAC9-986B55F4C0D8"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITableControlInfo
    {
        int GetCurrentRow([In] bool isOid);
        int GetTopRow();
        int GetLeftCol();
        int GetCurrentCol();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("DF4FB24A-FD07-11D2-9F4C-00C04F6BC886"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITableDataCallback
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        ICursor TableSearch([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter pQueryFilter, [In] bool recycling);
    }

    /// <summary>
    /// TableSearch keeps slot 3 as in ITableDataCallback, and TableUpdate takes slot 4 with the
    /// same parameter list.
    /// </summary>
    [ComImport, Guid("F3001283-847B-44F4-A14A-22CD0017D79A"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITableDataCallback2
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        ICursor TableSearch([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter pQueryFilter, [In] bool recycling);
        [return: MarshalAs(UnmanagedType.Interface)]
        ICursor TableUpdate([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter pQueryFilter, [In] bool recycling);
    }

    /// <summary>
    /// Each color property has a getter and a setter, so SelectedTableSelectionColor fills slots 3
    /// and 4 and SelectionColor fills 5 and 6.
    /// </summary>
    [ComImport, Guid("B1D2FCEC-F7B9-4B77-B8FD-3425772F6AD8"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITableSelectionColor
    {
        [DispId(1610678272)]
        IColor SelectedTableSelectionColor { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1610678274)]
        IColor SelectionColor { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// Has the same parameter list as ITableViewEvents.OnCellMove; ComVisible(false) keeps this
    /// delegate type from being exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITableViewEvents_OnCellMoveEventHandler([In, MarshalAs(UnmanagedType.Interface)] IRow pRow, [In] int fieldPos);

    /// <summary>
    /// Matches ITableViewEvents.OnSelectToggle, which takes no arguments and returns nothing.
    /// </summary>
    [ComVisible(false)]
    public delegate void ITableViewEvents_OnSelectToggleEventHandler();

    /// <summary>
    /// An implementation given to the Callback setter is reached through these slots: the
    /// SpatialReference getter at 3, then each method in order, ending with Search at 13. A managed
    /// implementation must therefore keep this member order.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("22488807-BC7B-11D2-9F23-00C04F6BC886"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ITableViewCallback
    {
        [DispId(1610678272)]
        ISpatialReference SpatialReference { [return: MarshalAs(UnmanagedType.Interface)] get; }

        void SelectionChange([In, MarshalAs(UnmanagedType.Interface)] ISelectionSet pSelection, [In] bool newSelectionSet);
        void RefreshSelection([In, MarshalAs(UnmanagedType.Interface)] IEnvelope pRedrawArea);
        void RefreshDisplay([In, MarshalAs(UnmanagedType.Interface)] IEnvelope pRedrawArea);
        void RedrawFeatureLayer([In, MarshalAs(UnmanagedType.Interface)] IEnvelope pRedrawArea);
        void StartEditOperation();
        /// <summary>
        /// operationName has no [In], but as a by-value string it still crosses only inward, as a
        /// BSTR.
        /// </summary>
        void StopEditOperation([MarshalAs(UnmanagedType.BStr)] string operationName);
        void EnableEditUndoRedo(bool Enable);
        void AbortEditOperation();
        void ShowRelationshipTable([In, MarshalAs(UnmanagedType.Interface)] IRelationshipClass pRelationshipClass, [In] bool showSource, [In, MarshalAs(UnmanagedType.Interface)] ISelectionSet pOriginSelectionSet);

        [return: MarshalAs(UnmanagedType.Interface)]
        ICursor Search([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter pQueryFilter, [In] bool recycling);
    }

    /// <summary>
    /// OnCellMove takes slot 3 and OnSelectToggle slot 4; the two delegates above mirror these
    /// signatures.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("EAFDE0DF-251D-4936-AAA7-0AF6D4DBD685"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ITableViewEvents
    {
        void OnCellMove([In, MarshalAs(UnmanagedType.Interface)] IRow pRow, [In] int fieldPos);
        void OnSelectToggle();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("488B6554-E351-4648-A8F4-2BDEFF20CD99"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITableViewContextMenus
    {
        /// <summary>
        /// Each menu method takes no arguments, and its bool arrives through the native retval, so
        /// that result is the only data exchanged.
        /// </summary>
        bool ColumnMenu();
        bool RowMenu();
        bool CellMenu();
        bool OptionMenu();
    }
}
