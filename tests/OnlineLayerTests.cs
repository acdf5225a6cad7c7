using System.IO;
using System.Linq;
using ArcTilerArcGIS.commands;
using ArcTilerArcGIS.Lib;
using ESRI.ArcGIS.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArcTiler.Tests
{
    public class OnlineLayerTests
    {
        [Fact]
        public void LayerCommandAddsItsLayerAndDrawsTheViewsTilesFromTheCache()
        {
            string cache = Path.Combine(Path.GetTempPath(), "arctiler-test-cache");
            if (Directory.Exists(cache)) Directory.Delete(cache, true);
            AppBootstrap.SettingsBootstrap.SetCachePath(cache);
            var app = new ArcMapApplication();
            var command = new AddGoogleStreetLayerCommand();
            command.OnCreate(app);
            Assert.True(command.Enabled);
            command.OnClick();
            app.Map.Refresh();

            var layer = Assert.IsType<GalbeRoLayer>(app.Map.get_Layer(0));
            Assert.Equal(EnumGalbeRoLayer.GoogleStreetMap, layer.EnumGalbeRoLayer);
            System.Console.WriteLine(app.Map.MapScale + " " + app.Map.Display.Rasters.Count);
            foreach (var r in app.Map.Display.Rasters) System.Console.WriteLine(r.Path);
            Assert.NotEmpty(app.Map.Display.Rasters);
        }
    }
}
