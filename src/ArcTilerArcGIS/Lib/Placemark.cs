/*
 * Holds a geocoded place: its display name, full address, its area, city, district and street
 * parts, and its point. SizeLatLng is a width and height in degrees of longitude and latitude.
 */
namespace ArcTilerArcGIS.Lib
{
    /// <summary>A place a geocoder found: its point and address parts.</summary>
    public class Placemark
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public string AdministrativeAreaName { get; set; }

        public string CityName { get; set; }

        public string DistrictName { get; set; }

        public string ThoroughfareName { get; set; }

        public PointLatLng Point { get; set; }
    }

    public struct SizeLatLng
    {
        public double WidthLng { get; set; }

        public double HeightLat { get; set; }
    }
}
