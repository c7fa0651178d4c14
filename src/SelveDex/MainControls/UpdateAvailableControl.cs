namespace SelveDex.MainControls
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	
	//--Class-------------------------------------------------------------------
	/// <summary>
	/// Offers a launcher update (ModeUpdater true) or a game update (ModeUpdater false). Setting a
	/// property refreshes the texts.
	/// </summary>
	public class UpdateAvailableControl : DravovexMainBaseControl
	{
		#region Components
		//--Declarations--------------------------------------------------
		private System.ComponentModel.IContainer components;
		
		private SelveDex.Controls.DravovexLabel itsLabelHeader;
		private SelveDex.Controls.DravovexLabel itsLabelPreHeader;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelReleaseNotes;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelSkip;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelUpdateNow;
		
		private bool itsModeUpdater;
		private Version itsCurrentVersion;
		private Version itsNewVersion;
		private string itsReleaseNotesUrl;
		
		/// <summary>
		/// Raised by the update link, with this control as sender and null args.
		/// </summary>
		public event EventHandler EventDoUpdate;
		/// <summary>
		/// Raised by the skip link, with this control as sender and null args.
		/// </summary>
		public event EventHandler EventSkipUpdate;
		
		//--Constructors--------------------------------------------------
		public UpdateAvailableControl()
		{
			InitializeComponent();
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// True shows the launcher texts, false the game texts. Skipping is offered only for the
		/// game.
		/// </summary>
		public bool ModeUpdater
		{
			get { return itsModeUpdater; }
			set
			{
				itsModeUpdater = value;
				UpdateLanguage();
			}
		}
		
		/// <summary>
		/// The installed version, or null when no usable game is installed. Null also hides the
		/// skip link.
		/// </summary>
		public Version CurrentVersion
		{
			get { return itsCurrentVersion; }
			set
			{
				itsCurrentVersion = value;
				UpdateLanguage();
			}
		}
		
		public Version NewVersion
		{
			get { return itsNewVersion; }
			set
			{
				itsNewVersion = value;
				UpdateLanguage();
			}
		}
		
		/// <summary>
		/// The release notes link stays hidden while this is null.
		/// </summary>
		public string ReleaseNotesUrl
		{
			get { return itsReleaseNotesUrl; }
			set
			{
				itsReleaseNotesUrl = value;
				UpdateLanguage();
			}
		}
		#endregion
		
		#region Logic
	
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (!DesignMode)
			{
				UpdateLanguage();
			}
		}

		protected override void UpdateLanguage()
		{
			// The setters and the language change event call this method, so it marshals itself
			// onto the UI thread.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(UpdateLanguage));
				return;
			}

			if (CurrentVersion == null)
			{
				itsLabelPreHeader.Text = LanguageData.itsUpdateAvailableNoLocalVersion;
			}
			else if (ModeUpdater)
			{
				itsLabelPreHeader.Text = String.Format(LanguageData.itsUpdateAvailablePreHeaderUpdater, CurrentVersion);
			}
			else
			{
				itsLabelPreHeader.Text = String.Format(LanguageData.itsUpdateAvailablePreHeaderGame, CurrentVersion);
			}
			itsLabelHeader.Text = String.Format(ModeUpdater ? LanguageData.itsUpdateAvailableHeaderUpdater : LanguageData.itsUpdateAvailableHeaderGame, NewVersion);
			itsLinkLabelReleaseNotes.Text = LanguageData.itsUpdateAvailableNotes;
			itsLinkLabelUpdateNow.Text = LanguageData.itsUpdateAvailableUpdateNow;
			itsLinkLabelSkip.Text = LanguageData.itsUpdateAvailableSkipUpdate;

			itsLinkLabelReleaseNotes.Visible = ReleaseNotesUrl != null;
			// MainWindow handles skipping only on the game page, and only an installed game can
			// be started instead of updating.
			itsLinkLabelSkip.Visible = !ModeUpdater && CurrentVersion != null;
		}
	
		void ItsLinkLabelUpdateNowClick(object sender, EventArgs e)
		{
			if (EventDoUpdate != null) EventDoUpdate(this, null);
		}
	
		void ItsLinkLabelSkipClick(object sender, EventArgs e)
		{
			if (EventSkipUpdate != null) EventSkipUpdate(this, null);
		}
	
		void ItsLinkLabelReleaseNotesClick(object sender, EventArgs e)
		{
			MainClass.OpenURL(ReleaseNotesUrl);
		}
		#endregion
		
		#region InitializeComponent
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
			this.itsLabelPreHeader = new SelveDex.Controls.DravovexLabel();
			this.itsLinkLabelReleaseNotes = new SelveDex.Controls.DravovexLinkLabel();
			this.itsLinkLabelSkip = new SelveDex.Controls.DravovexLinkLabel();
			this.itsLinkLabelUpdateNow = new SelveDex.Controls.DravovexLinkLabel();
			this.SuspendLayout();
			// 
			// itsLabelHeader
			// 
			this.itsLabelHeader.AutoSize = true;
			this.itsLabelHeader.IsHeader = true;
			this.itsLabelHeader.IsSmall = false;
			this.itsLabelHeader.Location = new System.Drawing.Point(68, 60);
			this.itsLabelHeader.Name = "itsLabelHeader";
			this.itsLabelHeader.Size = new System.Drawing.Size(246, 35);
			this.itsLabelHeader.TabIndex = 0;
			this.itsLabelHeader.Text = "dravovexLabel1";
			// 
			// itsLabelPreHeader
			// 
			this.itsLabelPreHeader.IsHeader = false;
			this.itsLabelPreHeader.IsSmall = false;
			this.itsLabelPreHeader.Location = new System.Drawing.Point(68, 100);
			this.itsLabelPreHeader.Name = "itsLabelPreHeader";
			this.itsLabelPreHeader.Size = new System.Drawing.Size(893, 21);
			this.itsLabelPreHeader.TabIndex = 1;
			this.itsLabelPreHeader.Text = "dravovexLabel2";
			// 
			// itsLinkLabelReleaseNotes
			// 
			this.itsLinkLabelReleaseNotes.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelReleaseNotes.AutoSize = true;
			this.itsLinkLabelReleaseNotes.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelReleaseNotes.IsHeader = false;
			this.itsLinkLabelReleaseNotes.IsSmall = false;
			this.itsLinkLabelReleaseNotes.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelReleaseNotes.Location = new System.Drawing.Point(68, 130);
			this.itsLinkLabelReleaseNotes.Name = "itsLinkLabelReleaseNotes";
			this.itsLinkLabelReleaseNotes.Size = new System.Drawing.Size(185, 21);
			this.itsLinkLabelReleaseNotes.TabIndex = 2;
			this.itsLinkLabelReleaseNotes.TabStop = true;
			this.itsLinkLabelReleaseNotes.Text = "dravovexLinkLabel1";
			this.itsLinkLabelReleaseNotes.Click += new System.EventHandler(this.ItsLinkLabelReleaseNotesClick);
			// 
			// itsLinkLabelSkip
			// 
			this.itsLinkLabelSkip.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelSkip.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelSkip.IsHeader = false;
			this.itsLinkLabelSkip.IsSmall = false;
			this.itsLinkLabelSkip.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelSkip.Location = new System.Drawing.Point(68, 322);
			this.itsLinkLabelSkip.Name = "itsLinkLabelSkip";
			this.itsLinkLabelSkip.Size = new System.Drawing.Size(400, 23);
			this.itsLinkLabelSkip.TabIndex = 3;
			this.itsLinkLabelSkip.TabStop = true;
			this.itsLinkLabelSkip.Text = "dravovexLinkLabel2";
			this.itsLinkLabelSkip.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.itsLinkLabelSkip.Click += new System.EventHandler(this.ItsLinkLabelSkipClick);
			// 
			// itsLinkLabelUpdateNow
			// 
			this.itsLinkLabelUpdateNow.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelUpdateNow.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelUpdateNow.IsHeader = false;
			this.itsLinkLabelUpdateNow.IsSmall = false;
			this.itsLinkLabelUpdateNow.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelUpdateNow.Location = new System.Drawing.Point(561, 322);
			this.itsLinkLabelUpdateNow.Name = "itsLinkLabelUpdateNow";
			this.itsLinkLabelUpdateNow.Size = new System.Drawing.Size(400, 23);
			this.itsLinkLabelUpdateNow.TabIndex = 4;
			this.itsLinkLabelUpdateNow.TabStop = true;
			this.itsLinkLabelUpdateNow.Text = "dravovexLinkLabel3";
			this.itsLinkLabelUpdateNow.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.itsLinkLabelUpdateNow.Click += new System.EventHandler(this.ItsLinkLabelUpdateNowClick);
			// 
			// UpdateAvailableControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.itsLinkLabelUpdateNow);
			this.Controls.Add(this.itsLinkLabelSkip);
			this.Controls.Add(this.itsLinkLabelReleaseNotes);
			this.Controls.Add(this.itsLabelPreHeader);
			this.Controls.Add(this.itsLabelHeader);
			this.Name = "UpdateAvailableControl";
			this.Size = new System.Drawing.Size(1024, 410);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
