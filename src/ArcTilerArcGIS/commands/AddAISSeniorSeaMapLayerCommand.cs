/*
 * Defines a COM-creatable command for the AISSeniorSeaMap layer. The constructor hands the enum
 * value to the base class, and each override answers one of its hooks, taking both names from
 * CommonTool for the same value.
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
    [System.Runtime.InteropServices.ProgId("AddAISSeniorSeaMapLayerCommand")]
    public sealed class AddAISSeniorSeaMapLayerCommand : AddGalbeRoLayerCommandBase
    {
        /// <summary>
        /// Keep this value identical to the one in GetDisplayName and GetMapName so the layer and
        /// its labels stay consistent.
        /// </summary>
        public AddAISSeniorSeaMapLayerCommand() : base(EnumGalbeRoLayer.AISSeniorSeaMap) { }

        #region Protected Methods
        protected override string GetDisplayName()
        {
            return CommonTool.GetDisplayName(EnumGalbeRoLayer.AISSeniorSeaMap);
        }
        protected override string GetMapName()
        {
            return CommonTool.GetMapName(EnumGalbeRoLayer.AISSeniorSeaMap);
        }
        protected override Image GetLayerImage()
        {
            return Resources.GetBitmap1084();
        }
        protected override bool UseMercator()
        {
            // A constant true, the same as every other command in this set.
            return true;
        }
        #endregion
    }
}
