using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ArcTilerArcGIS;
using ArcTilerArcGIS.commands;
using ArcTilerArcGIS.Lib;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArcTiler.Tests
{
    public class OnlineLayerTests
    {
        /// <summary>An empty cache folder of the tests' own, set as the plug-in's cache path.</summary>
        internal static string FreshCache()
        {
            // The folder is always the same one and is deleted with everything under it, so no
            // tile from an earlier test can be served. It is left absent; the plug-in or the test
            // creates it.
            string cache = Path.Combine(Path.GetTempPath(), "arctiler-test-cache");
            if (Directory.Exists(cache)) Directory.Delete(cache, true);
            AppBootstrap.SettingsBootstrap.SetCachePath(cache);
            return cache;
        }

        /// <summary>
        /// OnCreate must come before OnClick so that the command knows the application. The extent
        /// getter hands back a copy, so the centred copy has to be assigned back. The scale is set
        /// last because the MapScale setter keeps the current centre. Example: a scale of 200000
        /// gives a view 200000 * 0.0254 / 96 * 800 ≈ 42333 m wide and 31750 m high.
        /// </summary>
        internal static ArcMapApplication MapWith(BaseCommand command, double x, double y, double scale)
        {
            var app = new ArcMapApplication();
            command.OnCreate(app);
            Answering("ok", command.OnClick);
            IEnvelope extent = app.Map.Extent;
            IPoint center = new PointClass();
            center.PutCoords(x, y);
            extent.CenterAt(center);
            app.Map.Extent = extent;
            app.Map.MapScale = scale;
            return app;
        }

        /// <summary>
        /// Every message box shown during the action is answered with answer and its text is added
        /// to the list. The using block stops the answering even when the action throws.
        /// </summary>
        internal static List<string> Answering(string answer, Action action)
        {
            var messages = new List<string>();
            using (MessageBoxAnswerer.Start(answer, messages.Add))
                action();
            return messages;
        }

        [Fact]
        public void LayerCommandAddsItsLayerAndDrawsTheViewsTilesFromTheCache()
        {
            string cache = FreshCache();
            var app = new ArcMapApplication();
            var command = new AddGoogleStreetLayerCommand();
            command.OnCreate(app);
            // OnClick is called without Answering, so this command must add its layer without
            // showing any message box.
            Assert.True(command.Enabled);
            command.OnClick();
            app.Map.Refresh();

            var layer = Assert.IsType<GalbeRoLayer>(app.Map.get_Layer(0));
            Assert.Equal(EnumGalbeRoLayer.GoogleStreetMap, layer.EnumGalbeRoLayer);
            Assert.Equal(CommonTool.GetMapName(EnumGalbeRoLayer.GoogleStreetMap), layer.Name);
            string[] tiles = Directory.GetFiles(Path.Combine(cache, "GoogleStreetMap"), "*.png", SearchOption.AllDirectories);
            Assert.NotEmpty(tiles);
            // Every cached PNG tile must have a world file beside it. The set of drawn rasters
            // must equal the set of cached tiles exactly.
            Assert.All(tiles, tile => Assert.True(File.Exists(Path.ChangeExtension(tile, "pgw"))));
            Assert.Equal(tiles.OrderBy(t => t), app.Map.Display.Rasters.Select(r => r.Path).OrderBy(p => p));
            Assert.All(app.Map.Display.Rasters, r => Assert.Equal(0, r.Transparency));
            // Each drawn tile advances the progress bar by one step. The second refresh adds the
            // same count again, so tiles served from the cache are counted too.
            Assert.Equal(tiles.Length, app.ProgressBar.Steps);
            app.Map.Refresh();
            Assert.Equal(2 * tiles.Length, app.ProgressBar.Steps);
        }

        /// <summary>
        /// Yields only type names, which LayerCommand turns back into a fresh command for each
        /// case. Every concrete subclass in the plug-in assembly becomes one case.
        /// </summary>
        public static IEnumerable<object[]> LayerCommands()
        {
            return typeof(AddGalbeRoLayerCommandBase).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(AddGalbeRoLayerCommandBase)))
                .Select(t => new object[] { t.Name });
        }

        private static AddGalbeRoLayerCommandBase LayerCommand(string name)
        {
            // Single throws if no type or more than one type carries the name.
            return (AddGalbeRoLayerCommandBase)Activator.CreateInstance(typeof(AddGalbeRoLayerCommandBase).Assembly.GetTypes().Single(t => t.Name == name));
        }

        [Theory]
        [MemberData(nameof(LayerCommands))]
        public void EachLayerCommandAddsItsOwnMapAndItsTilesLand(string commandName)
        {
            string cache = FreshCache();
            AddGalbeRoLayerCommandBase command = LayerCommand(commandName);
            ArcMapApplication app = MapWith(command, 12958000, 4853000, 200000);
            app.Map.Refresh();

            var layer = (GalbeRoLayer)app.Map.get_Layer(0);
            Assert.Equal(command.Name, layer.Name);
            Assert.Equal(CommonTool.GetMapName(layer.EnumGalbeRoLayer), layer.Name);
            string folder = Path.Combine(cache, layer.EnumGalbeRoLayer.ToString());
            Assert.NotEmpty(app.Map.Display.Rasters);
            // Each layer must draw only tiles from its own cache folder, which is named after its
            // EnumGalbeRoLayer value.
            Assert.All(app.Map.Display.Rasters, r => Assert.StartsWith(folder, r.Path));
        }

        [Fact]
        public void EveryLayerCommandAddsADifferentMap()
        {
            var app = new ArcMapApplication();
            foreach (object[] name in LayerCommands())
            {
                AddGalbeRoLayerCommandBase command = LayerCommand((string)name[0]);
                command.OnCreate(app);
                Answering("ok", command.OnClick);
            }
            var layers = Enumerable.Range(0, app.Map.LayerCount).Select(i => ((GalbeRoLayer)app.Map.get_Layer(i)).EnumGalbeRoLayer);
            // All commands add their layers to one map. The 18 distinct values mean that no two
            // commands add the same map.
            Assert.Equal(18, layers.Distinct().Count());
        }

        [Fact]
        public void TransparentSwitchesTheOnlineLayersBetweenOpaqueAndHalf()
        {
            FreshCache();
            // A scale of 1e7 gives a view about 1e7 * 0.0254 / 96 * 800 ≈ 2116667 m wide.
            ArcMapApplication app = MapWith(new AddOpenStreetMapLayerCommand(), 0, 0, 1e7);
            var transparent = new ArcTilerArcGIS.Commands.Transparent();
            transparent.OnCreate(app);
            transparent.OnClick();
            // No Refresh is called here, so the rasters checked must come from a redraw that the
            // Transparent click itself caused. The first click gives 50 and the second gives 0.
            Assert.NotEmpty(app.Map.Display.Rasters);
            Assert.All(app.Map.Display.Rasters, r => Assert.Equal(50, r.Transparency));
            transparent.OnClick();
            Assert.All(app.Map.Display.Rasters, r => Assert.Equal(0, r.Transparency));
        }

        [Fact]
        public void ATileOlderThanTheTimeOutIsFetchedAgainAndAYoungerOneIsKept()
        {
            string cache = FreshCache();
            ArcMapApplication app = MapWith(new AddOpenStreetMapLayerCommand(), 0, 0, 1e7);
            app.Map.Refresh();
            string[] tiles = Directory.GetFiles(cache, "*.png", SearchOption.AllDirectories);
            // One tile is aged 40 days and another 10 days, so the timeout must lie between those
            // ages. The map must have drawn at least two tiles.
            File.SetLastWriteTime(tiles[0], DateTime.Now.AddDays(-40));
            File.SetLastWriteTime(tiles[1], DateTime.Now.AddDays(-10));
            app.Map.Refresh();
            // The first tile's write time must be recent, so it was fetched again. The second tile
            // must still be more than 9 days old, so it was kept untouched.
            Assert.True(DateTime.Now - File.GetLastWriteTime(tiles[0]) < TimeSpan.FromHours(1));
            Assert.True(DateTime.Now - File.GetLastWriteTime(tiles[1]) > TimeSpan.FromDays(9));
        }

        [Fact]
        public void PreCacheIsOffOnAnEmptyMapAndRefusedAboveTheTiersScale()
        {
            string cache = FreshCache();
            var empty = new ArcMapApplication();
            var preCache = new PreCacheCommand();
            preCache.OnCreate(empty);
            Assert.False(preCache.Enabled);
            // With no layer on the map the command is disabled, and its tooltip must carry the
            // expected text.
            Assert.Contains("不能启动", preCache.Tooltip);

            // A scale of 8000 must be refused with a single message and nothing fetched, while
            // test PreCacheFetchesTheViewsLevelAndEveryMoreDetailedOne accepts 4000. The tier's
            // limit therefore lies between the two.
            ArcMapApplication app = MapWith(new AddOpenStreetMapLayerCommand(), 12958000, 4853000, 8000);
            preCache.OnCreate(app);
            Assert.True(preCache.Enabled);
            List<string> messages = Answering("yes", preCache.OnClick);
            Assert.Contains("足够详细", Assert.Single(messages));
            Assert.False(Directory.Exists(Path.Combine(cache, "OpenStreetMap")));
        }

        [Fact]
        public void PreCacheFetchesTheViewsLevelAndEveryMoreDetailedOne()
        {
            string cache = FreshCache();
            ArcMapApplication app = MapWith(new AddOpenStreetMapLayerCommand(), 12958000, 4853000, 4000);
            var preCache = new PreCacheCommand();
            preCache.OnCreate(app);
            List<string> messages = Answering("yes", preCache.OnClick);

            string folder = Path.Combine(cache, "OpenStreetMap");
            // At scale 4000 the command fetches the view's level 17 and every more detailed level
            // up to 19.
            Assert.Equal(new[] { "17", "18", "19" }, Directory.GetDirectories(folder).Select(Path.GetFileName).OrderBy(l => l));
            int fetched = Directory.GetFiles(folder, "*.png", SearchOption.AllDirectories).Length;
            // The first number in the last message must equal the number of PNG files written.
            // Pre-caching must draw nothing on the display.
            Assert.Equal(fetched.ToString(), Regex.Match(messages.Last(), @"\d+").Value);
            Assert.Empty(app.Map.Display.Rasters);
        }

        [Fact]
        public void ClearCacheDeletesTheCacheFolderOnlyWhenConfirmed()
        {
            string cache = FreshCache();
            Directory.CreateDirectory(Path.Combine(cache, "OpenStreetMap"));
            var clear = new ClearCacheCommand();
            clear.OnCreate(new ArcMapApplication());
            // Answering "no" must leave the folder in place. Answering "yes" must remove the whole
            // cache folder, not only the layer's subfolder.
            Answering("no", clear.OnClick);
            Assert.True(Directory.Exists(cache));
            List<string> messages = Answering("yes", clear.OnClick);
            Assert.False(Directory.Exists(cache));
            Assert.Contains("已经清空", messages.Last());
        }

        [Fact]
        public void UninstallDeletesTheCacheFolder()
        {
            string cache = FreshCache();
            // FreshCache leaves the folder deleted, so it is created here; otherwise the final
            // assertion would prove nothing.
            Directory.CreateDirectory(cache);
            try
            {
                new ArcTilerInstaller().Uninstall(new Hashtable());
            }
            catch (Exception)
            {
                // The installer then starts the host's Python service remover, which is not here.
            }
            Assert.False(Directory.Exists(cache));
        }
    }
}
