/*
 * Shows a support step where the user enters a proxy host and port, with a link to more
 * information. On load, outside the form designer, UpdateLanguage fills the labels from
 * LanguageData. ProxyHost and ProxyPort read and write the two text boxes directly as strings, so
 * callers can prefill them and read back whatever was typed. The continue link is always visible
 * and hands control to DravovexBaseContinue without checking the fields first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelveDex.MainControls
{
    public class SupportProxyServerConfigControl : SelveDex.MainControls.DravovexMainBaseControl
    {
        private System.ComponentModel.IContainer components;

        private SelveDex.CustomForms.DravovexPictureBox dravovexPictureBox1;
        private SelveDex.Controls.DravovexFlowLayoutPanel dravovexFlowLayoutPanel1;
        private SelveDex.Controls.DravovexLinkLabel itsLinkLabelInfo;
        private SelveDex.Controls.DravovexLinkLabel itsLinkLabelContinue;
        private SelveDex.Controls.DravovexTextBox itsTextBoxPort;
        private SelveDex.Controls.DravovexTextBox itsTextBoxHost;
        private SelveDex.Controls.DravovexLabel itsLabelPort;
        private SelveDex.Controls.DravovexLabel itsLabelHost;
        private SelveDex.Controls.DravovexLabel itsLabelMainText;
        private SelveDex.Controls.DravovexLabel itsLabelHeader;

        public SupportProxyServerConfigControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!DesignMode)
            {
                UpdateLanguage();
            }
        }

        /// <summary>
        /// Until a caller sets it, this returns the designer's initial text "test". An empty box
        /// comes back as an empty string.
        /// </summary>
        public string ProxyHost
        {
            get
            {
                return itsTextBoxHost.Text;
            }
            set
            {
                itsTextBoxHost.Text = value;
            }
        }

        /// <summary>
        /// Kept as raw text with no numeric parsing, so input like "abc" or "70000" is returned
        /// unchanged for the caller to handle.
        /// </summary>
        public string ProxyPort
        {
            get
            {
                return itsTextBoxPort.Text;
            }
            set
            {
                itsTextBoxPort.Text = value;
            }
        }
        /// <summary>
        /// Unlike the firewall step, nothing here changes the continue link's visibility.
        /// </summary>
        protected override void UpdateLanguage()
        {
            itsLabelHeader.Text = LanguageData.itsSupportProxyConfigHeader;
            itsLabelMainText.Text = LanguageData.itsSupportProxyConfigText;
            itsLabelHost.Text = LanguageData.itsSupportProxyConfigHost;
            itsLabelPort.Text = LanguageData.itsSupportProxyConfigPort;
            itsLinkLabelInfo.Text = LanguageData.itsSupportProxyConfigInfo;
            itsLinkLabelContinue.Text = LanguageData.itsSupportContinue;
        }

        private void OnFormContinue(object sender, EventArgs e)
        {            
            DravovexBaseContinue();
        }

        /// <summary>
        /// Passes two variants of the proxy support page address to MainClass.OpenURL.
        /// </summary>
        private void OnLinkLabelInfoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainClass.OpenURL("http://www.game-support.example/en/support/#proxy", "http://www.game-support.example/de/support/#proxy");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The info link and icon sit in a flow panel, so the icon moves with the translated link
        /// width. Layout is resumed only after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
            this.itsLabelMainText = new SelveDex.Controls.DravovexLabel();
            this.itsLabelHost = new SelveDex.Controls.DravovexLabel();
            this.itsLabelPort = new SelveDex.Controls.DravovexLabel();
            this.itsTextBoxHost = new SelveDex.Controls.DravovexTextBox();
            this.itsTextBoxPort = new SelveDex.Controls.DravovexTextBox();
            this.itsLinkLabelContinue = new SelveDex.Controls.DravovexLinkLabel();
            this.itsLinkLabelInfo = new SelveDex.Controls.DravovexLinkLabel();
            this.dravovexFlowLayoutPanel1 = new SelveDex.Controls.DravovexFlowLayoutPanel();
            this.dravovexPictureBox1 = new SelveDex.CustomForms.DravovexPictureBox();
            this.dravovexFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dravovexPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // itsLabelHeader
            // 
            this.itsLabelHeader.AutoSize = true;
            this.itsLabelHeader.IsHeader = true;
            this.itsLabelHeader.IsSmall = false;
            this.itsLabelHeader.Location = new System.Drawing.Point(68, 60);
            this.itsLabelHeader.Name = "itsLabelHeader";
            this.itsLabelHeader.Size = new System.Drawing.Size(160, 35);
            this.itsLabelHeader.TabIndex = 0;
            this.itsLabelHeader.Text = "SUPPORT";
            // 
            // itsLabelMainText
            // 
            this.itsLabelMainText.IsHeader = false;
            this.itsLabelMainText.IsSmall = false;
            this.itsLabelMainText.Location = new System.Drawing.Point(68, 100);
            this.itsLabelMainText.Name = "itsLabelMainText";
            this.itsLabelMainText.Size = new System.Drawing.Size(846, 76);
            this.itsLabelMainText.TabIndex = 1;
            this.itsLabelMainText.Text = "text";
            // 
            // itsLabelHost
            // 
            this.itsLabelHost.AutoSize = true;
            this.itsLabelHost.IsHeader = false;
            this.itsLabelHost.IsSmall = false;
            this.itsLabelHost.Location = new System.Drawing.Point(68, 180);
            this.itsLabelHost.Name = "itsLabelHost";
            this.itsLabelHost.Size = new System.Drawing.Size(44, 21);
            this.itsLabelHost.TabIndex = 2;
            this.itsLabelHost.Text = "host";
            // 
            // itsLabelPort
            // 
            this.itsLabelPort.AutoSize = true;
            this.itsLabelPort.IsHeader = false;
            this.itsLabelPort.IsSmall = false;
            this.itsLabelPort.Location = new System.Drawing.Point(368, 180);
            this.itsLabelPort.Name = "itsLabelPort";
            this.itsLabelPort.Size = new System.Drawing.Size(41, 21);
            this.itsLabelPort.TabIndex = 3;
            this.itsLabelPort.Text = "port";
            // 
            // itsTextBoxHost
            // 
            this.itsTextBoxHost.BackColor = System.Drawing.SystemColors.Control;
            this.itsTextBoxHost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.itsTextBoxHost.ForeColor = System.Drawing.Color.Black;
            this.itsTextBoxHost.Location = new System.Drawing.Point(68, 205);
            this.itsTextBoxHost.Name = "itsTextBoxHost";
            this.itsTextBoxHost.Size = new System.Drawing.Size(232, 20);
            this.itsTextBoxHost.TabIndex = 4;
            this.itsTextBoxHost.Text = "test";
            // 
            // itsTextBoxPort
            // 
            this.itsTextBoxPort.BackColor = System.Drawing.SystemColors.Control;
            this.itsTextBoxPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.itsTextBoxPort.Location = new System.Drawing.Point(368, 205);
            this.itsTextBoxPort.Name = "itsTextBoxPort";
            this.itsTextBoxPort.Size = new System.Drawing.Size(109, 20);
            this.itsTextBoxPort.TabIndex = 5;
            // 
            // itsLinkLabelContinue
            // 
            this.itsLinkLabelContinue.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelContinue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelContinue.IsHeader = false;
            this.itsLinkLabelContinue.IsSmall = false;
            this.itsLinkLabelContinue.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelContinue.Location = new System.Drawing.Point(741, 322);
            this.itsLinkLabelContinue.Name = "itsLinkLabelContinue";
            this.itsLinkLabelContinue.Size = new System.Drawing.Size(220, 23);
            this.itsLinkLabelContinue.TabIndex = 7;
            this.itsLinkLabelContinue.TabStop = true;
            this.itsLinkLabelContinue.Text = "CONTINUE";
            this.itsLinkLabelContinue.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.itsLinkLabelContinue.Click += new System.EventHandler(this.OnFormContinue);
            // 
            // itsLinkLabelInfo
            // 
            this.itsLinkLabelInfo.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.itsLinkLabelInfo.AutoSize = true;
            this.itsLinkLabelInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelInfo.IsHeader = false;
            this.itsLinkLabelInfo.IsSmall = false;
            this.itsLinkLabelInfo.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelInfo.Location = new System.Drawing.Point(3, 0);
            this.itsLinkLabelInfo.Name = "itsLinkLabelInfo";
            this.itsLinkLabelInfo.Size = new System.Drawing.Size(64, 21);
            this.itsLinkLabelInfo.TabIndex = 6;
            this.itsLinkLabelInfo.TabStop = true;
            this.itsLinkLabelInfo.Text = "INFOS";
            this.itsLinkLabelInfo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.itsLinkLabelInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkLabelInfoLinkClicked);
            // 
            // dravovexFlowLayoutPanel1
            // 
            this.dravovexFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dravovexFlowLayoutPanel1.Controls.Add(this.itsLinkLabelInfo);
            this.dravovexFlowLayoutPanel1.Controls.Add(this.dravovexPictureBox1);
            this.dravovexFlowLayoutPanel1.Location = new System.Drawing.Point(68, 323);
            this.dravovexFlowLayoutPanel1.Name = "dravovexFlowLayoutPanel1";
            this.dravovexFlowLayoutPanel1.Size = new System.Drawing.Size(555, 23);
            this.dravovexFlowLayoutPanel1.TabIndex = 8;
            // 
            // dravovexPictureBox1
            // 
            this.dravovexPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.dravovexPictureBox1.ImageHoverName = "icon_external_link";
            this.dravovexPictureBox1.ImageName = "icon_external_link";
            this.dravovexPictureBox1.Location = new System.Drawing.Point(73, 3);
            this.dravovexPictureBox1.Name = "dravovexPictureBox1";
            this.dravovexPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.dravovexPictureBox1.TabIndex = 9;
            this.dravovexPictureBox1.TabStop = false;
            // 
            // SupportProxyServerConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dravovexFlowLayoutPanel1);
            this.Controls.Add(this.itsLinkLabelContinue);
            this.Controls.Add(this.itsTextBoxPort);
            this.Controls.Add(this.itsTextBoxHost);
            this.Controls.Add(this.itsLabelPort);
            this.Controls.Add(this.itsLabelHost);
            this.Controls.Add(this.itsLabelMainText);
            this.Controls.Add(this.itsLabelHeader);
            this.Name = "SupportProxyServerConfigControl";
            this.Size = new System.Drawing.Size(1024, 410);
            this.dravovexFlowLayoutPanel1.ResumeLayout(false);
            this.dravovexFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dravovexPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
