/*
 * Converts between place addresses and coordinates using the Tencent, AMap and Baidu web geocoding
 * services, and each method returns a Placemark. Every method follows the same path: it builds a
 * URL that serves as the cache key and reads the disk cache through the FileCache2 singleton. On a
 * miss it sends an HTTP POST through HttpUtil and caches any reply containing a brace, then parses
 * the JSON with Newtonsoft into a new Placemark. Callers pass and receive WGS-84 coordinates: the
 * Tencent and AMap paths convert to and from GCJ-02 with RectifyTool, while Baidu is told the
 * input is WGS-84. When no usable reply is obtained, a default Placemark is returned rather than
 * null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Web;
using DiskCache;


namespace ArcTilerArcGIS.Lib
{
    /// <summary>
    /// 地址坐标转换工具
    /// </summary>
    public class GeocodingTool
    {
        /// <summary>
        /// 腾讯地图默认秘钥
        /// </summary>
        private const string TencentMapKey = "YOUR_TENCENT_MAP_KEY";

        /// <summary>
        /// 高德地图默认秘钥
        /// </summary>
        private const string AMapKey = "YOUR_AMAP_KEY";

        /// <summary>
        /// 百度地图默认秘钥
        /// </summary>
        private const string BaiduMapKey = "YOUR_BAIDU_MAP_KEY";

        #region 腾讯地图
        /// <summary>
        /// 腾讯地图地址坐标转换
        /// </summary>
        /// <param name="address">待转地址</param>
        /// <param name="key">秘钥</param>
        /// <returns>对应坐标</returns>
        public static Placemark TencentMapGeo(string address, string key = "")
        {
            // The cache key is built from the encoded address and the effective key, so the same
            // address queried with a different key is cached separately. An empty key argument
            // selects the class default.
            string url = string.Format("https://apis.map.qq.com/ws/geocoder/v1/?address={0}&key={1}", HttpUtility.UrlEncode(address), key != "" ? key : TencentMapKey);//访问链接
            // An empty or null result means a cache miss. The 30-day span is handed to the cache,
            // which decides whether an entry is still usable.
            string result = Singleton<FileCache2>.Instance.ReadCache(url, CacheOptions.CacheMode.Geocoding, TimeSpan.FromDays(30));
            if (string.IsNullOrEmpty(result))
            {
                // The request URL carries the same values as the cache key, with the format
                // placeholders swapped so that key fills the second slot.
                result = HttpUtil.Request(string.Format("https://apis.map.qq.com/ws/geocoder/v1/?address={1}&key={0}", key != "" ? key : TencentMapKey, HttpUtility.UrlEncode(address)), "POST", "", "");
                // Only replies that look like JSON are cached. An empty reply or a plain-text
                // error is therefore not stored, and the next call tries the service again.
                if (!string.IsNullOrEmpty(result) && result.Contains("{"))
                {
                    Singleton<FileCache2>.Instance.WriteCache(url, CacheOptions.CacheMode.Geocoding, result);
                }
            }

            // This Placemark is returned even when nothing is parsed, so callers must inspect its
            // fields rather than test it for null.
            Placemark mark = new Placemark();

            if (!string.IsNullOrEmpty(result) && result.Contains("{"))
            {
                JObject jsonObj = JObject.Parse(result);
                // The service nests the geocoding answer under "result". A reply without it, such
                // as an error status, leaves the Placemark empty.
                JObject resultObject = (JObject)jsonObj["result"];
                JObject location = null;
                if (resultObject != null)
                {
                    if (resultObject["street_number"] != null)
                    {
                        mark.Name = resultObject["street_number"].ToString();
                    }
                    #region 处理坐标转换
                    if (resultObject["location"] != null)
                    {
                        location = resultObject["location"] as JObject;
                        if (location != null && location["lat"] != null)
                        {
                            // The service returns GCJ-02 coordinates, which are converted back to
                            // WGS-84 so callers always deal in one datum. The lat check guards
                            // both parses, so lng is read whenever lat exists.
                            mark.Point = RectifyTool.Instance.GCJ02ToWGS84(new PointLatLng(double.Parse(location["lat"].ToString()), double.Parse(location["lng"].ToString())));
                        }
                    }
                    #endregion
                    if (resultObject["address_components"] != null)
                    {
                        JObject addressComponents = resultObject["address_components"] as JObject;
                        // Province, city, district and street are copied straight from the reply's
                        // address_components object.
                        mark.AdministrativeAreaName = addressComponents["province"].ToString();//省
                        mark.CityName = addressComponents["city"].ToString();//市区
                        mark.DistrictName = addressComponents["district"].ToString();//区
                        mark.ThoroughfareName = addressComponents["street"].ToString();//街道

                        // When the province and city names are equal (for example both "X"), the
                        // province is left out. The address then reads "X" + district + street
                        // instead of repeating "XX".
                        if (mark.AdministrativeAreaName != mark.CityName)
                        {
                            mark.Address = string.Format("{0}{1}{2}{3}", mark.AdministrativeAreaName, mark.CityName, mark.DistrictName, mark.ThoroughfareName);
                        }
                        else
                        {
                            mark.Address = string.Format("{0}{1}{2}", mark.CityName, mark.DistrictName, mark.ThoroughfareName);
                        }
                    }
                }
            }
            return mark;


        }

        /// <summary>
        /// 腾讯地图坐标转地址
        /// </summary>
        /// <param name="location">待转坐标</param>
        /// <param name="key">秘钥</param>
        /// <returns>对应地址</returns>
        public static Placemark TencentMapReGeo(PointLatLng location, string key = "")
        {
            // The caller's WGS-84 point is shifted to GCJ-02 before it is sent, because the query
            // is built from the converted values.
            PointLatLng gcj02 = RectifyTool.Instance.WGS84ToGCJ02(location);
            // Formats latitude first with six decimals. For example, lat 39.9087 and lng 116.3975
            // become "39.908700,116.397500".
            string latLng = gcj02.Lat.ToString("0.000000") + "," + gcj02.Lng.ToString("0.000000");
            // This string is used only as the cache key and is not the URL that is requested
            // below.
            string url = string.Format("https://apis.map.qq.com/ws/geocoder/v1/?address={0}&key={1}", latLng, key != "" ? key : TencentMapKey);
            string result = Singleton<FileCache2>.Instance.ReadCache(url, CacheOptions.CacheMode.Geocoding, TimeSpan.FromDays(30));
            if (string.IsNullOrEmpty(result))
            {
                // get_poi=0 asks the service not to include nearby points of interest in the
                // reply.
                result = HttpUtil.Request(string.Format("https://apis.map.qq.com/ws/geocoder/v1/?location={1}&key={0}&get_poi=0", key != "" ? key : TencentMapKey, latLng), "POST", "", "");
                if (!string.IsNullOrEmpty(result) && result.Contains("{"))
                {
                    Singleton<FileCache2>.Instance.WriteCache(url, CacheOptions.CacheMode.Geocoding, result);
                }
            }
            Placemark mark = new Placemark();

            if (!string.IsNullOrEmpty(result) && result.Contains("{"))
            {
                JObject jsonObj = JObject.Parse(result);
                JObject resultObject = (JObject)jsonObj["result"];
                if (resultObject != null)
                {
                    if (resultObject["address"] != null)
                    {
                        mark.Address = resultObject["address"].ToString();//地址
                    }
                    // Point is set to the caller's original WGS-84 input, not to the GCJ-02 value
                    // that was sent or any value from the reply.
                    mark.Point = location;
                }
            }
            return mark;
        }

        #endregion



        #region 高德地图
        /// <summary>
        /// 高德地图地址坐标转换
        /// </summary>
        /// <param name="address">待转地址</param>
        /// <param name="key">秘钥</param>
        /// <returns>对应坐标</returns>
        public static Placemark AMapGeo(string address, string key = "")
        {
            // The AMap endpoint is reached over plain HTTP. The cache key again combines the
            // encoded address and the effective key.
            string url = string.Format("http://restapi.amap.com/v3/geocode/geo?address={0}&key={1}", HttpUtility.UrlEncode(address), key != "" ? key : AMapKey);//访问链接
            string result = Singleton<FileCache2>.Instance.ReadCache(url, CacheOptions.CacheMode.Geocoding, TimeSpan.FromDays(30));
            if (string.IsNullOrEmpty(result))
            {
                result = HttpUtil.Request(string.Format("http://restapi.amap.com/v3/geocode/geo?address={1}&key={0}", key != "" ? key : AMapKey, HttpUtility.UrlEncode(address)), "POST", "", "");
                if (!string.IsNullOrEmpty(result) && result.Contains("{"))
                {
                    Singleton<FileCache2>.Instance.WriteCache(url, CacheOptions.CacheMode.Geocoding, result);
                }
            }

            Placemark mark = new Placemark();

            if (!string.IsNullOrEmpty(result) && result.Contains("{"))
            {
                JObject jsonObj = JObject.Parse(result);
                JObject resultObject = null;
                // AMap returns a "geocodes" array, and only its first entry is used. A missing or
                // empty array leaves the Placemark empty.
                JArray geocodes = (JArray)jsonObj["geocodes"];
                if (geocodes != null && geocodes.Count > 0)
                {
                    resultObject = geocodes[0] as JObject;
                    if (resultObject != null)
                    {
                        if (resultObject["formatted_address"] != null)
                        {
                            mark.Address = resultObject["formatted_address"].ToString();//地址
                        }
                        if (resultObject["location"] != null)
                        {
                            // AMap gives the location as one "lng,lat" string, so index 1 is
                            // latitude. For example, "116.397,39.908" yields lat 39.908 and lng
                            // 116.397, which are then converted from GCJ-02 to WGS-84.
                            string[] lngLat = resultObject["location"].ToString().Split(',');
                            //处理坐标转换
                            mark.Point = RectifyTool.Instance.GCJ02ToWGS84(new PointLatLng(double.Parse(lngLat[1]), double.Parse(lngLat[0])));
                        }
                    }
                }
            }
            return mark;


        }

        /// <summary>
        /// 高德地图坐标地址转换
        /// </summary>
        /// <param name="location">待转坐标</param>
        /// <param name="key">秘钥</param>
        /// <returns>对应地址</returns>
        public static Placemark AMapReGeo(PointLatLng location, string key = "")
        {
            PointLatLng gcj02 = RectifyTool.Instance.WGS84ToGCJ02(location);
            // AMap expects longitude first, unlike the Tencent path. For example, lat 39.9087 and
            // lng 116.3975 become "116.397500,39.908700".
            string lngLat = gcj02.Lng.ToString("0.000000") + "," + gcj02.Lat.ToString("0.000000");
            // Here the cache key and the requested URL hold the same parameters. radius=1000 and
            // extensions=all are part of both, so changing either one also changes which cache
            // entries match.
            string url = string.Format("http://restapi.amap.com/v3/geocode/regeo?output=json&location={0}&key={1}&radius=1000&extensions=all", lngLat, key != "" ? key : AMapKey);
            string result = Singleton<FileCache2>.Instance.ReadCache(url, CacheOptions.CacheMode.Geocoding, TimeSpan.FromDays(30));
            if (string.IsNullOrEmpty(result))
            {
                result = HttpUtil.Request(string.Format("http://restapi.amap.com/v3/geocode/regeo?output=json&location={1}&key={0}&radius=1000&extensions=all", key != "" ? key : AMapKey, lngLat), "POST", "", "");
                if (!string.IsNullOrEmpty(result) && result.Contains("{"))
                {
                    Singleton<FileCache2>.Instance.WriteCache(url, CacheOptions.CacheMode.Geocoding, result);
                }
            }

            Placemark mark = new Placemark();

            if (!string.IsNullOrEmpty(result) && result.Contains("{"))
            {
                JObject jsonObj = JObject.Parse(result);
                // The reverse-geocoding answer sits under "regeocode". Only formatted_address is
                // taken from it.
                JObject resultObject = (JObject)jsonObj["regeocode"];
                if (resultObject != null)
                {
                    if (resultObject["formatted_address"] != null)
                    {
                        mark.Address = resultObject["formatted_address"].ToString();//地址
                    }
                    // Point echoes the caller's WGS-84 input, mirroring the Tencent reverse
                    // lookup.
                    mark.Point = location;
                }
            }
            return mark;

        }
        #endregion



        #region 百度地图
        /// <summary>
        /// 百度地图坐标转地址
        /// </summary>
        /// <param name="location">待转坐标</param>
        /// <param name="key">秘钥</param>
        /// <returns>对应地址</returns>
        public static Placemark BaiduMapReGeo(PointLatLng location, string key = "")
        {
            // No datum conversion is done here, because the query declares coordtype wgs84ll and
            // sends the caller's WGS-84 values as they are.
            string latLng = location.Lat.ToString("0.000000") + "," + location.Lng.ToString("0.000000");
            // Latitude is placed first in the location value. The callback parameter makes the
            // service wrap its JSON in a JavaScript call, which is unwrapped below.
            string url = string.Format("http://api.map.baidu.com/geocoder/v2/?ak={1}&callback=renderReverse&coordtype=wgs84ll location={0}&output=json&pois=0", latLng, key != "" ? key : BaiduMapKey);
            string result = Singleton<FileCache2>.Instance.ReadCache(url, CacheOptions.CacheMode.Geocoding, TimeSpan.FromDays(30));
            if (string.IsNullOrEmpty(result))
            {
                result = HttpUtil.Request(string.Format("http://api.map.baidu.com/geocoder/v2/?ak={0}&callback=renderReverse&coordtype=wgs84ll location={1}&output=json&pois=0", key != "" ? key : BaiduMapKey, latLng), "POST", "", "");
                if (!string.IsNullOrEmpty(result) && result.Contains("{"))
                {
                    // Strips the callback wrapper. For example,
                    // "renderReverse&&renderReverse({...})" loses its prefix here and its closing
                    // ")" on the next line, leaving "{...}".
                    result = result.Replace("renderReverse&&renderReverse(", "");
                    // Removes exactly one trailing character, which assumes the reply ends with
                    // the closing parenthesis and has no trailing whitespace.
                    result = result.Remove(result.Length - 1, 1);
                }
                if (!string.IsNullOrEmpty(result) && result.Contains("{"))
                {
                    // The unwrapped JSON is what gets cached, so a later cache hit skips the
                    // stripping and is parsed directly below.
                    Singleton<FileCache2>.Instance.WriteCache(url, CacheOptions.CacheMode.Geocoding, result);
                }
            }

            Placemark mark = new Placemark();

            if (!string.IsNullOrEmpty(result) && result.Contains("{"))
            {
                JObject jsonObj = JObject.Parse(result);
                // The reply's "result" object supplies formatted_address. A reply without it
                // yields a Placemark with neither Address nor Point set.
                JObject resultObject = (JObject)jsonObj["result"];
                if (resultObject != null)
                {
                    if (resultObject["formatted_address"] != null)
                    {
                        mark.Address = resultObject["formatted_address"].ToString();//地址
                    }
                    mark.Point = location;
                }
            }
            // As in the other methods, a Placemark is returned even when the request failed, with
            // Address and Point left at their defaults.
            return mark;

        }
        #endregion
    }
}
