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
    /// No members of its own; all behavior comes from AddGalbeRoLayerCommandBase. This ProgId is its
    /// unique COM registration name.
    /// </summary>
    [ProgId("AddGoogleRoadLayerCommand")]
    public sealed class AddGoogleRoadLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddGoogleRoadLayerCommand() : base(EnumGalbeRoLayer.GoogleRoadMap) { }
    }
}
