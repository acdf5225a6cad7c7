/*
 * Plain value types for the tiling code. TileIndex is a tile's grid position, and its Level string
 * is the key into a schema's Resolutions. Extent is a rectangle in map units, and TileInfo pairs
 * an index with its extent.
 */
namespace GalbeRo
{
    /// <summary>The position of a tile in its schema: column, row and level id.</summary>
    public class TileIndex
    {
        public TileIndex(int col, int row, string level)
        {
            Col = col;
            Row = row;
            Level = level;
        }

        public int Col { get; private set; }

        public int Row { get; private set; }

        public string Level { get; private set; }
    }

    /// <summary>
    /// Nothing checks that Min is below Max; TileSchema.GetTileInfos treats such an extent as
    /// empty.
    /// </summary>
    public class Extent
    {
        public Extent(double minX, double minY, double maxX, double maxY)
        {
            MinX = minX;
            MinY = minY;
            MaxX = maxX;
            MaxY = maxY;
        }

        public double MinX { get; private set; }

        public double MinY { get; private set; }

        public double MaxX { get; private set; }

        public double MaxY { get; private set; }
    }

    public class TileInfo
    {
        public TileIndex Index { get; set; }

        public Extent Extent { get; set; }
    }
}
