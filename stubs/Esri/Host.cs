// Stand-in for ArcMap/ArcObjects (not a defect): a plain ArcMap host. One document with one
// focus map, which is also the active view (800x600 px at 96 dpi, Web Mercator).
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.SystemUI;

namespace ESRI.ArcGIS.StandIn
{
    public sealed class ArcMapApplication : IApplication, IMxApplication, IStatusBar
    {
        /// <summary>
        /// Mono's blocking web requests wait on thread-pool threads, which .NET Framework's don't;
        /// a pool minimum above the plug-in's cap of 25 keeps its parallel downloads from starving.
        /// </summary>
        static ArcMapApplication() => System.Threading.ThreadPool.SetMinThreads(64, 64);

        public MxDocument Document { get; } = new MxDocument();
        public CountingProgressor ProgressBar { get; } = new CountingProgressor();
        public Map Map => Document.Map;

        IDocument IApplication.Document => Document;
        IStatusBar IApplication.StatusBar => this;
        IStepProgressor IStatusBar.ProgressBar => ProgressBar;
    }

    public sealed class MxDocument : IMxDocument, IDocument
    {
        public Map Map { get; } = new Map();
        IMap IMxDocument.FocusMap => Map;
        IActiveView IMxDocument.ActiveView => Map;
    }

    public sealed class CountingProgressor : IStepProgressor
    {
        private int m_steps;

        public int Steps => m_steps;
        public bool Shown { get; private set; }
        public bool Hidden { get; private set; }
        public int MinRange { get; set; }
        public int MaxRange { get; set; }
        public int Position { get; set; }
        public int StepValue { get; set; } = 1;
        public string Message { get; set; }

        /// <summary>
        /// Show and Hide only record flags and display nothing, unlike ArcMap's status bar, which
        /// shows and hides a real progress bar.
        /// </summary>
        public void Show() => Shown = true;
        public void Hide() => Hidden = true;

        public void Step()
        {
            lock (this) { m_steps++; Position += StepValue; }
        }
    }

    public sealed class ItemDef : IItemDef
    {
        public string ID { get; set; }
        public bool Group { get; set; }
    }

    public sealed class Map : IMap, IActiveView
    {
        public const int Width = 800, Height = 600;
        private const double Dpi = 96, WorldHalf = 20037508.342789244, MetresPerInch = 0.0254;

        private readonly List<ILayer> m_layers = new List<ILayer>();
        private IEnvelope m_extent = new EnvelopeClass();
        private ISpatialReference m_spatialReference;

        public Map()
        {
            m_spatialReference = new SpatialReferenceEnvironmentClass().CreateProjectedCoordinateSystem(3857);
            m_extent.PutCoords(-WorldHalf, -WorldHalf, WorldHalf, WorldHalf);
            m_extent.SpatialReference = m_spatialReference;
        }

        public RecordingDisplay Display { get; } = new RecordingDisplay();
        public IScreenDisplay ScreenDisplay => Display;
        public tagRECT ExportFrame => new tagRECT { left = 0, top = 0, right = Width, bottom = Height };

        public int LayerCount => m_layers.Count;
        public ILayer get_Layer(int index) => m_layers[index];
        /// <summary>A new layer goes on top (index 0).</summary>
        public void AddLayer(ILayer layer) => m_layers.Insert(0, layer);

        public ISpatialReference SpatialReference
        {
            get => m_spatialReference;
            set { if (value != null) m_extent.Project(value); m_spatialReference = value; }
        }

        public IEnvelope Extent
        {
            get => new EnvelopeClass().Copy(m_extent);
            set { var e = new EnvelopeClass().Copy(value); if (m_spatialReference != null) e.Project(m_spatialReference); m_extent = e; }
        }

        /// <summary>Scale = width in map units (metres) / width of the view in metres.</summary>
        public double MapScale
        {
            // Scale here always comes from the fixed 800 x 600 frame at 96 dpi, while ArcMap uses
            // the real window's size and resolution.
            get => m_extent.Width / (Width / Dpi * MetresPerInch);
            set
            {
                double cx = (m_extent.XMin + m_extent.XMax) / 2, cy = (m_extent.YMin + m_extent.YMax) / 2;
                double w = value * MetresPerInch / Dpi * Width, h = value * MetresPerInch / Dpi * Height;
                m_extent.PutCoords(cx - w / 2, cy - h / 2, cx + w / 2, cy + h / 2);
            }
        }

        /// <summary>Redraws from a blank screen: every visible layer, bottom one first.</summary>
        public void Refresh()
        {
            // Drawing happens at once, and each layer's failure is caught and written to standard
            // error. ArcMap's Refresh only invalidates the view and draws later.
            Display.Clear();
            for (int i = m_layers.Count - 1; i >= 0; i--)
            {
                ILayer layer = m_layers[i];
                if (!layer.Visible) continue;
                Display.LayerTransparency = (layer as ILayerEffects)?.Transparency ?? 0;
                try { layer.Draw(esriDrawPhase.esriDPGeography, Display, null); }
                catch (Exception ex) { Console.Error.WriteLine("draw of layer '" + layer.Name + "' failed: " + ex); }
            }
        }
    }
}
