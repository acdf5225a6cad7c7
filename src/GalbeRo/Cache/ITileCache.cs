namespace GalbeRo.Cache
{
    public interface ITileCache<T>
    {
        void Add(TileIndex index, T image);

        void Remove(TileIndex index);

        T Find(TileIndex index);
    }

    /// <summary>A tile cache that keeps its tiles on disk.</summary>
    public interface IPersistentCache<T> : ITileCache<T>
    {
        bool Exists(TileIndex index);

        string GetFileName(TileIndex index);
    }
}
