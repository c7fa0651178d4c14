/*
 * Shows network test log lines in a read-only console box and lets the user copy or save them,
 * followed by the text from LogDialog.GetLog(). If the dialog is built with a NetworkTest, OnLoad
 * replays that test's stored Messages. Otherwise it starts a new test, and the test's log and
 * finished events feed AddString, EnableButton and ChangeProgressMessage. These helpers go through
 * Invoke so they can safely update controls when called from the test's events. While a test runs,
 * the copy, save and close links stay hidden; they reappear when it finishes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.IO;
using SelveDex;
using SelveDex.Utils;
using SelveDex.Controls;

public partial class NetTestDialog: Form	
{
	NetworkTest itsNetTest;
	/// <summary>
	/// Holds every formatted line added so far. It is the single text source for the console box,
	/// the clipboard copy and the saved file.
	/// </summary>
	string itsLog = "";
	
	///<summary>
	/// Constructor
	///</summary>
	public NetTestDialog()
	{			
		InitializeComponent();
		UpdateLanguage();
	    try
	    {
	        BackgroundImage = new Bitmap(Util.LoadResource(Constants.path_BackgroundSmall));
	    }
	    catch(Exception e)
	    {
	        System.Console.WriteLine("background loading error:" + e);
	    }
	}
	///<summary>
	/// Constructor
	///</summary>
	public NetTestDialog(NetworkTest theTest)
	{			
		InitializeComponent();
		UpdateLanguage();
		itsNetTest = theTest;
		
	    try
	    {
	        BackgroundImage = new Bitmap(Util.LoadResource(Constants.path_BackgroundSmall));
	    }
	    catch(Exception e)
	    {
	        System.Console.WriteLine("background loading error:" + e);
	    }
	}
	

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		
		// Skipping this at design time keeps the forms designer from replaying messages or
		// starting a real test.
		if (DesignMode == false)
        {
			if (itsNetTest != null)
			{
				foreach(LogMessage aMessage in itsNetTest.Messages)
		    	{
		    		AddString(aMessage);
		    	}
			}
			else
			{
				
				StartTesting();
			}
		}
	}
	
	
	///<summary>
	///Called to update language.
	///</summary>
	///<returns>
	///void.
	///</returns>
	private void UpdateLanguage()
	{
		Text = LanguageData.itsDravovexUpdater;
		itsLabelHeader.Text = LanguageData.itsConfigSystemTest;
		
		itsLinkLabelCopyToClipboard.Text = LanguageData.itsResultCopyToClipboard;
		itsLinkLabelToTextFile.Text = LanguageData.itsResultSaveToFile;
		itsLinkLabelClose.Text = LanguageData.itsOK;
		
		itsLabelCopyRight.Text = LanguageData.itsCopyRight;
	    itsLabelVersion.Text = string.Format("{0} {1}", LanguageData.itsMainFooterVersion, Constants.itsCurrentUpdaterVersion);
	}
	
	
	private void StartTesting()
	{
		itsTextBoxConsole.Clear();
		itsLog = "";
		EnableButton(false);
		ChangeProgressMessage(LanguageData.itsTestRunning);
		itsNetTest = new NetworkTest();
		itsNetTest.EventLog += OnNetTestLog;
		itsNetTest.EventFinished += OnNetTestFinished;
		itsNetTest.Start();
		
		// The handler stops a test that is still running when the dialog closes. A finished test
		// has already set itsNetTest to null, so it is not stopped again. Each call to
		// StartTesting adds another such handler.
		FormClosing += delegate(object sender, FormClosingEventArgs e)
		{
			if (itsNetTest != null)
			{
				itsNetTest.Stop();    	
			}
			itsNetTest = null;
		};
	}
	
	void OnNetTestLog (object sender, NetworkTestLogEventArgs e)
	{
		AddString(e.LogMessage);
	}
	
	void OnNetTestFinished (object sender, NetworkTestFinishedEventArgs e)
	{
		EnableButton(true);
    	ChangeProgressMessage(e.FinishedOK == true ? LanguageData.itsTestFinished : LanguageData.itsTestFinishedErrors);
    	// Clearing the reference here makes the FormClosing handler skip Stop for a test that has
    	// already ended.
    	itsNetTest = null;
	}
	
	void OnButtonCopyToClipBoardClick(object sender, EventArgs e)
	{
		string log = itsLog + Environment.NewLine + Environment.NewLine + LogDialog.GetLog();
		Clipboard.SetText(log);
	}
	
	void OnButtonSaveToFileClick(object sender, EventArgs e)
	{
		SaveFileDialog saveFileDialog1 = new SaveFileDialog();
		saveFileDialog1.FileName = "systest.txt";
		saveFileDialog1.Filter = "txt files (*.txt)|*.txt";
		saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
		if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
		{
			using (TextWriter tw = new StreamWriter(saveFileDialog1.OpenFile(), Encoding.UTF8))
			{
			tw.Write(itsLog);
			tw.WriteLine();
			tw.WriteLine();
			tw.Write(LogDialog.GetLog());
			tw.Close();
			}
		}	
	}
	
	
	public void AddString(LogMessage theMessage)
    {
    	// For a message at 9:05:07 with text "Ping ok", this appends "[09:05:07]: Ping ok " and
    	// then a newline. The "{3} {4}" format is what leaves the space before the newline.
    	itsLog += string.Format("[{0:00}:{1:00}:{2:00}]: {3} {4}", theMessage.itsTime.Hour, theMessage.itsTime.Minute, theMessage.itsTime.Second, theMessage.itsMessage, Environment.NewLine);
    	// Invoke runs on the box's UI thread and waits for it to finish. Each call replaces the
    	// box's text with the whole log and then scrolls to the end.
    	itsTextBoxConsole.Invoke(new MethodInvoker(()=>
            {
                itsTextBoxConsole.Text = itsLog;
                Util.ScrollToEnd(itsTextBoxConsole);
            }));
    }
	
	///<summary>
	///Enables or disables Buttons
	///</summary>
	///<returns>
	///void.
	///</returns>
	private void EnableButton(bool theEnable)
	{
		// When called from a thread other than the UI thread, the method re-runs itself on the UI
		// thread with the same argument and returns.
		if (InvokeRequired)
		{
			Invoke(new Action<bool>(EnableButton), theEnable);
			return;
		}
		itsLinkLabelCopyToClipboard.Visible = theEnable;
		itsLinkLabelToTextFile.Visible = theEnable;
		itsLinkLabelClose.Visible = theEnable;
	}
	
	///<summary>
	///Changes progress message
	///</summary>
	///<returns>
	///void.
	///</returns>
	private void ChangeProgressMessage(string theMessage)
	{
		// The label text is always set through Invoke, so the method can be called from either the
		// UI thread or the test's event threads.
		itsLabelProgress.Invoke(new MethodInvoker(() => itsLabelProgress.Text = theMessage));   
	}
	
	
	private void ItsLinkLabelCloseLinkClicked (object sender, LinkLabelLinkClickedEventArgs e)
	{
		DialogResult = DialogResult.OK;
		Close();
	}
	
}
