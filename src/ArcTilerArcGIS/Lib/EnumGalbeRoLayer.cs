/*
 * Lists the kinds of online layer. Members take implicit values from 0 in order, so inserting one
 * shifts every later number. Only some have a URL and grid in ConfigHelper.GetConfig; the rest
 * make it throw NotSupportedException.
 */
namespace ArcTilerArcGIS.Lib
{
    /// <summary>Every online map a layer can show.</summary>
    public enum EnumGalbeRoLayer
    {
        GoogleStreetMap, GoogleSatelliteMap, GoogleRoadMap, GoogleTerrainMap, GoogleNightMap,
        GoogleChinaStreetMap, GoogleChinaStreetNoAnnoMap, GoogleChinaSatelliteMap, GoogleChinaRoadMap,
        GoogleChinaTerrainMap, GoogleChinaTerrainNoAnnoMap,
        TiandituStreetMap, TiandituStreetAnnoMap, TiandituSatelliteMap, TiandituSatelliteAnnoMap,
        TiandituTerrainMap, TiandituTerrainAnnoMap, TiandituRoadMap, TiandituWaterMap,
        TencentStreetMap, TencentSatelliteMap, TencentTerrainMap,
        BaiduStreetMap, BaiduBigStreetMap, BaiduSatelliteMap, BaiduRoadMap, BaiduBigAnnoMap,
        AStreetMap, ABigStreetMap, ASatelliteMap,
        AISBasicSeaLandMap, AISSeniorSeaLandMap, AISSeniorSeaMap, SeaMap,
        OpenStreetMap, OpenCycleMap, OpenCycleMapTransport,
        BingRoad, BingAerial, BingHybrid,
        TMS, WMSC, InvertedTMS
    }
}
