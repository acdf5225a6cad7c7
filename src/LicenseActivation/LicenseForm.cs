/*
 * Runs a licence-activation dialog. The constructor builds the controls and then fills the machine
 * code box and status label from LicenseGuard. The register button passes a chosen .ath file to
 * LicenseGuard.Register, sets the status label from the returned type and, for the two accepted
 * types, deletes the cache folder named by the settings. The copy button puts the machine code on
 * the clipboard, while the image, link and shop button start web pages and ignore launch failures.
 * InitializeComponent must run before LoadRegisterState or any handler touches a control.
 */
using log4net;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ArcTilerArcGIS.Lib;
using ArcTilerArcGIS.Properties;

namespace LicenseActivation
{
    /// <summary>
    /// Modal activation dialog: shows the machine code, the licence state and a button to load a
    /// .ath licence file.
    /// </summary>
    internal class LicenseForm : Form
    {
        /// <summary>
        /// Only LoadRegisterState and DeleteCacheFolder write to this logger; the other handlers
        /// either show a message box or discard the error.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("LogAgent.Odyssey");

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label labelIsRegist;
        private TextBox textBoxAZcode;
        private LinkLabel linkLabel1;
        private Button buttonLoadLicense;
        private Button buttonCopy;
        private Label labelRegistTitle;
        private PictureBox pictureBoxQQ;
        private Label labelDescription;
        private Button buttonTaobao;

        #region 窗体事件
        public LicenseForm()
        {
            InitializeComponent();
            LoadRegisterState();
        }

        /// <summary>
        /// Fills the machine code box and the status label; runs from the constructor, so it must
        /// come after InitializeComponent has created the controls.
        /// </summary>
        private void LoadRegisterState()
        {
            try
            {
                this.textBoxAZcode.Text = LicenseGuard.GetAZCode();

                // Professional and Unregisered both get the registered text, and every other type
                // falls to the else branch. FastGetRegisterType is queried once for each
                // comparison, so a non-Professional state calls it twice.
                if (LicenseGuard.FastGetRegisterType() == LicenseType.Professional || LicenseGuard.FastGetRegisterType() == LicenseType.Unregisered)
                {
                    this.labelIsRegist.Text = "注册许可";
                }
                else
                {
                    this.labelIsRegist.Text = "未注册";
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the form still opens with the designer's default
                // "未注册" label and possibly an empty code box.
                logger.Error(ex);
            }
        }

        #endregion

        #region 链接
        private void DevelopWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other link handlers this call has no try/catch, so a failure to start the
            // shell handler propagates out of the click event.
            Process.Start("http://www.garvato.net/"); //查看开发者网站
        }

