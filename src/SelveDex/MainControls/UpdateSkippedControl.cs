/*
 * Shows the page for a skipped game update: a header, a text with the installed version filled in,
 * and a link that starts the game. Loading the control or setting CurrentVersion fills the labels
 * from LanguageData, and a click on the link calls DravovexBaseContinue.
 */
namespace SelveDex.MainControls
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	
	//--Class-------------------------------------------------------------------
	/// <summary>
	/// Shown when the game update was skipped. The start link raises EventContinue.
	/// </summary>
	public class UpdateSkippedControl : DravovexMainBaseControl
	{
		#region Components
		//--Declarations--------------------------------------------------
		private System.ComponentModel.IContainer components;
		
		private SelveDex.Controls.DravovexLabel itsLabelHeader;
		private SelveDex.Controls.DravovexLabel itsLabelText;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelStartGame;
		
		private Version itsCurrentVersion;
		
		//--Constructors--------------------------------------------------
		public UpdateSkippedControl()
		{
			InitializeComponent();
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// The installed version that is started instead. MainWindow sets it on the UI thread.
		/// </summary>
		public Version CurrentVersion
		{
			get { return itsCurrentVersion; }
			set
			{
				itsCurrentVersion = value;
				// UpdateLanguage here writes the labels without checking InvokeRequired, so this
				// setter must run on the UI thread.
				UpdateLanguage();
			}
		}
		#endregion
		
		#region Logic
	
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// In the designer the placeholder texts stay.
			if (!DesignMode)
			{
				UpdateLanguage();
			}
		}

		protected override void UpdateLanguage()
		{
			itsLabelHeader.Text = LanguageData.itsDownloadSkippedHeader;
			// When CurrentVersion is null, String.Format puts an empty string in place of its
			// format item.
			itsLabelText.Text = String.Format(LanguageData.itsDownloadSkippedText, CurrentVersion);
			// The start link shows the same text as the up-to-date page.
			itsLinkLabelStartGame.Text = LanguageData.itsUpToDateStartGame;
		}
	
		void ItsLinkLabelStartGameClick(object sender, EventArgs e)
		{
			DravovexBaseContinue();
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
			this.itsLabelText = new SelveDex.Controls.DravovexLabel();
			this.itsLinkLabelStartGame = new SelveDex.Controls.DravovexLinkLabel();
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
			// itsLabelText
			// 
			this.itsLabelText.IsHeader = false;
			this.itsLabelText.IsSmall = false;
			this.itsLabelText.Location = new System.Drawing.Point(68, 100);
			this.itsLabelText.Name = "itsLabelText";
			this.itsLabelText.Size = new System.Drawing.Size(893, 21);
			this.itsLabelText.TabIndex = 1;
			this.itsLabelText.Text = "dravovexLabel2";
			// 
			// itsLinkLabelStartGame
			// 
			this.itsLinkLabelStartGame.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelStartGame.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelStartGame.IsHeader = false;
			this.itsLinkLabelStartGame.IsSmall = false;
			this.itsLinkLabelStartGame.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelStartGame.Location = new System.Drawing.Point(68, 322);
			this.itsLinkLabelStartGame.Name = "itsLinkLabelStartGame";
			this.itsLinkLabelStartGame.Size = new System.Drawing.Size(893, 23);
			this.itsLinkLabelStartGame.TabIndex = 2;
			this.itsLinkLabelStartGame.TabStop = true;
			this.itsLinkLabelStartGame.Text = "dravovexLinkLabel1";
			this.itsLinkLabelStartGame.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.itsLinkLabelStartGame.Click += new System.EventHandler(this.ItsLinkLabelStartGameClick);
			// 
			// UpdateSkippedControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.itsLinkLabelStartGame);
			this.Controls.Add(this.itsLabelText);
			this.Controls.Add(this.itsLabelHeader);
			this.Name = "UpdateSkippedControl";
			this.Size = new System.Drawing.Size(1024, 410);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
