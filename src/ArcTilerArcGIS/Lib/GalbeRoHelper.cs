/*
 * Fetches map tiles for the current ArcGIS view, stores them in a disk cache beside world files,
 * and draws them onto the map as raster layers. Draw saves its arguments in fields and picks the
 * tiles: the nearest zoom level for the view normally, or a FetchStrategy when pre-caching. It
 * then starts one thread running FetchAndCreateWorldFile and blocks until that thread signals a
 * ManualResetEvent. That thread keeps cached files that are young enough and queues the rest to
 * the thread pool, where FetchAndCreateTile downloads, converts or recolours, stores and
 * geo-references each tile. The workers read the static tile source, cache and cancel tracker, so
 * Draw sets these before the fetch thread starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;

using log4net;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

using GalbeRo;
using GalbeRo.Cache;
using GalbeRo.Web;
using ArcTilerArcGIS.Lib.Image.ExtensionMethod;

namespace ArcTilerArcGIS.Lib
{
    /// <summary>
    /// AZMap帮助类
    /// </summary>
    public partial class GalbeRoHelper
    {
        private static readonly ILog logger = LogManager.GetLogger("GalbeRoHelper");

        /// <summary>
        /// 缓存瓦片过期天数
        /// </summary>
        private static int TileTimeOut;

        /// <summary>
        /// 取消跟踪
        /// </summary>
        private static ITrackCancel m_trackCancel;

        /// <summary>
        /// These static fields are shared by all GalbeRoHelper instances, and each Draw call
        /// overwrites them.
        /// </summary>
        private static ISpatialReference m_tileSpatialReference;
        private static ISpatialReference m_SpatialReference;
        /// <summary>
        /// Set by GetTilesWanted to the level chosen for the view and copied back to Draw's ref
        /// parameter; the pre-cache path leaves it as passed in.
        /// </summary>
        private string m_currentLevel;
        private static FileCache m_fileCache;
        private static ITileSource m_tileSource;
        /// <summary>
        /// True when the layer's and the tile scheme's factory codes differ; it stays unchanged if
        /// either spatial reference is null.
        /// </summary>
        private bool m_IsMatchSpatialReference;
        /// <summary>
        /// Written by Draw before the fetch thread starts and read by that thread, so it must not
        /// be replaced while a fetch runs.
        /// </summary>
        private List<TileInfo> m_tilesWanted;
        private IDisplay m_Display;

        /// <summary>
        /// 初始化缓存瓦片的过期天数
        /// </summary>
        public GalbeRoHelper(int tileTimeOut)
        {
            //设置缓存瓦片的过期天数
            GalbeRoHelper.TileTimeOut = tileTimeOut;
        }

        /// <summary>
        /// 在地图上绘制colorful layer
        /// </summary>
        /// <param name="stepProgressor"></param>
        /// <param name="activeView"></param>
        public void Draw(IStepProgressor stepProgressor, IActiveView activeView, FileCache fileCache,
            ITrackCancel trackCancel, ISpatialReference layerSpatialReference, ref string currentLevel
            , ITileSource tileSource, IDisplay display, bool isPreCache = false)
        {
            string tileUri = null;

            try
            {
                // These assignments must come before the fetch thread starts, because the pool
                // workers read the static fields directly instead of getting them as parameters.
                m_tileSource = tileSource;
                m_trackCancel = trackCancel;
                m_SpatialReference = layerSpatialReference;
                m_currentLevel = currentLevel;
                m_fileCache = fileCache;
                // The tile scheme's Srs string is turned into an ArcGIS spatial reference here,
                // and it is used later only for the factory-code comparison.
                m_tileSpatialReference = new SpatialReferences().GetSpatialReference(m_tileSource.Schema.Srs);
                m_Display = display;
                // With an empty view extent nothing is fetched or drawn, and currentLevel keeps
                // its incoming value.
                if (activeView.Extent.IsEmpty == false)
                {
                    //非预缓存时
                    if (!isPreCache)
                    {
                        m_tilesWanted =
                            GetTilesWanted(activeView);

                        //因为该entity为引用传递，而m_currentLevel只是左侧绘制图层时临时用到的属性，所以此时参数currentLevel完全可以simply并无副作用的接收该属性的值
                        currentLevel = m_currentLevel; 

                        logger.Debug("当前地图级别：" + m_tilesWanted.Count);
                    }
                    else //预缓存时
                    {
                        FetchStrategy fetchStrategy = new FetchStrategy();
                        // In pre-cache mode the tile list comes from FetchStrategy and not from
                        // the view's resolution, and m_currentLevel is not updated.
                        m_tilesWanted = fetchStrategy.GetTilesWanted(m_tileSource.Schema, activeView);
                    }

                    if (m_tilesWanted.Count > 0)
                    {
                        stepProgressor.MinRange = 0;
                        // The maximum equals the tile count because FetchAndCreateWorldFile calls
                        // Step once for each wanted tile, whether it reuses the cached file or
                        // queues a download.
                        stepProgressor.MaxRange = m_tilesWanted.Count;
                        stepProgressor.Show();

                        using ManualResetEvent doneEvent = new ManualResetEvent(false);
                        TileJob tileJob = new TileJob();
                        tileJob.DoneEvent = doneEvent;
                        tileJob.Progressor = stepProgressor;
                        tileJob.IsPreCache = isPreCache;
                        Thread fetchThread = new Thread(new ParameterizedThreadStart(FetchAndCreateWorldFile));
                        fetchThread.Start(tileJob);
                        // Blocks the caller until the fetch thread's finally block sets the event;
                        // the event is set even when that thread throws, so the wait ends after a
                        // failure too.
                        doneEvent.WaitOne();

                        if (layerSpatialReference != null && m_tileSpatialReference != null)
                        {
                            m_IsMatchSpatialReference =
                                layerSpatialReference.FactoryCode == m_tileSpatialReference.FactoryCode ? false : true;
                        }
                        logger.Debug("是否匹配当前投影：" + m_IsMatchSpatialReference);

                        if (!isPreCache)
                        {
                            // Runs only after every queued download has finished, so each file
                            // found here is complete; tiles whose download failed have no file and
                            // are skipped.
                            foreach (TileInfo tileInfo in m_tilesWanted)
                            {
                                if (tileInfo != null)
                                {
                                    tileUri = m_fileCache.GetFileName(tileInfo.Index);
                                    if (System.IO.File.Exists(tileUri))
                                    {
                                        DrawTile(tileUri);
                                    }
                                }
                            }
                        }
                        stepProgressor.Hide();

                        //预缓存时提示导入结果
                        if (isPreCache)
                        {
                            // FetchedCount counts only tiles downloaded in this run, so when every
                            // wanted tile is still fresh in the cache the no-data message is
                            // shown.
                            if (tileJob.FetchedCount > 0)
                            {
                                MessageBox.Show(string.Format("预缓存成功，共导入{0}块瓦片。", tileJob.FetchedCount), "提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("未导入任何数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        logger.Debug("没有该级别的数据！");
                    }

                    logger.Debug("当前级别共需请求瓦片数：" + m_tilesWanted.Count);
                }
            }
            catch (Exception exception)
            {
                // Any failure, including one from projection or drawing, is only logged, and the
                // progressor may be left visible.
                logger.Error(exception);
            }
        }

        /// <summary>
        /// 下载瓦片，并创建世界文件
        /// </summary>
        private void FetchAndCreateWorldFile(object state)
        {
            ManualResetEvent doneEvent = null;

            try
            {
                TileJob tileJob = state as TileJob;
                // TileJob stores the event and progressor as object, so they are cast back here.
                doneEvent = (ManualResetEvent)tileJob.DoneEvent;
                IStepProgressor stepProgressor = (IStepProgressor)tileJob.Progressor;

                List<TileInfo> tilesToFetch = new List<TileInfo>();
                // Each wanted tile falls into one of three cases: cached and fresh (reused),
                // cached and expired (deleted and queued), or not cached (queued).
                for (int i = 0; i < m_tilesWanted.Count; i++)
                {
                    //如果缓存中已经存在请求的瓦片
                    if (m_fileCache.Exists(m_tilesWanted[i].Index))
                    {
                        string tileUri = m_fileCache.GetFileName(m_tilesWanted[i].Index);

                        #region 判断缓存中瓦片的过期时间是否已经过期，如果过期，那么将其删除并重新请求。
                        FileInfo fileInfo = new FileInfo(tileUri);
                        // Days is the whole-day part of the age: with TileTimeOut 7, a file
                        // written 7 days and 20 hours ago gives 7 and is reused, while one written
                        // 8 days ago is deleted and downloaded again.
                        TimeSpan timeSpan = DateTime.Now - fileInfo.LastWriteTime;

                        //添加配置项，各瓦片缓存过期时间
                        if (timeSpan.Days <= TileTimeOut)
                        {
                            //如果该文件在配置文件制定的时间范围内，那么不删除，仍旧重用
                            stepProgressor.Step();
                            continue;
                        }
                        else
                        {
                            File.Delete(tileUri);
                            tilesToFetch.Add(m_tilesWanted[i]);
                        }
                        #endregion
                    }
                    else //否则下载该瓦片，并保存于该路径下
                    {
                        tilesToFetch.Add(m_tilesWanted[i]);
                    }
                    //每请求一次数据更新一次进度条。进度条的最大值为m_tilesWanted.Count，当前值为i
                    stepProgressor.Step();
                }
                logger.Debug("下载瓦片：" + tilesToFetch.Count);

                if (tilesToFetch.Count > 0)
                {
                    // This call sets the limit for the whole process's thread pool; the runtime
                    // rejects values below the processor count, and the call then returns false.
                    ThreadPool.SetMaxThreads(25, 25);

                    //存放一次下载的瓦片请求
                    MultipleThreadResetEvent events = new MultipleThreadResetEvent(tilesToFetch.Count);

                    foreach (TileInfo tileInfo in tilesToFetch)
                    {
                        // The worker checks that exactly three items are passed and unpacks them
                        // by position, so this order must match FetchAndCreateTile.
                        object[] parameters = new object[] { tileInfo, events, tileJob.IsPreCache };

                        ThreadPool.QueueUserWorkItem(
                            //让线程池来处理这些事件
                            new WaitCallback(FetchAndCreateTile),
                            parameters);
                    }

                    //等待所有瓦片下载完成
                    events.WaitAll();

                    // This holds the number of downloaded tiles now in the cache, and it is the
                    // count shown in the pre-cache message.
                    tileJob.FetchedCount = tilesToFetch.Count(tile => m_fileCache.Exists(tile.Index));
                    logger.Debug("下载瓦片结束！！！");
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception);
            }
            finally
            {
                // doneEvent stays null if the state cast fails, and then Draw would wait without
                // end.
                if (doneEvent != null)
                {
                    doneEvent.Set();
                }
            }
        }

        /// <summary>
        /// 从瓦片服务器中请求chache文件
        /// </summary>
        private static void FetchAndCreateTile(object data)
        {
            TileInfo tileInfo = null;
            MultipleThreadResetEvent events = null;

            object[] parameters = (object[])data;

            if (parameters.Length != 3)
            {
                throw new ArgumentException("FetchData内部错误.");
            }

            tileInfo = (TileInfo)parameters[0];
            events = (MultipleThreadResetEvent)parameters[1];
            bool isPreCache = (bool)parameters[2];

            // A cancelled job still calls SetOne so that WaitAll in the fetch thread is not left
            // waiting for it.
            if (m_trackCancel != null && !m_trackCancel.Continue())
            {
                events.SetOne();
                return;
            }

            try
            {
                byte[] tileBytes = null;

                int fetchTimes = 3;
                try
                {
                    // Up to three attempts, stopping at the first non-null result; an exception
                    // ends all attempts because the catch is outside the loop, and tileBytes then
                    // stays null.
                    for (int i = 1; i <= fetchTimes; i++)
                    {
                        tileBytes = ((ITileProvider)m_tileSource).GetTile(tileInfo); //由用户自己来定义数据来源，每一级别均可以对应着不同的URI
                        if (tileBytes != null)
                        {
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }

                // A tile with no bytes is not cached and gets no world file, so Draw later finds
                // no file and skips it.
                if (tileBytes != null)
                {
                    string tileUri = m_fileCache.GetFileName(tileInfo.Index);

                    // Professional and Standard registrations store the image as PNG; any other
                    // registration type stores the pseudo-colour version.
                    if (LicenseGuard.FastGetRegisterType() == LicenseType.Professional ||
                        LicenseGuard.FastGetRegisterType() == LicenseType.Standard)
                    {
                        byte[] bytes = ConvertImageBytes(tileBytes, tileUri);
                        m_fileCache.Add(tileInfo.Index, bytes); //生成创建瓦片			
                    }
                    else
                    {
                        // Index.Level is a string here; for example, a level of "6" becomes 6,
                        // which is above 4, so the overlay bitmap is added.
                        byte[] bytes = CreateLayerInSuedoColor(tileBytes, Convert.ToInt32(tileInfo.Index.Level));
                        m_fileCache.Add(tileInfo.Index, bytes); //生成创建瓦片								
                    }

                    // Runs after the cache write so that the world file sits beside the stored
                    // image, which DrawTile needs to place the raster.
                    CreateWorldFile(tileInfo, tileUri);
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception);
            }

            // Reached after success and after a logged failure, so every tile that gets this far
            // signals exactly once.
            events.SetOne();
        }

        /// <summary>
        /// 将jpeg转png
        /// </summary>
        /// <param name="fetchedBytes"></param>
        /// <param name="uri"></param>
        private static byte[] ConvertImageBytes(byte[] fetchedBytes, string uri)
        {
            // The check is a substring test on the whole path, so a cache name ending in .jpg is
            // decoded and re-encoded as PNG, while a .png name keeps the downloaded bytes
            // unchanged.
            if (!uri.Contains(".png")) //如果不是png后缀名，那么转换图片为png格式
            {
                using (MemoryStream fetchedTileStream = new MemoryStream(fetchedBytes))
                {
                    using (System.Drawing.Image convertedImage = System.Drawing.Image.FromStream(fetchedTileStream))
                    {
                        using (MemoryStream tileStream = new MemoryStream())
                        {
                            convertedImage.Save(tileStream, ImageFormat.Png);

                            return tileStream.ToArray();
                        }
                    }
                }
            }

            return fetchedBytes;
        }

        /// <summary>
        /// 生成各级伪彩色
        /// </summary>
        /// <param name="data"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private static byte[] CreateLayerInSuedoColor(byte[] data, int id)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                using (System.Drawing.Image imgPhoto = System.Drawing.Image.FromStream(ms))
                {
                    // The new bitmap has the source's size, and the source is drawn over it at
                    // full size, so the output has the same dimensions as the input.
                    using (Bitmap bmPhoto = new Bitmap(imgPhoto.Width, imgPhoto.Height))
                    {
                        using (Graphics grPhoto = Graphics.FromImage(bmPhoto))
                        {
                            using (ImageAttributes imageAttributes = new ImageAttributes())
                            {
                                // Draws the image to the specified position, indicating the new size for it.
                                grPhoto.DrawImage(imgPhoto,
                                    new Rectangle(0, 0, imgPhoto.Width, imgPhoto.Height),  // destination rectangle 
                                    0, 0,          // upper-left corner of source rectangle 
                                    imgPhoto.Width,       // width of source rectangle
                                    imgPhoto.Height,      // height of source rectangle
                                    GraphicsUnit.Pixel, imageAttributes);
                            }

                            //第5级及以上图层叠加背景图片
                            if (id > 4)
                            {
                                // The overlay is always drawn at 256 by 256 pixels from the
                                // top-left corner, whatever the tile's actual size.
                                grPhoto.DrawImage(ArcTilerArcGIS.Properties.Resources.GetBitmap1020(), 0, 0, 256, 256);
                            }
                        }

                        // Save the new image to the response output stream.
                        using (MemoryStream workStream = new MemoryStream())
                        {
                            // The result is always PNG, whatever format was downloaded.
                            bmPhoto.Save(workStream, ImageFormat.Png);
                            return workStream.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 创建世界文件
        /// <remarks>
        /// 世界文件即和图片文件所在目录一样，名称一样，但是后缀名为.pgw或.jgw的文件
        /// </remarks>
        /// </summary>
        /// <param name="tileInfo"></param>
        /// <param name="uri"></param>
        private static void CreateWorldFile(TileInfo tileInfo, string uri)
        {
            ITileSchema tileSchema = m_tileSource.Schema;

            FileInfo tileFileInfo = new FileInfo(uri);

            // The world file takes the tile's path with its extension replaced; for example, if
            // GetWorldFile returns pgw for the format, 12.png becomes 12.pgw.
            WorldFileWriter.WriteWorldFile(
                uri.Replace(tileFileInfo.Extension, "." + WorldFileWriter.GetWorldFile(tileSchema.Format)),
                tileInfo.Extent,
                tileSchema);
        }

        /// <summary>
        /// 获取瓦片
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static byte[] GetBitmap(Uri uri)
        {
            byte[] bytes = null;

            try
            {
                // Only WebException is caught and logged, and null is returned; other exceptions
                // reach the caller.
                bytes = RequestHelper.FetchImage(uri);
            }
            catch (WebException webException)
            {
                logger.Error("请求DATA_HTTP_URI失败，详细信息：" + webException.Message + ", 资源路径：" + uri.AbsoluteUri);
            }

            return bytes;
        }

        /// <summary>
        /// 计算当前视图所需的瓦片，并记录当前级别
        /// </summary>
        /// <param name="activeView"></param>
        /// <returns></returns>
        private List<TileInfo> GetTilesWanted(IActiveView activeView)
        {
            ITileSchema tileSchema = m_tileSource.Schema;
            // The view extent is projected into the tile scheme's coordinate system so that the
            // resolution and tile indexes are worked out in tile units.
            IEnvelope envelope = Projector.ProjectEnvelope(activeView.Extent, tileSchema.Srs);
            logger.Debug("瓦片坐标系：" + tileSchema.Srs);
            logger.Debug("当前视图范围：XMin=" + envelope.XMin + ", YMin=" + envelope.YMin
                + ", XMax=" + envelope.XMax + ", YMax=" + envelope.YMax);

            // The export frame's right and bottom serve as the pixel width and height of the view.
            int width = activeView.ExportFrame.right;
            int height = activeView.ExportFrame.bottom;
            float resolution = EnvelopeExtensionMethods.GetMapResolution(envelope, width);
            logger.Debug("当前分辨率：" + resolution);

            Transform transform = new Transform(EnvelopeExtensionMethods.GetCenterPoint(envelope), resolution, width, height);
            // The view's resolution is snapped to the nearest resolution the scheme defines, and
            // GetTileInfos then lists the tiles covering the transformed extent at that level.
            string level = GalbeRo.Utilities.GetNearestLevel(tileSchema.Resolutions, (double)transform.Resolution);
            m_currentLevel = level;

            return tileSchema.GetTileInfos(transform.Extent, level).ToList();
        }

        /// <summary>Draws one cached tile, placed by the world file beside it.</summary>
        private void DrawTile(string tileUri)
        {
            IRasterLayer rasterLayer = new RasterLayerClass();
            rasterLayer.CreateFromFilePath(tileUri);
            // Each call builds a new raster layer from the file and draws it straight onto the
            // shared display in the geography phase.
            rasterLayer.Draw(esriDrawPhase.esriDPGeography, m_Display, m_trackCancel);
        }

        /// <summary>
        /// 下载线程参数
        /// </summary>
        private class TileJob
        {
            /// <summary>
            /// Kept as object and cast back to ManualResetEvent and IStepProgressor in
            /// FetchAndCreateWorldFile.
            /// </summary>
            public object DoneEvent;
            public object Progressor;
            /// <summary>
            /// Written by the fetch thread before it sets DoneEvent, and read by Draw only after
            /// its wait returns.
            /// </summary>
            public int FetchedCount;
            public bool IsPreCache;
        }
    }
}
