/*
 * Stores and reads string values as UTF-8 files on disk, with one subfolder per cache mode and
 * file names taken from an SHA-1 hash of the key. The single instance picks its root in the
 * constructor. It moves an existing roaming-profile folder to the local path from
 * SettingsBootstrap, or keeps using the roaming folder if that fails. ReadCache uses a file's
 * last-write time as its age and deletes entries at or past the given expiration. Read and write
 * errors are caught, so callers get null or nothing.
 */
using System;
using System.Text;
using ArcTilerArcGIS.Lib;
using System.IO;
using System.Security.Cryptography;

namespace DiskCache
{
    /// <summary>
    /// キャッシュクラス
    /// </summary>
    partial class FileCache2 : Singleton<FileCache2>
    {
        private string _cacheRoot;

        partial void InitializeInstance(FileCache2 instance);

        /// <summary>
        /// Created once in the static constructor and shared by every HashKey call.
        /// </summary>
        private static readonly HashAlgorithm _hasher;

        public string GetCacheRoot()
        {
            return _cacheRoot;
        }

        public void SetCacheRoot(string path)
        {
            _cacheRoot = path;
            // Lets later SettingsBootstrap.SetCachePath calls forward new paths here.
            AppBootstrap.SettingsBootstrap.CacheRootSet = true;
        }

        #region コンストラクタ.

        static FileCache2()
        {
            Hooks.Startup.Run();
            Bootstrap2.Bootstrapper.Initialize();
            _hasher = new SHA1CryptoServiceProvider();
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>        
        public FileCache2()
        {
            Bootstrap2.Bootstrapper.Initialize();
            InitializeInstance(this);
            // Constructing a second object while Instance exists throws, so only one cache object
            // is built.
            if (Instance != null)
            {
                throw new Exception(LayerIndexTable.ResourceStrings.GetString(6004));
            }

            // cachePath is the local (non-roaming) folder from settings; roamingPath is the
            // same-named folder under roaming application data.
            string cachePath = AppBootstrap.SettingsBootstrap.GetCachePath();
            string roamingPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar +
                LayerIndexTable.ResourceStrings.GetString(5990) + Path.DirectorySeparatorChar;
            // With no roaming folder there is nothing to migrate, so the local path is used
            // directly.
            if (!Directory.Exists(roamingPath))
            {
                SetCacheRoot(cachePath);
                return;
            }
            try
            {
                // If the local folder is absent, the roaming one is moved there. If both exist,
                // the roaming copy is deleted.
                if (!Directory.Exists(cachePath))
                {
                    Directory.Move(roamingPath, cachePath);
                }
                else
                {
                    Directory.Delete(roamingPath, true);
                }
                SetCacheRoot(cachePath);
            }
            catch (Exception ex)
            {
                // If the move or delete fails, the roaming folder remains the root.
                SetCacheRoot(roamingPath);
                System.Diagnostics.Trace.WriteLine(LayerIndexTable.ResourceStrings.GetString(6270) + ex.ToString());
            }
        }

        private void HashKey(ref string key)
        {
            // The 20-byte SHA-1 hash becomes hyphen-joined hex pairs: 40 hex digits plus 19
            // hyphens give 59 characters for any key.
            key = System.BitConverter.ToString(_hasher.ComputeHash(Encoding.Unicode.GetBytes(key)));
        }
        #endregion

        #region 任意の値のキャッシュ保存

        /// <summary>
        /// キャッシュを保存します。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="mode">カテゴリ</param>
        /// <param name="value">保存する文字列</param>
        public void WriteCache(string key, CacheOptions.CacheMode mode, string value)
        {
            try
            {
                HashKey(ref key);
                // The subfolder is named after the enum member and created on the first write.
                string path = Path.Combine(this._cacheRoot, mode.ToString()) + Path.DirectorySeparatorChar;
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // false makes a second write for the same key overwrite the file.
                using (StreamWriter writer = new StreamWriter(path + key + LayerIndexTable.ResourceStrings.GetString(6344), false, Encoding.UTF8))
                {
                    writer.Write(value);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// キャッシュを取得します。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="mode">カテゴリ</param>
        /// <param name="expiration">有効期限(TimeSpan)</param>
        /// <returns>キャッシュから取得した文字列</returns>
        public string ReadCache(string key, CacheOptions.CacheMode mode, TimeSpan expiration)
        {
            string result = null;
            try
            {
                HashKey(ref key);
                string path = Path.Combine(this._cacheRoot, mode.ToString()) + Path.DirectorySeparatorChar + key + LayerIndexTable.ResourceStrings.GetString(6344);
                if (File.Exists(path))
                {
                    DateTime time = File.GetLastWriteTime(path);
                    // An entry is fresh only while its age is strictly below the expiration. For
                    // example, with one hour, a file written 90 minutes ago is deleted and null is
                    // returned.
                    if ((DateTime.Now - time) < expiration)
                    {
                        using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
                        {
                            result = reader.ReadToEnd();
                        }
                        return result;
                    }
                    else
                    {
                        File.Delete(path);
                    }
                }
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// キャッシュを取得します。(有効期限指定なし)
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="mode">カテゴリ</param>
        /// <returns>キャッシュに格納されている文字列</returns>
        public string ReadRecentCache(string key, CacheOptions.CacheMode mode)
        {
            // Applies a fixed 88-day expiration, so ReadCache also deletes older entries here.
            return ReadCache(key, mode, TimeSpan.FromDays(88d));
        }
        #endregion

    }
}
