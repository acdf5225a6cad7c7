/*
 * Defines a COM-creatable command for the AISSeniorSeaLandMap layer. Its base class gets the enum
 * value through the constructor and asks the overrides for the display name, the map name, an icon
 * and a Mercator flag.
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
    /// <summary>
    /// COM registration uses this ProgId to create the class by name, so each command needs its own
    /// ProgId.
    /// </summary>
    [System.Runtime.InteropServices.ProgId("AddAISSeniorSeaLandMapLayerCommand")]
    public sealed class AddAISSeniorSeaLandMapLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddAISSeniorSeaLandMapLayerCommand() : base(EnumGalbeRoLayer.AISSeniorSeaLandMap) { }

        #region Protected Methods
        protected override string GetDisplayName()
        {
            return CommonTool.GetDisplayName(EnumGalbeRoLayer.AISSeniorSeaLandMap);
        }
        protected override string GetMapName()
        {
            return CommonTool.GetMapName(EnumGalbeRoLayer.AISSeniorSeaLandMap);
        }
        protected override Image GetLayerImage()
        {
            // Uses the same bitmap resource as the other AIS commands, so these commands all show
            // one icon.
            return Resources.GetBitmap1084();
        }
        protected override bool UseMercator()
        {
            return true;
        }
        #endregion
    }
}
