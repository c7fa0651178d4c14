/*
 * Shows the screen for a failed system test: a header, a failure heading and text, and a link that
 * opens the support request page. It offers no continue link, so leaving this screen is up to the
 * owner. As on the other support screens, OnLoad replaces the placeholder texts through
 * UpdateLanguage, except in the designer.
 */
namespace SelveDex.MainControls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SupportSystemTestFailedControl : DravovexMainBaseControl
    {
        private IContainer components;
        private SelveDex.Controls.DravovexLabel itsLabelRequest;
        private SelveDex.Controls.DravovexLinkLabel itsLinkLabelRequest;
        private SelveDex.Controls.DravovexLabel itsLabelHeader;
        private SelveDex.Controls.DravovexLabel itsLabelPostHeader;
        private SelveDex.Controls.DravovexLabel itsLabelText;

        public SupportSystemTestFailedControl()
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
        /// Wired to Click rather than LinkClicked, so a click anywhere on the label opens the page.
        /// </summary>
        private void ItsLinkLabelRequestClick(object sender, EventArgs e)
        {
            MainClass.OpenURL("http://support.product-site.example/product");
        }

        protected override void UpdateLanguage()
        {
            this.itsLabelHeader.Text = LanguageData.itsSupport;
            this.itsLabelPostHeader.Text = LanguageData.itsSupportSystemTestFailureHeader;
            this.itsLabelText.Text = LanguageData.itsSupportSystemTestFailureText;
            this.itsLinkLabelRequest.Text = LanguageData.itsSupportSystemTestFailureLink;
            this.itsLabelRequest.Text = LanguageData.itsSupportSystemTestFailureText2;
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
        /// Texts set here are placeholders that UpdateLanguage replaces at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.itsLabelText = new SelveDex.Controls.DravovexLabel();
            this.itsLabelPostHeader = new SelveDex.Controls.DravovexLabel();
            this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
            this.itsLinkLabelRequest = new SelveDex.Controls.DravovexLinkLabel();
            this.itsLabelRequest = new SelveDex.Controls.DravovexLabel();
            base.SuspendLayout();
            this.itsLabelText.IsHeader = false;
            this.itsLabelText.IsSmall = false;
            this.itsLabelText.Location = new System.Drawing.Point(68, 200);
            this.itsLabelText.Name = "itsLabelText";
            this.itsLabelText.Size = new System.Drawing.Size(893, 80);
            this.itsLabelText.TabIndex = 10;
            this.itsLabelText.Text = "dravovexLabel3";
            this.itsLabelPostHeader.IsHeader = false;
            this.itsLabelPostHeader.IsSmall = false;
            this.itsLabelPostHeader.Location = new System.Drawing.Point(68, 170);
            this.itsLabelPostHeader.Name = "itsLabelPostHeader";
            this.itsLabelPostHeader.Size = new System.Drawing.Size(734, 20);
            this.itsLabelPostHeader.TabIndex = 9;
            this.itsLabelPostHeader.Text = "dravovexLabel2";
            this.itsLabelHeader.AutoSize = true;
            this.itsLabelHeader.IsHeader = true;
            this.itsLabelHeader.IsSmall = false;
            this.itsLabelHeader.Location = new System.Drawing.Point(68, 60);
            this.itsLabelHeader.Name = "itsLabelHeader";
            this.itsLabelHeader.Size = new System.Drawing.Size(246, 35);
            this.itsLabelHeader.TabIndex = 8;
            this.itsLabelHeader.Text = "LUDWIGLABEL1";
            this.itsLinkLabelRequest.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelRequest.AutoSize = true;
            this.itsLinkLabelRequest.IsHeader = false;
            this.itsLinkLabelRequest.IsSmall = false;
            this.itsLinkLabelRequest.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
            this.itsLinkLabelRequest.Location = new System.Drawing.Point(68, 290);
            this.itsLinkLabelRequest.Name = "itsLinkLabelRequest";
            this.itsLinkLabelRequest.Size = new System.Drawing.Size(185, 21);
            this.itsLinkLabelRequest.TabIndex = 11;
            this.itsLinkLabelRequest.TabStop = true;
            this.itsLinkLabelRequest.Text = "LUDWIGLINKLABEL1";
            this.itsLinkLabelRequest.Click += new EventHandler(this.ItsLinkLabelRequestClick);
            this.itsLabelRequest.AutoSize = true;
            this.itsLabelRequest.IsHeader = false;
            this.itsLabelRequest.IsSmall = false;
            this.itsLabelRequest.Location = new System.Drawing.Point(68, 322);
            this.itsLabelRequest.Name = "itsLabelRequest";
            this.itsLabelRequest.Size = new System.Drawing.Size(115, 21);
            this.itsLabelRequest.TabIndex = 12;
            this.itsLabelRequest.Text = "dravovexLabel1";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.itsLabelRequest);
            base.Controls.Add(this.itsLinkLabelRequest);
            base.Controls.Add(this.itsLabelText);
            base.Controls.Add(this.itsLabelPostHeader);
            base.Controls.Add(this.itsLabelHeader);
            base.Name = "SupportSystemTestFailedControl";
            base.Size = new System.Drawing.Size(1024, 410);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
