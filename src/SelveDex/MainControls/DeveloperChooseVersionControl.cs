/*
 * A WinForms page lists the versions from WebServiceConnection.AllVersions in a drop-down, with a
 * continue link and a skip link. UpdateLanguage refills that list and sets the label texts from
 * LanguageData, and OnLoad calls it whenever the page is not in design mode. Continue calls the
 * base class's DravovexBaseContinue, skip raises EventSkip, and GetVersion returns whichever entry
 * is currently selected.
 */
namespace SelveDex.MainControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SelveDex.Controls;

    public class DeveloperChooseVersionControl : DravovexMainBaseControl
    {
        private IContainer components;
        private DravovexLinkLabel itsLinkLabelSkip;
        private DravovexLinkLabel itsLinkLabelContinue;
        private ComboBox itsComboVersion;
        private DravovexLabel itsLabelText;
        private DravovexLabel itsLabelHeader;

        public event EventHandler EventSkip;

        public DeveloperChooseVersionControl()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.DesignMode)
            {
                this.UpdateLanguage();
            }
        }

        protected override void UpdateLanguage()
        {
            // Clearing first stops repeated calls from duplicating the entries.
            this.itsComboVersion.Items.Clear();
            System.Collections.Generic.IEnumerable<VersionInfo> allVersions = WebServiceConnection.AllVersions;
            if (allVersions != null)
            {
                foreach (VersionInfo item in allVersions)
                {
                    this.itsComboVersion.Items.Add(item);
                    // Selecting each item as it is added leaves the last listed version selected;
                    // on a null or empty list nothing ends up selected.
                    this.itsComboVersion.SelectedItem = item;
                }
            }
            this.itsLabelHeader.Text = LanguageData.itsDevModeHeader;
            this.itsLabelText.Text = LanguageData.itsDevModeText;
            this.itsLinkLabelSkip.Text = LanguageData.itsUpdateAvailableSkipUpdate;
            this.itsLinkLabelContinue.Text = LanguageData.itsSupportContinue;
        }

        private void ItsLinkLabelContinueClick(object sender, EventArgs e)
        {
            // This is wired to Click, not LinkClicked, so a click anywhere on the label continues.
            base.DravovexBaseContinue();
        }

        public VersionInfo GetVersion()
        {
            return (VersionInfo) this.itsComboVersion.SelectedItem;
        }

        private void ItsLinkLabelSkipLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.EventSkip != null)
            {
                // Handlers get this control as sender and null event args, so they must not read
                // the args.
                this.EventSkip(this, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.itsLabelHeader = new DravovexLabel();
            this.itsLabelText = new DravovexLabel();
            this.itsComboVersion = new ComboBox();
            this.itsLinkLabelContinue = new DravovexLinkLabel();
            this.itsLinkLabelSkip = new DravovexLinkLabel();
            base.SuspendLayout();
            this.itsLabelHeader.AutoSize = true;
            this.itsLabelHeader.IsHeader = true;
            this.itsLabelHeader.IsSmall = false;
            this.itsLabelHeader.Location = new Point(68, 60);
            this.itsLabelHeader.Name = "itsLabelHeader";
            this.itsLabelHeader.Size = new Size(296, 35);
            this.itsLabelHeader.TabIndex = 0;
            this.itsLabelHeader.Text = "DEVELOPER MODE";
            this.itsLabelText.IsHeader = false;
            this.itsLabelText.IsSmall = false;
            this.itsLabelText.Location = new Point(69, 100);
            this.itsLabelText.Name = "itsLabelText";
            this.itsLabelText.Size = new Size(892, 58);
            this.itsLabelText.TabIndex = 1;
            this.itsLabelText.Text = "Please choose the version to download:";
            this.itsComboVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.itsComboVersion.FlatStyle = FlatStyle.Flat;
            this.itsComboVersion.FormattingEnabled = true;
            this.itsComboVersion.Location = new Point(69, 191);
            this.itsComboVersion.Name = "itsComboVersion";
            this.itsComboVersion.Size = new Size(333, 21);
            this.itsComboVersion.TabIndex = 2;
            this.itsLinkLabelContinue.ActiveLinkColor = Color.FromArgb(148, 148, 148);
            this.itsLinkLabelContinue.ForeColor = Color.FromArgb(148, 148, 148);
            this.itsLinkLabelContinue.IsHeader = false;
            this.itsLinkLabelContinue.IsSmall = false;
            this.itsLinkLabelContinue.LinkColor = Color.FromArgb(148, 148, 148);
            this.itsLinkLabelContinue.Location = new Point(560, 309);
            this.itsLinkLabelContinue.Name = "itsLinkLabelContinue";
            this.itsLinkLabelContinue.Size = new Size(401, 36);
            this.itsLinkLabelContinue.TabIndex = 3;
            this.itsLinkLabelContinue.TabStop = true;
            this.itsLinkLabelContinue.Text = "CONTINUE";
            this.itsLinkLabelContinue.TextAlign = ContentAlignment.BottomRight;
            this.itsLinkLabelContinue.Click += new EventHandler(this.ItsLinkLabelContinueClick);
            this.itsLinkLabelSkip.ActiveLinkColor = Color.FromArgb(148, 148, 148);
            this.itsLinkLabelSkip.ForeColor = Color.FromArgb(148, 148, 148);
            this.itsLinkLabelSkip.IsHeader = false;
            this.itsLinkLabelSkip.IsSmall = false;
            this.itsLinkLabelSkip.LinkColor = Color.FromArgb(148, 148, 148);
            this.itsLinkLabelSkip.Location = new Point(68, 322);
            this.itsLinkLabelSkip.Name = "itsLinkLabelSkip";
            this.itsLinkLabelSkip.Size = new Size(353, 23);
            this.itsLinkLabelSkip.TabIndex = 4;
            this.itsLinkLabelSkip.TabStop = true;
            this.itsLinkLabelSkip.Text = "LUDWIGLINKLABEL1";
            this.itsLinkLabelSkip.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ItsLinkLabelSkipLinkClicked);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.itsLinkLabelSkip);
            base.Controls.Add(this.itsLinkLabelContinue);
            base.Controls.Add(this.itsComboVersion);
            base.Controls.Add(this.itsLabelText);
            base.Controls.Add(this.itsLabelHeader);
            base.Name = "DeveloperChooseVersionControl";
            base.Size = new Size(1024, 410);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
