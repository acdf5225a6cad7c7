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
    /// Empty and sealed: every behavior comes from AddGalbeRoLayerCommandBase. The ProgId is its COM
    /// identity, so renaming it breaks registration.
    /// </summary>
    [ProgId("AddGoogleChinaStreetLayerCommand")]
    public sealed class AddGoogleChinaStreetLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddGoogleChinaStreetLayerCommand() : base(EnumGalbeRoLayer.GoogleChinaStreetMap) { }
    }
}
