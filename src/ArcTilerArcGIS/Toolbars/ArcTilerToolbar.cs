/*
 * Defines the ArcTiler toolbar for ArcMap and registers it in the MxCommandBars component category
 * when the assembly is COM-registered. The constructor sets up log4net and adds an about command.
 * It then adds the map-source commands that the application configuration switches on, followed by
 * two tool commands, with a separator before each later group. Finally it calls
 * LicenseGuard.Registered and starts a timer whose callback passes the minutes elapsed since
 * construction to LicenseGuard.LogUserInfo.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using log4net;
using System.Reflection;
using System.IO;
using ArcTilerArcGIS.Lib;

using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ADF.BaseClasses;

namespace ArcTilerArcGIS.Toolbars
{
    [Guid("606d2d4c-5659-450a-a0d4-2c1232bde36c")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ArcTilerArcGIS.Toolbars.ArcTilertoolbar")]
    public sealed class ArcTilerToolbar : BaseToolbar
    {
        private static readonly ILog log = LogManager.GetLogger("Plugin");
        /// <summary>
        /// Held in a field so the System.Threading.Timer stays referenced for the toolbar's
        /// lifetime; a timer with no remaining reference can be collected and stop firing.
        /// </summary>
        private Timer Timer;
        private DateTime StartTime;

        #region COM Registration Function(s)
        [ComRegisterFunction(), ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction(), ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registrar support
            ArcGISCategoryUnregistration(registerType);
        }

        #region ArcGIS Component Category Registrar generated code
        /// <summary>
        /// Required method for ArcGIS Component Category registration -
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private static void ArcGISCategoryRegistration(Type registerType)
        {
            // Doubled braces emit literal braces, so the key reads like
            // HKEY_CLASSES_ROOT\CLSID\{606d2d4c-5659-450a-a0d4-2c1232bde36c} for this class's
            // Guid.
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommandBars.Register(regKey);

        }
        /// <summary>
        /// Required method for ArcGIS Component Category unregistration -
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommandBars.Unregister(regKey);

        }

        #endregion
        #endregion

        public ArcTilerToolbar()
        {
            // Loads log4net settings from the assembly path with .config appended, for example
            // ArcTilerArcGIS.dll.config, before the first log call.
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Assembly.GetExecutingAssembly().Location + @".config"));

            try
            {
                log.Info(@"ArcTilerToolbar()");

#region 添加插件 

                AddItem(typeof(ArcTilerArcGIS.commands.AboutGalbeRoCommand));

                var config = ConfigurationHelper.GetConfig();
                BeginGroup();//Separator

                // If a key is missing, the indexer yields null and .Value throws. A value other
                // than true or false in any letter case makes Convert.ToBoolean throw. Either way
                // control jumps to the catch below, so no later items are added.
                if (Convert.ToBoolean(config.AppSettings.Settings["BaiduMapEnabled"].Value))
                    AddItem(typeof(ArcTilerArcGIS.Commands.BaiduMap));
                if (Convert.ToBoolean(config.AppSettings.Settings["BingMapEnabled"].Value))
                    AddItem(typeof(ArcTilerArcGIS.commands.AddBingAerialLayerCommand));
                if (Convert.ToBoolean(config.AppSettings.Settings["GoogleMapEnabled"].Value))
                    AddItem(typeof(ArcTilerArcGIS.commands.AddGoogleStreetLayerCommand));
                if (Convert.ToBoolean(config.AppSettings.Settings["TianDiMapEnabled"].Value))
                    AddItem(typeof(ArcTilerArcGIS.Commands.TianDiMap));
                if (Convert.ToBoolean(config.AppSettings.Settings["OpenStreetMapEnabled"].Value))
                    AddItem(typeof(ArcTilerArcGIS.commands.AddOpenStreetMapLayerCommand)); 

                BeginGroup();//Separator

                AddItem(typeof(ArcTilerArcGIS.Commands.Transparent));
                AddItem(typeof(ArcTilerArcGIS.commands.ClearCacheCommand));
#endregion

                LicenseGuard.Registered();

                // The due time of 30000 ms delays the first report by 30 seconds, and later
                // reports follow at the 300000 ms period.
                this.Timer = new Timer(TimerCallback, null, 30000, 300000);//5分钟
                this.StartTime = DateTime.Now;

            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
            }
        }

        private void TimerCallback(object state)
        {
            try
            {
                // Whole minutes since construction, truncated: a call at 5 min 40 s gives 5, and
                // the first call at 30 s gives 0. Exceptions are discarded because an unhandled
                // one in this thread-pool callback would end the host process.
                int runTime = (int)(DateTime.Now.Subtract(this.StartTime).TotalMinutes);
                LicenseGuard.LogUserInfo(runTime);
            }
            catch
            {
            }
        }

        public override string Caption
        {
            get { return "ArcTiler"; }
        }

        public override string Name
        {
            get
            {
                return "ArcTilerArcGISToolbar";
            }
        }
    }
}
