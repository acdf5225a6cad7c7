// Stand-in for ArcMap/ArcObjects (not a defect): map, view and layers, with a raster layer that
// is placed by the world file beside the image and recorded on the display when drawn.
using System.Globalization;
using System.IO;
using System.Linq;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public enum esriDrawPhase { esriDPGeography = 1 }

    public interface ILayer
    {
        string Name { get; set; }
        bool Visible { get; set; }
        void Draw(esriDrawPhase drawPhase, IDisplay display, ITrackCancel trackCancel);
    }

    public interface ILayerEffects
    {
        short Transparency { get; set; }
    }

    public interface IMap
    {
        void AddLayer(ILayer layer);
        int LayerCount { get; }
        ILayer get_Layer(int index);
        double MapScale { get; set; }
        ISpatialReference SpatialReference { get; set; }
    }

    public interface IActiveView
    {
        /// <summary>Get returns a copy; set takes the new extent.</summary>
        IEnvelope Extent { get; set; }
        tagRECT ExportFrame { get; }
        IScreenDisplay ScreenDisplay { get; }
        void Refresh();
    }

    public interface IRasterLayer : ILayer
    {
        void CreateFromFilePath(string path);
    }

    public class RasterLayerClass : IRasterLayer, ILayerEffects
    {
        private string m_path;
        private IEnvelope m_extent;

        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public short Transparency { get; set; }

        /// <summary>
        /// Places the image by its world file (same name, extension letters 1 and 3 of the
        /// image's plus "w": .pgw, .jgw, .tfw): pixel size x, 0, 0, -pixel size y, then the
        /// upper-left x and y, read as the image's upper-left corner.
        /// </summary>
        public void CreateFromFilePath(string path)
        {
            string ext = Path.GetExtension(path);
            string worldFile = Path.ChangeExtension(path, ext.Substring(0, 2) + ext[ext.Length - 1] + "w");
            double[] w = File.ReadAllLines(worldFile).Where(l => l.Trim().Length > 0).Take(6)
                .Select(l => double.Parse(l, CultureInfo.InvariantCulture)).ToArray();
            int width, height;
            using (var image = System.Drawing.Image.FromFile(path)) { width = image.Width; height = image.Height; }
            m_extent = new EnvelopeClass();
            m_extent.PutCoords(w[4], w[5] + w[3] * height, w[4] + w[0] * width, w[5]);
            m_path = path;
            Name = Path.GetFileName(path);
        }

        public void Draw(esriDrawPhase drawPhase, IDisplay display, ITrackCancel trackCancel)
        {
            if (drawPhase != esriDrawPhase.esriDPGeography || m_path == null || !(display is RecordingDisplay recording)) return;
            recording.DrawRaster(m_path, new EnvelopeClass().Copy(m_extent), Transparency > 0 ? Transparency : recording.LayerTransparency);
        }
    }
}