        private void pictureBoxQQ_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting the browser may fail when it is not installed; the error is swallowed
                // so the click simply does nothing.
                Process.Start("iexplore.exe", "http://www.garvato.net/Products/ArcTiler/Demo/Default.aspx"); //更多详细说明1
            }
            catch
            { 
            
            }
        }

        private void buttonTaobao_Click(object sender, EventArgs e)
        {
            try
            {
                // Works like pictureBoxQQ_Click with a different page: it starts the browser with
                // a fixed address and ignores any error.
                Process.Start("iexplore.exe", "http://www.garvato.net/Products/ArcTiler/PHP-Aspx/ArcTiler.aspx?type=php"); //更多详细说明2
            }
            catch
            { 
            
            }
        }
        #endregion

        #region control events
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // Both the try and the catch paths assign this before finally runs, so the empty
            // initial value is never shown.
            string Message = "";
            try
            {
                // Selecting the text first leaves the code highlighted, so after a clipboard
                // failure the user can copy it straight away.
                this.textBoxAZcode.SelectAll();
                // Clipboard access can throw if another process holds the clipboard; the catch
                // then tells the user to copy the code by hand.
                System.Windows.Forms.Clipboard.SetText(this.textBoxAZcode.Text);
                Message = "授权码已经复制到剪切板!";
            }
            catch
            {
                Message = "拷贝授权码到剪切板中出现错误,请手动复制授权码!";
            }
            finally
            {
                // Runs on both paths, so the user always gets exactly one message, success or
                // failure.
                MessageBox.Show(Message, "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonLoadLicense_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.CheckPathExists = true;
                // With CheckFileExists off, a typed name that does not exist is still returned.
                // The resulting error from Register is caught below and shown.
                openFileDialog1.CheckFileExists = false;
                openFileDialog1.AddExtension = true;
                openFileDialog1.ValidateNames = true;
                openFileDialog1.Title = "载入授权文件";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.SupportMultiDottedExtensions = true;
                openFileDialog1.Multiselect = false;
                // With AddExtension on, a typed name that has no extension gets this default, for
                // example "key" becomes "key.ath".
                openFileDialog1.DefaultExt = "ath";
                openFileDialog1.Filter = "授权文件(*.ath)|*.ath";
                // Nothing happens when the dialog is cancelled; the status label keeps its
                // previous text.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Register reads the chosen file and returns the resulting licence type;
                        // any exception it throws is shown in full in a message box rather than
                        // logged.
                        LicenseType lt = LicenseGuard.Register(openFileDialog1.FileName);
                        // Uses the same two-type test as LoadRegisterState, so the label after
                        // registering matches what reopening the form would show.
                        if (lt == LicenseType.Professional || lt == LicenseType.Unregisered)
                        {
                            this.labelIsRegist.Text = "注册许可";
                            MessageBox.Show("测试版,3天后若无授权将无法使用!","信息",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            // The tile cache is cleared only after a registration that yields one
                            // of the two accepted types; a rejected file leaves the cache
                            // untouched.
                            DeleteCacheFolder();
                        }
                        else
                        {
                            this.labelIsRegist.Text = "未注册";
                            MessageBox.Show("授权文件可能损坏,请核对您载入的授权文件","信息",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        // ex.ToString() includes the exception type and stack trace, not only the
                        // message.
                        MessageBox.Show(ex.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void DeleteCacheFolder()
        {
            try
            {
                // The result is cast to string. A non-string result raises InvalidCastException,
                // and a null path makes Directory.Delete throw. The catch below logs both cases.
                string cachefolderpath = (string)AppBootstrap.SettingsBootstrap.GetCachePath();
                // Recursive delete removes the cache folder and everything beneath it; a missing
                // folder or a locked file raises an exception that is only logged.
                Directory.Delete(cachefolderpath,true);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //联系帮助文档
            try
            {
                Process.Start("iexplore.exe", "http://www.garvato.net/");
            }
            catch
            { 
             
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components, hence the
            // null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires each Click or LinkClicked handler. The three
        /// panel controls go into panel1 and the rest go on the form. The
        /// SuspendLayout/ResumeLayout pairs and the BeginInit/EndInit on pictureBoxQQ hold back
        /// layout until all properties are set. The background and button images come from the
        /// project Resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonLoadLicense = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.textBoxAZcode = new System.Windows.Forms.TextBox();
            this.labelRegistTitle = new System.Windows.Forms.Label();
            this.labelIsRegist = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pictureBoxQQ = new System.Windows.Forms.PictureBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.buttonTaobao = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQQ)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.buttonLoadLicense);
            this.panel1.Controls.Add(this.buttonCopy);
            this.panel1.Controls.Add(this.textBoxAZcode);
            this.panel1.Location = new System.Drawing.Point(14, 149);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(463, 80);
            this.panel1.TabIndex = 24;
            // 
            // buttonLoadLicense
            // 
            this.buttonLoadLicense.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.buttonLoadLicense.Location = new System.Drawing.Point(373, 39);
            this.buttonLoadLicense.Name = "buttonLoadLicense";
            this.buttonLoadLicense.Size = new System.Drawing.Size(75, 28);
            this.buttonLoadLicense.TabIndex = 29;
            this.buttonLoadLicense.Text = "注册";
            this.buttonLoadLicense.UseVisualStyleBackColor = true;
            this.buttonLoadLicense.Click += new System.EventHandler(this.buttonLoadLicense_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(373, 14);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(75, 23);
            this.buttonCopy.TabIndex = 28;
            this.buttonCopy.Text = "复制授权码";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // textBoxAZcode
            // 
            this.textBoxAZcode.Location = new System.Drawing.Point(15, 14);
            this.textBoxAZcode.Multiline = true;
            this.textBoxAZcode.Name = "textBoxAZcode";
            this.textBoxAZcode.Size = new System.Drawing.Size(346, 53);
            this.textBoxAZcode.TabIndex = 22;
            // 
            // labelRegistTitle
            // 
            this.labelRegistTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelRegistTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.labelRegistTitle.ForeColor = System.Drawing.Color.White;
            this.labelRegistTitle.Location = new System.Drawing.Point(236, 19);
            this.labelRegistTitle.Name = "labelRegistTitle";
            this.labelRegistTitle.Size = new System.Drawing.Size(49, 21);
            this.labelRegistTitle.TabIndex = 30;
            this.labelRegistTitle.Text = "授权状态";
            this.labelRegistTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelIsRegist
            // 
            this.labelIsRegist.BackColor = System.Drawing.Color.Transparent;
            this.labelIsRegist.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.labelIsRegist.ForeColor = System.Drawing.Color.Red;
            this.labelIsRegist.Location = new System.Drawing.Point(274, 20);
            this.labelIsRegist.Name = "labelIsRegist";
            this.labelIsRegist.Size = new System.Drawing.Size(97, 21);
            this.labelIsRegist.TabIndex = 25;
            this.labelIsRegist.Text = "未注册";
            this.labelIsRegist.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 11F);
            this.linkLabel1.ForeColor = System.Drawing.Color.Orange;
            this.linkLabel1.Location = new System.Drawing.Point(394, 122);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(67, 15);
            this.linkLabel1.TabIndex = 27;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "帮助文档";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pictureBoxQQ
            // 
            this.pictureBoxQQ.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxQQ.BackgroundImage = Resources.qq;
            this.pictureBoxQQ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxQQ.Location = new System.Drawing.Point(377, 32);
            this.pictureBoxQQ.Name = "pictureBoxQQ";
            this.pictureBoxQQ.Size = new System.Drawing.Size(100, 27);
            this.pictureBoxQQ.TabIndex = 26;
            this.pictureBoxQQ.TabStop = false;
            this.pictureBoxQQ.Click += new System.EventHandler(this.pictureBoxQQ_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelDescription.Font = new System.Drawing.Font("宋体", 9F);
            this.labelDescription.ForeColor = System.Drawing.Color.White;
            this.labelDescription.Location = new System.Drawing.Point(12, 74);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(465, 72);
            this.labelDescription.TabIndex = 27;
            this.labelDescription.Text = "请复制下方的授权码并发送给我们以获取授权文件，收到授权文件后点击“注册”按钮载入授权文件即可完成注册。";
            // 
            // buttonTaobao
            // 
            this.buttonTaobao.ForeColor = System.Drawing.Color.OrangeRed;
            this.buttonTaobao.Image = Resources.taobao;
            this.buttonTaobao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTaobao.Location = new System.Drawing.Point(380, 4);
            this.buttonTaobao.Name = "buttonTaobao";
            this.buttonTaobao.Size = new System.Drawing.Size(94, 26);
            this.buttonTaobao.TabIndex = 31;
            this.buttonTaobao.Text = "淘宝购买";
            this.buttonTaobao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonTaobao.UseVisualStyleBackColor = true;
            this.buttonTaobao.Click += new System.EventHandler(this.buttonTaobao_Click);
            // 
            // LicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Resources.login_plugin_20150525;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(489, 295);
            this.Controls.Add(this.buttonTaobao);
            this.Controls.Add(this.labelRegistTitle);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelIsRegist);
            this.Controls.Add(this.pictureBoxQQ);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseForm";
            this.Padding = new System.Windows.Forms.Padding(9, 8, 9, 8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQQ)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
