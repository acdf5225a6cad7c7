using System.Runtime.InteropServices;
using ArcTilerArcGIS.commands;
using ArcTilerArcGIS.Lib;

namespace ArcTilerArcGIS.Commands
{
    /// <summary>The toolbar's Baidu button: adds Baidu's street map.</summary>
    [ProgId("ArcTilerArcGIS.Commands.BaiduMap")]
    public sealed class BaiduMap : AddGalbeRoLayerCommandBase
    {
        public BaiduMap() : base(EnumGalbeRoLayer.BaiduStreetMap) { }
    }
}
