/*
 * Holds the process-wide cache folder path and fills it with a default under local application
 * data whenever it is null or empty. Setting a path also passes it to the FileCache2 singleton,
 * but only once that singleton has set its own root, which it signals through CacheRootSet.
 */
using System;
using System.Text;
using System.IO;

namespace AppBootstrap
{
    partial class SettingsBootstrap
    {
        static string _cachePath;

        public static string GetCachePath()
        {
            if (string.IsNullOrEmpty(_cachePath))
            {
                SetDefaultCachePath();
            }
            return _cachePath;
        }

        public static void SetCachePath(object path)
        {
            if (string.IsNullOrEmpty((string)path))
            {
                SetDefaultCachePath();
            }
            else
            {
                _cachePath = (string)path;
            }
            // CacheRootSet is raised by FileCache2.SetCacheRoot, so before that point only the
            // stored path changes.
            if (CacheRootSet)
            {
                DiskCache.FileCache2.Instance.SetCacheRoot(_cachePath);
            }
        }


        static SettingsBootstrap()
        {
            Hooks.Startup.Run();
            Bootstrap2.Bootstrapper.Initialize();
        }


        private static void SetDefaultCachePath()
        {
            // The path is local app data, a separator, a resource-string folder name and a
            // trailing separator, so it is never empty and file names can be appended directly.
            _cachePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar +
                LayerIndexTable.ResourceStrings.GetString(5990) + Path.DirectorySeparatorChar;
        }

        

        public static bool CacheRootSet;


        partial void InitializeInstance(SettingsBootstrap instance);

        public SettingsBootstrap()
        {
            Bootstrap2.Bootstrapper.Initialize();
            InitializeInstance(this);
        }
    }
}
