/*
 * Lists licence kinds, licensed features and the two products a licence can be registered for.
 * Standerd is an alias with Standard's value 3, so Professional follows as 4, Enterprise as 5 and
 * Unregisered as 6; reordering changes these numbers.
 */
namespace ArcTilerArcGIS.Lib
{
    public enum LicenseType
    {
        Free,
        Trial,
        Given,
        Standard,
        Standerd = Standard,
        Professional,
        Enterprise,
        Unregisered
    }

    /// <summary>The features whose use depends on the licence type.</summary>
    public enum Function
    {
        Tool_ProjectionTransform, Download_By_Region, Download_By_Kml, Export_SQLiteDB, Tool_BuildOverview,
        Export_ArcGISTile, Tool_RectifyCoordinates, Export_ArcGISTpk_Exploded, Export_GeoPackage,
        Download_Add_WaterMark, Export_OruxMaps, Tool_ExportFile, Export_MBTiles, Export_BaiduTile,
        Tool_DownloadElevation, Export_ProjectionTransform, Can_Download, Export_TMSTile,
        ServicePublish_Add_WaterMark, Export_BigImage, Tool_ServicePublish, Export_GoogleTile,
        Export_Add_WaterMark, Export_Split, Tool_FormatTransform, PoiQueryLimit, Download_Choose_Level,
        Tool_PoiDownload
    }

    public enum RegisterProduct
    {
        Desktop,
        Server
    }
}
