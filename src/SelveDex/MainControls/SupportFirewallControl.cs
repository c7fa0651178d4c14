/*
 * Shows a support step that asks the user to confirm their firewall settings, with a link to more
 * information. On load, outside the form designer, UpdateLanguage fills every label from
 * LanguageData. It also shows the continue link only when the checkbox is ticked. Each checkbox
 * click runs UpdateLanguage again, so the continue link appears or hides as the box toggles.
 * Clicking the continue link hands control to DravovexBaseContinue in the base control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelveDex.MainControls
{
    public class SupportFirewallControl : SelveDex.MainControls.DravovexMainBaseControl
    {
        private System.ComponentModel.IContainer components;

        private SelveDex.CustomForms.DravovexPictureBox dravovexPictureBox1;
        private SelveDex.Controls.DravovexFlowLayoutPanel dravovexFlowLayoutPanel1;
        private SelveDex.Controls.DravovexLinkLabel itsLinkLabelContinue;
        private SelveDex.Controls.DravovexLinkLabel itsLinkLabelInfo;
        private SelveDex.Controls.DravovexCheckBox itsCheckBoxFirewall;
        private SelveDex.Controls.DravovexLabel itsLabelFirewall;
        private SelveDex.Controls.DravovexLabel itsLabelMainText;
        private SelveDex.Controls.DravovexLabel itsLabelHeader;

        public SupportFirewallControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skipping this in design mode means LanguageData lookups run only at run time, not
            // when the control is opened in the form editor.
            if (!DesignMode)
            {
                UpdateLanguage();
            }
        }

        /// <summary>
        /// Reads the checkbox live on each call, so it always matches what is on screen.
        /// </summary>
        public bool CheckedFirewall
        {
            get
            {
                return itsCheckBoxFirewall.Checked;
            }
        }

        protected override void UpdateLanguage()
        {
            itsLabelHeader.Text = LanguageData.itsSupport;
            itsLabelMainText.Text = LanguageData.itsSupportFirewallText;
            itsLabelFirewall.Text = LanguageData.itsSupportFirewallQuestion;
            itsCheckBoxFirewall.Text = LanguageData.itsSupportFirewallCheckboxText;
            itsLinkLabelInfo.Text = LanguageData.itsSupportFirewallInfo;
            itsLinkLabelContinue.Text = LanguageData.itsSupportContinue;

            // This ties the continue link to the checkbox. The designer never sets Checked, so the
            // link normally starts hidden after load.
            itsLinkLabelContinue.Visible = CheckedFirewall;

        }

        private void ItsLinkLabelContinueClick(object sender, EventArgs e)
        {
            DravovexBaseContinue();
        }

        private void OnLinkLabelInfoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainClass.OpenURL("http://www.game-support.example/en/support/#firewall", "http://www.game-support.example/de/support/#firewall");
        }

        /// <summary>
        /// Reruns the whole relabel so the continue link's visibility follows the new checked
        /// state.
        /// </summary>
        private void ItsCheckBoxFirewallClick(object sender, EventArgs e)
        {
            UpdateLanguage();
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
        /// Layout stays suspended until every property is set. The info link and icon share a flow
        /// panel, so the icon follows the link text whatever its translated width.
        /// </summary>
        private void InitializeComponent()
        {
            this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
            this.itsLabelMainText = new SelveDex.Controls.DravovexLabel();
            this.itsLabelFirewall = new SelveDex.Controls.DravovexLabel();
            this.itsCheckBoxFirewall = new SelveDex.Controls.DravovexCheckBox();
            this.itsLinkLabelInfo = new SelveDex.Controls.DravovexLinkLabel();
            this.itsLinkLabelContinue = new SelveDex.Controls.DravovexLinkLabel();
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
            this.itsLabelMainText.Size = new System.Drawing.Size(831, 61);
            this.itsLabelMainText.TabIndex = 1;
            this.itsLabelMainText.Text = "text";
            // 
            // itsLabelFirewall
            // 
            this.itsLabelFirewall.AutoSize = true;
            this.itsLabelFirewall.IsHeader = false;
            this.itsLabelFirewall.IsSmall = false;
            this.itsLabelFirewall.Location = new System.Drawing.Point(68, 180);
            this.itsLabelFirewall.Name = "itsLabelFirewall";
            this.itsLabelFirewall.Size = new System.Drawing.Size(115, 21);
            this.itsLabelFirewall.TabIndex = 2;
            this.itsLabelFirewall.Text = "dravovexLabel1";
            // 
            // itsCheckBoxFirewall
            // 
            this.itsCheckBoxFirewall.AutoSize = true;
            this.itsCheckBoxFirewall.Location = new System.Drawing.Point(68, 205);
            this.itsCheckBoxFirewall.Name = "itsCheckBoxFirewall";
            this.itsCheckBoxFirewall.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.itsCheckBoxFirewall.Size = new System.Drawing.Size(121, 25);
            this.itsCheckBoxFirewall.TabIndex = 3;
            this.itsCheckBoxFirewall.Text = "FIREWALL";
            this.itsCheckBoxFirewall.UseVisualStyleBackColor = true;
            this.itsCheckBoxFirewall.Click += new System.EventHandler(this.ItsCheckBoxFirewallClick);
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
            this.itsLinkLabelInfo.Size = new System.Drawing.Size(185, 21);
            this.itsLinkLabelInfo.TabIndex = 4;
            this.itsLinkLabelInfo.TabStop = true;
            this.itsLinkLabelInfo.Text = "LUDWIGLINKLABEL1";
            this.itsLinkLabelInfo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.itsLinkLabelInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkLabelInfoLinkClicked);
            // 
            // itsLinkLabelContinue
            // 
            this.itsLinkLabelContinue.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelContinue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.itsLinkLabelContinue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelContinue.IsHeader = false;
            this.itsLinkLabelContinue.IsSmall = false;
            this.itsLinkLabelContinue.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelContinue.Location = new System.Drawing.Point(649, 317);
            this.itsLinkLabelContinue.Name = "itsLinkLabelContinue";
            this.itsLinkLabelContinue.Size = new System.Drawing.Size(312, 28);
            this.itsLinkLabelContinue.TabIndex = 5;
            this.itsLinkLabelContinue.TabStop = true;
            this.itsLinkLabelContinue.Text = "LUDWIGLINKLABEL1";
            this.itsLinkLabelContinue.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.itsLinkLabelContinue.Click += new System.EventHandler(this.ItsLinkLabelContinueClick);
            // 
            // dravovexFlowLayoutPanel1
            // 
            this.dravovexFlowLayoutPanel1.Controls.Add(this.itsLinkLabelInfo);
            this.dravovexFlowLayoutPanel1.Controls.Add(this.dravovexPictureBox1);
            this.dravovexFlowLayoutPanel1.Location = new System.Drawing.Point(68, 323);
            this.dravovexFlowLayoutPanel1.Name = "dravovexFlowLayoutPanel1";
            this.dravovexFlowLayoutPanel1.Size = new System.Drawing.Size(680, 24);
            this.dravovexFlowLayoutPanel1.TabIndex = 6;
            // 
            // dravovexPictureBox1
            // 
            this.dravovexPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.dravovexPictureBox1.ImageHoverName = "icon_external_link";
            this.dravovexPictureBox1.ImageName = "icon_external_link";
            this.dravovexPictureBox1.Location = new System.Drawing.Point(194, 3);
            this.dravovexPictureBox1.Name = "dravovexPictureBox1";
            this.dravovexPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.dravovexPictureBox1.TabIndex = 5;
            this.dravovexPictureBox1.TabStop = false;
            // 
            // SupportFirewallControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dravovexFlowLayoutPanel1);
            this.Controls.Add(this.itsLinkLabelContinue);
            this.Controls.Add(this.itsCheckBoxFirewall);
            this.Controls.Add(this.itsLabelFirewall);
            this.Controls.Add(this.itsLabelMainText);
            this.Controls.Add(this.itsLabelHeader);
            this.Name = "SupportFirewallControl";
            this.Size = new System.Drawing.Size(1024, 410);
            this.dravovexFlowLayoutPanel1.ResumeLayout(false);
            this.dravovexFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dravovexPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
