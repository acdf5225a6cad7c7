using System;

namespace GalbeRo.Wms {
    /// <summary>Provides access to frequently used XML namespaces.</summary>
    public static class WmsNamespaces {
        /// <summary>Returns document url.</summary>
        /// <returns>URL to XLinks.</returns>
        public static string Xlink { get { return "http://www.w3.org/1999/xlink"; } }
        /// <summary>Document schema instance.</summary>
        /// <returns>URL to document schema instance.</returns>
        public static string Xsi { get { return "http://www.w3.org/2001/XMLSchema-instance"; } }
        /// <summary>Document schema instance.</summary>
        /// <returns>URL to WMS schema instance.</returns>
        public static string Wms { get { return "http://www.opengis.net/wms"; } }
        /// <summary>Document schema instances.</summary>
        /// <returns>URL to WMS schema instance.</returns>
        public static string WmsSchemaUrl(WmsVersionEnum version, string schemaName) {
            // Only the three low bytes of the value are read: 0x00030201 gives "1.2.3/" plus the
            // schema name.
            byte[] versionBytes = BitConverter.GetBytes((int)version);
            // GetBytes follows machine byte order; reversing keeps index 0 the lowest byte on
            // big-endian hardware.
            if (!BitConverter.IsLittleEndian) { Array.Reverse(versionBytes); }

            // Each part prints 0 to 255; the top byte is dropped.
            return string.Format("{0}.{1}.{2}/{3}", 
                                    versionBytes[0], versionBytes[1], versionBytes[2], 
                                    schemaName);
        }
    }
}
