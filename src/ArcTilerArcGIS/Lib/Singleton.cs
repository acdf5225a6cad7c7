namespace ArcTilerArcGIS.Lib
{
    /// <summary>
    /// The one instance of T, built on first use. While it is being built, Instance is still null,
    /// so its constructor can tell a first construction from a second.
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static readonly object syncRoot = new object();
        private static T instance;
        private static bool building;

        public static T Instance
        {
            get
            {
                lock (syncRoot)
                {
                    if (instance == null && !building)
                    {
                        building = true;
                        try
                        {
                            instance = new T();
                        }
                        finally
                        {
                            building = false;
                        }
                    }
                    return instance;
                }
            }
        }
    }

    public static class CacheOptions
    {
        /// <summary>The kinds of values FileCache2 keeps, one folder each.</summary>
        public enum CacheMode
        {
            Geocoding
        }
    }
}
