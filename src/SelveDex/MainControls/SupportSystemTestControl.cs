/*
 * Shows the support step that offers a system test. Clicking the run link raises EventDoTest so
 * that a subscriber can start the test. The skip link calls DravovexBaseContinue and moves on
 * without testing. The info link opens a help page. OnLoad replaces the designer placeholder texts
 * through UpdateLanguage, except in the designer.
 */
namespace SelveDex.MainControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SupportSystemTestControl : DravovexMainBaseControl
    {
        private IContainer components;
        private SelveDex.CustomForms.DravovexPictureBox dravovexPictureBox1;
        private SelveDex.Controls.DravovexFlowLayoutPanel dravovexFlowLayoutPanel1;
        private SelveDex.Controls.DravovexLinkLabel itsLinkLabelSystemTest;
        private SelveDex.Controls.DravovexLinkLabel itsLinkLabelContinue;
        private SelveDex.Controls.DravovexLinkLabel itsLinkLabelInfo;
        private SelveDex.Controls.DravovexLabel itsLabelText;
        private SelveDex.Controls.DravovexLabel itsLabelHeader;

        public SupportSystemTestControl()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!base.DesignMode)
            {
                this.UpdateLanguage();
            }
        }

        /// <summary>
        /// The sender is this control and the event data is null. With no subscriber, clicking the
        /// link does nothing.
        /// </summary>
        private void OnDoTest(object sender, EventArgs e)
        {
            if (this.EventDoTest != null)
            {
                this.EventDoTest(this, null);
            }
        }

        private void OnLinkLabelInfoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainClass.OpenURL("http://www.product-site.example/en/support/#systemtest", "http://www.product-site.example/de/support/#systemtest");
        }

        /// <summary>
        /// Skipping uses the same continue path as the other support steps, so no test result is
        /// produced.
        /// </summary>
        private void OnSkipTest(object sender, EventArgs e)
        {
            base.DravovexBaseContinue();
        }

        protected override void UpdateLanguage()
        {
            this.itsLabelHeader.Text = LanguageData.itsSupport;
            this.itsLabelText.Text = LanguageData.itsSupportSystemTestStartText;
            this.itsLinkLabelSystemTest.Text = LanguageData.itsSupportSystemTestStartRunNow;
            this.itsLinkLabelInfo.Text = LanguageData.itsSupportSystemTestStartLink;
            this.itsLinkLabelContinue.Text = LanguageData.itsSupportSystemTestRunningSkipTest;
        }

        /// <summary>
        /// The run link does nothing unless some owner subscribes here.
        /// </summary>
        public event EventHandler EventDoTest;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The info link and its icon share a flow panel, so the icon sits right after the link
        /// text.
        /// </summary>
        private void InitializeComponent()
        {
            this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
            this.itsLabelText = new SelveDex.Controls.DravovexLabel();
            this.itsLinkLabelInfo = new SelveDex.Controls.DravovexLinkLabel();
            this.itsLinkLabelContinue = new SelveDex.Controls.DravovexLinkLabel();
            this.itsLinkLabelSystemTest = new SelveDex.Controls.DravovexLinkLabel();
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
            this.itsLabelHeader.Size = new System.Drawing.Size(246, 35);
            this.itsLabelHeader.TabIndex = 0;
            this.itsLabelHeader.Text = "LUDWIGLABEL1";
            this.itsLabelText.IsHeader = false;
            this.itsLabelText.IsSmall = false;
            this.itsLabelText.Location = new System.Drawing.Point(68, 100);
            this.itsLabelText.Name = "itsLabelText";
            this.itsLabelText.Size = new System.Drawing.Size(830, 77);
            this.itsLabelText.TabIndex = 1;
            this.itsLabelText.Text = "dravovexLabel1";
            this.itsLinkLabelInfo.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelInfo.Anchor = AnchorStyles.None;
            this.itsLinkLabelInfo.AutoSize = true;
            this.itsLinkLabelInfo.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelInfo.IsHeader = false;
            this.itsLinkLabelInfo.IsSmall = false;
            this.itsLinkLabelInfo.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelInfo.Location = new System.Drawing.Point(3, 0);
            this.itsLinkLabelInfo.Name = "itsLinkLabelInfo";
            this.itsLinkLabelInfo.Size = new System.Drawing.Size(185, 21);
            this.itsLinkLabelInfo.TabIndex = 3;
            this.itsLinkLabelInfo.TabStop = true;
            this.itsLinkLabelInfo.Text = "LUDWIGLINKLABEL1";
            this.itsLinkLabelInfo.TextAlign = ContentAlignment.BottomLeft;
            this.itsLinkLabelInfo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkLabelInfoLinkClicked);
            this.itsLinkLabelContinue.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelContinue.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelContinue.IsHeader = false;
            this.itsLinkLabelContinue.IsSmall = false;
            this.itsLinkLabelContinue.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelContinue.Location = new System.Drawing.Point(687, 322);
            this.itsLinkLabelContinue.Name = "itsLinkLabelContinue";
            this.itsLinkLabelContinue.Size = new System.Drawing.Size(274, 23);
            this.itsLinkLabelContinue.TabIndex = 4;
            this.itsLinkLabelContinue.TabStop = true;
            this.itsLinkLabelContinue.Text = "LUDWIGLINKLABEL2";
            this.itsLinkLabelContinue.TextAlign = ContentAlignment.BottomRight;
            this.itsLinkLabelContinue.Click += new EventHandler(this.OnSkipTest);
            this.itsLinkLabelSystemTest.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelSystemTest.AutoSize = true;
            this.itsLinkLabelSystemTest.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelSystemTest.IsHeader = true;
            this.itsLinkLabelSystemTest.IsSmall = false;
            this.itsLinkLabelSystemTest.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelSystemTest.Location = new System.Drawing.Point(68, 170);
            this.itsLinkLabelSystemTest.Name = "itsLinkLabelSystemTest";
            this.itsLinkLabelSystemTest.Size = new System.Drawing.Size(312, 35);
            this.itsLinkLabelSystemTest.TabIndex = 5;
            this.itsLinkLabelSystemTest.TabStop = true;
            this.itsLinkLabelSystemTest.Text = "LUDWIGLINKLABEL1";
            this.itsLinkLabelSystemTest.Click += new EventHandler(this.OnDoTest);
            this.dravovexFlowLayoutPanel1.Anchor = AnchorStyles.None;
            this.dravovexFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dravovexFlowLayoutPanel1.Controls.Add(this.itsLinkLabelInfo);
            this.dravovexFlowLayoutPanel1.Controls.Add(this.dravovexPictureBox1);
            this.dravovexFlowLayoutPanel1.Location = new System.Drawing.Point(68, 320);
            this.dravovexFlowLayoutPanel1.Name = "dravovexFlowLayoutPanel1";
            this.dravovexFlowLayoutPanel1.Size = new System.Drawing.Size(503, 22);
            this.dravovexFlowLayoutPanel1.TabIndex = 8;
            this.dravovexPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.dravovexPictureBox1.ImageHoverName = "icon_external_link";
            this.dravovexPictureBox1.ImageName = "icon_external_link";
            this.dravovexPictureBox1.Location = new System.Drawing.Point(194, 3);
            this.dravovexPictureBox1.Name = "dravovexPictureBox1";
            this.dravovexPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.dravovexPictureBox1.TabIndex = 4;
            this.dravovexPictureBox1.TabStop = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dravovexFlowLayoutPanel1);
            base.Controls.Add(this.itsLinkLabelSystemTest);
            base.Controls.Add(this.itsLinkLabelContinue);
            base.Controls.Add(this.itsLabelText);
            base.Controls.Add(this.itsLabelHeader);
            base.Margin = new Padding(0);
            base.Name = "SupportSystemTestControl";
            base.Size = new System.Drawing.Size(1024, 410);
            this.dravovexFlowLayoutPanel1.ResumeLayout(false);
            this.dravovexFlowLayoutPanel1.PerformLayout();
            ((ISupportInitialize) this.dravovexPictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
