/*
 * Shows the support screen for a skipped system test, with a header, subheader, body text and a
 * right-aligned restart link. UpdateLanguage runs from OnLoad outside the designer and replaces
 * the placeholder texts with LanguageData entries. Clicking the restart link calls
 * DravovexBaseContinue, which decides the next step.
 */
namespace SelveDex.MainControls
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	
	//--Class-------------------------------------------------------------------
	public class SupportSystemTestSkipControl : DravovexMainBaseControl
	{
		#region Components
		//--Declarations--------------------------------------------------
		private System.ComponentModel.IContainer components;
		
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelRestart;
		private SelveDex.Controls.DravovexLabel itsLabelText;
		private SelveDex.Controls.DravovexLabel itsLabelPostHeader;
		/// <summary>
		/// The only auto-sized label here; the post-header and body labels keep fixed widths of 734
		/// pixels.
		/// </summary>
		private SelveDex.Controls.DravovexLabel itsLabelHeader;
		
		//--Constructors--------------------------------------------------
		public SupportSystemTestSkipControl()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
		}
		#endregion
		
		#region Logic
	
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Skipped in the designer, where LanguageData is not read and placeholders such as
			// dravovexLabel2 remain.
			if (!DesignMode)
			{
				UpdateLanguage();
			}
		}

		protected override void UpdateLanguage()
		{
			itsLabelHeader.Text = LanguageData.itsSupport;
			itsLabelPostHeader.Text = LanguageData.itsSupportSystemTestSkipHeader;
			itsLabelText.Text = LanguageData.itsSupportSystemTestSkipText;
			// Uses the same restart text entry as the success screen.
			itsLinkLabelRestart.Text = LanguageData.itsSupportRestartDownload;
		}
	
		void ItsLinkLabelRestartClick(object sender, EventArgs e)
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
			this.itsLabelPostHeader = new SelveDex.Controls.DravovexLabel();
			this.itsLabelText = new SelveDex.Controls.DravovexLabel();
			this.itsLinkLabelRestart = new SelveDex.Controls.DravovexLinkLabel();
			this.SuspendLayout();
			// 
			// itsLabelHeader
			// 
			this.itsLabelHeader.AutoSize = true;
			this.itsLabelHeader.IsHeader = true;
			this.itsLabelHeader.IsSmall = false;
			this.itsLabelHeader.Location = new System.Drawing.Point(68, 60);
			this.itsLabelHeader.Name = "itsLabelHeader";
			this.itsLabelHeader.Size = new System.Drawing.Size(191, 35);
			this.itsLabelHeader.TabIndex = 0;
			this.itsLabelHeader.Text = "dravovexLabel1";
			// 
			// itsLabelPostHeader
			// 
			this.itsLabelPostHeader.IsHeader = false;
			this.itsLabelPostHeader.IsSmall = false;
			this.itsLabelPostHeader.Location = new System.Drawing.Point(68, 170);
			this.itsLabelPostHeader.Name = "itsLabelPostHeader";
			this.itsLabelPostHeader.Size = new System.Drawing.Size(734, 20);
			this.itsLabelPostHeader.TabIndex = 1;
			this.itsLabelPostHeader.Text = "dravovexLabel2";
			// 
			// itsLabelText
			// 
			this.itsLabelText.IsHeader = false;
			this.itsLabelText.IsSmall = false;
			this.itsLabelText.Location = new System.Drawing.Point(68, 200);
			this.itsLabelText.Name = "itsLabelText";
			this.itsLabelText.Size = new System.Drawing.Size(734, 55);
			this.itsLabelText.TabIndex = 2;
			this.itsLabelText.Text = "dravovexLabel3";
			// 
			// itsLinkLabelRestart
			// 
			this.itsLinkLabelRestart.IsHeader = false;
			this.itsLinkLabelRestart.IsSmall = false;
			this.itsLinkLabelRestart.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelRestart.Location = new System.Drawing.Point(68, 322);
			this.itsLinkLabelRestart.Name = "itsLinkLabelRestart";
			this.itsLinkLabelRestart.Size = new System.Drawing.Size(893, 23);
			this.itsLinkLabelRestart.TabIndex = 3;
			this.itsLinkLabelRestart.TabStop = true;
			this.itsLinkLabelRestart.Text = "dravovexLinkLabel1";
			this.itsLinkLabelRestart.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.itsLinkLabelRestart.Click += new System.EventHandler(this.ItsLinkLabelRestartClick);
			// 
			// SupportSystemTestSkipControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.itsLinkLabelRestart);
			this.Controls.Add(this.itsLabelText);
			this.Controls.Add(this.itsLabelPostHeader);
			this.Controls.Add(this.itsLabelHeader);
			this.Name = "SupportSystemTestSkipControl";
			this.Size = new System.Drawing.Size(1024, 410);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
