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
    /// Empty subclass of AddGalbeRoLayerCommandBase. Its ProgId must stay distinct from the sibling
    /// commands, or COM registration will collide.
    /// </summary>
    [ProgId("AddGoogleChinaSatelliteLayerCommand")]
    public sealed class AddGoogleChinaSatelliteLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddGoogleChinaSatelliteLayerCommand() : base(EnumGalbeRoLayer.GoogleChinaSatelliteMap) { }
    }
}
