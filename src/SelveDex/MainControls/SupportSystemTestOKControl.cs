/*
 * Shows the support screen for a successful system test, with a header, subheader, body text, a
 * restart link and a request link followed by an external-link icon. UpdateLanguage runs from
 * OnLoad outside the designer and fills the texts from LanguageData. The restart link hands
 * control back through DravovexBaseContinue. The request link opens a support page through
 * MainClass.OpenURL.
 */
namespace SelveDex.MainControls
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	
	//--Class-------------------------------------------------------------------
	public class SupportSystemTestOKControl : DravovexMainBaseControl
	{
		#region Components
		//--Declarations--------------------------------------------------
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// The flow panel places this icon right after the request link, so it follows the link
		/// text at whatever width that text renders.
		/// </summary>
		private SelveDex.CustomForms.DravovexPictureBox dravovexPictureBox1;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelRequest;
		private SelveDex.Controls.DravovexLabel itsLabelHeader;
		private SelveDex.Controls.DravovexLabel itsLabelPostHeader;
		private SelveDex.Controls.DravovexLabel itsLabelText;
		/// <summary>
		/// Its text is right-aligned across 893 pixels on the same row as the flow panel, so the
		/// restart text ends at the right while the request link stays at the left.
		/// </summary>
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelRestart;
		private SelveDex.Controls.DravovexFlowLayoutPanel dravovexFlowLayoutPanel1;
		
		//--Constructors--------------------------------------------------
		public SupportSystemTestOKControl()
		{
			InitializeComponent();
		}
		#endregion
		
		#region Logic

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// In the designer LanguageData is not read and the placeholder texts remain.
			if (!DesignMode)
			{
				UpdateLanguage();
			}
		}

		protected override void UpdateLanguage()
		{
			itsLabelHeader.Text = LanguageData.itsSupport;
			itsLabelPostHeader.Text = LanguageData.itsSupportSystemTestSuccessHeader;
			itsLabelText.Text = LanguageData.itsSupportSystemTestSuccessText;
			itsLinkLabelRestart.Text = LanguageData.itsSupportRestartDownload;
			itsLinkLabelRequest.Text = LanguageData.itsSupportSystemTestFailureLink;
		}
	
		void ItsLinkLabelRestartClick(object sender, EventArgs e)
		{
			DravovexBaseContinue();
		}
		
		void ItsLinkLabelRequestClick(object sender, EventArgs e)
		{
			// Two addresses are passed, and choosing between them is left to MainClass.OpenURL.
			MainClass.OpenURL("http://www.gamesite.example/en/support", "http://www.gamesite.example/de/support");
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
			this.itsLinkLabelRestart = new SelveDex.Controls.DravovexLinkLabel();
			this.itsLabelText = new SelveDex.Controls.DravovexLabel();
			this.itsLabelPostHeader = new SelveDex.Controls.DravovexLabel();
			this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
			this.itsLinkLabelRequest = new SelveDex.Controls.DravovexLinkLabel();
			this.dravovexFlowLayoutPanel1 = new SelveDex.Controls.DravovexFlowLayoutPanel();
			this.dravovexPictureBox1 = new SelveDex.CustomForms.DravovexPictureBox();
			this.dravovexFlowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dravovexPictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// itsLinkLabelRestart
			// 
			this.itsLinkLabelRestart.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelRestart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelRestart.IsHeader = false;
			this.itsLinkLabelRestart.IsSmall = false;
			this.itsLinkLabelRestart.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelRestart.Location = new System.Drawing.Point(68, 322);
			this.itsLinkLabelRestart.Name = "itsLinkLabelRestart";
			this.itsLinkLabelRestart.Size = new System.Drawing.Size(893, 23);
			this.itsLinkLabelRestart.TabIndex = 7;
			this.itsLinkLabelRestart.TabStop = true;
			this.itsLinkLabelRestart.Text = "LUDWIGLINKLABEL1";
			this.itsLinkLabelRestart.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.itsLinkLabelRestart.Click += new System.EventHandler(this.ItsLinkLabelRestartClick);
			// 
			// itsLabelText
			// 
			this.itsLabelText.IsHeader = false;
			this.itsLabelText.IsSmall = false;
			this.itsLabelText.Location = new System.Drawing.Point(68, 200);
			this.itsLabelText.Name = "itsLabelText";
			this.itsLabelText.Size = new System.Drawing.Size(734, 112);
			this.itsLabelText.TabIndex = 6;
			this.itsLabelText.Text = "dravovexLabel3";
			// 
			// itsLabelPostHeader
			// 
			this.itsLabelPostHeader.IsHeader = false;
			this.itsLabelPostHeader.IsSmall = false;
			this.itsLabelPostHeader.Location = new System.Drawing.Point(68, 170);
			this.itsLabelPostHeader.Name = "itsLabelPostHeader";
			this.itsLabelPostHeader.Size = new System.Drawing.Size(734, 20);
			this.itsLabelPostHeader.TabIndex = 5;
			this.itsLabelPostHeader.Text = "dravovexLabel2";
			// 
			// itsLabelHeader
			// 
			this.itsLabelHeader.AutoSize = true;
			this.itsLabelHeader.IsHeader = true;
			this.itsLabelHeader.IsSmall = false;
			this.itsLabelHeader.Location = new System.Drawing.Point(68, 60);
			this.itsLabelHeader.Name = "itsLabelHeader";
			this.itsLabelHeader.Size = new System.Drawing.Size(246, 35);
			this.itsLabelHeader.TabIndex = 4;
			this.itsLabelHeader.Text = "LUDWIGLABEL1";
			// 
			// itsLinkLabelRequest
			// 
			this.itsLinkLabelRequest.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelRequest.AutoSize = true;
			this.itsLinkLabelRequest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelRequest.IsHeader = false;
			this.itsLinkLabelRequest.IsSmall = false;
			this.itsLinkLabelRequest.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
			this.itsLinkLabelRequest.Location = new System.Drawing.Point(3, 0);
			this.itsLinkLabelRequest.Name = "itsLinkLabelRequest";
			this.itsLinkLabelRequest.Size = new System.Drawing.Size(185, 21);
			this.itsLinkLabelRequest.TabIndex = 12;
			this.itsLinkLabelRequest.TabStop = true;
			this.itsLinkLabelRequest.Text = "LUDWIGLINKLABEL1";
			this.itsLinkLabelRequest.Click += new System.EventHandler(this.ItsLinkLabelRequestClick);
			// 
			// dravovexFlowLayoutPanel1
			// 
			this.dravovexFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.dravovexFlowLayoutPanel1.Controls.Add(this.itsLinkLabelRequest);
			this.dravovexFlowLayoutPanel1.Controls.Add(this.dravovexPictureBox1);
			this.dravovexFlowLayoutPanel1.Location = new System.Drawing.Point(68, 322);
			this.dravovexFlowLayoutPanel1.Name = "dravovexFlowLayoutPanel1";
			this.dravovexFlowLayoutPanel1.Size = new System.Drawing.Size(391, 23);
			this.dravovexFlowLayoutPanel1.TabIndex = 13;
			// 
			// dravovexPictureBox1
			// 
			this.dravovexPictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.dravovexPictureBox1.ImageHoverName = "icon_external_link";
			this.dravovexPictureBox1.ImageName = "icon_external_link";
			this.dravovexPictureBox1.Location = new System.Drawing.Point(194, 3);
			this.dravovexPictureBox1.Name = "dravovexPictureBox1";
			this.dravovexPictureBox1.Size = new System.Drawing.Size(16, 16);
			this.dravovexPictureBox1.TabIndex = 13;
			this.dravovexPictureBox1.TabStop = false;
			// 
			// SupportSystemTestOKControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dravovexFlowLayoutPanel1);
			this.Controls.Add(this.itsLinkLabelRestart);
			this.Controls.Add(this.itsLabelText);
			this.Controls.Add(this.itsLabelPostHeader);
			this.Controls.Add(this.itsLabelHeader);
			this.Name = "SupportSystemTestOKControl";
			this.Size = new System.Drawing.Size(1024, 410);
			this.dravovexFlowLayoutPanel1.ResumeLayout(false);
			this.dravovexFlowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dravovexPictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
