/*
 * Turns each EnumGalbeRoLayer value into a Chinese label and configures log4net for the assembly.
 * GetDisplayName gives a short label for the map type alone. GetMapName usually puts a provider
 * name in front of that label. The two switches are separate and share no state. The constructor
 * is the only path that sets up logging, so calling the static methods alone never configures it.
 */
using GalbeRo;
using log4net;
using log4net.Config;
using log4net.Core;
using System.Windows.Forms;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.SystemUI;
namespace ArcTilerArcGIS.Lib
{
    public partial class CommonTool
    {
        /// <summary>
        /// The label names only the map type, so many layers share one. For example, the street
        /// layers of several providers all return "地图", and the result alone cannot tell you which
        /// layer it came from. Use GetMapName when the provider matters.
        /// </summary>
        public static string GetDisplayName(EnumGalbeRoLayer layer)
        {
            // Every case returns at once, so there is no fall-through and the order of the cases
            // does not change any result.
            switch(layer)
            {
                // Each China-specific layer and its general counterpart return the same label here
                // and in GetMapName.
                case EnumGalbeRoLayer.GoogleChinaStreetMap: return "地图";
                case EnumGalbeRoLayer.GoogleStreetMap: return "地图";
                case EnumGalbeRoLayer.GoogleChinaStreetNoAnnoMap: return "无标注地图";
                case EnumGalbeRoLayer.GoogleChinaSatelliteMap: return "卫星地图";
                case EnumGalbeRoLayer.GoogleSatelliteMap: return "卫星地图";
                case EnumGalbeRoLayer.GoogleChinaRoadMap: return "路网地图";
                case EnumGalbeRoLayer.GoogleRoadMap: return "路网地图";
                case EnumGalbeRoLayer.GoogleChinaTerrainMap: return "地形地图";
                case EnumGalbeRoLayer.GoogleTerrainMap: return "地形地图";
                case EnumGalbeRoLayer.GoogleChinaTerrainNoAnnoMap: return "无标注地形地图";
                case EnumGalbeRoLayer.GoogleNightMap: return "夜间地图";

                case EnumGalbeRoLayer.TiandituStreetMap: return "矢量地图";
                case EnumGalbeRoLayer.TiandituStreetAnnoMap: return "矢量标注地图";
                case EnumGalbeRoLayer.TiandituSatelliteMap: return "卫星地图";
                case EnumGalbeRoLayer.TiandituSatelliteAnnoMap: return "卫星标注地图";
                case EnumGalbeRoLayer.TiandituTerrainMap: return "地形地图";
                case EnumGalbeRoLayer.TiandituTerrainAnnoMap: return "地形等高线地图";
                case EnumGalbeRoLayer.TiandituRoadMap: return "路网地图";
                case EnumGalbeRoLayer.TiandituWaterMap: return "水网地图";

                case EnumGalbeRoLayer.TencentStreetMap: return "地图";
                case EnumGalbeRoLayer.TencentSatelliteMap: return "卫星地图";
                case EnumGalbeRoLayer.TencentTerrainMap: return "地形地图";

                case EnumGalbeRoLayer.BaiduStreetMap: return "地图";
                case EnumGalbeRoLayer.BaiduBigStreetMap: return "大比例尺矢量地图";
                case EnumGalbeRoLayer.BaiduSatelliteMap: return "卫星地图";
                case EnumGalbeRoLayer.BaiduRoadMap: return "路网地图";
                case EnumGalbeRoLayer.BaiduBigAnnoMap: return "大比例尺标注地图";

                case EnumGalbeRoLayer.AStreetMap: return "地图";
                case EnumGalbeRoLayer.ABigStreetMap: return "大比例尺矢量地图";
                case EnumGalbeRoLayer.ASatelliteMap: return "卫星地图";

                // The AIS labels here match GetMapName word for word, because they already carry
                // their own qualifier and have no provider prefix.
                case EnumGalbeRoLayer.AISBasicSeaLandMap: return "AIS海陆地图(基础版)";
                case EnumGalbeRoLayer.AISSeniorSeaLandMap: return "AIS海陆地图(高级版)";
                case EnumGalbeRoLayer.AISSeniorSeaMap: return "AIS海图(高级版)";
                case EnumGalbeRoLayer.SeaMap: return "单图层海图";

                case EnumGalbeRoLayer.OpenStreetMap: return "矢量地图";
                case EnumGalbeRoLayer.OpenCycleMap: return "标准路网地图";
                case EnumGalbeRoLayer.OpenCycleMapTransport: return "出行路网地图";

                case EnumGalbeRoLayer.BingRoad: return "地图";
                case EnumGalbeRoLayer.BingAerial: return "卫星地图";
                case EnumGalbeRoLayer.BingHybrid: return "卫星标注地图";

                // All three custom tile sources share one label, so this method cannot tell TMS,
                // WMSC and InvertedTMS apart.
                case EnumGalbeRoLayer.TMS: return "自定义地图";
                case EnumGalbeRoLayer.WMSC: return "自定义地图";
                case EnumGalbeRoLayer.InvertedTMS: return "自定义地图";
                // Any other value reaches this branch, including an integer cast to the enum. Note
                // that "自定义图层" differs from the "自定义地图" returned by the three custom cases above.
                default: return "自定义图层";
            }
        }
        /// <summary>
        /// Most results are a provider prefix plus the GetDisplayName label in parentheses, e.g.
        /// GoogleChinaTerrainMap gives "Google Maps( 地形地图 )". Spacing inside the parentheses
        /// differs between entries, so do not split the result to recover the label.
        /// </summary>
        public static string GetMapName(EnumGalbeRoLayer layer)
        {
            switch(layer)
            {
                case EnumGalbeRoLayer.GoogleChinaStreetMap: return "Google Maps( 地图 )";
                case EnumGalbeRoLayer.GoogleStreetMap: return "Google Maps( 地图 )";
                case EnumGalbeRoLayer.GoogleChinaStreetNoAnnoMap: return "Google Maps( 无标注地图 )";
                case EnumGalbeRoLayer.GoogleChinaSatelliteMap: return "Google Maps( 卫星地图 )";
                case EnumGalbeRoLayer.GoogleSatelliteMap: return "Google Maps( 卫星地图 )";
                case EnumGalbeRoLayer.GoogleChinaRoadMap: return "Google Maps( 路网地图 )";
                case EnumGalbeRoLayer.GoogleRoadMap: return "Google Maps( 路网地图 )";
                case EnumGalbeRoLayer.GoogleChinaTerrainMap: return "Google Maps( 地形地图 )";
                case EnumGalbeRoLayer.GoogleTerrainMap: return "Google Maps( 地形地图 )";
                case EnumGalbeRoLayer.GoogleChinaTerrainNoAnnoMap: return "Google Maps( 无标注地形地图 )";
                case EnumGalbeRoLayer.GoogleNightMap: return "Google Maps( 夜间地图 )";

                case EnumGalbeRoLayer.TiandituStreetMap: return "天地图( 矢量地图 )";
                case EnumGalbeRoLayer.TiandituStreetAnnoMap: return "天地图( 矢量标注地图 )";
                case EnumGalbeRoLayer.TiandituSatelliteMap: return "天地图( 卫星地图 )";
                case EnumGalbeRoLayer.TiandituSatelliteAnnoMap: return "天地图( 卫星标注地图 )";
                case EnumGalbeRoLayer.TiandituTerrainMap: return "天地图( 地形地图 )";
                case EnumGalbeRoLayer.TiandituTerrainAnnoMap: return "天地图( 地形等高线地图 )";
                case EnumGalbeRoLayer.TiandituRoadMap: return "天地图( 路网地图 )";
                case EnumGalbeRoLayer.TiandituWaterMap: return "天地图( 水网地图 )";

                case EnumGalbeRoLayer.TencentStreetMap: return "Tencent Map( 地图 )";
                case EnumGalbeRoLayer.TencentSatelliteMap: return "Tencent Map( 卫星地图 )";
                case EnumGalbeRoLayer.TencentTerrainMap: return "Tencent Map( 地形地图 )";


                // The A-prefixed layers get their provider name only here, because GetDisplayName
                // returns just the map type for them.
                case EnumGalbeRoLayer.AStreetMap: return "高德地图( 地图 )";
                case EnumGalbeRoLayer.ABigStreetMap: return "高德地图(大比例尺矢量地图)";
                case EnumGalbeRoLayer.ASatelliteMap: return "高德地图( 卫星地图 )";

                case EnumGalbeRoLayer.BaiduStreetMap: return "百度地图( 地图 )";
                case EnumGalbeRoLayer.BaiduBigStreetMap: return "百度地图(大比例尺矢量地图)";
                case EnumGalbeRoLayer.BaiduSatelliteMap: return "百度地图( 卫星地图 )";
                case EnumGalbeRoLayer.BaiduRoadMap: return "百度地图( 路网地图 )";
                case EnumGalbeRoLayer.BaiduBigAnnoMap: return "百度地图(大比例尺标注地图)";

                // The AIS entries have no provider prefix and return the same text as in
                // GetDisplayName.
                case EnumGalbeRoLayer.AISBasicSeaLandMap: return "AIS海陆地图(基础版)";
                case EnumGalbeRoLayer.AISSeniorSeaLandMap: return "AIS海陆地图(高级版)";
                case EnumGalbeRoLayer.AISSeniorSeaMap: return "AIS海图(高级版)";
                // This entry is not the wrapped display label: it returns "海图", while
                // GetDisplayName returns "单图层海图" for SeaMap.
                case EnumGalbeRoLayer.SeaMap: return "海图";

                case EnumGalbeRoLayer.OpenStreetMap: return "OpenStreetMap(矢量地图)";
                case EnumGalbeRoLayer.OpenCycleMap: return "OpenStreetMap(标准路网地图)";
                case EnumGalbeRoLayer.OpenCycleMapTransport: return "OpenStreetMap(出行路网地图)";

                case EnumGalbeRoLayer.BingRoad: return "Bing Maps( 地图 )";
                case EnumGalbeRoLayer.BingAerial: return "Bing Maps( 卫星地图 )";
                case EnumGalbeRoLayer.BingHybrid: return "Bing Maps( 卫星标注地图 )";

                // TMS and InvertedTMS both return "TMS", so this name cannot tell the two apart
                // either.
                case EnumGalbeRoLayer.TMS: return "TMS";
                case EnumGalbeRoLayer.WMSC: return "WMS-C";
                case EnumGalbeRoLayer.InvertedTMS: return "TMS";
                // The fallback "未知图层" differs from GetDisplayName's default, so an unmapped layer
                // shows different text in the two methods.
                default: return "未知图层";
            }
        }
        /// <summary>
        /// Configures logging from the assembly's own .config file.
        /// </summary>
        private static void InitBaseConfigData()
        {
            // The path is the executing assembly's full file path with ".config" appended, so a
            // library at X.dll reads X.dll.config. The executing assembly is the one that holds
            // CommonTool, not the host program.
            XmlConfigurator.Configure(new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location + ".config"));
        }

        #region constructor

        /// <summary>
        /// Each new instance runs the logging configuration again. Construct at least one
        /// CommonTool before anything relies on this log4net setup.
        /// </summary>
        public CommonTool()
        {
            InitBaseConfigData();
        }

        #endregion

      
    }
}
