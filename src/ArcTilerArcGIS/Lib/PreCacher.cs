/*
 * Stores an ArcGIS application, an active view, a tile source, a file cache and a timeout at
 * construction. Run then hands them to one GalbeRoHelper drawing pass, which reports through the
 * application's status-bar progress bar.
 */
using log4net;
using ESRI.ArcGIS.Framework;

namespace ArcTilerArcGIS.Lib
{
  public class PreCacher
  {
    private static readonly ILog log = LogManager.GetLogger("Service & Manager");
    private IApplication _app;
    private ESRI.ArcGIS.Carto.IActiveView _view;
    private GalbeRo.ITileSource _tileSrc;
    private GalbeRo.Cache.FileCache _fileCache;
    private int _timeOut;

    public PreCacher(IApplication application, ESRI.ArcGIS.Carto.IActiveView activeView, GalbeRo.ITileSource tileSource, GalbeRo.Cache.FileCache fileCache, int timeOut)
    {
      _app = application;
      _view = activeView;
      _tileSrc = tileSource;
      _fileCache = fileCache;
      _timeOut = timeOut;
    }

    public void Run()
    {
      GalbeRoHelper mapHelper = new GalbeRoHelper(_timeOut);
      string currentLevel = "";
      // The level string starts empty and is passed by reference, but its value after the call is
      // not read here.
      mapHelper.Draw(_app.StatusBar.ProgressBar, _view, _fileCache, null, null, ref currentLevel, _tileSrc, null, true);
    }
  }
}
