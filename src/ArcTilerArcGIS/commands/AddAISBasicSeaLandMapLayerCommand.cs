/*
 * Defines a COM-creatable command that sets its base class up for the AISBasicSeaLandMap layer.
 * The constructor passes the enum value to the base class, and the overrides give it CommonTool
 * names, a bitmap and a fixed Mercator flag.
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
    [System.Runtime.InteropServices.ProgId("AddAISBasicSeaLandMapLayerCommand")]
    public sealed class AddAISBasicSeaLandMapLayerCommand : AddGalbeRoLayerCommandBase
    {
        /// <summary>
        /// The enum value here must match the one in both CommonTool lookups below, or the names
        /// would describe a different layer than the base was given.
        /// </summary>
        public AddAISBasicSeaLandMapLayerCommand() : base(EnumGalbeRoLayer.AISBasicSeaLandMap) { }

        #region Protected Methods
        protected override string GetDisplayName()
        {
            return CommonTool.GetDisplayName(EnumGalbeRoLayer.AISBasicSeaLandMap);
        }
        protected override string GetMapName()
        {
            return CommonTool.GetMapName(EnumGalbeRoLayer.AISBasicSeaLandMap);
        }
        protected override Image GetLayerImage()
        {
            return Resources.GetBitmap1084();
        }
        protected override bool UseMercator()
        {
            // Returns true unconditionally rather than deriving the flag from the enum value.
            return true;
        }
        #endregion
    }
}
