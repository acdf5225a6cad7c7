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
    /// Adds nothing to AddGalbeRoLayerCommandBase. The ProgId gives this command its own COM
    /// identity, distinct from the other layer commands.
    /// </summary>
    [ProgId("AddGoogleSatelliteLayerCommand")]
    public sealed class AddGoogleSatelliteLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddGoogleSatelliteLayerCommand() : base(EnumGalbeRoLayer.GoogleSatelliteMap) { }
    }
}
