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
            string AddressIP = "";
            try
            {
                // 请求外网ip调用的url接口地址
                string getIpUrl = "http://pv.sohu.com/cityjson";

                // The page is decoded as gb2312.
                string resStr = HttpUtil.Request(getIpUrl, "get", "", "gb2312");

                // The +9 skips the key and the characters after it, up to the start of the value.
                int begindex = resStr.IndexOf("strIP") + 9;

                int endindex = resStr.IndexOf("//", begindex) - begindex;

                AddressIP = resStr.Substring(begindex, endindex);

                AddressIP = AddressIP.Replace(" ", "");
            }
            catch (Exception)
            {
                // Failures, including a null reply, return the value held so far, usually empty;
                // they never throw.
                return AddressIP;
            }

            return AddressIP;
        }
    }
}
