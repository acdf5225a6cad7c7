using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ArcTilerArcGIS.Properties;

namespace RegistrationForms
{

    partial class LicenseRegistrationForm
    {

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.codePanel = new Panel();
            this.hintLabel3 = new Label();
            this.hintLabel2 = new Label();
            this.hintLabel1 = new Label();
            this.importButton = new Button();
            this.copyButton = new Button();
            this.codeTextBox = new TextBox();
            this.editionCaptionLabel = new Label();
            this.licenseStatusLabel = new Label();
            this.helpLinkLabel = new LinkLabel();
            this.bannerPictureBox = new PictureBox();
            this.instructionsLabel = new Label();
            this.supportButton = new Button();
            this.codePanel.SuspendLayout();
            ((ISupportInitialize)this.bannerPictureBox).BeginInit();
            this.SuspendLayout();

            this.codePanel.BackColor = Color.Transparent;
            this.codePanel.BorderStyle = BorderStyle.FixedSingle;
            this.codePanel.Controls.Add(this.hintLabel3);
            this.codePanel.Controls.Add(this.hintLabel2);
            this.codePanel.Controls.Add(this.hintLabel1);
            this.codePanel.Controls.Add(this.importButton);
            this.codePanel.Controls.Add(this.copyButton);
            this.codePanel.Controls.Add(this.codeTextBox);
            this.codePanel.Location = new Point(14, 137);
            this.codePanel.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5224);
            this.codePanel.Size = new Size(463, 120);
            this.codePanel.TabIndex = 24;

            this.hintLabel3.AutoSize = true;
            this.hintLabel3.Font = new Font((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5240), 9f);
            this.hintLabel3.ForeColor = Color.DarkOrange;
            this.hintLabel3.Location = new Point(13, 99);
            this.hintLabel3.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5248);
            this.hintLabel3.Size = new Size(325, 12);
            this.hintLabel3.TabIndex = 32;
            this.hintLabel3.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5264);

            this.hintLabel2.AutoSize = true;
            this.hintLabel2.Font = new Font((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5240), 9f);
            this.hintLabel2.ForeColor = Color.DarkOrange;
            this.hintLabel2.Location = new Point(13, 82);
            this.hintLabel2.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5328);
            this.hintLabel2.Size = new Size(277, 12);
            this.hintLabel2.TabIndex = 31;
            this.hintLabel2.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5344);

            this.hintLabel1.AutoSize = true;
            this.hintLabel1.Font = new Font((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5240), 9f);
            this.hintLabel1.ForeColor = Color.DarkOrange;
            this.hintLabel1.Location = new Point(13, 65);
            this.hintLabel1.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5394);
            this.hintLabel1.Size = new Size(229, 12);
            this.hintLabel1.TabIndex = 30;
            this.hintLabel1.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5410);

            this.importButton.Font = new Font((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5240), 10f, FontStyle.Bold);
            this.importButton.Location = new Point(373, 30);
            this.importButton.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5456);
            this.importButton.Size = new Size(75, 28);
            this.importButton.TabIndex = 29;
            this.importButton.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5488);
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new EventHandler(this.OnImportLicenseClick);

            this.copyButton.Location = new Point(373, 5);
            this.copyButton.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5496);
            this.copyButton.Size = new Size(75, 23);
            this.copyButton.TabIndex = 28;
            this.copyButton.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5524);
            this.copyButton.UseVisualStyleBackColor = true;
            this.copyButton.Click += new EventHandler(this.OnCopyCodeClick);

            this.codeTextBox.Location = new Point(15, 5);
            this.codeTextBox.Multiline = true;
            this.codeTextBox.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5538);
            this.codeTextBox.Size = new Size(346, 53);
            this.codeTextBox.TabIndex = 22;

            this.editionCaptionLabel.BackColor = Color.Transparent;
            this.editionCaptionLabel.Font = new Font((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5240), 12f, FontStyle.Bold);
            this.editionCaptionLabel.ForeColor = Color.White;
            this.editionCaptionLabel.Location = new Point(236, 19);
            this.editionCaptionLabel.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5558);
            this.editionCaptionLabel.Size = new Size(49, 21);
            this.editionCaptionLabel.TabIndex = 30;
            this.editionCaptionLabel.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5586);
            this.editionCaptionLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.licenseStatusLabel.BackColor = Color.Transparent;
            this.licenseStatusLabel.Font = new Font((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5240), 11f, FontStyle.Bold);
            this.licenseStatusLabel.ForeColor = Color.Red;
            this.licenseStatusLabel.Location = new Point(274, 20);
            this.licenseStatusLabel.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5598);
            this.licenseStatusLabel.Size = new Size(97, 21);
            this.licenseStatusLabel.TabIndex = 25;
            this.licenseStatusLabel.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5628);
            this.licenseStatusLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.helpLinkLabel.BackColor = Color.Transparent;
            this.helpLinkLabel.Font = new Font((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5240), 9f);
            this.helpLinkLabel.ForeColor = Color.Orange;
            this.helpLinkLabel.Location = new Point(399, 112);
            this.helpLinkLabel.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5642);
            this.helpLinkLabel.Size = new Size(64, 21);
            this.helpLinkLabel.TabIndex = 27;
            this.helpLinkLabel.TabStop = true;
            this.helpLinkLabel.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5666);
            this.helpLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);

            this.bannerPictureBox.BackColor = Color.Transparent;
            this.bannerPictureBox.BackgroundImage = (Image)Resources.GetBitmap1012();
            this.bannerPictureBox.BackgroundImageLayout = ImageLayout.Center;
            this.bannerPictureBox.Location = new Point(377, 32);
            this.bannerPictureBox.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5678);
            this.bannerPictureBox.Size = new Size(100, 27);
            this.bannerPictureBox.TabIndex = 26;
            this.bannerPictureBox.TabStop = false;
            this.bannerPictureBox.Click += new EventHandler(this.OnBannerClick);

            this.instructionsLabel.BackColor = Color.Transparent;
            this.instructionsLabel.Font = new Font((string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5240), 9f);
            this.instructionsLabel.ForeColor = Color.White;
            this.instructionsLabel.Location = new Point(14, 62);
            this.instructionsLabel.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(4386);
            this.instructionsLabel.Size = new Size(465, 72);
            this.instructionsLabel.TabIndex = 27;
            this.instructionsLabel.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5706);

            this.supportButton.ForeColor = Color.OrangeRed;
            this.supportButton.Image = (Image)Resources.GetBitmap1116();
            this.supportButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.supportButton.Location = new Point(380, 4);
            this.supportButton.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5920);
            this.supportButton.Size = new Size(94, 26);
            this.supportButton.TabIndex = 31;
            this.supportButton.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5948);
            this.supportButton.TextAlign = ContentAlignment.MiddleRight;
            this.supportButton.UseVisualStyleBackColor = true;
            this.supportButton.Click += new EventHandler(this.OnSupportClick);

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image)Resources.GetBitmap888();
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(489, 295);
            this.Controls.Add(this.supportButton);
            this.Controls.Add(this.editionCaptionLabel);
            this.Controls.Add(this.helpLinkLabel);
            this.Controls.Add(this.instructionsLabel);
            this.Controls.Add(this.licenseStatusLabel);
            this.Controls.Add(this.bannerPictureBox);
            this.Controls.Add(this.codePanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5960);
            this.Padding = new Padding(9, 8, 9, 8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = (string)LayerIndexTable.ResourceStrings.GUXtjXpcDA(5488);
            this.codePanel.ResumeLayout(false);
            this.codePanel.PerformLayout();
            ((ISupportInitialize)this.bannerPictureBox).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
