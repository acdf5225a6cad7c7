/*
 * Maps an image format to its world-file extension and writes a six-line world file for one tile.
 * WriteWorldFile divides the extent by the schema's level "0" tile size to get pixel sizes, then
 * writes them with the extent's upper-left corner.
 */
namespace ArcTilerArcGIS.lib
{
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System;
    using GalbeRo;

    public class WorldFileWriter
    {
        public static string GetWorldFile(string format)
        {
            string worldFile = string.Empty;

            // A format holding "image/" loses its first six characters before matching, so
            // "image/png" becomes "png". Unmatched formats return an empty string.
            if (format.Contains("image/"))
            {
                format = format.Substring(6, format.Length - 6);
            }

            // Matching is exact and case-sensitive, so "TIF" or "jpeg" return the empty string.
            if (format == "tif")
            {
                worldFile = "tfw";
            }

            if (format == "jpg")
            {
                worldFile = "jgw";
            }

            if (format == "gif")
            {
                worldFile = "gfw";
            }

            if (format == "EMF")
            {
                worldFile = "emfw";
            }

            if (format == "png")
            {
                worldFile = "pgw";
            }

            return worldFile;
        }

        public static void WriteWorldFile(string fileName, Extent extent, ITileSchema schema)
        {
            StreamWriter streamWriter = new StreamWriter(fileName);
            double yPixelSize;
            try
            {
                // Extent width over tile pixel width; 0 to 256 across 256 pixels gives 1.
                double xPixelSize = (extent.MaxX - extent.MinX) / schema.GetTileWidth("0");
                // Negated because image rows run downward while Y grows upward; 0 to 512 over 256
                // rows gives -2.
                yPixelSize = (extent.MaxY - extent.MinY) / schema.GetTileHeight("0") * -1.0;
                // Invariant culture keeps a period as the decimal separator on any locale.
                streamWriter.WriteLine(xPixelSize.ToString(CultureInfo.InvariantCulture));
                streamWriter.WriteLine("0");
                streamWriter.WriteLine("0");
                streamWriter.WriteLine(yPixelSize.ToString(CultureInfo.InvariantCulture));
                // The extent's MinX and MaxY are written with no half-pixel shift.
                streamWriter.WriteLine(extent.MinX.ToString(CultureInfo.InvariantCulture));
                streamWriter.WriteLine(extent.MaxY.ToString(CultureInfo.InvariantCulture));
                streamWriter.Close();
            }
            finally
            {
                if (streamWriter != null)
                {
                    streamWriter.Dispose();
                }
            }
        }
    }
}
