using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using ESRI.ArcGIS.Framework;
using log4net;
using log4net.Config;

namespace ArcTilerArcGIS
{
    /// <summary>
    /// Installer class: after install, launch the service installation.
    /// On uninstall, delete the cache folder and remove the service.
    /// </summary>
    [RunInstaller(true)]
    public class ArcTilerInstaller : System.Configuration.Install.Installer 
    {
        private static readonly ILog _logger = LogManager.GetLogger("Install");

        private System.ComponentModel.IContainer components = null;

        public ArcTilerInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Run the after-install step and then install the service.
        /// </summary>
        /// <param name="stateSaver"></param>
        public override void Install(IDictionary stateSaver)
        {
            // The base after-install handling runs before the service command is launched, so the
            // service step comes after the files are in place.
            OnAfterInstall(stateSaver);

            string basePythonFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), @"Python\2.7");

            using Process process = new Process();
            process.StartInfo.FileName = Path.Combine(basePythonFolder, "python.exe");

            // The leading space and the assembly path, quoted so that a path with spaces stays one
            // argument, make the argument string "<assembly path> install". The same path with
            // "remove" is used on uninstall.
            string installArguments = string.Format(@" ""{0}"" install", Assembly.GetExecutingAssembly().Location);
            process.StartInfo.Arguments = installArguments;
            _logger.Debug(@"Installing Service: " + installArguments);
            // Start returns once the process is launched and does not wait for it to exit. The
            // following log line marks the launch, not completion.
            process.Start();
            _logger.Debug(@"Service Installed");
        }

        /// <summary>
        /// Delete the cache folder and then uninstall the service
        /// </summary>
        /// <param name="savedState"></param>
        public override void Uninstall(IDictionary savedState)
        {
            // The before-uninstall handling runs first, then logging is configured from the
            // assembly's own .config file. Messages logged before that configuration may not reach
            // the configured appenders.
            OnBeforeUninstall(savedState);

            // Configure the logging callback
            XmlConfigurator.Configure(new System.IO.FileInfo(Assembly.GetExecutingAssembly().Location + ".config"));

            _logger.Debug(@"Uninstalling Service");

            // Delete the cache folder
            try
            {
                // Any failure in locating or deleting the cache folder is caught below and only
                // logged. The service removal that follows still runs.
                string _workingFolder = AppBootstrap.SettingsBootstrap.GetCachePath();
                _logger.Debug("_workingFolder = " + _workingFolder);

                // Delete the folder
                Directory.Delete(_workingFolder, true);

                _logger.Debug(@"Uninstall complete");
            }
            catch (Exception exc)
            {
                // The exception is logged at Debug level, so it is visible only when the
                // configuration enables Debug for the "Install" logger.
                _logger.Debug(@"Uninstall exception: " + exc);
            }

            // Uninstall the service
            string basePythonFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), @"Python\2.7");

            using Process process = new Process();
            process.StartInfo.FileName = Path.Combine(basePythonFolder, "python.exe");

            // This mirrors the install arguments but passes "remove".
            string uninstallArguments = string.Format(@" ""{0}"" remove", Assembly.GetExecutingAssembly().Location);
            process.StartInfo.Arguments = uninstallArguments;
            _logger.Debug(@"Uninstalling Service: " + uninstallArguments);
            process.Start();
            _logger.Debug(@"Service Uninstalled");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
