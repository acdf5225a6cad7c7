/*
 * Stores tile images as files under a root directory, laid out as level folder, column folder and
 * row-named file, with an optional age limit after which a stored tile counts as absent. Add, Find
 * and Remove share one reader-writer lock: Find takes it for reading, Add and Remove for writing,
 * and each asks Exists whether the tile is present. Exists and GetFileName take no lock
 * themselves. The lock is not serialized, so OnDeserialized installs a new one afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using GalbeRo;
using System.Reflection;
using System.Runtime.Serialization;

namespace GalbeRo.Cache
{
    [Serializable]
    public class FileCache : IPersistentCache<byte[]>, ITileCache<byte[]>
    {
        #region Field

        private readonly string _directory;
        [NonSerialized]
        private readonly ReaderWriterLockSlim _lockSlim = new ReaderWriterLockSlim();
        private readonly string _format;
        /// <summary>
        /// TimeSpan.Zero means tiles never expire.
        /// </summary>
        private readonly TimeSpan _cacheExpireTime;

        #endregion

        #region Constructor

        public FileCache(string directory, string format, TimeSpan cacheExpireTime)
        {
            _directory = directory;
            _format = format;
            _cacheExpireTime = cacheExpireTime;

            // Only the root is created here; level and column folders are made on demand in Add.
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
        }

        #endregion

        #region Method

        public void Add(TileIndex index, byte[] image)
        {
            try
            {
                _lockSlim.EnterWriteLock();

                // An expired file makes Exists false, so it is overwritten because FileMode.Create
                // truncates it.
                if (Exists(index))
                    return;

                var path = GetFolder(index);
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                var filePath = GetFileName(index);
                using (var fileStream = File.Open(filePath, FileMode.Create))
                {
                    fileStream.Write(image, 0, image.Length);
                    fileStream.Flush();
                    fileStream.Close();
                }
            }
            finally
            {
                _lockSlim.ExitWriteLock();
            }
        }

        public byte[] Find(TileIndex index)
        {
            try
            {
                _lockSlim.EnterReadLock();
                byte[] bytes;
                // Returns null for both a missing and an expired tile.
                if (!Exists(index))
                    bytes = null;
                else
                    bytes = File.ReadAllBytes(GetFileName(index));
                return bytes;
            }
            finally
            {
                _lockSlim.ExitReadLock();
            }
        }

        public void Remove(TileIndex index)
        {
            try
            {
                _lockSlim.EnterWriteLock();

                // An expired tile is left on disk, since Exists reports it absent.
                if (!Exists(index))
                    return;

                File.Delete(GetFileName(index));//删除瓦片
            }
            finally
            {
                _lockSlim.ExitWriteLock();
            }
        }

        public bool Exists(TileIndex index)
        {
            // With a one-hour limit, a file last written 90 minutes ago counts as absent.
            return File.Exists(GetFileName(index)) && (_cacheExpireTime == TimeSpan.Zero
                || DateTime.Now - new FileInfo(GetFileName(index)).LastWriteTime <= _cacheExpireTime);
        }

        public string GetFileName(TileIndex index)
        {
            // A level whose text is 3, column 7, row 2 and format png give root/3/7/2.png.
            return Path.Combine(GetFolder(index), string.Format(CultureInfo.InvariantCulture, "{0}.{1}", index.Row,
               _format));
        }

        private string GetFolder(TileIndex index)
        {
            var folder = index.Level.ToString(CultureInfo.InvariantCulture);
            // Colons are not allowed in Windows folder names.
            folder = folder.Replace(':', '_');
            return Path.Combine(_directory, folder, index.Col.ToString(CultureInfo.InvariantCulture));
        }

        #endregion

        #region OnDeserialized

        [OnDeserialized]
        protected void OnDeserialized(StreamingContext context)
        {
            // The field is readonly, so reflection is used to assign the new lock.
            var field = GetType().GetField("_lockSlim", BindingFlags.NonPublic | BindingFlags.Instance);
            field.SetValue(this, new ReaderWriterLockSlim());
        }

        #endregion

    }
}
