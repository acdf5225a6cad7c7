using System.Globalization;
using System.IO;
using GalbeRo;

namespace ArcTilerArcGIS.Lib
{
	public class WorldFileWriter
	{
		/// <summary>
		/// Method to get the world file extension for an image format
		/// </summary>
		/// <param name="format">Image Format</param>
		/// <returns>World file extension</returns>
		public static string GetWorldFile(string format)
		{
			// default to empty
			string worldFile = string.Empty;

			if (format.Contains("image/"))
			{
				// Strips the leading six characters, so "image/png" becomes "png".
				format = format.Substring(6, format.Length - 6);
			}

			// process known image format types
			if (format.Equals("jpg"))
			{
				worldFile = "jgw";
			}
			// This starts a new if chain, so "jpg" maps to "jgw" and then matches none of the
			// following branches.
			if (format.Equals("jpeg"))
			{
				worldFile = "jgw";
			}
			else if (format.Equals("tif"))
			{
				worldFile = "tfw";
			}
			else if (format.Equals("tiff"))
			{
				worldFile = "tfw";
			}
			else if (format.Equals("png"))
			{
				worldFile = "pgw";
			}
			// Any unrecognised format yields an empty extension.
			return worldFile;
		}

		/// <summary>
		/// Write world file
		/// </summary>
		/// <param name="fileName">File to write to</param>
		/// <param name="extent">Extent of the tile</param>
		/// <param name="schema">Tile Schema</param>
		public static void WriteWorldFile(string fileName, Extent extent, ITileSchema schema)
		{
			using (StreamWriter sw = new StreamWriter(fileName))
			{
				// Pixel size uses the width and height of level "0" for every tile; a 256-pixel
				// tile spanning 512 map units gives 2.
				double x_pixel_size = (extent.MaxX - extent.MinX) / schema.GetTileWidth("0");
				double y_pixel_size = (extent.MaxY - extent.MinY) / schema.GetTileHeight("0");

				sw.WriteLine(x_pixel_size.ToString(CultureInfo.InvariantCulture));
				sw.WriteLine("0");
				sw.WriteLine("0");
				// The y pixel size is negated because image rows run downward while map y runs
				// upward.
				sw.WriteLine((y_pixel_size * -1).ToString(CultureInfo.InvariantCulture));
				// The last two lines give the upper-left corner, written in invariant culture so
				// decimal points stay dots.
				sw.WriteLine(extent.MinX.ToString(CultureInfo.InvariantCulture));
				sw.WriteLine(extent.MaxY.ToString(CultureInfo.InvariantCulture));
				sw.Close();
			}
		}
	}
}
