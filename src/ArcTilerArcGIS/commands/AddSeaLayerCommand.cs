/*
 * Defines a COM-creatable command for the SeaMap layer. The base class gets the enum value through
 * the constructor, and the overrides give it names from CommonTool, its own bitmap and a fixed
 * Mercator flag.
 */
using System.Drawing;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using ArcTilerArcGIS.Lib;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Carto;
using ArcTilerArcGIS.Properties;
using System.Windows.Forms;

namespace ArcTilerArcGIS.commands
{
    [System.Runtime.InteropServices.ProgId("AddSeaLayerCommand")]
    public sealed class AddSeaLayerCommand : AddGalbeRoLayerCommandBase
    {
        /// <summary>
        /// SeaMap must also be the value used in both name lookups below, or the labels would
        /// describe a different layer.
        /// </summary>
        public AddSeaLayerCommand() : base(EnumGalbeRoLayer.SeaMap) { }

        #region Protected Methods
        protected override string GetDisplayName()
        {
            return CommonTool.GetDisplayName(EnumGalbeRoLayer.SeaMap);
        }
        protected override string GetMapName()
        {
            return CommonTool.GetMapName(EnumGalbeRoLayer.SeaMap);
        }
        protected override Image GetLayerImage()
        {
            // Unlike the AIS and OpenCycleMap commands, this command uses its own bitmap resource.
            return Resources.GetBitmap1068();
        }
        protected override bool UseMercator()
        {
            return true;
        }
        #endregion
    }
}
