/*
 * Shows a dialog that displays this machine's code from LicenseGuard.GetAZCode, lets the user copy
 * it, and imports a license file through LicenseGuard.Register. The constructor runs
 * InitializeBaseForm and InitializeComponent before LoadLicenseInfo, because LoadLicenseInfo
 * writes into codeTextBox and licenseStatusLabel, which exist only after InitializeComponent
 * creates them. Both the first load and an import map Professional or Standard to one status text
 * and any other LicenseType to another. A successful import also deletes the cache directory. The
 * banner, help link and support button start external processes and ignore any failure.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using ArcTilerArcGIS.Lib;
using ArcTilerArcGIS.Properties;

using log4net;

namespace RegistrationForms
{
    internal partial class LicenseRegistrationForm : Form
    {

        /// <summary>
        /// Logger shared by all instances; LoadLicenseInfo and ClearCache write caught exceptions
        /// here instead of showing them to the user.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(618));
        private IContainer components;
        private Panel codePanel;
        private Label licenseStatusLabel;
        private TextBox codeTextBox;
        private LinkLabel helpLinkLabel;
        private Button importButton;
        private Button copyButton;
        private Label editionCaptionLabel;
        private PictureBox bannerPictureBox;
        private Label instructionsLabel;
        private Button supportButton;
        private Label hintLabel3;
        private Label hintLabel2;
        private Label hintLabel1;

        /// <summary>
        /// Partial hook; when no part of the class gives it a body, C# drops both the declaration
        /// and the call to it in the constructor.
        /// </summary>
        partial void InitializeBaseForm(LicenseRegistrationForm form);

        public LicenseRegistrationForm()
        {
            InitializeBaseForm(this);
            this.InitializeComponent();
            this.LoadLicenseInfo();
            // Set after InitializeComponent so this text replaces the one the designer code
            // assigns to editionCaptionLabel.
            this.editionCaptionLabel.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4446);
        }

        /// <summary>
        /// Fills the code box and picks the status text; any exception from LicenseGuard is logged,
        /// so the dialog still opens, keeping the designer's default texts wherever the failure
        /// stopped.
        /// </summary>
        private void LoadLicenseInfo()
        {
            try
            {
                this.codeTextBox.Text = LicenseGuard.GetAZCode();
                // Professional and Standard count as registered and get the text at 4456, and
                // every other value gets 4470; OnImportLicenseClick uses the same pair, so change
                // both together.
                if (LicenseGuard.FastGetRegisterType() == LicenseType.Professional || LicenseGuard.FastGetRegisterType() == LicenseType.Standard)
                {
                    this.licenseStatusLabel.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4456);
                }
                else
                {
                    this.licenseStatusLabel.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4470);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void OnWebsiteClick(object sender, EventArgs e)
        {
            Process.Start((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4484));
        }

        private void OnBannerClick(object sender, EventArgs e)
        {
            try
            {
                Process.Start((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4652), (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4680));
            }
            catch
            {
            }
        }

        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4652), (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4780));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects the text so the user sees what was copied, then puts it on the clipboard; the
        /// finally block shows exactly one message box, the success text or, if SelectAll or
        /// SetText threw, the failure text. An empty code box makes Clipboard.SetText throw, which
        /// leads to the failure text.
        /// </summary>
        private void OnCopyCodeClick(object sender, EventArgs e)
        {
            string message = "";
            try
            {
                this.codeTextBox.SelectAll();
                Clipboard.SetText(this.codeTextBox.Text);
                message = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4832);
            }
            catch
            {
                message = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4848);
            }
            finally
            {
                MessageBox.Show(message, (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4232), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Asks for one file, passes its path to LicenseGuard.Register and reports the returned
        /// type; cancelling the dialog does nothing. Exceptions from Register are shown in full
        /// through ex.ToString(), while exceptions from setting up the dialog are not caught here;
        /// the dialog is disposed in every case.
        /// </summary>
        private void OnImportLicenseClick(object sender, EventArgs e)
        {
            string successMessage = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4872);
            string failureMessage = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4910);
            OpenFileDialog openFileDialog = new OpenFileDialog();
            try
            {
                openFileDialog.CheckPathExists = true;
                openFileDialog.CheckFileExists = false;
                openFileDialog.AddExtension = true;
                openFileDialog.ValidateNames = true;
                openFileDialog.Title = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4950);
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.SupportMultiDottedExtensions = true;
                openFileDialog.Multiselect = false;
                openFileDialog.DefaultExt = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4966);
                openFileDialog.Filter = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4976);
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        LicenseType type = LicenseGuard.Register(openFileDialog.FileName);
                        // Same rule as LoadLicenseInfo: only Professional or Standard counts as
                        // success.
                        if (type == LicenseType.Professional || type == LicenseType.Standard)
                        {
                            this.licenseStatusLabel.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4456);
                            MessageBox.Show(successMessage, (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4232), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Runs after the success message is dismissed, since MessageBox.Show
                            // blocks until the user closes it.
                            this.ClearCache();
                        }
                        else
                        {
                            this.licenseStatusLabel.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4470);
                            MessageBox.Show(failureMessage, (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5054), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString(), (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4296), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            finally
            {
                if (openFileDialog != null)
                {
                    openFileDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes the cache directory and everything under it; a missing directory or a locked
        /// file throws, and the exception is only logged, so the import still counts as successful.
        /// </summary>
        private void ClearCache()
        {
            try
            {
                Directory.Delete((string)AppBootstrap.SettingsBootstrap.GetCachePath(), true);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void OnSupportClick(object sender, EventArgs e)
        {
            try
            {
                Process.Start((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4652), (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5062));
            }
            catch
            {
            }
        }


        /// <summary>
        /// Disposes the components container when one is set, then lets the base Form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
