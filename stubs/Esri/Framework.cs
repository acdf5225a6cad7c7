// Stand-in for ArcMap/ArcObjects (not a defect): the framework, ArcMap UI and system UI
// interfaces ArcTiler uses, with only the members it calls.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.esriSystem
{
    public interface IStepProgressor
    {
        int MinRange { get; set; }
        int MaxRange { get; set; }
        int Position { get; set; }
        int StepValue { get; set; }
        string Message { get; set; }
        void Show();
        void Hide();
        void Step();
    }

    public interface ITrackCancel
    {
        bool Continue();
    }

    public struct tagRECT
    {
        public int left, top, right, bottom;
    }
}

namespace ESRI.ArcGIS.Framework
{
    public interface IDocument { }

    public interface IStatusBar
    {
        IStepProgressor ProgressBar { get; }
    }

    public interface IApplication
    {
        IDocument Document { get; }
        IStatusBar StatusBar { get; }
    }
}

namespace ESRI.ArcGIS.ArcMapUI
{
    public interface IMxApplication { }

    public interface IMxDocument
    {
        IMap FocusMap { get; }
        IActiveView ActiveView { get; }
    }
}

namespace ESRI.ArcGIS.SystemUI
{
    public interface IItemDef
    {
        string ID { get; set; }
        bool Group { get; set; }
    }

    public interface IMenuDef
    {
        string Caption { get; }
        string Name { get; }
        int ItemCount { get; }
        void GetItemInfo(int pos, IItemDef itemDef);
    }
}

namespace ESRI.ArcGIS.ADF.CATIDs
{
    /// <summary>Component category of ArcMap command bars. There is no registry here: nothing to do.</summary>
    public static class MxCommandBars
    {
        public static void Register(string regKey) { }
        public static void Unregister(string regKey) { }
    }
}

namespace ESRI.ArcGIS.ADF.BaseClasses
{
    public abstract class BaseCommand
    {
        protected string m_category, m_caption, m_message, m_toolTip, m_name;
        protected System.Drawing.Bitmap m_bitmap;
        protected bool m_enabled = true;
        protected bool m_checked;

        public virtual string Category => m_category;
        public virtual string Caption => m_caption;
        public virtual string Message => m_message;
        public virtual string Tooltip => m_toolTip;
        public virtual string Name => m_name;
        public virtual System.Drawing.Bitmap Bitmap => m_bitmap;
        public virtual bool Enabled => m_enabled;
        public virtual bool Checked => m_checked;

        /// <summary>
        /// Both bodies are empty virtual methods in this stub, so a command that does not override
        /// them does nothing. In the ESRI ADF BaseCommand, OnCreate and OnClick are abstract, and
        /// every command must override them.
        /// </summary>
        public virtual void OnCreate(object hook) { }
        public virtual void OnClick() { }
    }

    public sealed class ToolbarItem
    {
        public Type Type { get; internal set; }
        /// <summary>True when a separator comes before this item.</summary>
        public bool BeginsGroup { get; internal set; }
    }

    public abstract class BaseToolbar
    {
        private readonly List<ToolbarItem> m_items = new List<ToolbarItem>();
        private bool m_beginGroup;

        public abstract string Caption { get; }
        public abstract string Name { get; }

        /// <summary>The items in the order added: what ArcMap reads to build the toolbar.</summary>
        public IReadOnlyList<ToolbarItem> Items => m_items;

        protected void AddItem(Type commandType)
        {
            m_items.Add(new ToolbarItem { Type = commandType, BeginsGroup = m_beginGroup });
            m_beginGroup = false;
        }

        /// <summary>The next item added starts a new group.</summary>
        protected void BeginGroup() => m_beginGroup = true;
    }
}
