/*
 * Pins the arithmetic that tiled drawing relies on: the tile grid of each layer's schema, tile
 * URLs, the choice of level by resolution, the cache folder layout, and the world files that place
 * each tile. Every schema is built from the same config that the layers use.
 */
using System;
using System.IO;
using System.Linq;
using ArcTilerArcGIS.Lib;
using GalbeRo;
using GalbeRo.Cache;
using Xunit;

namespace ArcTiler.Tests
{
    /// <summary>The grid, address and cache rules that every layer's draw rests on.</summary>
    public class TileGridTests
    {
        private static TileSchema Schema(EnumGalbeRoLayer layer)
        {
            return (TileSchema)ConfigHelper.GetConfig(layer).CreateTileSource().Schema;
        }

        [Fact]
        public void WebMercatorRowsCountDownFromTheTopLeftAndStayInsideTheWorld()
        {
            // The extent reaches far beyond the world and is clipped to it. At level 1 the world
            // is 2 x 2 tiles, so there are 4. Tile (0, 0) spans x from -20037508.34 to 0 and y
            // from 0 to 20037508.34, so row 0 is the top row.
            TileInfo[] tiles = Schema(EnumGalbeRoLayer.OpenStreetMap).GetTileInfos(new Extent(-1e8, -1e8, 1e8, 1e8), "1").ToArray();
            Assert.Equal(4, tiles.Length);
            TileInfo topLeft = tiles.Single(t => t.Index.Col == 0 && t.Index.Row == 0);
            Assert.Equal(-20037508.34, topLeft.Extent.MinX, 2);
            Assert.Equal(20037508.34, topLeft.Extent.MaxY, 2);
            Assert.Equal(0, topLeft.Extent.MinY, 2);
        }

        [Fact]
        public void BaiduRowsCountNorthFromTheOriginAtTwoToTheEighteenMinusZMetresAPixel()
        {
            TileSchema schema = Schema(EnumGalbeRoLayer.BaiduStreetMap);
            Assert.Equal(1.0, schema.Resolutions["18"]);
            // At level 18 one pixel is 1 m, so a tile of 256 pixels is 256 m. The extent x
            // 300..400 falls in column 1, which spans 256..512. The extent y 600..700 falls in row
            // 2, which spans 512..768.
            TileInfo tile = schema.GetTileInfos(new Extent(300, 600, 400, 700), "18").Single();
            Assert.Equal(1, tile.Index.Col);
            Assert.Equal(2, tile.Index.Row);
            Assert.Equal(512, tile.Extent.MinY);
            Assert.Equal(768, tile.Extent.MaxY);
        }

        [Fact]
        public void TileAddressesCarryColumnRowAndLevelOrTheBingQuadkey()
        {
            var index = new TileIndex(3, 5, "3");
            var osm = (HttpTileSource)ConfigHelper.GetConfig(EnumGalbeRoLayer.OpenStreetMap).CreateTileSource();
            var bing = (HttpTileSource)ConfigHelper.GetConfig(EnumGalbeRoLayer.BingAerial).CreateTileSource();
            // The OSM address is ordered level/column/row, so column 3, row 5 at level 3 gives
            // /3/3/5.png.
            Assert.EndsWith("/3/3/5.png", osm.GetUri(index).AbsoluteUri);
            // The Bing quadkey gives one digit per level from the coarsest down, each digit being
            // column bit plus 2 times row bit. For column 3 (011) and row 5 (101) this yields 2,
            // 1, 3, which gives "213".
            Assert.Contains("/a213.jpeg", bing.GetUri(index).AbsoluteUri);
        }

        [Fact]
        public void TheNearestLevelIsTheOneWithTheClosestResolution()
        {
            var resolutions = Schema(EnumGalbeRoLayer.GoogleStreetMap).Resolutions;
            // A resolution of 1.1 lies closest to level 17's value of about 1.19 m per pixel. A
            // value far coarser than level 0 falls back to level 0.
            Assert.Equal("17", Utilities.GetNearestLevel(resolutions, 1.1));
            Assert.Equal("0", Utilities.GetNearestLevel(resolutions, 1e6));
        }

        [Fact]
        public void CachedTilesLieUnderLevelColumnRowAndAWorldFilePlacesThem()
        {
            string folder = Path.Combine(Path.GetTempPath(), "arctiler-grid-test");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            FileCache cache = CacheDirectory.GetFileCache(folder, ConfigHelper.GetConfig(EnumGalbeRoLayer.OpenStreetMap), EnumGalbeRoLayer.OpenStreetMap);
            var index = new TileIndex(4, 7, "5");
            cache.Add(index, new byte[] { 1, 2, 3 });
            // The cache path runs folder, layer name, level, column, then row with the format's
            // extension, so index (4, 7, "5") is stored at 5/4/7.png.
            Assert.Equal(Path.Combine(folder, "OpenStreetMap", "5", "4", "7.png"), cache.GetFileName(index));
            Assert.Equal(new byte[] { 1, 2, 3 }, cache.Find(index));

            TileSchema schema = Schema(EnumGalbeRoLayer.OpenStreetMap);
            string worldFile = Path.Combine(folder, "7." + WorldFileWriter.GetWorldFile(schema.Format));
            WorldFileWriter.WriteWorldFile(worldFile, new Extent(100, 200, 612, 712), schema);
            // The extent is 512 wide, so a 256-pixel tile gives a pixel size of 2 and a y pixel
            // size of -2. The last two lines are the left edge 100 and the top edge 712.
            Assert.Equal(new[] { "2", "0", "0", "-2", "100", "712" }, File.ReadAllLines(worldFile));
        }

        [Fact]
        public void WorldFileExtensionsFollowTheImageFormat()
        {
            Assert.Equal("jgw", WorldFileWriter.GetWorldFile("jpg"));
            // The two WorldFileWriter classes take different inputs: one takes a file extension
            // and the other a MIME type. Both must map their input to the same world-file
            // extension.
            Assert.Equal("pgw", ArcTilerArcGIS.lib.WorldFileWriter.GetWorldFile("image/png"));
        }
    }
}
