/*
 * Fetches a reply from a lookup service decoded as gb2312 and cuts out the text after the "strIP"
 * marker.
 */
using System;

namespace ArcTilerArcGIS.Lib
{
    public class IPLocationTool
    {
        /// <summary>
        /// 获取本机外网地址字符串
        /// </summary>
        public static string GetAddressIP()
        {
            string addressIP = "";
            try
            {
                // 请求外网ip调用的url接口地址
                string getIpUrl = "http://pv.sohu.com/cityjson";

                string reply = HttpUtil.Request(getIpUrl, "get", "", "gb2312");

                // Start is 9 past the marker and the end is the next "//"; e.g. a marker at 20
                // gives start 29.
                int beginIndex = reply.IndexOf("strIP") + 9;

                int length = reply.IndexOf("//", beginIndex) - beginIndex;

                addressIP = reply.Substring(beginIndex, length);

                addressIP = addressIP.Replace(" ", "");
            }
            catch (Exception)
            {
                // Any failure, including a null reply, returns the empty string.
                return addressIP;
            }

            return addressIP;
        }
    }
}
