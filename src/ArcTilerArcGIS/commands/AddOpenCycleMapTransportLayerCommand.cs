/*
 * Defines a COM-creatable command for the OpenCycleMapTransport layer. The constructor passes the
 * enum value to the base class, and the overrides supply names looked up in CommonTool with that
 * same value, a shared icon and a constant Mercator flag.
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
    /// The ProgId is the name under which COM creates this class, and it is distinct from that of
    /// the plain OpenCycleMap command.
    /// </summary>
    [System.Runtime.InteropServices.ProgId("AddOpenCycleMapTransportLayerCommand")]
    public sealed class AddOpenCycleMapTransportLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddOpenCycleMapTransportLayerCommand() : base(EnumGalbeRoLayer.OpenCycleMapTransport) { }

        #region Protected Methods
        protected override string GetDisplayName()
        {
            return CommonTool.GetDisplayName(EnumGalbeRoLayer.OpenCycleMapTransport);
        }
        protected override string GetMapName()
        {
            return CommonTool.GetMapName(EnumGalbeRoLayer.OpenCycleMapTransport);
        }
        protected override Image GetLayerImage()
        {
            // Uses the same bitmap as AddOpenCycleMapLayerCommand.
            return Resources.GetBitmap984();
        }
        protected override bool UseMercator()
        {
            return true;
        }
        #endregion
    }
}
