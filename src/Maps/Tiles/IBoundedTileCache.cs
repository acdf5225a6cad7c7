namespace Maps.Tiles {
    /// <summary>
    /// Adds lower and upper tile-count limits to the general tile cache contract.
    /// </summary>
    internal interface IBoundedTileCache<T> : GalbeRo.Cache.ITileCache<T>
    {
        /// <summary>
        /// Gets or sets the minimum amount of tiles in the cache.
        /// </summary>
        int MinTiles { get; set; }

        /// <summary>
        /// Gets or sets the maximum amount of tiles in the cache.
        /// </summary>
        int MaxTiles { get; set; }
    }
}
