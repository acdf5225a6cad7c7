/*
 * Checks that a new ArcTilerToolbar lists its item types in a fixed order and starts groups only
 * at the expected positions.
 */
using System.Linq;
using ArcTilerArcGIS.Toolbars;
using Xunit;

namespace ArcTiler.Tests
{
    public class ToolbarTests
    {
        [Fact]
        public void ToolbarHoldsTheLicenceCommandTheEnabledMapsThenTransparencyAndCacheCleanup()
        {
            var toolbar = new ArcTilerToolbar();
            Assert.Equal(new[] { "AboutGalbeRoCommand", "BaiduMap", "AddBingAerialLayerCommand", "AddGoogleStreetLayerCommand",
                "TianDiMap", "AddOpenStreetMapLayerCommand", "Transparent", "ClearCacheCommand" }, toolbar.Items.Select(i => i.Type.Name));
            // Each item maps to its index if it begins a group and to -1 otherwise, so only 1
            // (BaiduMap) and 6 (Transparent) may remain.
            Assert.Equal(new[] { 1, 6 }, toolbar.Items.Select((item, index) => item.BeginsGroup ? index : -1).Where(i => i >= 0));
        }
    }
}
