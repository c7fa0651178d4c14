namespace SelveDex.MainControls
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	
	//--Class-------------------------------------------------------------------
	/// <summary>
	/// Shown when the installed game is current. The start link raises EventContinue.
	/// </summary>
	public class UpToDateControl : DravovexMainBaseControl
	{
		#region Components
		//--Declarations--------------------------------------------------
		private System.ComponentModel.IContainer components;
		
		private SelveDex.Controls.DravovexLabel itsLabelHeader;
		private SelveDex.Controls.DravovexLabel itsLabelPreHeader;
		private SelveDex.Controls.DravovexLinkLabel itsLinkLabelStartGame;
		
		private Version itsCurrentVersion;
		
		//--Constructors--------------------------------------------------
		public UpToDateControl()
		{
			InitializeComponent();
			// The configuration dialog can switch autostart while this page is shown.
			MainClass.EventConfigBoolChanged += delegate { UpdateLanguage(); };
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// The version shown in the pre-header. MainWindow sets it from a worker thread as well.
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
			// The setter may run on a worker thread, so this marshals itself onto the UI thread.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(UpdateLanguage));
				return;
			}

			// The autostart setting is read on every refresh, as it can change at run time.
			string aPreHeader = MainClass.GetConfigBool(MainClass.ConfigIDAutostart) ? LanguageData.itsUpToDatePreHeaderStarting : LanguageData.itsUpToDatePreHeaderWaiting;
			itsLabelPreHeader.Text = String.Format(aPreHeader, CurrentVersion);
			itsLabelHeader.Text = LanguageData.itsUpToDateHeader;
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
			this.itsLabelPreHeader = new SelveDex.Controls.DravovexLabel();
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
			// UpToDateControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.itsLinkLabelStartGame);
			this.Controls.Add(this.itsLabelPreHeader);
			this.Controls.Add(this.itsLabelHeader);
			this.Name = "UpToDateControl";
			this.Size = new System.Drawing.Size(1024, 410);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
