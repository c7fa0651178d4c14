using System;
using System.Windows.Forms;
using System.Drawing;

using SelveDex.Controls;

partial class NetTestDialog
{
	private DravovexLinkLabel itsLinkLabelClose;
	private DravovexLabel itsLabelHeader;
	private DravovexLinkLabel itsLinkLabelCopyToClipboard;
	private DravovexLinkLabel itsLinkLabelToTextFile;
	private DravovexLabel itsLabelVersion;
	private DravovexLabel itsLabelCopyRight;
	private System.ComponentModel.IContainer components;
	
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null)) {
			components.Dispose();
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
		this.itsTextBoxConsole = new System.Windows.Forms.TextBox();
		this.itsLabelProgress = new System.Windows.Forms.Label();
		this.panel1 = new System.Windows.Forms.Panel();
		this.itsLinkLabelClose = new SelveDex.Controls.DravovexLinkLabel();
		this.itsLinkLabelToTextFile = new SelveDex.Controls.DravovexLinkLabel();
		this.itsLinkLabelCopyToClipboard = new SelveDex.Controls.DravovexLinkLabel();
		this.itsLabelCopyRight = new SelveDex.Controls.DravovexLabel();
		this.itsLabelVersion = new SelveDex.Controls.DravovexLabel();
		this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
		this.panel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// itsTextBoxConsole
		// 
		this.itsTextBoxConsole.Location = new System.Drawing.Point(23, 16);
		this.itsTextBoxConsole.Multiline = true;
		this.itsTextBoxConsole.Name = "itsTextBoxConsole";
		this.itsTextBoxConsole.ReadOnly = true;
		this.itsTextBoxConsole.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.itsTextBoxConsole.Size = new System.Drawing.Size(588, 216);
		this.itsTextBoxConsole.TabIndex = 7;
		// 
		// itsLabelProgress
		// 
		this.itsLabelProgress.AutoSize = true;
		this.itsLabelProgress.Location = new System.Drawing.Point(206, -17);
		this.itsLabelProgress.Name = "itsLabelProgress";
		this.itsLabelProgress.Size = new System.Drawing.Size(0, 13);
		this.itsLabelProgress.TabIndex = 8;
		// 
		// panel1
		// 
		this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
		this.panel1.Controls.Add(this.itsLinkLabelClose);
		this.panel1.Controls.Add(this.itsLinkLabelToTextFile);
		this.panel1.Controls.Add(this.itsLinkLabelCopyToClipboard);
		this.panel1.Controls.Add(this.itsTextBoxConsole);
		this.panel1.Controls.Add(this.itsLabelProgress);
		this.panel1.Location = new System.Drawing.Point(0, 90);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(640, 300);
		this.panel1.TabIndex = 9;
		// 
		// itsLinkLabelClose
		// 
		this.itsLinkLabelClose.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
		this.itsLinkLabelClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
		this.itsLinkLabelClose.IsHeader = false;
		this.itsLinkLabelClose.IsSmall = false;
		this.itsLinkLabelClose.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
		this.itsLinkLabelClose.Location = new System.Drawing.Point(454, 266);
		this.itsLinkLabelClose.Name = "itsLinkLabelClose";
		this.itsLinkLabelClose.Size = new System.Drawing.Size(157, 23);
		this.itsLinkLabelClose.TabIndex = 12;
		this.itsLinkLabelClose.TabStop = true;
		this.itsLinkLabelClose.Text = "CLOSE";
		this.itsLinkLabelClose.TextAlign = System.Drawing.ContentAlignment.TopRight;
		this.itsLinkLabelClose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ItsLinkLabelCloseLinkClicked);
		// 
		// itsLinkLabelToTextFile
		// 
		this.itsLinkLabelToTextFile.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
		this.itsLinkLabelToTextFile.AutoSize = true;
		this.itsLinkLabelToTextFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
		this.itsLinkLabelToTextFile.IsHeader = false;
		this.itsLinkLabelToTextFile.IsSmall = false;
		this.itsLinkLabelToTextFile.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
		this.itsLinkLabelToTextFile.Location = new System.Drawing.Point(23, 266);
		this.itsLinkLabelToTextFile.Name = "itsLinkLabelToTextFile";
		this.itsLinkLabelToTextFile.Size = new System.Drawing.Size(73, 21);
		this.itsLinkLabelToTextFile.TabIndex = 11;
		this.itsLinkLabelToTextFile.TabStop = true;
		this.itsLinkLabelToTextFile.Text = "TOFILE";
		this.itsLinkLabelToTextFile.Click += new System.EventHandler(this.OnButtonSaveToFileClick);
		// 
		// itsLinkLabelCopyToClipboard
		// 
		this.itsLinkLabelCopyToClipboard.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
		this.itsLinkLabelCopyToClipboard.AutoSize = true;
		this.itsLinkLabelCopyToClipboard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
		this.itsLinkLabelCopyToClipboard.IsHeader = false;
		this.itsLinkLabelCopyToClipboard.IsSmall = false;
		this.itsLinkLabelCopyToClipboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
		this.itsLinkLabelCopyToClipboard.Location = new System.Drawing.Point(23, 244);
		this.itsLinkLabelCopyToClipboard.Name = "itsLinkLabelCopyToClipboard";
		this.itsLinkLabelCopyToClipboard.Size = new System.Drawing.Size(138, 21);
		this.itsLinkLabelCopyToClipboard.TabIndex = 10;
		this.itsLinkLabelCopyToClipboard.TabStop = true;
		this.itsLinkLabelCopyToClipboard.Text = "TOCLIPBOARD";
		this.itsLinkLabelCopyToClipboard.Click += new System.EventHandler(this.OnButtonCopyToClipBoardClick);
		// 
		// itsLabelCopyRight
		// 
		this.itsLabelCopyRight.IsHeader = false;
		this.itsLabelCopyRight.IsSmall = true;
		this.itsLabelCopyRight.Location = new System.Drawing.Point(409, 412);
		this.itsLabelCopyRight.Name = "itsLabelCopyRight";
		this.itsLabelCopyRight.Size = new System.Drawing.Size(202, 23);
		this.itsLabelCopyRight.TabIndex = 14;
		this.itsLabelCopyRight.Text = "dravovexLabel2";
		this.itsLabelCopyRight.TextAlign = System.Drawing.ContentAlignment.BottomRight;
		// 
		// itsLabelVersion
		// 
		this.itsLabelVersion.IsHeader = false;
		this.itsLabelVersion.IsSmall = true;
		this.itsLabelVersion.Location = new System.Drawing.Point(23, 412);
		this.itsLabelVersion.Name = "itsLabelVersion";
		this.itsLabelVersion.Size = new System.Drawing.Size(195, 23);
		this.itsLabelVersion.TabIndex = 13;
		this.itsLabelVersion.Text = "dravovexLabel1";
		this.itsLabelVersion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		// 
		// itsLabelHeader
		// 
		this.itsLabelHeader.IsHeader = true;
		this.itsLabelHeader.IsSmall = false;
		this.itsLabelHeader.Location = new System.Drawing.Point(23, 52);
		this.itsLabelHeader.Name = "itsLabelHeader";
		this.itsLabelHeader.Size = new System.Drawing.Size(588, 35);
		this.itsLabelHeader.TabIndex = 15;
		this.itsLabelHeader.Text = "LUDWIGLABEL1";
		// 
		// NetTestDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(634, 455);
		this.ControlBox = false;
		this.Controls.Add(this.itsLabelHeader);
		this.Controls.Add(this.itsLabelCopyRight);
		this.Controls.Add(this.itsLabelVersion);
		this.Controls.Add(this.panel1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "NetTestDialog";
		this.Padding = new System.Windows.Forms.Padding(20);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "System Test";
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.ResumeLayout(false);
	}
	private System.Windows.Forms.TextBox itsTextBoxConsole;
	private System.Windows.Forms.Label itsLabelProgress;
	private System.Windows.Forms.Panel panel1;
}
