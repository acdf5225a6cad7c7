/*
 * Implements an ArcMap layer. On every call, Draw gathers the focus map, the layer's tile
 * configuration, the cache timeout and the cache folder, and hands them with the display to
 * GalbeRoHelper. Name, Visible and Transparency are plain settable values, and the Transparent
 * command flips Transparency.
 */
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;

namespace ArcTilerArcGIS.Lib
{
    /// <summary>
    /// An online map in the focus map: each draw fetches the view's tiles into the layer's cache
    /// folder and draws them.
    /// </summary>
    public class GalbeRoLayer : ILayer, ILayerEffects
    {
        private readonly IApplication m_application;
        private string m_currentLevel;

        public GalbeRoLayer(IApplication application, EnumGalbeRoLayer enumGalbeRoLayer)
        {
            m_application = application;
            EnumGalbeRoLayer = enumGalbeRoLayer;
        }

        public EnumGalbeRoLayer EnumGalbeRoLayer { get; private set; }

        public string Name { get; set; }

        public bool Visible { get; set; }

        public short Transparency { get; set; }

        public void Draw(esriDrawPhase drawPhase, IDisplay display, ITrackCancel trackCancel)
        {
            IMap map = ((IMxDocument)m_application.Document).FocusMap;
            IConfig config = ConfigHelper.GetConfig(EnumGalbeRoLayer);
            // m_currentLevel is passed by ref, so the helper can read and replace the level kept
            // from the previous draw. The config file is reread and a new tile source built on
            // each draw.
            new GalbeRoHelper(ConfigurationHelper.GetTileTimeOut()).Draw(m_application.StatusBar.ProgressBar, (IActiveView)map,
                CacheDirectory.GetFileCache(AppBootstrap.SettingsBootstrap.GetCachePath(), config, EnumGalbeRoLayer),
                trackCancel, map.SpatialReference, ref m_currentLevel, config.CreateTileSource(), display);
        }
    }
}
