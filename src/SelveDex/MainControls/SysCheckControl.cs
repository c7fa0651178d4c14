/*
 * Presents a system-check notice with texts from LanguageData, a checkbox tied to the
 * ConfigIDShowMinimumWarning setting, a details link and a continue link. UpdateLanguage runs from
 * OnLoad outside the designer and also loads the checkbox state from config, and each checkbox
 * click writes it back. The details link opens SysTestDialog modally and can end the process. The
 * continue link calls DravovexBaseContinue.
 */
namespace SelveDex.MainControls
{
	using System;
	using System.Drawing;
	using System.Management;
	using System.Windows.Forms;
	using KGFUtils;
	
	//--Class-------------------------------------------------------------------
	public class SysCheckControl : DravovexMainBaseControl
	{
		#region Components
		//--Declarations--------------------------------------------------
		private System.ComponentModel.IContainer components;
		
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelDetails;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelContinue;
		private SelveDex.Controls.DravovexLabel itsLabelHeader;
		private SelveDex.Controls.DravovexLabel itsLabelText;
		private SelveDex.Controls.DravovexCheckBox itsCheckBoxDontShow;
		private SelveDex.Controls.DravovexLabel itsLabelText2;
		
		//--Constructors--------------------------------------------------
		public SysCheckControl()
		{
			InitializeComponent();

			// Wired here rather than in InitializeComponent, so regenerating that method in the
			// designer leaves this handler in place.
			itsLinkLabelDetails.Click += OnDetailsClick;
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
			itsLabelHeader.Text = LanguageData.itsMainSysCheckHeader;
			itsLabelText.Text = LanguageData.itsMainSysCheckText;
			itsCheckBoxDontShow.Text = LanguageData.itsMainSysCheckDontShow;
			itsLabelText2.Text = LanguageData.itsMainSysCheckDontText2;
			itsLinkLabelContinue.Text = LanguageData.itsMainSysCheckDontIgnore;
			itsLinkLabelDetails.Text = LanguageData.itsMainSysCheckDetails;
			// The box shows the inverse of the stored flag: a stored true leaves it unchecked and
			// a stored false checks it.
			itsCheckBoxDontShow.Checked = !MainClass.GetConfigBool(MainClass.ConfigIDShowMinimumWarning);
		}

		void ItsLinkLabelContinueClick(object sender, System.EventArgs e)
		{
			DravovexBaseContinue();
		}
		
