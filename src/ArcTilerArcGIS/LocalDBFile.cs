/*
 * Holds a position as latitude and longitude, plus a width in longitude and a height in latitude,
 * all stored as strings.
 */
namespace ArcTilerArcGIS
{
    public class LocalDBFile
    {
        /// <summary>
        /// Each field stays null until set, and each property stores the assigned string unchanged,
        /// with no parsing or checks.
        /// </summary>
        private string _Lat, _Lng, _WidthLng, _HeightLat;
        //Public properties (getters and setters)

        public string Lat
        {
            get { return _Lat; }
            set { _Lat = value; }
        }

        public string Lng
        {
            get { return _Lng; }
            set { _Lng = value; }
        }

        public string WidthLng
        {
            get { return _WidthLng; }
            set { _WidthLng = value; }
        }

        public string HeightLat
        {
            get { return _HeightLat; }
            set { _HeightLat = value; }
        }
        
    }
}
