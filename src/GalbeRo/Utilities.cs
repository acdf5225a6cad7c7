/*
 * Small helpers for the tiling code: choosing a level by resolution, reading a stream into a byte
 * array, and a blocking web request with a timeout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace GalbeRo
{
    public static class Utilities
    {
        /// <summary>The id of the level whose resolution is closest to the one given.</summary>
        public static string GetNearestLevel(IDictionary<string, double> resolutions, double resolution)
        {
            string nearest = null;
            foreach (KeyValuePair<string, double> level in resolutions)
            {
                // Strict less-than keeps the first level met on a tie, and an empty dictionary
                // returns null. For example, 100000 against the Mercator levels picks "1" (off by
                // 21728) over "0" (off by 56543).
                if (nearest == null || Math.Abs(level.Value - resolution) < Math.Abs(resolutions[nearest] - resolution))
                    nearest = level.Key;
            }
            return nearest;
        }

        public static byte[] ReadFully(Stream input)
        {
            using (var memoryStream = new MemoryStream())
            {
                // Copies from the stream's current position to its end.
                input.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }
    }
}

namespace GalbeRo.Extensions
{
    public static class HttpWebRequestExtensions
    {
        /// <summary>The response within the timeout, in milliseconds.</summary>
        public static HttpWebResponse GetSyncResponse(this HttpWebRequest request, int timeout)
        {
            // GetResponse throws WebException if no response arrives in time, and also for HTTP
            // error statuses.
            request.Timeout = timeout;
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
