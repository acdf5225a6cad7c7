/*
 * Adds a command that puts an OpenStreetMap layer on the focused map, with click handling and
 * captions coming from the base class. Static helpers forward resource, name and icon lookups,
 * typed as object.
 */
using System.Runtime.InteropServices;

namespace ArcTilerArcGIS.commands
{
    using ArcTilerArcGIS.Lib;

    [ProgId("AddOpenStreetMapLayerCommand")]
    public sealed partial class AddOpenStreetMapLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddOpenStreetMapLayerCommand() : base(EnumGalbeRoLayer.OpenStreetMap) { }

        internal static object GetOsmResourceString(int id)
        {
            return LayerIndexTable.ResourceStrings.GUXtjXpcDA(id);
        }

        internal static object GetOsmLayerDisplayName(EnumGalbeRoLayer layer)
        {
            return CommonTool.GetDisplayName(layer);
        }

        internal static object GetOsmLayerMapName(EnumGalbeRoLayer layer)
        {
            return CommonTool.GetMapName(layer);
        }

        internal static object GetOsmLayerIcon()
        {
            // The icon comes from a different resource getter than the Bing command's icon helper.
            return Properties.Resources.GetBitmap984();
        }
    }
}
