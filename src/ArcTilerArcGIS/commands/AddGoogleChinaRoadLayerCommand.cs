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
    /// Inherits everything from AddGalbeRoLayerCommandBase. The ProgId is how COM finds this command,
    /// so renaming it invalidates existing registrations.
    /// </summary>
    [ProgId("AddGoogleChinaRoadLayerCommand")]
    public sealed class AddGoogleChinaRoadLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddGoogleChinaRoadLayerCommand() : base(EnumGalbeRoLayer.GoogleChinaRoadMap) { }
    }
}
