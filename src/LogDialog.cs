/*
 * Keeps one program-wide text log in a static string and shows it in a read-only dialog.
 * LogMessage can be called from any thread: it appends a timestamped line, passes the whole log to
 * ExceptionLogger and raises a static event. Each dialog subscribes to that event in its
 * constructor and unsubscribes when closing, and on each event it replaces its text box content
 * with the full log on the UI thread. The log can be copied to the clipboard or saved through a
 * file dialog, and SaveLog writes it to a timestamped file without any dialog being open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Utilities;


using SelveDex.Controls;

/**
 * @class
 *  LogDialog
 * @brief
 * This form displays a log message (txt-formatted) and provides basic 
 * controls to save the log.
 * @remark
 *  this log is actually a concatenated string of exceptions, which are
 *  logged with Utilities/ExceptionLogger.cs, and from some other messages.
 */

public class LogDialog : System.Windows.Forms.Form
{
    /// <summary>
    /// Shared by every dialog and by the static methods. It stays null until the first LogMessage,
    /// so GetLog returns null and a dialog opened before any message shows an empty box.
    /// </summary>
    private static string itsTextLog;
    private System.Windows.Forms.TextBox itsTextBoxConsole;
    private DravovexLinkLabel itsLinkLabelClose;

    private DravovexLabel itsLabelVersion;
    private DravovexLabel itsLabelCopyRight;
    private DravovexLinkLabel itsLinkLabelCopyToClipboard;
    private DravovexLinkLabel itsLinkLabelToTextFile;
    private Panel panel1;
    private DravovexLabel itsLabelHeader;

    public delegate void LogChangedEventHandler();
    private static LogChangedEventHandler itsLogChanged;

