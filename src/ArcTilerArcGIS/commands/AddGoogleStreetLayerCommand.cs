using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.Display;
using ArcTilerArcGIS.Lib;

namespace ArcTilerArcGIS.commands
{
    /// <summary>
    /// Declares no members and inherits all behavior from AddGalbeRoLayerCommandBase. Changing this
    /// ProgId changes the COM identity it registers under.
    /// </summary>
    [ProgId("AddGoogleStreetLayerCommand")]
    public sealed class AddGoogleStreetLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddGoogleStreetLayerCommand() : base(EnumGalbeRoLayer.GoogleStreetMap) { }
    }
}
