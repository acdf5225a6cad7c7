/*
 * Defines an ArcMap command that pre-caches the tiles of the online map layer in the focus map.
 * OnCreate stores the application hook, and both Enabled and OnClick read the focus map through
 * it, so OnCreate must run first. OnClick applies a scale threshold that depends on the license
 * type. It then calls PrepareToCacheMap, which finds a visible GalbeRoLayer, asks the user to
 * confirm, builds a tile source, timeout and file cache from that layer's config, and hands them
 * to PreCacher.Run.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ArcTilerArcGIS.Lib;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using log4net;

namespace ArcTilerArcGIS.commands
{
    /// <summary>
    /// Pre-caches the tiles of the online map layer shown in the focus map.
    /// </summary>
    [ProgId("PreCacheCommand")]
    public sealed class PreCacheCommand : BaseCommand
    {
        /// <summary>
        /// Static, so every instance of the command logs through the same "Precacher" logger.
        /// </summary>
        private static readonly ILog m_log = LogManager.GetLogger("Precacher");
        private IApplication m_app = null;

        public PreCacheCommand()
        {
            m_category = "小兵地图辅助";

            m_caption = "预先缓存当前地图的经纬度";
            m_toolTip = m_caption;
            m_message = "预先缓存当前地图盼经纬度，在没有互联网的地方方便使用";

            // Unique command id; it is not localized, unlike the caption and message above.
            m_name = "PreCache Caching";   //unique id, non-localizable (e.g. "MyCategory_ArcMapCommand")
        }

        public override bool Enabled
        {
            get
            {
                IMap map = ((IMxDocument)m_app.Document).FocusMap;
                // A non-null map with any layer enables the command, even if none of its layers is
                // an GalbeRoLayer; that case is only caught in PrepareToCacheMap.
                if (map == null || map.LayerCount == 0)
                {
                    // The tooltip is overwritten to say why the command is off; the else branch
                    // restores m_message, so the tooltip follows the enabled state each time this
                    // is read.
                    m_toolTip = "预先缓存地图不能启动，请确认地图中存在小兵在线地图.";
                    return false;
                }
                else
                {
                    m_toolTip = m_message;
                }
                return true;
            }
        }

        public override void OnCreate(object hook)
        {
            if (hook != null)
            {
                // Kept only as IApplication; Enabled, OnClick and PrepareToCacheMap all reach the
                // document through this field.
                m_app = hook as IApplication;

                //   Disable if it is not ArcMap
                if (hook is IMxApplication)
                    m_enabled = true;
                else
                    m_enabled = false;
            }
        }

        public override void OnClick()
        {
            IMap map;
            Int32 suggestDisplayLevel = 0;
            map = ((IMxDocument) m_app.Document).FocusMap;

            // Professional and Enterprise licenses get a 200000 scale limit; every other license
            // type falls to the 5000 limit below.
            if (LicenseGuard.FastGetRegisterType() == LicenseType.Professional || LicenseGuard.FastGetRegisterType() == LicenseType.Enterprise)
            {
                suggestDisplayLevel = 200000;
                // MapScale is rounded to an int before comparing. For example, at 1:250000 the
                // value 250000 is greater than 200000, so the message is shown and nothing is
                // cached; at 1:150000 the check passes.
                if (Convert.ToInt32(map.MapScale) > suggestDisplayLevel)
                {
                    MessageBox.Show(
                        @"该地图已经缩放到足够详细的级别了，一般情况下不需要预先缓存. 如果您还是要缓存当前级别及以下级别地图，请点击'是'",
                        @"提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return ;
                }
            }
            else
            {
                // For example, at 1:10000 the value 10000 is greater than 5000, so caching stops;
                // at 1:4000 it proceeds.
                if (Convert.ToInt32(map.MapScale) > 5000)
                {
                    MessageBox.Show(@"该地图已经缩放到足够详细的级别了，一般情况下不需要预先缓存。", @"提示", MessageBoxButtons.OK,
                                                      MessageBoxIcon.Asterisk);
                    return ;
                }
            }

            PrepareToCacheMap();
        }

        /// <summary>
        /// Any exception from config, tile source, cache or the run itself is logged and shown to
        /// the user.
        /// </summary>
        private void PrepareToCacheMap()
        {
            try
            {
                var map = ((IMxDocument) m_app.Document).FocusMap;
                // The focus map is also used as the active view that is passed to PreCacher.
                var parentView = (IActiveView) map;
                GalbeRoLayer galberoLayer = GetGalbeRoLayer(map);
                if (galberoLayer == null)
                {
                    MessageBox.Show(@"当前地图中没有可见的小兵在线地图.", @"提示", MessageBoxButtons.OK,
                                                  MessageBoxIcon.Asterisk);
                    return ;
                }
                // The display name only feeds the confirmation prompt, so the user sees which map
                // will be cached before accepting.
                string mapName = CommonTool.GetMapName(galberoLayer.EnumGalbeRoLayer);

                if (DialogResult.Yes != MessageBox.Show(@"预先缓存地图将要缓存地图[" + mapName + "]的地图，该操作可能会花费您比较长的时间，请确认该操作是否继续？", @"提示", MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Asterisk))
                    return ;

                // The config, the tile source, the timeout and the cache are all derived from the
                // layer's EnumGalbeRoLayer value, so the tiles are fetched and stored for that one
                // map type.
                IConfig config = ConfigHelper.GetConfig(galberoLayer.EnumGalbeRoLayer);
                GalbeRo.ITileSource tileSource = config.CreateTileSource();
                int tileTimeOut = ConfigurationHelper.GetTileTimeOut();
                GalbeRo.Cache.FileCache cache = CacheDirectory.GetFileCache(AppBootstrap.SettingsBootstrap.GetCachePath(), config, galberoLayer.EnumGalbeRoLayer);

                var preCacher = new PreCacher(m_app, parentView, tileSource, cache, tileTimeOut);
                // Anything Run throws is handled by the catch below rather than reaching ArcMap.
                preCacher.Run();

            }
            catch (Exception exception)
            {
                m_log.Error(exception.ToString());
                MessageBox.Show(@"预先缓存地图出现异常：" + exception.Message, @"提示", MessageBoxButtons.OK,
                                                  MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Returns the first visible layer whose runtime type is exactly GalbeRoLayer, or null.
        /// Subclasses of GalbeRoLayer and layers nested in group layers are not matched.
        /// </summary>
        private GalbeRoLayer GetGalbeRoLayer(IMap map)
        {
            int i = 0;
            ILayer layer;
            while (i < map.LayerCount)
            {
                layer = map.get_Layer(i);
                if (layer.GetType() == typeof(GalbeRoLayer))
                {
                    GalbeRoLayer galberoLayer = layer as GalbeRoLayer;
                    // Invisible matches are skipped, and the loop keeps looking for a later
                    // visible one.
                    if (galberoLayer.Visible)
                        return galberoLayer;
                }
                i++;
            }
            return null;
        }
    }
}
