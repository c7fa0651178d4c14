namespace SelveDex.MainControls
{
	partial class DownloaderControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloaderControl));
			this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
			this.itsLinkLabelReleaseNotes = new SelveDex.Controls.DravovexLinkLabel();
			this.flowLayoutPanel1 = new SelveDex.Controls.DravovexFlowLayoutPanel();
			this.itsLinkLabelSkip = new SelveDex.Controls.DravovexLinkLabel();
			this.itsLabelBottomSeparator = new SelveDex.Controls.DravovexLabel();
			this.itsLinkLabelDetails = new SelveDex.Controls.DravovexLinkLabel();
			this.dravovexLinkLabel3 = new SelveDex.Controls.DravovexLinkLabel();
			this.itsLinkLabelProblems = new SelveDex.Controls.DravovexLinkLabel();
			this.itsLabelProgressText = new SelveDex.Controls.DravovexLabel();
			this.flowLayoutPanel2 = new SelveDex.Controls.DravovexFlowLayoutPanel();
			this.itsLabelTimeLeft = new SelveDex.Controls.DravovexLabel();
			this.dravovexLabel3 = new SelveDex.Controls.DravovexLabel();
			this.itsLabelProgressSize = new SelveDex.Controls.DravovexLabel();
			this.dravovexLabel4 = new SelveDex.Controls.DravovexLabel();
			this.itsLabelSpeed = new SelveDex.Controls.DravovexLabel();
			this.itsProgressBar = new SelveDex.CustomForms.SimpleProgressBar();
			this.itsIconProgress = new SelveDex.CustomForms.DravovexPictureBox();
			this.flowLayoutPanel3 = new SelveDex.Controls.DravovexFlowLayoutPanel();
			this.itsPictureBoxExternalLink = new SelveDex.CustomForms.DravovexPictureBox();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itsIconProgress)).BeginInit();
			this.flowLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itsPictureBoxExternalLink)).BeginInit();
			this.SuspendLayout();
			// 
			// itsLabelHeader
			// 
			this.itsLabelHeader.AutoSize = true;
			this.itsLabelHeader.IsHeader = true;
			this.itsLabelHeader.IsSmall = false;
			this.itsLabelHeader.Location = new System.Drawing.Point(64, 60);
			this.itsLabelHeader.Name = "itsLabelHeader";
			this.itsLabelHeader.Size = new System.Drawing.Size(246, 35);
			this.itsLabelHeader.TabIndex = 0;
			this.itsLabelHeader.Text = "LUDWIGLABEL1";
			// 
			// itsLinkLabelReleaseNotes
			// 
			this.itsLinkLabelReleaseNotes.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelReleaseNotes.AutoSize = true;
			this.itsLinkLabelReleaseNotes.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelReleaseNotes.IsHeader = false;
			this.itsLinkLabelReleaseNotes.IsSmall = false;
			this.itsLinkLabelReleaseNotes.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelReleaseNotes.Location = new System.Drawing.Point(0, 0);
			this.itsLinkLabelReleaseNotes.Margin = new System.Windows.Forms.Padding(0);
			this.itsLinkLabelReleaseNotes.Name = "itsLinkLabelReleaseNotes";
			this.itsLinkLabelReleaseNotes.Size = new System.Drawing.Size(185, 21);
			this.itsLinkLabelReleaseNotes.TabIndex = 1;
			this.itsLinkLabelReleaseNotes.TabStop = true;
			this.itsLinkLabelReleaseNotes.Text = "LUDWIGLINKLABEL1";
			this.itsLinkLabelReleaseNotes.Click += new System.EventHandler(this.ItsLinkLabelReleaseNotesClick);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel1.Controls.Add(this.itsLinkLabelSkip);
			this.flowLayoutPanel1.Controls.Add(this.itsLabelBottomSeparator);
			this.flowLayoutPanel1.Controls.Add(this.itsLinkLabelDetails);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(63, 323);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(131, 16);
			this.flowLayoutPanel1.TabIndex = 2;
			// 
			// itsLinkLabelSkip
			// 
			this.itsLinkLabelSkip.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelSkip.AutoSize = true;
			this.itsLinkLabelSkip.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelSkip.IsHeader = false;
			this.itsLinkLabelSkip.IsSmall = true;
			this.itsLinkLabelSkip.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelSkip.Location = new System.Drawing.Point(3, 0);
			this.itsLinkLabelSkip.Name = "itsLinkLabelSkip";
			this.itsLinkLabelSkip.Size = new System.Drawing.Size(38, 16);
			this.itsLinkLabelSkip.TabIndex = 0;
			this.itsLinkLabelSkip.TabStop = true;
			this.itsLinkLabelSkip.Text = "SKIP";
			this.itsLinkLabelSkip.Click += new System.EventHandler(this.OnLinkLabelSkipClick);
			// 
			// itsLabelBottomSeparator
			// 
			this.itsLabelBottomSeparator.AutoSize = true;
			this.itsLabelBottomSeparator.IsHeader = false;
			this.itsLabelBottomSeparator.IsSmall = true;
			this.itsLabelBottomSeparator.Location = new System.Drawing.Point(47, 0);
			this.itsLabelBottomSeparator.Name = "itsLabelBottomSeparator";
			this.itsLabelBottomSeparator.Size = new System.Drawing.Size(11, 16);
			this.itsLabelBottomSeparator.TabIndex = 2;
			this.itsLabelBottomSeparator.Text = "|";
			// 
			// itsLinkLabelDetails
			// 
			this.itsLinkLabelDetails.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelDetails.AutoSize = true;
			this.itsLinkLabelDetails.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelDetails.IsHeader = false;
			this.itsLinkLabelDetails.IsSmall = true;
			this.itsLinkLabelDetails.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelDetails.Location = new System.Drawing.Point(64, 0);
			this.itsLinkLabelDetails.Name = "itsLinkLabelDetails";
			this.itsLinkLabelDetails.Size = new System.Drawing.Size(64, 16);
			this.itsLinkLabelDetails.TabIndex = 1;
			this.itsLinkLabelDetails.TabStop = true;
			this.itsLinkLabelDetails.Text = "DETAILS";
			this.itsLinkLabelDetails.Click += new System.EventHandler(this.OnLinkLabelDetailsClick);
			// 
			// dravovexLinkLabel3
			// 
			this.dravovexLinkLabel3.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.dravovexLinkLabel3.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.dravovexLinkLabel3.IsHeader = false;
			this.dravovexLinkLabel3.IsSmall = false;
			this.dravovexLinkLabel3.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.dravovexLinkLabel3.Location = new System.Drawing.Point(0, 0);
			this.dravovexLinkLabel3.Name = "dravovexLinkLabel3";
			this.dravovexLinkLabel3.Size = new System.Drawing.Size(100, 23);
			this.dravovexLinkLabel3.TabIndex = 0;
			// 
			// itsLinkLabelProblems
			// 
			this.itsLinkLabelProblems.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelProblems.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelProblems.IsHeader = false;
			this.itsLinkLabelProblems.IsSmall = true;
			this.itsLinkLabelProblems.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelProblems.Location = new System.Drawing.Point(558, 324);
			this.itsLinkLabelProblems.Name = "itsLinkLabelProblems";
			this.itsLinkLabelProblems.Size = new System.Drawing.Size(408, 19);
			this.itsLinkLabelProblems.TabIndex = 3;
			this.itsLinkLabelProblems.TabStop = true;
			this.itsLinkLabelProblems.Text = "PROBLEMS";
			this.itsLinkLabelProblems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.itsLinkLabelProblems.Click += new System.EventHandler(this.OnLinkLabelProblemsClick);
			// 
			// itsLabelProgressText
			// 
			this.itsLabelProgressText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.itsLabelProgressText.AutoSize = true;
			this.itsLabelProgressText.IsHeader = false;
			this.itsLabelProgressText.IsSmall = false;
			this.itsLabelProgressText.Location = new System.Drawing.Point(84, 241);
			this.itsLabelProgressText.Name = "itsLabelProgressText";
			this.itsLabelProgressText.Size = new System.Drawing.Size(115, 21);
			this.itsLabelProgressText.TabIndex = 6;
			this.itsLabelProgressText.Text = "dravovexLabel1";
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel2.Controls.Add(this.itsLabelTimeLeft);
			this.flowLayoutPanel2.Controls.Add(this.dravovexLabel3);
			this.flowLayoutPanel2.Controls.Add(this.itsLabelProgressSize);
			this.flowLayoutPanel2.Controls.Add(this.dravovexLabel4);
			this.flowLayoutPanel2.Controls.Add(this.itsLabelSpeed);
			this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(439, 241);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(522, 24);
			this.flowLayoutPanel2.TabIndex = 7;
			// 
			// itsLabelTimeLeft
			// 
			this.itsLabelTimeLeft.AutoSize = true;
			this.itsLabelTimeLeft.IsHeader = false;
			this.itsLabelTimeLeft.IsSmall = false;
			this.itsLabelTimeLeft.Location = new System.Drawing.Point(476, 0);
			this.itsLabelTimeLeft.Name = "itsLabelTimeLeft";
			this.itsLabelTimeLeft.Size = new System.Drawing.Size(43, 21);
			this.itsLabelTimeLeft.TabIndex = 12;
			this.itsLabelTimeLeft.Text = "time";
			// 
			// dravovexLabel3
			// 
			this.dravovexLabel3.AutoSize = true;
			this.dravovexLabel3.IsHeader = false;
			this.dravovexLabel3.IsSmall = false;
			this.dravovexLabel3.Location = new System.Drawing.Point(454, 0);
			this.dravovexLabel3.Name = "dravovexLabel3";
			this.dravovexLabel3.Size = new System.Drawing.Size(16, 21);
			this.dravovexLabel3.TabIndex = 8;
			this.dravovexLabel3.Text = "|";
			// 
			// itsLabelProgressSize
			// 
			this.itsLabelProgressSize.AutoSize = true;
			this.itsLabelProgressSize.IsHeader = false;
			this.itsLabelProgressSize.IsSmall = false;
			this.itsLabelProgressSize.Location = new System.Drawing.Point(407, 0);
			this.itsLabelProgressSize.Name = "itsLabelProgressSize";
			this.itsLabelProgressSize.Size = new System.Drawing.Size(41, 21);
			this.itsLabelProgressSize.TabIndex = 11;
			this.itsLabelProgressSize.Text = "size";
			// 
			// dravovexLabel4
			// 
			this.dravovexLabel4.AutoSize = true;
			this.dravovexLabel4.IsHeader = false;
			this.dravovexLabel4.IsSmall = false;
			this.dravovexLabel4.Location = new System.Drawing.Point(385, 0);
			this.dravovexLabel4.Name = "dravovexLabel4";
			this.dravovexLabel4.Size = new System.Drawing.Size(16, 21);
			this.dravovexLabel4.TabIndex = 9;
			this.dravovexLabel4.Text = "|";
			// 
			// itsLabelSpeed
			// 
			this.itsLabelSpeed.AutoSize = true;
			this.itsLabelSpeed.IsHeader = false;
			this.itsLabelSpeed.IsSmall = false;
			this.itsLabelSpeed.Location = new System.Drawing.Point(320, 0);
			this.itsLabelSpeed.Name = "itsLabelSpeed";
			this.itsLabelSpeed.Size = new System.Drawing.Size(59, 21);
			this.itsLabelSpeed.TabIndex = 10;
			this.itsLabelSpeed.Text = "speed";
			// 
			// itsProgressBar
			// 
			this.itsProgressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.itsProgressBar.Location = new System.Drawing.Point(68, 265);
			this.itsProgressBar.MaxValue = 100;
			this.itsProgressBar.MinValue = 0;
			this.itsProgressBar.Name = "itsProgressBar";
			this.itsProgressBar.Size = new System.Drawing.Size(893, 50);
			this.itsProgressBar.TabIndex = 8;
			this.itsProgressBar.Text = "simpleProgressBar1";
			this.itsProgressBar.Value = 0;
			// 
			// itsIconProgress
			// 
			this.itsIconProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.itsIconProgress.BackColor = System.Drawing.Color.Transparent;
			this.itsIconProgress.Image = ((System.Drawing.Image)(resources.GetObject("itsIconProgress.Image")));
			this.itsIconProgress.ImageHoverName = "icon_progress";
			this.itsIconProgress.ImageName = "icon_progress";
			this.itsIconProgress.Location = new System.Drawing.Point(69, 244);
			this.itsIconProgress.Margin = new System.Windows.Forms.Padding(0);
			this.itsIconProgress.Name = "itsIconProgress";
			this.itsIconProgress.Size = new System.Drawing.Size(14, 14);
			this.itsIconProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.itsIconProgress.TabIndex = 9;
			this.itsIconProgress.TabStop = false;
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel3.Controls.Add(this.itsLinkLabelReleaseNotes);
			this.flowLayoutPanel3.Controls.Add(this.itsPictureBoxExternalLink);
			this.flowLayoutPanel3.Location = new System.Drawing.Point(68, 100);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(609, 33);
			this.flowLayoutPanel3.TabIndex = 10;
			// 
			// itsPictureBoxExternalLink
			// 
			this.itsPictureBoxExternalLink.BackColor = System.Drawing.Color.Transparent;
			this.itsPictureBoxExternalLink.Image = ((System.Drawing.Image)(resources.GetObject("itsPictureBoxExternalLink.Image")));
			this.itsPictureBoxExternalLink.ImageHoverName = "icon_external_link";
			this.itsPictureBoxExternalLink.ImageName = "icon_external_link";
			this.itsPictureBoxExternalLink.Location = new System.Drawing.Point(188, 3);
			this.itsPictureBoxExternalLink.Name = "itsPictureBoxExternalLink";
			this.itsPictureBoxExternalLink.Size = new System.Drawing.Size(16, 16);
			this.itsPictureBoxExternalLink.TabIndex = 2;
			this.itsPictureBoxExternalLink.TabStop = false;
			// 
			// DownloaderControl
			// 
			this.Controls.Add(this.flowLayoutPanel3);
			this.Controls.Add(this.itsIconProgress);
			this.Controls.Add(this.itsProgressBar);
			this.Controls.Add(this.flowLayoutPanel2);
			this.Controls.Add(this.itsLinkLabelProblems);
			this.Controls.Add(this.itsLabelProgressText);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.itsLabelHeader);
			this.Name = "DownloaderControl";
			this.Size = new System.Drawing.Size(1024, 410);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.itsIconProgress)).EndInit();
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.itsPictureBoxExternalLink)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private SelveDex.CustomForms.DravovexPictureBox itsPictureBoxExternalLink;
		private SelveDex.Controls.DravovexFlowLayoutPanel flowLayoutPanel3;
		private SelveDex.CustomForms.DravovexPictureBox itsIconProgress;
		private SelveDex.CustomForms.SimpleProgressBar itsProgressBar;
		private SelveDex.Controls.DravovexLabel itsLabelProgressSize;
		private SelveDex.Controls.DravovexLabel itsLabelTimeLeft;
		private SelveDex.Controls.DravovexLabel itsLabelSpeed;
		private SelveDex.Controls.DravovexLabel dravovexLabel4;
		private SelveDex.Controls.DravovexLabel dravovexLabel3;
		private SelveDex.Controls.DravovexFlowLayoutPanel flowLayoutPanel2;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelProblems;
		private SelveDex.Controls.DravovexLinkLabel dravovexLinkLabel3;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelDetails;
		private SelveDex.Controls.DravovexLabel itsLabelBottomSeparator;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelSkip;
		private SelveDex.Controls.DravovexLabel itsLabelProgressText;
		private SelveDex.Controls.DravovexFlowLayoutPanel flowLayoutPanel1;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelReleaseNotes;
		private SelveDex.Controls.DravovexLabel itsLabelHeader;
	}
}
