using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.Display;
using ArcTilerArcGIS.Lib;
using ArcTilerArcGIS.Properties;
namespace ArcTilerArcGIS.commands
{
    /// <summary>
    /// Behavior comes entirely from AddGalbeRoLayerCommandBase, although the Properties namespace is
    /// imported here. The ProgId fixes its COM identity and must stay unique.
    /// </summary>
    [ProgId("AddGoogleChinaTerrainLayerCommand")]
    public sealed class AddGoogleChinaTerrainLayerCommand : AddGalbeRoLayerCommandBase
    {
        public AddGoogleChinaTerrainLayerCommand() : base(EnumGalbeRoLayer.GoogleChinaTerrainMap) { }
    }
}
