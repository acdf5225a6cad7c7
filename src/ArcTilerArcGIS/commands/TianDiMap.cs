using System.Runtime.InteropServices;
using ArcTilerArcGIS.commands;
using ArcTilerArcGIS.Lib;

namespace ArcTilerArcGIS.Commands
{
    /// <summary>The toolbar's Tianditu button: adds Tianditu's street map.</summary>
    [ProgId("ArcTilerArcGIS.Commands.TianDiMap")]
    public sealed class TianDiMap : AddGalbeRoLayerCommandBase
    {
        public TianDiMap() : base(EnumGalbeRoLayer.TiandituStreetMap) { }
    }
}
