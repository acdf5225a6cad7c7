/*
 * Separates describing a tile source (its schema) from fetching tile bytes. HttpTileSource does
 * both: it fills a URL template from a TileIndex and downloads the image through RequestHelper.
 */
using System;
using System.Globalization;
using System.Text;
using GalbeRo.Web;

namespace GalbeRo
{
    public interface ITileSource
    {
        ITileSchema Schema { get; }
    }

    public interface ITileProvider
    {
        byte[] GetTile(TileInfo tileInfo);
    }

    /// <summary>
    /// Tiles fetched from a web address with {x}, {y} and {z} for column, row and level, or {q}
    /// for the level's quadkey.
    /// </summary>
    public class HttpTileSource : ITileSource, ITileProvider
    {
        private readonly string _urlFormat;

        public HttpTileSource(string urlFormat, ITileSchema schema)
        {
            _urlFormat = urlFormat;
            Schema = schema;
        }

        public ITileSchema Schema { get; private set; }

        public byte[] GetTile(TileInfo tileInfo)
        {
            return RequestHelper.FetchImage(GetUri(tileInfo.Index));
        }

        public Uri GetUri(TileIndex index)
        {
            // All four placeholders are replaced on every call. The quadkey is therefore built
            // even for templates without {q}, and a non-integer Level makes int.Parse throw.
            return new Uri(_urlFormat
                .Replace("{x}", index.Col.ToString(CultureInfo.InvariantCulture))
                .Replace("{y}", index.Row.ToString(CultureInfo.InvariantCulture))
                .Replace("{z}", index.Level)
                .Replace("{q}", GetQuadKey(index)));
        }

        private static string GetQuadKey(TileIndex index)
        {
            var quadKey = new StringBuilder();
            for (int i = int.Parse(index.Level, CultureInfo.InvariantCulture); i > 0; i--)
            {
                int mask = 1 << (i - 1);
                // One digit per level, from the highest bit: a column bit adds 1 and a row bit
                // adds 2. Level 3, column 3 (011), row 5 (101) gives "213"; level 0 gives an empty
                // key.
                quadKey.Append((char)('0' + ((index.Col & mask) != 0 ? 1 : 0) + ((index.Row & mask) != 0 ? 2 : 0)));
            }
            return quadKey.ToString();
        }
    }
}
