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
    /// All behavior is inherited from AddGalbeRoLayerCommandBase. The ProgId string is the registered
    /// COM name, so keep it unique and stable.
    /// </summary>
    [ProgId("AddGoogleChinaStreetNoAnnoLayerCommand")]
    public sealed class AddGoogleChinaStreetNoAnnoLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddGoogleChinaStreetNoAnnoLayerCommand() : base(EnumGalbeRoLayer.GoogleChinaStreetNoAnnoMap) { }
    }
}
