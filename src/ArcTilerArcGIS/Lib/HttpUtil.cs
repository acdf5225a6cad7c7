/*
 * Sends HTTP calls with WebClient and HttpWebRequest and returns response bodies as strings. The
 * static constructor fixes one randomized browser-style UserAgent for the process, and only
 * Request attaches it. RequestByJSON picks a transfer mode from its method argument. Request adds
 * timeouts, a referer and an optional named charset. SimpleRequest returns the body only for a 200
 * status.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using Helpers;

namespace ArcTilerArcGIS.Lib
{
    public static class HttpUtil
    {
        // 定义公共变量
        public static string UserAgent;

        /// <summary>
        /// 静态构造函数，初始化参数
        /// </summary>
        static HttpUtil()
        {
            // Each part is drawn once per process, and Next(a, b) excludes b: the Windows numbers
            // fall in 10–38 and 1–9, the WebKit major is one of the four years before the current
            // one, and the rest fall in 0–11 and 0–29.
            Random random = new Random();

            // request默认头
            UserAgent = string.Format("Mozilla/5.0 (Windows NT {0}.{1}; Win64; x64) AppleWebKit/{2}.{3} (KHTML, like Gecko) Chrome/{4}.0.0.0 Safari/{2}.{3}",
                    random.Next(10, 39),
                    random.Next(1, 10),
                    random.Next(DateTime.Today.Year - 4, DateTime.Today.Year),
                    random.Next(12),
                    random.Next(30));
        }

        /// <summary>
        /// 响应返回json字符串
        /// </summary>
        public static string RequestByJSON(string url, string method = "get", string entity = "")
        {
            using WebClient client = new WebClient();
            WebHeaderCollection header = new WebHeaderCollection
            {
                {"Content-Type", "application/x-www-form-urlencoded"}
            };
            client.Headers = header;

            // The method is lowercased, so "GET" also matches, and the form content type set above
            // stays in force for get and post.
            if (method.ToLower().Equals("get"))
            {
                var respBytes = client.DownloadData(url);
                return Encoding.UTF8.GetString(respBytes);
            }
            else if (method.ToLower().Equals("post"))
            {
                var respBytes = client.UploadData(url, Encoding.UTF8.GetBytes(entity));
                return Encoding.UTF8.GetString(respBytes);
            }
            else if (method.ToLower().Equals("json"))
            {
                // Only this mode replaces the content type, and UploadString decodes the reply
                // itself instead of going through UTF-8 here.
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(url, "POST", entity);
            }

            // Any other method value sends nothing and yields null, so callers must check for it.
            return null;
        }

        /// <summary>
        /// 发起Http请求
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="method">请求方式 post或者get</param>
        /// <param name="referer">请求来源</param>
        /// <param name="charset">字符编码</param>
        /// <returns>请求获取的字符串</returns>
        public static string Request(string url, string method = "get", string referer = "", string charset = "")
        {
            // The as-cast gives null when the URL's scheme does not produce an HttpWebRequest,
            // which leads to the null return at the end.
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;

            if (request != null)
            {
                request.Method = method;           // 请求方式
                request.Timeout = 10000;             // 请求限时10秒 
                request.UserAgent = UserAgent;    // 请求头
                request.Referer = referer;          // 来源地址
                request.ReadWriteTimeout = 20000;    // 获取请求数据响应时间
                request.Accept = "*/*";

                // response请求获取
                using (var response = request.GetResponse())
                {
                    using (Stream respStream = response.GetResponseStream())
                    {
                        string result;
                        // Without a charset the reader's default decoding is used; with one, the
                        // whole body is buffered so the named encoding decodes the complete byte
                        // array.
                        if (charset == "")
                        {
                            result = new StreamReader(respStream).ReadToEnd();
                        }
                        else
                        {
                            MemoryStream ms = CryptoHelpers.CopyStreamToMemory(respStream, false); // 注意：流对象没有提供设置字节长度的方法，可以通过间接方式实现
                            result = Encoding.GetEncoding(charset).GetString(ms.ToArray());
                        }

                        return result;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Sends a GET with default settings and no user agent or timeouts.
        /// </summary>
        public static string SimpleRequest(string url)
        {
            // response请求获取
            string result = string.Empty;
            using (HttpWebResponse response = ((HttpWebRequest)WebRequest.Create(url)).GetResponse() as HttpWebResponse)
            {
                // A non-200 status that does not throw leaves the result empty.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (Stream respStream = response.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(respStream))
                        {
                            result = sr.ReadToEnd();
                        }
                    }
                }

                response.Close();
            }

            return result;
        }
    }
}
