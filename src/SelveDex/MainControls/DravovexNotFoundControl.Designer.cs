namespace SelveDex.MainControls
{
	partial class DravovexNotFoundControl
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
			this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
			this.itsLabelText = new SelveDex.Controls.DravovexLabel();
			this.itsLinkLabelSupport = new SelveDex.Controls.DravovexLinkLabel();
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
			this.itsLabelText.IsHeader = false;
			this.itsLabelText.IsSmall = false;
			this.itsLabelText.Location = new System.Drawing.Point(68, 100);
			this.itsLabelText.Name = "itsLabelText";
			this.itsLabelText.Size = new System.Drawing.Size(893, 128);
			this.itsLabelText.TabIndex = 1;
			this.itsLabelText.Text = "dravovexLabel1";
			// 
			// itsLinkLabelSupport
			// 
			this.itsLinkLabelSupport.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelSupport.IsHeader = false;
			this.itsLinkLabelSupport.IsSmall = false;
			this.itsLinkLabelSupport.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
			this.itsLinkLabelSupport.Location = new System.Drawing.Point(69, 289);
			this.itsLinkLabelSupport.Name = "itsLinkLabelSupport";
			this.itsLinkLabelSupport.Size = new System.Drawing.Size(608, 53);
			this.itsLinkLabelSupport.TabIndex = 2;
			this.itsLinkLabelSupport.TabStop = true;
			this.itsLinkLabelSupport.Text = "LUDWIGLINKLABEL1";
			this.itsLinkLabelSupport.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.itsLinkLabelSupport.Click += new System.EventHandler(this.ItsLinkLabelSupportClick);
			// 
			// DravovexNotFoundControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.itsLinkLabelSupport);
			this.Controls.Add(this.itsLabelText);
			this.Controls.Add(this.itsLabelHeader);
			this.Name = "DravovexNotFoundControl";
			this.Size = new System.Drawing.Size(1024, 410);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelSupport;
		private SelveDex.Controls.DravovexLabel itsLabelText;
		private SelveDex.Controls.DravovexLabel itsLabelHeader;
	}
}
