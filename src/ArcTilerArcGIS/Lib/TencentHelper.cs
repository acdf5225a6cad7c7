/*
 * Queries the Tencent map place-search web service for a keyword and turns its JSON reply into a
 * list of Placemark objects. GetPlacemarksByKeywords builds the request URL, fetches the text
 * through HttpHelper.Request, strips any wrapper with GetJson, then chooses a reply shape by
 * checking which keys "data" holds. Single-place and POI-list shapes go through GetPlacemark. A
 * suggestion shape is flattened by QJsonObjToString and searched again recursively. A result-list
 * shape builds placemarks directly from its fields.
 */
namespace ArcTilerArcGIS.lib
{
    using System.Collections.Generic;
    using System.Text;
    using System.Web;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// 腾讯地图SDK
    /// </summary>
    public class TencentHelper
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static readonly TencentHelper Instance = new TencentHelper();

        /// <summary>
        /// Initializes a new instance of the <see cref="TencentHelper" /> class.
        /// </summary>
        private TencentHelper()
        {
        }

        /// <summary>
        /// 关键词搜索POI
        /// https://lbs.qq.com/webservice_v1/guide-suggestion.html
        /// </summary>
        /// <param name="keywords">关键词</param>
        /// <returns>返回的POI信息</returns>
        public List<Placemark> GetPlacemarksByKeywords(string keywords)
        {
            List<Placemark> lstResult = new List<Placemark>();

            // The URL-encoded keyword becomes the region name in the boundary parameter, and the
            // other region arguments are fixed at 0.
            string strUrl = string.Format("https://apis.map.qq.com/ws/place/v1/search?output=json&key=YOUR_TENCENT_MAP_KEY&boundary=region({0},0,0,0)", HttpUtility.UrlEncode(keywords));
            string strResponseText = HttpHelper.Request(strUrl, "", "application/x-javascript; charset=UTF-8", "", "gzip,deflate");

            // Keeps only the text after the first '(' so that JObject.Parse receives bare JSON.
            string strJson = GetJson(strResponseText);
            JObject jobj = JObject.Parse(strJson);
            JObject data = (JObject)jobj["data"];

            // A title with no location is treated as a single match whose place sits under
            // phone_result.
            if (data["title"] != null && data["location"] == null)
            {
                lstResult.Add(GetPlacemark(data["phone_result"] as JObject));
            }
            else if (data["title"] != null && data.Count == 2)
            {
                // Reached when data has a title and exactly two keys, and each entry in pois
                // becomes one placemark.
                JArray jarrPois = (JArray)data["pois"];
                for (int i = 0; i < jarrPois.Count; i++)
                {
                    lstResult.Add(GetPlacemark(jarrPois[i] as JObject));
                }
            }
            else if (data["status"] != null && data["info"] != null)
            {
                JArray jarrData1 = data["result"] as JArray;
                for (int i = 0; i < jarrData1.Count; i++)
                {
                    // Each suggestion tree is flattened into quoted words and placed before the
                    // original keywords, then searched again. Only queries shorter than 20
                    // characters recurse, which keeps the query from growing without bound.
                    string strKeywords = QJsonObjToString(jarrData1[i] as JObject) + keywords;
                    if (strKeywords.Length < 20)
                    {
                        lstResult.AddRange(GetPlacemarksByKeywords(strKeywords));
                    }
                }
            }
            else if (data["result"] != null)
            {
                JArray jarrData2 = data["result"] as JArray;
                if (jarrData2 != null)
                {
                    for (int i = 0; i < jarrData2.Count; i++)
                    {
                        JObject jobjTemp = jarrData2[i] as JObject;
                        // The name is built from short_lot_type and iname, followed by a closing
                        // bracket.
                        string strName = jobjTemp["short_lot_type"] + "," + jobjTemp["iname"].ToString() + "]";
                        Placemark placemark = new Placemark(strName);
                        // pointy is passed as the latitude and pointx as the longitude.
                        PointLatLng p = new PointLatLng(double.Parse(jobjTemp["pointy"].ToString()), double.Parse(jobjTemp["pointx"].ToString()));
                        placemark.Point = p;
                        lstResult.Add(placemark);
                    }
                }
            }

            return lstResult;
        }

        /// <summary>
        /// Gets the json.
        /// </summary>
        /// <param name="strResponseText">The response text.</param>
        /// <returns>JSON</returns>
        private string GetJson(string strResponseText)
        {
            string strTemp = strResponseText;

            // If there is no '(', IndexOf returns -1 and Substring(0) keeps the whole text, so
            // plain JSON passes through with only trimming.
            int nStart = strTemp.IndexOf('(');
            strTemp = strTemp.Substring(nStart + 1);
            strTemp = strTemp.Trim();

            // Only one trailing ')' is removed.
            if (strTemp.EndsWith(")"))
            {
                strTemp = strTemp.Substring(0, strTemp.Length - 1);
            }

            return strTemp;
        }

        /// <summary>
        /// Gets the placemark.
        /// </summary>
        /// <param name="jobj">The jobj.</param>
        /// <returns>PlaceMark.</returns>
        private Placemark GetPlacemark(JObject jobj)
        {
            JObject jobjTemp = jobj;

            // When view_info is present, it supplies the name and coordinates, but keyword_list
            // and accuracy are still read from the outer object.
            if (jobjTemp["view_info"] != null)
            {
                jobjTemp = jobjTemp["view_info"] as JObject;
            }

            string strName = jobjTemp["shorter_pathname"].ToString();
            JArray jarrName = (JArray)jobj["keyword_list"];
            // Starting at index 1 skips the first keyword entry, and each later name is prepended.
            // For example, entries [x, City, District] give "District,City," followed by
            // shorter_pathname.
            for (int i = 1; i < jarrName.Count; i++)
            {
                strName = jarrName[i]["name"].ToString() + "," + strName;
            }

            Placemark placemark = new Placemark(strName);

            // accuracy is optional and keeps its default when absent.
            if (jobj["accuracy"] != null)
            {
                placemark.Accuracy = int.Parse(jobj["accuracy"].ToString());
            }

            PointLatLng p = new PointLatLng(double.Parse(jobjTemp["lat"].ToString()), double.Parse(jobjTemp["lng"].ToString()));
            placemark.Point = p;

            return placemark;
        }

        /// <summary>
        /// Qs the JSON obj to string.
        /// </summary>
        /// <param name="jobj">The jobj.</param>
        /// <returns>String</returns>
        private string QJsonObjToString(JObject jobj)
        {
            StringBuilder strB;
            // A null node contributes nothing, and this includes a child that is not a JObject.
            if (jobj == null)
            {
                return string.Empty;
            }

            strB = new StringBuilder();
            strB.Append("\"");
            strB.Append(jobj["words"]);
            strB.Append("\"");

            // Children are appended depth-first after their parent, so words A with a child B
            // yields "A""B" with each part in quotes.
            if (jobj["children"] != null)
            {
                JArray jarrChildren = jobj["children"] as JArray;
                for (int i = 0; i < jarrChildren.Count; i++)
                {
                    strB.Append(QJsonObjToString(jarrChildren[i] as JObject));
                }
            }

            return strB.ToString();
        }
    }
}