    /// <summary>
    /// MethodImplOptions.Synchronized on these static accessors locks on the LogDialog type object,
    /// which is the same lock LogMessage takes while appending.
    /// </summary>
    public static event LogChangedEventHandler EventLogChanged
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            itsLogChanged += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            itsLogChanged -= value;
        }
    }

	public LogDialog()
    {        
        InitializeComponent();

        Text = LanguageData.itsDravovexUpdater;
        itsLabelHeader.Text = "LOG";
        itsLinkLabelClose.Text = LanguageData.itsOK;
        itsLinkLabelCopyToClipboard.Text = LanguageData.itsLogCopyToClipboard;
        itsLinkLabelToTextFile.Text = LanguageData.itsLogSaveToFile;

        // The dialog starts with the log as it stands now, and later messages arrive through
        // UpdateTextLog.
        itsTextBoxConsole.Text = itsTextLog;
        Util.ScrollToEnd(itsTextBoxConsole);

        // After this subscription, every LogMessage call refreshes this dialog until OnClosing
        // removes the handler.
        itsLogChanged += UpdateTextLog;

        itsLabelCopyRight.Text = LanguageData.itsCopyRight;
        itsLabelVersion.Text = LanguageData.itsMainFooterVersion + " " + Constants.itsCurrentUpdaterVersion;


        try
        {
            BackgroundImage = new System.Drawing.Bitmap(Util.LoadResource(Constants.path_BackgroundSmall));
        }
        catch (Exception e)
        {
            Console.WriteLine("background loading error:" + e);
        }
	}

    public static string GetLog()
    {
        return itsTextLog;
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        Console.WriteLine("close");
        // The delegate is static, so without this removal it would keep the closed dialog
        // reachable and later messages would still call into its text box.
        itsLogChanged -= UpdateTextLog;
        base.OnClosing(e);
    }

    void UpdateTextLog()
    {
        // LogMessage may run on any thread, so the update is marshalled to the UI thread. Invoke
        // blocks the caller until it has run. Before the dialog has a window there is nothing to
        // invoke on; the next update shows the whole log.
        if (!itsTextBoxConsole.IsHandleCreated) return;
        this.itsTextBoxConsole.Invoke((MethodInvoker)delegate
        {
            itsTextBoxConsole.Text = itsTextLog;
            Util.ScrollToEnd(itsTextBoxConsole);
        });
    }

    /// <summary>
    /// This can be called from any other class of this program in order
    /// to add messages to the log.
    /// </summary>
    /// <param name="theMessage">Log Message.</param>
    public static void LogMessage(string theMessage)
    {
        // Each entry looks like "[09:05:03]: text" followed by a newline. The log only ever grows.
        // Callers on other threads append one at a time, under the type's lock as the event's
        // accessors take it.
        lock (typeof(LogDialog))
        {
        itsTextLog += "[" + string.Format("{0:00}:{1:00}:{2:00}", DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second) + "]: " + theMessage + Environment.NewLine;
        ExceptionLogger.SetProgramLog(itsTextLog);
        }
		
        // The delegate is null while no dialog is subscribed; it is read once, as a dialog may
        // unsubscribe meanwhile.
        LogChangedEventHandler aHandler = itsLogChanged;
        if (aHandler != null)
        {
            aHandler();
        }
    }
    /**
     * @brief
     * Saves the current viewing log into file
     * @param[in] theFilePrefix Prefix for this file
     * @bug This method saves to a fixed directory! much easier.
     */
    public static void SaveLog(String theFilePrefix)
    {
        // create, if not existent.
        if (!Directory.Exists(Constants.path_ErrorLogs))
            Directory.CreateDirectory(Constants.path_ErrorLogs);

        // Date and time parts are not zero-padded, so with prefix "Crash" at 14:07:09 the name
        // ends in "__14-7-9.txt". The path below uses the Desktop folder, not the directory
        // created above.
        String aSaveFileName = "Dravovex_" + theFilePrefix + " - "
            + DateTime.Now.Day + "."
            + DateTime.Now.Month + "."
            + DateTime.Now.Year + "__"
            + DateTime.Now.Hour + "-"
            + DateTime.Now.Minute + "-"
            + DateTime.Now.Second
            + ".txt";

        using (StreamWriter logfile = new StreamWriter(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.Desktop), aSaveFileName
            )))
        {
        logfile.Write(itsTextLog);
        logfile.Close();
        }
    }
    /**
     * @brief
     * saves the current viewing log into file, and warns user.
     * @param[in] theFilePrefix Prefix for this file.
     * @param[in] theMessage the message to show in a messagebox.
     */
    public static void SaveLogAndWarnUser(String theFilePrefix, String theMessage)
    {
        // MessageBox.Show blocks until the user dismisses it, so the message is logged and saved
        // only afterwards, and it becomes the last entry in the saved file.
        MessageBox.Show(theMessage);
        LogMessage(theMessage);
        SaveLog(theFilePrefix);
    }

    #region events...

    void OnButtonSaveToFileClick(object sender, EventArgs e)
    {
        SaveFileDialog dlgSaveFile = new SaveFileDialog();
        dlgSaveFile.FileName = "log.txt";
        dlgSaveFile.Filter = "txt files (*.txt)|*.txt";
        dlgSaveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        if (dlgSaveFile.ShowDialog(this) == DialogResult.OK)
        {
            // The stream comes from the chosen file, so the log is written as UTF-8 under whatever
            // name the user picked.
            using (TextWriter tw = new StreamWriter(dlgSaveFile.OpenFile(),System.Text.Encoding.UTF8))
            {
            tw.Write(itsTextLog);
            tw.Close();
            }
            // This line is logged after the file is written, so it does not appear in the file
            // just saved.
            LogMessage("Saved log to " + dlgSaveFile.FileName);
        }
    }

    void OnButtonCopyToClipboardClick(object sender, EventArgs e)
    {
        // Clipboard.SetText throws on a null or empty string, which is what the log holds before
        // any message.
        if (!string.IsNullOrEmpty(itsTextLog))
        {
            System.Windows.Forms.Clipboard.SetText(itsTextLog);
        }
    }

    void OnLinkLabelCloseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Close();
    }
    #endregion

    #region Styling
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Selecting all and then deselecting leaves the text box with no highlighted text when the
        // form first shows.
        itsTextBoxConsole.SelectAll();
        itsTextBoxConsole.DeselectAll();
    }
      #region ControlDesigner
    /// <summary>
    /// The placeholder texts set here are overwritten in the constructor. The panel's background is
    /// black with alpha 180, so the form's background image shows through it.
    /// </summary>
    private void InitializeComponent()
    {
            this.itsTextBoxConsole = new System.Windows.Forms.TextBox();
            this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.itsLinkLabelClose = new SelveDex.Controls.DravovexLinkLabel();
            this.itsLinkLabelToTextFile = new SelveDex.Controls.DravovexLinkLabel();
            this.itsLinkLabelCopyToClipboard = new SelveDex.Controls.DravovexLinkLabel();
            this.itsLabelCopyRight = new SelveDex.Controls.DravovexLabel();
            this.itsLabelVersion = new SelveDex.Controls.DravovexLabel();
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
            this.itsTextBoxConsole.TabIndex = 6;
            // 
            // itsLabelHeader
            // 
            this.itsLabelHeader.AutoSize = true;
            this.itsLabelHeader.IsHeader = true;
            this.itsLabelHeader.IsSmall = false;
            this.itsLabelHeader.Location = new System.Drawing.Point(23, 52);
            this.itsLabelHeader.Name = "itsLabelHeader";
            this.itsLabelHeader.Size = new System.Drawing.Size(246, 35);
            this.itsLabelHeader.TabIndex = 9;
            this.itsLabelHeader.Text = "LUDWIGLABEL1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel1.Controls.Add(this.itsLinkLabelClose);
            this.panel1.Controls.Add(this.itsLinkLabelToTextFile);
            this.panel1.Controls.Add(this.itsLinkLabelCopyToClipboard);
            this.panel1.Controls.Add(this.itsTextBoxConsole);
            this.panel1.Location = new System.Drawing.Point(0, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 300);
            this.panel1.TabIndex = 10;
            // 
            // itsLinkLabelClose
            // 
            this.itsLinkLabelClose.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelClose.IsHeader = false;
            this.itsLinkLabelClose.IsSmall = false;
            this.itsLinkLabelClose.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelClose.Location = new System.Drawing.Point(373, 267);
            this.itsLinkLabelClose.Name = "itsLinkLabelClose";
            this.itsLinkLabelClose.Size = new System.Drawing.Size(238, 26);
            this.itsLinkLabelClose.TabIndex = 43;
            this.itsLinkLabelClose.TabStop = true;
            this.itsLinkLabelClose.Text = "LUDWIGLINKLABEL1";
            this.itsLinkLabelClose.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.itsLinkLabelClose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkLabelCloseLinkClicked);
            // 
            // itsLinkLabelToTextFile
            // 
            this.itsLinkLabelToTextFile.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelToTextFile.AutoSize = true;
            this.itsLinkLabelToTextFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelToTextFile.IsHeader = false;
            this.itsLinkLabelToTextFile.IsSmall = false;
            this.itsLinkLabelToTextFile.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelToTextFile.Location = new System.Drawing.Point(23, 267);
            this.itsLinkLabelToTextFile.Name = "itsLinkLabelToTextFile";
            this.itsLinkLabelToTextFile.Size = new System.Drawing.Size(73, 21);
            this.itsLinkLabelToTextFile.TabIndex = 8;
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
            this.itsLinkLabelCopyToClipboard.Location = new System.Drawing.Point(23, 243);
            this.itsLinkLabelCopyToClipboard.Name = "itsLinkLabelCopyToClipboard";
            this.itsLinkLabelCopyToClipboard.Size = new System.Drawing.Size(138, 21);
            this.itsLinkLabelCopyToClipboard.TabIndex = 7;
            this.itsLinkLabelCopyToClipboard.TabStop = true;
            this.itsLinkLabelCopyToClipboard.Text = "TOCLIPBOARD";
            this.itsLinkLabelCopyToClipboard.Click += new System.EventHandler(this.OnButtonCopyToClipboardClick);
            // 
            // itsLabelCopyRight
            // 
            this.itsLabelCopyRight.IsHeader = false;
            this.itsLabelCopyRight.IsSmall = true;
            this.itsLabelCopyRight.Location = new System.Drawing.Point(409, 412);
            this.itsLabelCopyRight.Name = "itsLabelCopyRight";
            this.itsLabelCopyRight.Size = new System.Drawing.Size(202, 23);
            this.itsLabelCopyRight.TabIndex = 12;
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
            this.itsLabelVersion.TabIndex = 11;
            this.itsLabelVersion.Text = "dravovexLabel1";
            this.itsLabelVersion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // LogDialog
            // 
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.ControlBox = false;
            this.Controls.Add(this.itsLabelCopyRight);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.itsLabelVersion);
            this.Controls.Add(this.itsLabelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogDialog";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Logwindow";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
    }
    #endregion
    #endregion
}
