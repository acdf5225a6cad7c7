/*
 * Adds a command that puts a Bing aerial layer on the focused map. The base class handles clicks
 * and derives caption and name from the layer value. The static helpers forward lookups to shared
 * tools and return their results typed as object.
 */
using System.Runtime.InteropServices;

namespace ArcTilerArcGIS.commands
{
    using ArcTilerArcGIS.Lib;

    [ProgId("AddBingAerialLayerCommand")]
    public sealed partial class AddBingAerialLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddBingAerialLayerCommand() : base(EnumGalbeRoLayer.BingAerial) { }

        internal static object GetBingResourceString(int id)
        {
            return LayerIndexTable.ResourceStrings.GUXtjXpcDA(id);
        }

        internal static object GetLayerDisplayName(EnumGalbeRoLayer layer)
        {
            return CommonTool.GetDisplayName(layer);
        }

        internal static object GetLayerMapName(EnumGalbeRoLayer layer)
        {
            return CommonTool.GetMapName(layer);
        }

        internal static object GetBingLayerIcon()
        {
            return Properties.Resources.GetBitmap1042();
        }
    }
}
