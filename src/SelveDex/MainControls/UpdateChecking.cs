namespace SelveDex.MainControls
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	
	//--Class-------------------------------------------------------------------
	/// <summary>
	/// Shown while the web service looks for launcher and game updates. It has no links; the page
	/// is left when the check finishes.
	/// </summary>
	public class UpdateChecking : DravovexMainBaseControl
	{
		#region Components
		//--Declarations--------------------------------------------------
		private System.ComponentModel.IContainer components;
		
		private SelveDex.Controls.DravovexLabel itsLabelHeader;
		
		//--Constructors--------------------------------------------------
		public UpdateChecking()
		{
			InitializeComponent();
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
			itsLabelHeader.Text = LanguageData.itsUpdateCheckHeader;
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
			// UpdateChecking
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.itsLabelHeader);
			this.Name = "UpdateChecking";
			this.Size = new System.Drawing.Size(1024, 410);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
