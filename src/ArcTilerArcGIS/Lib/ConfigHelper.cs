/*
 * Turns each supported online layer into a recipe for a tile source. GetConfig picks a URL
 * template and a tile grid, and the resulting TileConfig builds an HttpTileSource from them on
 * every CreateTileSource call. All grids share the Web Mercator square World, and Levels builds
 * their resolutions. ConfigurationHelper reads the cache lifetime from the assembly's own config
 * file. CacheDirectory gives each layer its own cache folder, with the image format taken from
 * that layer's schema.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using GalbeRo;
using GalbeRo.Cache;

namespace ArcTilerArcGIS.Lib
{
    public interface IConfig
    {
        ITileSource CreateTileSource();
    }

    /// <summary>A provider's public tile address and the grid its tiles are cut on.</summary>
    public class TileConfig : IConfig
    {
        private readonly string _url;
        private readonly ITileSchema _schema;

        public TileConfig(string url, ITileSchema schema)
        {
            _url = url;
            _schema = schema;
        }

        public ITileSource CreateTileSource()
        {
            // A new source is made on each call, so GalbeRoLayer.Draw and GetFileCache each get
            // their own.
            return new HttpTileSource(_url, _schema);
        }
    }

    public static class ConfigHelper
    {
        /// <summary>
        /// Half the width of the EPSG:3857 square in metres; World spans from minus to plus this
        /// value on both axes.
        /// </summary>
        private const double MercatorHalfWorld = 20037508.342789244;
        private static readonly Extent World = new Extent(-MercatorHalfWorld, -MercatorHalfWorld, MercatorHalfWorld, MercatorHalfWorld);

        /// <summary>
        /// Values of EnumGalbeRoLayer without a case here, such as TencentStreetMap or BingRoad,
        /// fall to default and throw NotSupportedException carrying the value's name.
        /// </summary>
        public static IConfig GetConfig(EnumGalbeRoLayer layer)
        {
            switch (layer)
            {
                case EnumGalbeRoLayer.GoogleStreetMap: return Mercator("http://mt0.google.com/vt/lyrs=m&hl=en&x={x}&y={y}&z={z}", "png");
                case EnumGalbeRoLayer.GoogleSatelliteMap: return Mercator("http://mt0.google.com/vt/lyrs=s&hl=en&x={x}&y={y}&z={z}", "jpeg");
                case EnumGalbeRoLayer.GoogleRoadMap: return Mercator("http://mt0.google.com/vt/lyrs=h&hl=en&x={x}&y={y}&z={z}", "png");
                case EnumGalbeRoLayer.GoogleChinaStreetMap: return Mercator("http://mt0.google.cn/vt/lyrs=m&hl=zh-CN&gl=cn&x={x}&y={y}&z={z}", "png");
                case EnumGalbeRoLayer.GoogleChinaStreetNoAnnoMap: return Mercator("http://mt0.google.cn/vt/lyrs=m&hl=zh-CN&gl=cn&apistyle=s.e%3Al%7Cp.v%3Aoff&x={x}&y={y}&z={z}", "png");
                case EnumGalbeRoLayer.GoogleChinaSatelliteMap: return Mercator("http://mt0.google.cn/vt/lyrs=s&hl=zh-CN&gl=cn&x={x}&y={y}&z={z}", "jpeg");
                case EnumGalbeRoLayer.GoogleChinaRoadMap: return Mercator("http://mt0.google.cn/vt/lyrs=h&hl=zh-CN&gl=cn&x={x}&y={y}&z={z}", "png");
                case EnumGalbeRoLayer.GoogleChinaTerrainMap: return Mercator("http://mt0.google.cn/vt/lyrs=p&hl=zh-CN&gl=cn&x={x}&y={y}&z={z}", "jpeg");
                case EnumGalbeRoLayer.BingAerial: return Mercator("http://ecn.t0.tiles.virtualearth.net/tiles/a{q}.jpeg?g=1", "jpeg");
                case EnumGalbeRoLayer.OpenStreetMap: return Mercator("http://a.tile.openstreetmap.org/{z}/{x}/{y}.png", "png");
                case EnumGalbeRoLayer.OpenCycleMap: return Mercator("http://a.tile.thunderforest.com/cycle/{z}/{x}/{y}.png", "png");
                case EnumGalbeRoLayer.OpenCycleMapTransport: return Mercator("http://a.tile.thunderforest.com/transport/{z}/{x}/{y}.png", "png");
                case EnumGalbeRoLayer.AISBasicSeaLandMap: return Mercator("http://m12.shipxy.com/tile.c?l=Na&m=o&x={x}&y={y}&z={z}", "png");
                case EnumGalbeRoLayer.AISSeniorSeaLandMap: return Mercator("http://m12.shipxy.com/tile.c?l=Na&m=F&x={x}&y={y}&z={z}", "png");
                case EnumGalbeRoLayer.AISSeniorSeaMap: return Mercator("http://m12.shipxy.com/tile.c?l=En&m=F&x={x}&y={y}&z={z}", "png");
                case EnumGalbeRoLayer.SeaMap: return Mercator("http://tiles.openseamap.org/seamark/{z}/{x}/{y}.png", "png");
                case EnumGalbeRoLayer.TiandituStreetMap: return Mercator("http://t0.tianditu.gov.cn/DataServer?T=vec_w&x={x}&y={y}&l={z}", "png");
                // Only levels 3 to 19 exist here: level 3 is 2^15 = 32768 m a pixel, level 18 is 1
                // m and level 19 is 0.5 m.
                case EnumGalbeRoLayer.BaiduStreetMap:
                    // Baidu's grid has its origin at (0, 0), counts rows northward and has
                    // 2^(18 - z) metres a pixel.
                    return new TileConfig("http://online1.map.bdimg.com/onlinelabel/?qt=tile&x={x}&y={y}&z={z}&styles=pl",
                        new TileSchema("EPSG:3857", "png", 0, 0, false, World, Levels(3, 19, z => Math.Pow(2, 18 - z))));
                default:
                    throw new NotSupportedException(layer.ToString());
            }
        }

        /// <summary>The usual web map grid: Web Mercator, origin at the top left, rows counted downward.</summary>
        private static IConfig Mercator(string url, string format)
        {
            // Level z's resolution is the world width over 256 pixels, halved z times. Level 0 is
            // 2 × 20037508.34 / 256 ≈ 156543.03 m a pixel, so one tile covers the world; level 1
            // is ≈ 78271.52 and level 19 is ≈ 0.30. The origin is the top-left corner (−H, +H).
            return new TileConfig(url, new TileSchema("EPSG:3857", format, -MercatorHalfWorld, MercatorHalfWorld, true, World,
                Levels(0, 19, z => 2 * MercatorHalfWorld / 256 / Math.Pow(2, z))));
        }

        private static IDictionary<string, double> Levels(int first, int last, Func<int, double> resolution)
        {
            // Keys are level numbers as invariant strings, so Levels(0, 19, …) makes 20 entries,
            // "0" to "19". A negative count (last < first − 1) makes Range throw.
            return Enumerable.Range(first, last - first + 1).ToDictionary(z => z.ToString(CultureInfo.InvariantCulture), resolution);
        }
    }

    public static class ConfigurationHelper
    {
        /// <summary>The assembly's own configuration, ArcTiler.dll.config beside it.</summary>
        public static Configuration GetConfig()
        {
            // OpenExeConfiguration with a path opens the .config file beside that file, so
            // settings come from the plug-in's file and not the host process's.
            return ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>The days a cached tile is used before it is fetched again.</summary>
        public static int GetTileTimeOut()
        {
            // The file is read again on every call. A missing TileTimeOut key makes Settings
            // return null, so .Value throws; a non-integer value makes int.Parse throw.
            return int.Parse(GetConfig().AppSettings.Settings["TileTimeOut"].Value, CultureInfo.InvariantCulture);
        }
    }

    public static class CacheDirectory
    {
        /// <summary>The tile cache of one layer: a folder named after it under the cache folder.</summary>
        public static FileCache GetFileCache(string folder, IConfig config, EnumGalbeRoLayer layer)
        {
            // A whole tile source is built just to read its schema's Format. Each layer gets its
            // own subfolder named after the enum value, e.g. folder\SeaMap.
            return new FileCache(Path.Combine(folder, layer.ToString()), config.CreateTileSource().Schema.Format, TimeSpan.Zero);
        }
    }
}
