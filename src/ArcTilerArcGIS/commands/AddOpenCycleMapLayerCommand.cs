/*
 * Defines a COM-creatable command for the OpenCycleMap layer. The enum value goes to the base
 * class through the constructor, and the overrides supply CommonTool names, an icon and a Mercator
 * flag.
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
    [System.Runtime.InteropServices.ProgId("AddOpenCycleMapLayerCommand")]
    public sealed class AddOpenCycleMapLayerCommand : AddGalbeRoLayerCommandBase
    {
        /// <summary>
        /// The base receives OpenCycleMap here, and the two name lookups below must use the same
        /// value.
        /// </summary>
        public AddOpenCycleMapLayerCommand() : base(EnumGalbeRoLayer.OpenCycleMap) { }

        #region Protected Methods
        protected override string GetDisplayName()
        {
            return CommonTool.GetDisplayName(EnumGalbeRoLayer.OpenCycleMap);
        }
        protected override string GetMapName()
        {
            return CommonTool.GetMapName(EnumGalbeRoLayer.OpenCycleMap);
        }
        protected override Image GetLayerImage()
        {
            // Shares this bitmap resource with the OpenCycleMap transport command.
            return Resources.GetBitmap984();
        }
        protected override bool UseMercator()
        {
            return true;
        }
        #endregion
    }
    
}
