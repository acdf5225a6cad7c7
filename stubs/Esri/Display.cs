// Stand-in for ArcMap/ArcObjects (not a defect): display, symbols and colours. RecordingDisplay
// draws nothing on screen; it records what was drawn so the host can report it.
using System.Collections.Generic;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Display
{
    public interface IColor { }

    public interface IRgbColor : IColor
    {
        int Red { get; set; }
        int Green { get; set; }
        int Blue { get; set; }
    }

    public class RgbColorClass : IRgbColor
    {
        public int Red { get; set; }
        public int Green { get; set; }
        public int Blue { get; set; }
    }

    public enum esriRasterOpCode { esriROPNotXOrPen = 10 }

    public enum esriSimpleMarkerStyle { esriSMSCircle = 0 }

    public enum esriScreenCache { esriNoScreenCache = -1 }

    public interface ISymbol
    {
        esriRasterOpCode ROP2 { get; set; }
    }

    public interface ISimpleMarkerSymbol
    {
        esriSimpleMarkerStyle Style { get; set; }
        IColor Color { get; set; }
        double Size { get; set; }
        bool Outline { get; set; }
        IColor OutlineColor { get; set; }
    }

    public interface SimpleMarkerSymbol : ISimpleMarkerSymbol, ISymbol { }

    public class SimpleMarkerSymbolClass : SimpleMarkerSymbol
    {
        public esriSimpleMarkerStyle Style { get; set; }
        public IColor Color { get; set; }
        public double Size { get; set; }
        public bool Outline { get; set; }
        public IColor OutlineColor { get; set; }
        public esriRasterOpCode ROP2 { get; set; }
    }

    public interface IDisplay
    {
        void StartDrawing(int hDC, short cacheID);
        void SetSymbol(ISymbol symbol);
        void DrawPoint(IGeometry point);
        void FinishDrawing();
    }

    public interface IScreenDisplay : IDisplay { }

    public sealed class DrawnRaster
    {
        public string Path { get; internal set; }
        public IEnvelope Extent { get; internal set; }
        public short Transparency { get; internal set; }
    }

    public sealed class DrawnPoint
    {
        public double X { get; internal set; }
        public double Y { get; internal set; }
        public ISymbol Symbol { get; internal set; }
    }

    public sealed class RecordingDisplay : IScreenDisplay
    {
        private ISymbol m_symbol;

        public List<DrawnRaster> Rasters { get; } = new List<DrawnRaster>();
        public List<DrawnPoint> Points { get; } = new List<DrawnPoint>();
        /// <summary>Set by the view before it draws each layer.</summary>
        public short LayerTransparency { get; set; }

        /// <summary>
        /// StartDrawing and FinishDrawing do nothing here, while an ArcObjects display prepares and
        /// then releases the device context. Likewise, DrawPoint only records the point and the
        /// current symbol rather than drawing it.
        /// </summary>
        public void StartDrawing(int hDC, short cacheID) { }
        public void FinishDrawing() { }
        public void SetSymbol(ISymbol symbol) => m_symbol = symbol;

        public void DrawPoint(IGeometry point)
        {
            var p = (IPoint)point;
            lock (Points) Points.Add(new DrawnPoint { X = p.X, Y = p.Y, Symbol = m_symbol });
        }

        public void DrawRaster(string path, IEnvelope extent, short transparency)
        {
            lock (Rasters) Rasters.Add(new DrawnRaster { Path = path, Extent = extent, Transparency = transparency });
        }

        /// <summary>A redraw starts from a blank screen.</summary>
        public void Clear()
        {
            lock (Rasters) Rasters.Clear();
            lock (Points) Points.Clear();
        }
    }
}
