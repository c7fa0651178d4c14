/*
 * Shows the support step that asks whether a proxy server is in use. On load, UpdateLanguage fills
 * in the localized texts and sets whether the continue link is visible. Each click on a radio
 * button checks that visibility again, so the user can continue only after choosing an answer.
 * Continuing hands control to DravovexBaseContinue in the base class.
 */
namespace SelveDex.MainControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SupportProxyServerControl : DravovexMainBaseControl
    {
        private IContainer components;
        private SelveDex.CustomForms.DravovexPictureBox dravovexPictureBox1;
        private SelveDex.Controls.DravovexFlowLayoutPanel dravovexFlowLayoutPanel1;
        private SelveDex.Controls.DravovexRadioButton itsRadioButtonNo;
        private SelveDex.Controls.DravovexRadioButton itsRadioButtonYes;
        private SelveDex.Controls.DravovexLinkLabel itsLinkLabelContinue;
        private SelveDex.Controls.DravovexLinkLabel itsLinkLabelInfo;
        private SelveDex.Controls.DravovexLabel itsLabelProxyServerUsed;
        private SelveDex.Controls.DravovexLabel itsLabelMainText;
        private SelveDex.Controls.DravovexLabel itsLabelHeader;

        public SupportProxyServerControl()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Outside this check the designer keeps its placeholder texts and never reads
            // LanguageData.
            if (!base.DesignMode)
            {
                this.UpdateLanguage();
            }
        }

        /// <summary>
        /// Both buttons start unchecked, so the link stays hidden until the user picks one.
        /// </summary>
        private void UpdateContinueButton()
        {
            this.itsLinkLabelContinue.Visible = this.itsRadioButtonNo.Checked || this.itsRadioButtonYes.Checked;
        }

        /// <summary>
        /// Returns false both for "No" and for no answer yet. Both buttons share one parent, so
        /// checking one unchecks the other. Setting the value raises no Click, so the continue link
        /// updates only on the next UpdateLanguage call or click.
        /// </summary>
        public bool IsProxyUsed
        {
            get
            {
                return this.itsRadioButtonYes.Checked;
            }
            set
            {
                if (value)
                {
                    this.itsRadioButtonYes.Checked = true;
                }
                else
                {
                    this.itsRadioButtonNo.Checked = true;
                }
            }
        }

        protected override void UpdateLanguage()
        {
            this.itsLabelHeader.Text = LanguageData.itsSupport;
            this.itsLabelMainText.Text = LanguageData.itsSupportProxyText;
            this.itsLabelProxyServerUsed.Text = LanguageData.itsSupportProxyUseQuestion;
            this.itsRadioButtonYes.Text = LanguageData.itsSupportProxyUseYes;
            this.itsRadioButtonNo.Text = LanguageData.itsSupportProxyUseNo;
            this.itsLinkLabelInfo.Text = LanguageData.itsSupportProxyInfo;
            this.itsLinkLabelContinue.Text = LanguageData.itsSupportContinue;
            // Called last so that refreshing the texts also sets the continue link's visibility
            // for the current answer.
            this.UpdateContinueButton();
        }

        private void ItsLinkLabelContinueClick(object sender, EventArgs e)
        {
            base.DravovexBaseContinue();
        }

        private void ItsRadioButtonNoClick(object sender, EventArgs e)
        {
            this.UpdateContinueButton();
        }

        private void ItsRadioButtonYesClick(object sender, EventArgs e)
        {
            this.UpdateContinueButton();
        }

        private void OnLinkLabelInfoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes two addresses, and MainClass.OpenURL decides which one opens.
            MainClass.OpenURL("http://www.product-site.example/en/support/#proxy", "http://www.product-site.example/de/support/#proxy");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The info link and its icon share a flow panel, so the icon follows the link text at
        /// whatever width the translation gives. The texts set here are placeholders that
        /// UpdateLanguage replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
            this.itsLabelMainText = new SelveDex.Controls.DravovexLabel();
            this.itsLabelProxyServerUsed = new SelveDex.Controls.DravovexLabel();
            this.itsLinkLabelInfo = new SelveDex.Controls.DravovexLinkLabel();
            this.itsLinkLabelContinue = new SelveDex.Controls.DravovexLinkLabel();
            this.itsRadioButtonYes = new SelveDex.Controls.DravovexRadioButton();
            this.itsRadioButtonNo = new SelveDex.Controls.DravovexRadioButton();
            this.dravovexFlowLayoutPanel1 = new SelveDex.Controls.DravovexFlowLayoutPanel();
            this.dravovexPictureBox1 = new SelveDex.CustomForms.DravovexPictureBox();
            this.dravovexFlowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize) this.dravovexPictureBox1).BeginInit();
            base.SuspendLayout();
            this.itsLabelHeader.AutoSize = true;
            this.itsLabelHeader.IsHeader = true;
            this.itsLabelHeader.IsSmall = false;
            this.itsLabelHeader.Location = new System.Drawing.Point(68, 60);
            this.itsLabelHeader.Name = "itsLabelHeader";
            this.itsLabelHeader.Size = new System.Drawing.Size(160, 35);
            this.itsLabelHeader.TabIndex = 0;
            this.itsLabelHeader.Text = "SUPPORT";
            this.itsLabelMainText.IsHeader = false;
            this.itsLabelMainText.IsSmall = false;
            this.itsLabelMainText.Location = new System.Drawing.Point(68, 100);
            this.itsLabelMainText.Name = "itsLabelMainText";
            this.itsLabelMainText.Size = new System.Drawing.Size(835, 57);
            this.itsLabelMainText.TabIndex = 1;
            this.itsLabelMainText.Text = "main text";
            this.itsLabelProxyServerUsed.AutoSize = true;
            this.itsLabelProxyServerUsed.IsHeader = false;
            this.itsLabelProxyServerUsed.IsSmall = false;
            this.itsLabelProxyServerUsed.Location = new System.Drawing.Point(68, 180);
            this.itsLabelProxyServerUsed.Name = "itsLabelProxyServerUsed";
            this.itsLabelProxyServerUsed.Size = new System.Drawing.Size(115, 21);
            this.itsLabelProxyServerUsed.TabIndex = 2;
            this.itsLabelProxyServerUsed.Text = "dravovexLabel2";
            this.itsLinkLabelInfo.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelInfo.Anchor = AnchorStyles.None;
            this.itsLinkLabelInfo.AutoSize = true;
            this.itsLinkLabelInfo.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelInfo.IsHeader = false;
            this.itsLinkLabelInfo.IsSmall = false;
            this.itsLinkLabelInfo.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelInfo.Location = new System.Drawing.Point(3, 0);
            this.itsLinkLabelInfo.Name = "itsLinkLabelInfo";
            this.itsLinkLabelInfo.Size = new System.Drawing.Size(64, 21);
            this.itsLinkLabelInfo.TabIndex = 3;
            this.itsLinkLabelInfo.TabStop = true;
            this.itsLinkLabelInfo.Text = "INFOS";
            this.itsLinkLabelInfo.TextAlign = ContentAlignment.BottomLeft;
            this.itsLinkLabelInfo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkLabelInfoLinkClicked);
            this.itsLinkLabelContinue.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelContinue.Anchor = AnchorStyles.None;
            this.itsLinkLabelContinue.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelContinue.IsHeader = false;
            this.itsLinkLabelContinue.IsSmall = false;
            this.itsLinkLabelContinue.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelContinue.Location = new System.Drawing.Point(749, 319);
            this.itsLinkLabelContinue.Name = "itsLinkLabelContinue";
            this.itsLinkLabelContinue.Size = new System.Drawing.Size(212, 23);
            this.itsLinkLabelContinue.TabIndex = 4;
            this.itsLinkLabelContinue.TabStop = true;
            this.itsLinkLabelContinue.Text = "CONTINUE";
            this.itsLinkLabelContinue.TextAlign = ContentAlignment.BottomRight;
            this.itsLinkLabelContinue.Click += new EventHandler(this.ItsLinkLabelContinueClick);
            this.itsRadioButtonYes.AutoSize = true;
            this.itsRadioButtonYes.FlatStyle = FlatStyle.Flat;
            this.itsRadioButtonYes.Location = new System.Drawing.Point(70, 205);
            this.itsRadioButtonYes.Margin = new Padding(5, 0, 0, 0);
            this.itsRadioButtonYes.Name = "itsRadioButtonYes";
            this.itsRadioButtonYes.Size = new System.Drawing.Size(56, 25);
            this.itsRadioButtonYes.TabIndex = 5;
            this.itsRadioButtonYes.TabStop = true;
            this.itsRadioButtonYes.Text = "Yes";
            this.itsRadioButtonYes.UseVisualStyleBackColor = true;
            this.itsRadioButtonYes.Click += new EventHandler(this.ItsRadioButtonYesClick);
            this.itsRadioButtonNo.AutoSize = true;
            this.itsRadioButtonNo.FlatStyle = FlatStyle.Flat;
            this.itsRadioButtonNo.Location = new System.Drawing.Point(70, 230);
            this.itsRadioButtonNo.Margin = new Padding(5, 0, 0, 0);
            this.itsRadioButtonNo.Name = "itsRadioButtonNo";
            this.itsRadioButtonNo.Size = new System.Drawing.Size(50, 25);
            this.itsRadioButtonNo.TabIndex = 6;
            this.itsRadioButtonNo.TabStop = true;
            this.itsRadioButtonNo.Text = "No";
            this.itsRadioButtonNo.UseVisualStyleBackColor = true;
            this.itsRadioButtonNo.Click += new EventHandler(this.ItsRadioButtonNoClick);
            this.dravovexFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dravovexFlowLayoutPanel1.Controls.Add(this.itsLinkLabelInfo);
            this.dravovexFlowLayoutPanel1.Controls.Add(this.dravovexPictureBox1);
            this.dravovexFlowLayoutPanel1.Location = new System.Drawing.Point(68, 320);
            this.dravovexFlowLayoutPanel1.Name = "dravovexFlowLayoutPanel1";
            this.dravovexFlowLayoutPanel1.Size = new System.Drawing.Size(503, 22);
            this.dravovexFlowLayoutPanel1.TabIndex = 7;
            this.dravovexPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.dravovexPictureBox1.ImageHoverName = "icon_external_link";
            this.dravovexPictureBox1.ImageName = "icon_external_link";
            this.dravovexPictureBox1.Location = new System.Drawing.Point(73, 3);
            this.dravovexPictureBox1.Name = "dravovexPictureBox1";
            this.dravovexPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.dravovexPictureBox1.TabIndex = 4;
            this.dravovexPictureBox1.TabStop = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dravovexFlowLayoutPanel1);
            base.Controls.Add(this.itsRadioButtonNo);
            base.Controls.Add(this.itsRadioButtonYes);
            base.Controls.Add(this.itsLinkLabelContinue);
            base.Controls.Add(this.itsLabelProxyServerUsed);
            base.Controls.Add(this.itsLabelMainText);
            base.Controls.Add(this.itsLabelHeader);
            base.Name = "SupportProxyServerControl";
            base.Size = new System.Drawing.Size(1024, 410);
            this.dravovexFlowLayoutPanel1.ResumeLayout(false);
            this.dravovexFlowLayoutPanel1.PerformLayout();
            ((ISupportInitialize) this.dravovexPictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
