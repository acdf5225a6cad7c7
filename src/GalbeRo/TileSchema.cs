/*
 * Defines how a tile grid is queried and implements it for square 256-pixel tiles. GetTileInfos
 * clips a requested extent to the grid's Extent and turns it into column and row ranges at the
 * level's resolution. It then lazily yields each tile's index and map extent, row by row.
 */
using System;
using System.Collections.Generic;

namespace GalbeRo
{
    public interface ITileSchema
    {
        string Srs { get; }

        string Format { get; }

        IDictionary<string, double> Resolutions { get; }

        int GetTileWidth(string levelId);

        int GetTileHeight(string levelId);

        IEnumerable<TileInfo> GetTileInfos(Extent extent, string levelId);
    }

    /// <summary>
    /// A grid of square tiles around an origin: rows counted down from the origin (the usual web
    /// map grid) or up from it, with one resolution (map units a pixel) a level.
    /// </summary>
    public class TileSchema : ITileSchema
    {
        public TileSchema(string srs, string format, double originX, double originY, bool rowsDown, Extent extent, IDictionary<string, double> resolutions)
        {
            Srs = srs;
            Format = format;
            OriginX = originX;
            OriginY = originY;
            RowsDown = rowsDown;
            Extent = extent;
            Resolutions = resolutions;
        }

        public string Srs { get; private set; }

        public string Format { get; private set; }

        public double OriginX { get; private set; }

        public double OriginY { get; private set; }

        public bool RowsDown { get; private set; }

        /// <summary>The area the grid covers; tiles outside it are never asked for.</summary>
        public Extent Extent { get; private set; }

        public IDictionary<string, double> Resolutions { get; private set; }

        public int GetTileWidth(string levelId)
        {
            // Fixed at 256 for every level. GetTileInfos uses only the width, so tiles are square.
            return 256;
        }

        public int GetTileHeight(string levelId)
        {
            return 256;
        }

        public IEnumerable<TileInfo> GetTileInfos(Extent extent, string levelId)
        {
            // This runs only when enumeration starts, and an unknown levelId then throws
            // KeyNotFoundException. size is one tile's edge in map units, e.g. 78271.52 × 256 ≈
            // 20037508 at Mercator level 1.
            double size = Resolutions[levelId] * GetTileWidth(levelId);
            double minX = Math.Max(extent.MinX, Extent.MinX), maxX = Math.Min(extent.MaxX, Extent.MaxX);
            double minY = Math.Max(extent.MinY, Extent.MinY), maxY = Math.Min(extent.MaxY, Extent.MaxY);
            // An extent outside the grid, or one touching it only along an edge, yields no tiles.
            if (minX >= maxX || minY >= maxY)
                yield break;
            int firstCol = (int)Math.Floor((minX - OriginX) / size);
            // Ceiling minus one stops an edge lying exactly on a tile border from adding a tile.
            // The whole world at level 1 gives columns 0 to ceil(2H / H) − 1 = 1, and rows
            // likewise, so four tiles.
            int lastCol = (int)Math.Ceiling((maxX - OriginX) / size) - 1;
            // With rows counted down, the distance is measured from OriginY to the top of the
            // extent. Counted up, it is measured to the bottom, so with origin 0 (BaiduStreetMap)
            // tiles south of it get negative rows.
            int firstRow = (int)Math.Floor((RowsDown ? OriginY - maxY : minY - OriginY) / size);
            int lastRow = (int)Math.Ceiling((RowsDown ? OriginY - minY : maxY - OriginY) / size) - 1;
            for (int row = firstRow; row <= lastRow; row++)
            {
                for (int col = firstCol; col <= lastCol; col++)
                {
                    double tileMinX = OriginX + col * size;
                    double tileMinY = RowsDown ? OriginY - (row + 1) * size : OriginY + row * size;
                    yield return new TileInfo
                    {
                        Index = new TileIndex(col, row, levelId),
                        Extent = new Extent(tileMinX, tileMinY, tileMinX + size, tileMinY + size)
                    };
                }
            }
        }
    }
}
