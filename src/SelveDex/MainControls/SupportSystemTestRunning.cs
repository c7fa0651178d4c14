/*
 * Shows the support screen while the system test runs, with a progress icon, a details link and a
 * skip link. The constructor builds the designer layout and then loads the icon image. OnLoad
 * fills the texts from LanguageData outside the designer. The details link only raises
 * EventDetails for whatever has subscribed, while the skip link goes through DravovexBaseContinue.
 */
namespace SelveDex.MainControls
{
	using System;
	using System.Windows.Forms;
	using Controls;
	using System.Drawing;
	
	//--Class-------------------------------------------------------------------
	public class SupportSystemTestRunning : DravovexMainBaseControl
	{
		#region Components
		//--Declarations--------------------------------------------------
		public event	EventHandler		EventDetails = null;
		
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Gets its image in the constructor rather than in InitializeComponent, from a resource
		/// loaded through Util.
		/// </summary>
		private System.Windows.Forms.PictureBox itsIconProgress;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelSkip;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelDetails;
		private SelveDex.Controls.DravovexLabel itsLabelText;
		private SelveDex.Controls.DravovexLabel itsLabelHeader;
		
		//--Constructors--------------------------------------------------
		public SupportSystemTestRunning()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Load small progress icons
			try
			{
				// Must come after InitializeComponent, which creates itsIconProgress; before that
				// the field is null.
				itsIconProgress.Image = new Bitmap(Util.LoadResource(Constants.path_IconProgress));
			}
			catch (Exception exc)
			{
				// A missing or unreadable resource is only written to the console, so the control
				// still builds with an empty icon.
				Console.WriteLine("icon loading error:" + exc);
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
			itsLabelHeader.Text = LanguageData.itsSupport;
			itsLabelText.Text = LanguageData.itsSupportSystemTestRunningText;
			itsLinkLabelDetails.Text = LanguageData.itsSupportSystemTestRunningShowDetails;
			itsLinkLabelSkip.Text = LanguageData.itsSupportSystemTestRunningSkipTest;
		}
	
		void ItsLinkLabelDetailsClick(object sender, EventArgs e)
		{
			if (EventDetails != null)
			{
				EventDetails(this, null);
			}
		}

		void ItsLinkLabelSkipClick(object sender, EventArgs e)
		{
			// MainWindow stops the running test on the base control's continue step.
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
			this.itsLinkLabelDetails = new SelveDex.Controls.DravovexLinkLabel();
			this.itsLinkLabelSkip = new SelveDex.Controls.DravovexLinkLabel();
			this.itsIconProgress = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.itsIconProgress)).BeginInit();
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
			this.itsLabelHeader.Text = "LUDWIGLABEL1";
			// 
			// itsLabelText
			// 
			this.itsLabelText.AutoSize = true;
			this.itsLabelText.IsHeader = false;
			this.itsLabelText.IsSmall = false;
			this.itsLabelText.Location = new System.Drawing.Point(84, 170);
			this.itsLabelText.Name = "itsLabelText";
			this.itsLabelText.Size = new System.Drawing.Size(115, 21);
			this.itsLabelText.TabIndex = 1;
			this.itsLabelText.Text = "dravovexLabel1";
			// 
			// itsLinkLabelDetails
			// 
			this.itsLinkLabelDetails.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelDetails.AutoSize = true;
			this.itsLinkLabelDetails.IsHeader = false;
			this.itsLinkLabelDetails.IsSmall = false;
			this.itsLinkLabelDetails.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelDetails.Location = new System.Drawing.Point(68, 200);
			this.itsLinkLabelDetails.Name = "itsLinkLabelDetails";
			this.itsLinkLabelDetails.Size = new System.Drawing.Size(185, 21);
			this.itsLinkLabelDetails.TabIndex = 2;
			this.itsLinkLabelDetails.TabStop = true;
			this.itsLinkLabelDetails.Text = "LUDWIGLINKLABEL1";
			this.itsLinkLabelDetails.Click += new System.EventHandler(this.ItsLinkLabelDetailsClick);
			// 
			// itsLinkLabelSkip
			// 
			this.itsLinkLabelSkip.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelSkip.IsHeader = false;
			this.itsLinkLabelSkip.IsSmall = false;
			this.itsLinkLabelSkip.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelSkip.Location = new System.Drawing.Point(68, 322);
			this.itsLinkLabelSkip.Name = "itsLinkLabelSkip";
			this.itsLinkLabelSkip.Size = new System.Drawing.Size(893, 23);
			this.itsLinkLabelSkip.TabIndex = 3;
			this.itsLinkLabelSkip.TabStop = true;
			this.itsLinkLabelSkip.Text = "LUDWIGLINKLABEL1";
			this.itsLinkLabelSkip.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.itsLinkLabelSkip.Click += new System.EventHandler(this.ItsLinkLabelSkipClick);
			// 
			// itsIconProgress
			// 
			this.itsIconProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.itsIconProgress.BackColor = System.Drawing.Color.Transparent;
			this.itsIconProgress.Location = new System.Drawing.Point(68, 172);
			this.itsIconProgress.Margin = new System.Windows.Forms.Padding(0);
			this.itsIconProgress.Name = "itsIconProgress";
			this.itsIconProgress.Size = new System.Drawing.Size(16, 16);
			this.itsIconProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.itsIconProgress.TabIndex = 10;
			this.itsIconProgress.TabStop = false;
			// 
			// SupportSystemTestRunning
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.itsIconProgress);
			this.Controls.Add(this.itsLinkLabelSkip);
			this.Controls.Add(this.itsLinkLabelDetails);
			this.Controls.Add(this.itsLabelText);
			this.Controls.Add(this.itsLabelHeader);
			this.Name = "SupportSystemTestRunning";
			this.Size = new System.Drawing.Size(1024, 410);
			((System.ComponentModel.ISupportInitialize)(this.itsIconProgress)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