		void OnDetailsClick(object theSender, EventArgs e)
		{
			using (SysTestDialog aDlg = new SysTestDialog())
			{
			if (aDlg.ShowDialog()== DialogResult.Abort)
			{
				// An Abort result from the dialog ends the whole process with exit code 0 instead
				// of returning to this screen.
				Environment.Exit(0);
			}
			}
		}
		void ItsCheckBoxDontShowClick(object sender, EventArgs e)
		{
			// Stores the inverse of the box, so the flag is saved as false whenever the box reads
			// checked, and the write happens on each click rather than on leaving the screen.
			MainClass.SetConfigBool(MainClass.ConfigIDShowMinimumWarning, !itsCheckBoxDontShow.Checked);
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
			this.itsLabelText2 = new SelveDex.Controls.DravovexLabel();
			this.itsCheckBoxDontShow = new SelveDex.Controls.DravovexCheckBox();
			this.itsLabelText = new SelveDex.Controls.DravovexLabel();
			this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
			this.itsLinkLabelContinue = new SelveDex.Controls.DravovexLinkLabel();
			this.itsLinkLabelDetails = new SelveDex.Controls.DravovexLinkLabel();
			this.SuspendLayout();
			// 
			// itsLabelText2
			// 
			this.itsLabelText2.BackColor = System.Drawing.Color.Transparent;
			this.itsLabelText2.IsHeader = false;
			this.itsLabelText2.IsSmall = false;
			this.itsLabelText2.Location = new System.Drawing.Point(68, 251);
			this.itsLabelText2.Name = "itsLabelText2";
			this.itsLabelText2.Size = new System.Drawing.Size(893, 62);
			this.itsLabelText2.TabIndex = 7;
			this.itsLabelText2.Text = "label4";
			// 
			// itsCheckBoxDontShow
			// 
			this.itsCheckBoxDontShow.AutoSize = true;
			this.itsCheckBoxDontShow.BackColor = System.Drawing.Color.Transparent;
			this.itsCheckBoxDontShow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsCheckBoxDontShow.Location = new System.Drawing.Point(68, 228);
			this.itsCheckBoxDontShow.Name = "itsCheckBoxDontShow";
			this.itsCheckBoxDontShow.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.itsCheckBoxDontShow.Size = new System.Drawing.Size(144, 25);
			this.itsCheckBoxDontShow.TabIndex = 6;
			this.itsCheckBoxDontShow.Text = "CHECKBOX1";
			this.itsCheckBoxDontShow.UseVisualStyleBackColor = false;
			this.itsCheckBoxDontShow.Click += new System.EventHandler(this.ItsCheckBoxDontShowClick);
			// 
			// itsLabelText
			// 
			this.itsLabelText.BackColor = System.Drawing.Color.Transparent;
			this.itsLabelText.IsHeader = false;
			this.itsLabelText.IsSmall = false;
			this.itsLabelText.Location = new System.Drawing.Point(68, 100);
			this.itsLabelText.Name = "itsLabelText";
			this.itsLabelText.Size = new System.Drawing.Size(864, 74);
			this.itsLabelText.TabIndex = 5;
			this.itsLabelText.Text = "This is the main text";
			// 
			// itsLabelHeader
			// 
			this.itsLabelHeader.AutoSize = true;
			this.itsLabelHeader.BackColor = System.Drawing.Color.Transparent;
			this.itsLabelHeader.IsHeader = true;
			this.itsLabelHeader.IsSmall = false;
			this.itsLabelHeader.Location = new System.Drawing.Point(68, 60);
			this.itsLabelHeader.Name = "itsLabelHeader";
			this.itsLabelHeader.Size = new System.Drawing.Size(140, 35);
			this.itsLabelHeader.TabIndex = 4;
			this.itsLabelHeader.Text = "HEADER";
			// 
			// itsLinkLabelContinue
			// 
			this.itsLinkLabelContinue.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelContinue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.itsLinkLabelContinue.BackColor = System.Drawing.Color.Transparent;
			this.itsLinkLabelContinue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelContinue.IsHeader = false;
			this.itsLinkLabelContinue.IsSmall = false;
			this.itsLinkLabelContinue.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelContinue.Location = new System.Drawing.Point(68, 323);
			this.itsLinkLabelContinue.Name = "itsLinkLabelContinue";
			this.itsLinkLabelContinue.Size = new System.Drawing.Size(893, 22);
			this.itsLinkLabelContinue.TabIndex = 8;
			this.itsLinkLabelContinue.TabStop = true;
			this.itsLinkLabelContinue.Text = "LINKLABEL1";
			this.itsLinkLabelContinue.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.itsLinkLabelContinue.Click += new System.EventHandler(this.ItsLinkLabelContinueClick);
			// 
			// itsLinkLabelDetails
			// 
			this.itsLinkLabelDetails.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelDetails.AutoSize = true;
			this.itsLinkLabelDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelDetails.IsHeader = false;
			this.itsLinkLabelDetails.IsSmall = false;
			this.itsLinkLabelDetails.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelDetails.Location = new System.Drawing.Point(68, 168);
			this.itsLinkLabelDetails.Name = "itsLinkLabelDetails";
			this.itsLinkLabelDetails.Size = new System.Drawing.Size(83, 21);
			this.itsLinkLabelDetails.TabIndex = 9;
			this.itsLinkLabelDetails.TabStop = true;
			this.itsLinkLabelDetails.Text = "DETAILS";
			// 
			// SysCheckControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.itsLinkLabelDetails);
			this.Controls.Add(this.itsLinkLabelContinue);
			this.Controls.Add(this.itsLabelText2);
			this.Controls.Add(this.itsCheckBoxDontShow);
			this.Controls.Add(this.itsLabelText);
			this.Controls.Add(this.itsLabelHeader);
			this.Name = "SysCheckControl";
			this.Size = new System.Drawing.Size(1024, 410);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
