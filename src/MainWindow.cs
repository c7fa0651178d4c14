/*
 * Runs a borderless launcher window that moves through a series of full-width pages: system check,
 * update check, updater or game update offer, torrent download with unpacking, a support
 * questionnaire with a network test, and finally game start. Each page raises events that
 * MainWindow handles by calling ForwardToControl with the next page, which hides the page shown
 * before it. Work from the update service, the torrent loader, the network test and timers arrives
 * on other threads, so every method that touches controls first marshals itself onto the UI thread
 * with Invoke. The torrent loader, the unpack progress and the stored game version are shared
 * between the download, progress and finish handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Timers;
using System.Windows.Forms;
using System.Threading;
using SelveDex;
using SelveDex.CustomForms;
using System.Reflection;
using SelveDex.Controls;
using SelveDex.MainControls;
using SelveDex.Utils;
using Timer = System.Threading.Timer;
using SelveDex.Windows;

public class MainWindow : Form
{
    private DownloaderControl itsControlDownloader;
    private UpToDateControl   itsControlUpToDate;
    private UpdateAvailableControl itsControlUpdateAvailableGame;
    private UpdateAvailableControl itsControlUpdateAvailableDownloader;
    private UpdateChecking    itsControlUpdateChecking;
    private SysCheckControl   itsControlSysCheck;
    private SupportProxyServerControl itsControlSupportProxy;
    private SupportProxyServerConfigControl itsControlSupportProxyConfig;
    private SupportFirewallControl itsControlSupportFirewall;
    private SupportSystemTestControl itsControlSystemTest;
    private SupportSystemTestRunning itsControlSystemTestRunning;
    private SupportSystemTestFailedControl itsControlSystemTestFailed;
    private SupportSystemTestOKControl itsControlSystemTestOK;
    private SupportSystemTestSkipControl itsControlSystemTestSkip;
    private UpdateSkippedControl itsControlUpdateSkipped;
    private DravovexNotFoundControl itsControlNotFound;
    private DeveloperChooseVersionControl itsControlDeveloperVersionChooser;

    /// <summary>
    /// Every page shown so far, in order and with repeats. Only the last entry is the visible one,
    /// and ForwardToControl hides it when a new page arrives.
    /// </summary>
    private List<DravovexMainBaseControl> itsHistoryControls = new List<DravovexMainBaseControl>();
    /// <summary>
    /// False when the stored game version is exactly 0.0.1. In that case the update page shows no
    /// current version and the downloader offers no skip.
    /// </summary>
    private bool itsIsCurrentVersionOK;
    private DravovexTorrentLoader itsDravovexTorrentLoader;
    private NetworkTest itsNetTest;
    private ConnectionInfoWindow itsWindowInfo;
    private bool itsConnectMessageDisplayed;
    /// <summary>
    /// Client point where the left button was pressed. It stays null while no drag is in progress.
    /// </summary>
    private Point? itsOldMousePoint = null;
    /// <summary>
    /// Version picked on the developer chooser page. A worker thread replaces it with the result of
    /// GetDeepInfo before the download starts.
    /// </summary>
    private VersionInfo itsForcedVersion;
    /// <summary>
    /// Stays null during the torrent download. The first unpack progress callback sets it, and from
    /// then on the progress bar shows unpack progress instead of torrent progress. Nothing in this
    /// class sets it back to null.
    /// </summary>
    private float? itsUnpackState = null;
    private Version itsGameVersionCurrent;
    /// <summary>
    /// Delay before an automatic game start. It is created only by DoStartGame(true), and the
    /// config and log dialogs pause it while they are open.
    /// </summary>
    private System.Timers.Timer itsTimerExit;
    private NetTestDialog itsDialogNetTest;
    /// <summary>
    /// True while the config or log dialog is open. DoStartGame checks it so the start timer does
    /// not run behind a modal dialog.
    /// </summary>
    private bool itsDialogActive;

    public MainWindow()
    {
        InitializeComponent();

        // All pages are created up front but are added to Controls only when ForwardToControl
        // first shows them.
        itsControlSysCheck = new SysCheckControl();
        itsControlUpdateChecking = new UpdateChecking();
        itsControlUpdateAvailableDownloader = new UpdateAvailableControl();
        itsControlUpdateAvailableGame = new UpdateAvailableControl();
        itsControlUpToDate = new UpToDateControl();
        itsControlDownloader = new DownloaderControl();
        itsControlSupportProxy = new SupportProxyServerControl();
        itsControlSupportProxyConfig = new SupportProxyServerConfigControl();
        itsControlSupportFirewall = new SupportFirewallControl();
        itsControlSystemTest = new SupportSystemTestControl();
        itsControlSystemTestRunning = new SupportSystemTestRunning();
        itsControlSystemTestFailed = new SupportSystemTestFailedControl();
        itsControlSystemTestOK = new SupportSystemTestOKControl();
        itsControlSystemTestSkip = new SupportSystemTestSkipControl();
        itsControlUpdateSkipped = new UpdateSkippedControl();
        itsControlNotFound = new DravovexNotFoundControl();
        itsControlDeveloperVersionChooser = new DeveloperChooseVersionControl();
        itsWindowInfo = new ConnectionInfoWindow();

        // The two language links start hidden. Clicking the current-language link toggles them.
        itsLinkLabelDeutsch.Visible = false;
        itsLinkLabelEnglish.Visible = false;

        DoubleBuffered = true;
        try
        {
            // If the icon resource cannot be loaded, the error is only written to the console and
            // the form keeps its default icon.
            Icon = Icon.FromHandle(new Bitmap(Util.LoadResource(Constants.path_Icon)).GetHicon());
        }
        catch(Exception e)
        {
            Console.WriteLine("icon loading error:" + e);
        }

		// The form has no border, so dragging anywhere on its own surface moves the window.
		MouseDown += OnMouseDown;
		MouseUp   += OnMouseUp;
		MouseMove += OnMouseMove;
    }

    private void OnMouseUp(object sender, MouseEventArgs e)
    {
        itsOldMousePoint = null;
    }

    private void OnMouseDown(object sender, MouseEventArgs e)
    {
        if(e.Button == MouseButtons.Left)
        {
            itsOldMousePoint = e.Location;
        }
    }

    private void OnMouseMove(object sender, MouseEventArgs e)
    {
        if(itsOldMousePoint != null)
        {
            // The window moves by the distance the cursor travelled from the press point. For
            // example, pressed at (100,50) and now at (110,45), the window shifts by +10 and -5.
            // Because the window follows the cursor, the cursor returns to the same client point
            // and the stored point can stay unchanged.
            Location = new Point(e.X - itsOldMousePoint.Value.X + Location.X, e.Y - itsOldMousePoint.Value.Y + Location.Y);
        }
    }

    private void OnMainFormClosed(object sender, FormClosedEventArgs e)
    {
        // Ends the whole process, including any download or test threads still running.
        Environment.Exit(0);
    }

    private void OnMainFormClosing(object sender, FormClosingEventArgs e)
    {        
        // The torrent is stopped before the form closes. The closed handler then ends the process.
        if (itsDravovexTorrentLoader != null)
        {
            itsDravovexTorrentLoader.StopTorrent();
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Subscriptions and the startup flow run only at runtime, not in the designer. They are
        // wired before DoSystemCheck so that the update check's completion events cannot be
        // missed.
        if(!DesignMode)
        {
            //Event-Sub
            FormClosing         += OnMainFormClosing;
			FormClosed          += OnMainFormClosed;

            itsControlSysCheck.EventContinue += OnControlSystemCheckContinue;
            WebServiceConnection.EventUpdateCheckFinished          += OnUpdateCheckFinished;
            WebServiceConnection.EventUpdateCheckFailed            += OnUpdateCheckFailed;
            itsControlUpdateAvailableDownloader.EventDoUpdate += OnDoUpdateDownloader;
            itsControlUpdateAvailableGame.EventDoUpdate       += OnUpdateGameDoUpdate;
            itsControlUpdateAvailableGame.EventSkipUpdate       += OnUpdateGameSkip;
            itsControlDownloader.EventSkipUpdate             += OnDownloaderSkipUpdate;
            itsControlDownloader.EventDownloadProblems       += OnControlDownloaderProblems;
            itsControlDownloader.EventDetails                += OnDownloadControlDetails;
            itsControlUpdateSkipped.EventContinue            += OnControlUpdateSkippedContinue;
            itsControlUpToDate.EventContinue						+= OnControlUpToDateContinue;
            itsControlSupportProxy.EventContinue             += OnControlSupportProxyContinue;
            itsControlSupportProxyConfig.EventContinue       += OnControlSupportProxyConfigContinue;
            itsControlSupportFirewall.EventContinue          += OnControlSupportFirewallContinue;
            itsControlSystemTest.EventContinue               += OnSkipSystemTest;
            itsControlSystemTest.EventDoTest                 += OnDoSystemTest;
            itsControlSystemTestRunning.EventContinue        += OnControlSystemTestRunningSkip;
            itsControlSystemTestRunning.EventDetails         += OnControlSystemTestRunningDetails;
            itsControlSystemTestOK.EventContinue             += OnSystemTestFinishedOK;
            itsControlSystemTestSkip.EventContinue           += OnControlSystemTestSkipContinue;
            
            UpdateLanguage();
            DoSystemCheck();
        }
    }

    /// <summary>
    /// Shows a page and records it in the history. It can be called from any thread because it
    /// re-invokes itself on the UI thread.
    /// </summary>
    private void ForwardToControl(DravovexMainBaseControl theControl)
    {
        if(InvokeRequired)
        {
            Invoke(new Action<DravovexMainBaseControl>(ForwardToControl), theControl);
            return;
        }

        if(!Controls.Contains(theControl))
        {
            Controls.Add(theControl);
        }

        // Every page sits at the same spot below the header area of the background.
        theControl.Location = new Point(0, 258);

        if(itsHistoryControls.Count == 0)
        {
            theControl.Visible = true;
        }
        else
        {
            // Layout is suspended so the new page appears and the old one disappears in a single
            // layout pass.
            SuspendLayout();
            DravovexMainBaseControl lastControl = itsHistoryControls[itsHistoryControls.Count - 1];
            theControl.Visible = true;
            lastControl.Visible = false;
            ResumeLayout();
        }

        itsHistoryControls.Add(theControl);
    }

    private void UpdateLanguage()
    {
        // For any language other than English or German, the current-language link keeps its
        // previous text.
        if(LanguageData.CurrentLanguage == LanguageData.DravovexLanguageType.English)
        {
            itsLinkLabelLanguageCurrent.Text = LanguageData.itsMainFooterEnglish;
        }
        else if(LanguageData.CurrentLanguage == LanguageData.DravovexLanguageType.German)
        {
            itsLinkLabelLanguageCurrent.Text = LanguageData.itsMainFooterGerman;
        }
        itsLinkLabelDraretro.Text = LanguageData.itsCopyRight;
        itsLabelVersion.Text = string.Format("{0} {1}", LanguageData.itsMainFooterVersion, Constants.itsCurrentUpdaterVersion);
        itsLinkLabelConfig.Text = LanguageData.itsConfig;

        // The release-notes links are set only once the update service has returned localized
        // version info. CheckGameUpdates calls this method again for that reason.
        if(WebServiceConnection.NewGameVersionInfo != null && WebServiceConnection.NewGameVersionInfo.CurrentLocalization != null)
        {
            itsControlUpdateAvailableGame.ReleaseNotesUrl = WebServiceConnection.NewGameVersionInfo.CurrentLocalization.Url;
            itsControlDownloader.ReleaseNotesUrl = WebServiceConnection.NewGameVersionInfo.CurrentLocalization.Url;
        }
    }

    /// <summary>
    /// Both archives are read from the modules folder and unpacked into the game folder. bin.zip is
    /// required, and defaultgames.zip is skipped if it is absent.
    /// </summary>
    public void UnzipAll()
    {
        UnpackZip(Path.Combine(Constants.path_Modules, "bin.zip"), Constants.path_Game, false);
        UnpackZip(Path.Combine(Constants.path_Modules, "defaultgames.zip"), Constants.path_Game, true);
    }

    private void UnpackZip(string theZipPath, string theDestinationPath, bool theIsOptional)
    {
        if(File.Exists(theZipPath))
        {
            // The destination is created first, and the method pauses for 300 ms before
            // decompressing. Progress is reported through DecompressStatusChange.
            Directory.CreateDirectory(theDestinationPath);
            Thread.Sleep(300);

            Console.WriteLine("Unpacking:" + theZipPath + " to " + theDestinationPath);

            Util.DecompressFile(theZipPath, theDestinationPath, DecompressStatusChange);
        }
        else if(!theIsOptional)
        {
            // A missing required archive surfaces as a NullReferenceException carrying the archive
            // path. This aborts OnDownloadFinished before the new version is saved.
            throw new NullReferenceException("Couldn't find " + theZipPath + " in game directory");
        }
    }

    private void DecompressStatusChange(object theSender, Util.DecompressorEventArgs e)
    {
        // The stored value is later multiplied by 100 and truncated for the progress bar. For
        // example, 0.456 is shown as 45.
        itsUnpackState = e.Progress;
        UpdateDownloaderProgress();
    }

    /// <summary>
    /// Removes every subfolder of the tmp folder whose path does not end with the new version ID.
    /// For example, with ID 42, tmp/41 is deleted and tmp/42 is kept. Because the match is a suffix
    /// test, tmp/142 would also be kept. Without version info nothing is deleted, and a folder that
    /// cannot be deleted is logged while the loop continues.
    /// </summary>
    private void DeleteTmpPatches()
    {
        if(Directory.Exists(Constants.path_Tmp))
        {
            string[] dirs = Directory.GetDirectories(Constants.path_Tmp);
            foreach(string dirPath in dirs)
            {
                if(WebServiceConnection.NewGameVersionInfo != null)
                {
                    if(!dirPath.EndsWith(WebServiceConnection.NewGameVersionInfo.VersionID.ToString()))
                    {
                        try
                        {
                            Console.WriteLine("Deleting" + dirPath);
                            Directory.Delete(dirPath, true);
                        }
                        catch(Exception e)
                        {
                            LogDialog.LogMessage("Could not delete folder: " + dirPath + " \n " + e.Message + e.StackTrace);
                        }
                    }
                }
            }     
        }
    }

    private void DoSystemCheck()
    {
        // Reads the locally stored version info. That number is what the update checks compare
        // against.
        SerializedInformation aSerializedInfo = Util.DeSerializeVersion();
        VersionInfo aVersionInfo = aSerializedInfo.VersionInfo;

        itsGameVersionCurrent = new Version(aVersionInfo.VersionNumber);
        // The version string is compared exactly. 0.0.1 is the only value that marks the current
        // version as not OK.
        itsIsCurrentVersionOK = itsGameVersionCurrent.ToString() != "0.0.1";
        itsControlUpdateSkipped.CurrentVersion = itsGameVersionCurrent;
        
        //First Do the sys check
        if(!SysTestDialog.DoTests() && MainClass.GetConfigBool(MainClass.ConfigIDShowMinimumWarning))
        {
            ForwardToControl(itsControlSysCheck);
        }
        else
        {
            DoUpdateCheck();
        }
    }

    private void OnControlSystemCheckContinue(object sender, EventArgs e)
    {
         DoUpdateCheck();
    }

    private void DoUpdateCheck()
    {
        // The checking page is shown before the request starts. The result arrives through
        // EventUpdateCheckFinished or EventUpdateCheckFailed.
        ForwardToControl(itsControlUpdateChecking);
        WebServiceConnection.StartUpdateCheck();
    }

    /// <summary>
    /// May be raised off the UI thread. ForwardToControl marshals itself, and
    /// CheckDownloaderUpdates is invoked explicitly because it sets page properties directly.
    /// </summary>
    private void OnUpdateCheckFinished(object sender, EventArgs e)
    {
        if(MainClass.GetIsDeveloperMode())
        {
            // The chooser handlers are attached here, each time the update check finishes in
            // developer mode, rather than in OnLoad.
            itsControlDeveloperVersionChooser.EventContinue += OnDeveloperVersionChooserContinue;
            itsControlDeveloperVersionChooser.EventSkip += OnDeveloperVersionChooserSkip;
            ForwardToControl(itsControlDeveloperVersionChooser);
        }
        else
        {
            UpdateBackgroundImage();
            Invoke(new MethodInvoker(CheckDownloaderUpdates));
        }
    }

    private void OnUpdateCheckFailed(object theSender, EventArgs e)
    {
        // The connection error box is shown at most once per window, however often the check
        // fails. No page change happens here, so the checking page stays visible.
        if(!itsConnectMessageDisplayed)
        {
            itsConnectMessageDisplayed = true;
            MessageBox.Show(LanguageData.itsCouldNotConnect);
        }
    }

    void OnDeveloperVersionChooserSkip(object sender, EventArgs e)
    {
        // Skipping in developer mode goes straight to the skipped page and autostarts if
        // configured, without checking for updates.
        ForwardToControl(itsControlUpdateSkipped);
        if (MainClass.GetConfigBool(MainClass.ConfigIDAutostart))
        {
            DoStartGame(true);
        }
    }

    private void OnDeveloperVersionChooserContinue(object sender, EventArgs e)
    {
        itsForcedVersion = itsControlDeveloperVersionChooser.GetVersion();

        // GetDeepInfo runs on a worker thread so the UI stays responsive. The worker then forces
        // that version on the update service and starts the download.
        Thread deepLoader = new Thread(DownloadVersionInfoDeepThread);
        deepLoader.Start();
    }

    private void DownloadVersionInfoDeepThread()
    {
        itsForcedVersion = itsForcedVersion.GetDeepInfo();

        WebServiceConnection.ForceVersion(itsForcedVersion);

        DoDownloadGame();
    }

    private void UpdateBackgroundImage()
    {
        // The background download runs alongside the update flow. A missing or failed image leaves
        // the current background in place.
        Thread loadingThread = new Thread(ImageLoaderThread);
        loadingThread.Start();
    }

    private void CheckDownloaderUpdates()
    {
		// An updater update has priority. The game update check is only reached when the updater
		// is current.
		if(Constants.itsCurrentUpdaterVersion < WebServiceConnection.NewUpdaterVersion)
		{
            itsControlUpdateAvailableDownloader.ModeUpdater = true;
            itsControlUpdateAvailableDownloader.CurrentVersion = Constants.itsCurrentUpdaterVersion;
            itsControlUpdateAvailableDownloader.NewVersion = WebServiceConnection.NewUpdaterVersion;
            ForwardToControl(itsControlUpdateAvailableDownloader);
        }
        else
        {
            CheckGameUpdates();
        }
    }

    private void ImageLoaderThread()
    {
        // Without version info or a localization there is no image URL, so nothing is downloaded.
        if (WebServiceConnection.NewGameVersionInfo == null)
        {
            return;
        }

        if(WebServiceConnection.NewGameVersionInfo.CurrentLocalization == null)
        {
            return;
        }

        string imagePath = Path.Combine(Constants.path_Tmp, "back.png");
        // The image is saved as back.png in the tmp folder and applied only if the download
        // reports success.
        if(Util.DownloadFileTo(WebServiceConnection.NewGameVersionInfo.CurrentLocalization.ImageURL, imagePath))
        {
            SetBackgroundImage(imagePath);
        }
    }

    private void SetBackgroundImage(string theImagePath)
    {
        if(InvokeRequired)
        {
            Invoke(new Action<string>(SetBackgroundImage), theImagePath);
            return;
        }

        try
        {
            // A file that is not a valid image is logged and the previous background stays.
            BackgroundImage = new Bitmap(theImagePath);
        }
        catch(Exception e)
        {
            Console.WriteLine("could not set background image:" + e);
        }
    }

	private void OnDoUpdateDownloader(object theSender, EventArgs e)
	{
		// The updater does not update itself. It opens the download page and ends the process.
		MainClass.OpenURL("http://www.game-updates.example/download");
        Environment.Exit(0);
	}

    private void CheckGameUpdates()
    {
        // When the local game version is older, the update page is shown. Otherwise the up-to-date
        // page is shown, and with autostart the game launches after the timer delay.
        if(itsGameVersionCurrent < WebServiceConnection.NewGameVersion)
        {
            itsControlUpdateAvailableGame.ModeUpdater = false;
            // A null current version tells the page that there is no usable installed version.
            itsControlUpdateAvailableGame.CurrentVersion = itsIsCurrentVersionOK ? itsGameVersionCurrent : null;
            itsControlUpdateAvailableGame.NewVersion = WebServiceConnection.NewGameVersion;
            UpdateLanguage();
            ForwardToControl(itsControlUpdateAvailableGame);
        }
        else
        {
            itsControlUpToDate.CurrentVersion = itsGameVersionCurrent;
            ForwardToControl(itsControlUpToDate);
            if (MainClass.GetConfigBool(MainClass.ConfigIDAutostart))
            {
                DoStartGame(true);
            }
        }
    }

    private void OnUpdateGameDoUpdate(object sender, EventArgs e)
    {
        DoDownloadGame();
    }

    private void OnUpdateGameSkip(object sender, EventArgs e)
    {
        SkipUpdate();
    }

    private void DoDownloadGame()
    {
        // Skip is offered only when an installed version is usable. Otherwise the game can only be
        // updated.
        itsControlDownloader.ShowSkip = itsIsCurrentVersionOK;
        itsControlDownloader.NewVersion = WebServiceConnection.NewGameVersion;
        itsControlDownloader.DownloadComplete = false;
        itsControlDownloader.DownloadInitializationRunning = true;
        ForwardToControl(itsControlDownloader);

        // The torrent downloads into the tmp folder. Stats events drive the progress display, and
        // the finished event triggers install and unpack.
        itsDravovexTorrentLoader = new DravovexTorrentLoader(Constants.path_Tmp, WebServiceConnection.NewGameVersionInfo.Torrent_Url);
        itsDravovexTorrentLoader.EventStatsUpdate += OnTorrentStatsUpdate;
        itsDravovexTorrentLoader.EventDownloadFinished += OnDownloadFinished;
        itsDravovexTorrentLoader.StartDownload();
    }

    private void OnDownloadControlDetails(object theSender, EventArgs e)
    {
        // The same connection info window instance is reused on every click, and it is kept
        // current by stats updates.
        itsWindowInfo.Show();
    }

    private void OnControlDownloaderProblems(object sender, EventArgs e)
    {
        DoSupportQuestionaire();
    }

    private void OnDownloaderSkipUpdate(object sender, EventArgs e)
    {
        SkipUpdate();
    }

    /// <summary>
    /// Shared by the update page and the downloader page. Any running torrent is stopped before the
    /// skipped page appears.
    /// </summary>
    private void SkipUpdate()
    {
        if(itsDravovexTorrentLoader != null)
        {
            itsDravovexTorrentLoader.StopTorrent();
        }
        ForwardToControl(itsControlUpdateSkipped);

        if (MainClass.GetConfigBool(MainClass.ConfigIDAutostart))
        {
            DoStartGame(true);
        }
    }

    private void OnControlUpToDateContinue(object sender, EventArgs e)
    {
        StartGame();
    }

    private void OnControlUpdateSkippedContinue(object sender, EventArgs e)
    {
        StartGame();
    }

    private void SetStatusToUnpack()
    {
        if(InvokeRequired)
        {
            Invoke(new MethodInvoker(SetStatusToUnpack));
            return;
        }

        // Setting DownloadComplete keeps UpdateDownloaderProgress from overwriting the unpack
        // message with download status texts.
        itsControlDownloader.DownloadComplete = true;
        itsControlDownloader.SetInfoText(LanguageData.itsUpdateUnpack);
    }

    /// <summary>
    /// Runs the install steps in a fixed order: downloaded files are moved into the modules folder,
    /// where UnzipAll looks for the archives; the archives are unpacked; and only then is the new
    /// version saved. If unpacking throws, the old version stays recorded.
    /// </summary>
    private void OnDownloadFinished(object sender, EventArgs e)
    {
        SetStatusToUnpack();

        foreach(string movePath in itsDravovexTorrentLoader.DownloadedFiles)
        {
            Util.MoveAndOverwrite(movePath, Path.Combine(Constants.path_Modules, Path.GetFileName(movePath)));
        }

        UnzipAll();
        Util.SerializeVersion(new SerializedInformation(WebServiceConnection.NewGameVersionInfo));

        if(!MainClass.GetIsDeveloperMode())
        {
            // There is a 500 ms pause before old patch folders in tmp are removed. Developer mode
            // keeps them.
            Thread.Sleep(500);
            DeleteTmpPatches();
        }

        itsDravovexTorrentLoader.StopTorrent();
        // After installing, the up-to-date page shows the version just downloaded.
        itsControlUpToDate.CurrentVersion = WebServiceConnection.NewGameVersion;
        ForwardToControl(itsControlUpToDate);
        if (MainClass.GetConfigBool(MainClass.ConfigIDAutostart))
        {
            DoStartGame(true);
        }
    }

    private void OnTorrentStatsUpdate(object sender, EventArgs e)
    {
        UpdateDownloaderProgress();
        UpdateConnectionInfoWindow();
    }

    private void UpdateConnectionInfoWindow()
    {
        if(InvokeRequired)
        {
            Invoke(new MethodInvoker(UpdateConnectionInfoWindow));
            return;
        }

        itsWindowInfo.UpdateValues(itsDravovexTorrentLoader);
    }

    private void UpdateDownloaderProgress()
    {
        if(InvokeRequired)
        {
            Invoke(new MethodInvoker(UpdateDownloaderProgress));
            return;
        }

        // Once unpacking has begun, the bar shows unpack percent with size and speed set to zero.
        // Before that, it shows the torrent's progress, size and speed.
        if(itsUnpackState != null)
        {
            itsControlDownloader.SetProgress((int) (itsUnpackState.Value * 100), 0, 0);
        }
        else
        {
            itsControlDownloader.SetProgress(
                itsDravovexTorrentLoader.GetProgress(), 
                itsDravovexTorrentLoader.GetDownloadSize(), 
                itsDravovexTorrentLoader.GetDownloadBytesPerSecond());
        }

        if(!itsControlDownloader.DownloadComplete) //If the downloaded pack is still beeing unpacked then do not update the unpacking text
        {
            // Below 10 bytes per second the initialisation text is shown. Above that, only the
            // hashing and downloading states change the text, and other states leave it as it was.
            if (itsDravovexTorrentLoader.GetDownloadBytesPerSecond() < 10U)
            {
                itsControlDownloader.SetInfoText(LanguageData.itsUpdateInit);
            }
            else
            {
                switch (itsDravovexTorrentLoader.GetState())
                {
                    case MonoTorrent.Common.TorrentState.Hashing:
                        itsControlDownloader.SetInfoText(LanguageData.itsUpdateHashing);
                        break;
                    case MonoTorrent.Common.TorrentState.Downloading:
                        itsControlDownloader.SetInfoText(LanguageData.itsUpdateDownloading);
                        break;
                }
            }
        }
    }
	
    /// <summary>
    /// With a wait, the game starts 3 seconds later on a timer thread, which gives the user time to
    /// open the config or log dialogs first. Without a wait, it starts immediately.
    /// </summary>
    private void DoStartGame(bool theDoWait)
    {
        Console.WriteLine("DoStartGame(" + theDoWait);
        if (theDoWait)
        {
            itsTimerExit = new System.Timers.Timer();
            itsTimerExit.Interval = 3000;
            // One start only: a failed start stays on the not-found page.
            itsTimerExit.AutoReset = false;
            itsTimerExit.Elapsed += (object sender, ElapsedEventArgs e) => {StartGame();};
            // If a dialog is open, the timer is left stopped. The dialog handler starts it when
            // the dialog closes, so the 3 seconds count from that moment.
            if (!itsDialogActive)
            {
                itsTimerExit.Start();
            }
        }
        else
        {
            StartGame();
        }
    }

    /// <summary>
    /// Launches dravovex.exe directly, not through the shell, with the game folder as working
    /// directory. The launcher process exits once the game started; else it shows the not-found
    /// page.
    /// </summary>
    private void StartGame()
    {
        try
        {
            ProcessStartInfo pInfo = new ProcessStartInfo(Path.Combine(Constants.path_Game, "dravovex.exe"), "-popupwindow");
            pInfo.WorkingDirectory = Constants.path_Game;
            pInfo.UseShellExecute = false;
            Process.Start(pInfo);
            // The launcher process ends as soon as the game process has been started.
            Environment.Exit(0);
        }
        catch(Exception e)
        {
            LogDialog.LogMessage("Could not start dravovex:" + e);
            // Reached when the executable cannot be started, for example if it is missing.
            // ForwardToControl marshals, so this is also safe to call from the timer thread.
            ForwardToControl(itsControlNotFound);

        }
    }

    /// <summary>
    /// The questionnaire pages are filled from the saved proxy settings before the first page is
    /// shown. The answers are written back in OnControlSupportFirewallContinue.
    /// </summary>
    private void DoSupportQuestionaire()
    {
        //fill proxy data from config file
        bool proxyUsed;
        String proxyHost;
        int proxyPort;
        MainClass.GetProxy(out proxyUsed, out proxyHost, out proxyPort);
        itsControlSupportProxy.IsProxyUsed = proxyUsed;
        itsControlSupportProxyConfig.ProxyHost = proxyHost;
        itsControlSupportProxyConfig.ProxyPort = proxyPort.ToString();

        //goto page 1: proxy ask
        ForwardToControl(itsControlSupportProxy);
    }

    private void OnControlSupportProxyContinue(object sender, EventArgs e)
    {
        // The proxy host and port page is shown only when a proxy is in use. Otherwise the flow
        // goes directly to the firewall page.
        if(itsControlSupportProxy.IsProxyUsed)
        {
            ForwardToControl(itsControlSupportProxyConfig);
        }
        else
        {
            ForwardToControl(itsControlSupportFirewall);
        }
    }

    private void OnControlSupportProxyConfigContinue(object sender, EventArgs e)
    {
        ForwardToControl(itsControlSupportFirewall);
    }

    private void OnControlSupportFirewallContinue(object sender, EventArgs e)
    {
        try
        {
            // If the port text does not parse, the answers are saved with port 8080, as
            // MainClass.GetProxy reads an unparseable port.
            int proxyPort = int.Parse(itsControlSupportProxyConfig.ProxyPort);
            // The proxy answers are saved before the system test page appears, so a following
            // network test can use them.
            MainClass.SetProxy(itsControlSupportProxy.IsProxyUsed, itsControlSupportProxyConfig.ProxyHost, proxyPort);
        }
        catch(Exception ex)
        {
            Console.WriteLine("Could not parse proxy port:" + ex);
            MainClass.SetProxy(itsControlSupportProxy.IsProxyUsed, itsControlSupportProxyConfig.ProxyHost, 8080);
        }

        ForwardToControl(itsControlSystemTest);
    }
    
    private void OnDoSystemTest(object sender, EventArgs e)
    {
        ForwardToControl(itsControlSystemTestRunning);
        // A new test is created for each run. Its log and finished events arrive through the
        // handlers below.
        itsNetTest = new NetworkTest();
        itsNetTest.EventLog += OnNetTestLog;
        itsNetTest.EventFinished += OnNetTestFinished;
        itsNetTest.Start();
    }
    
    private void OnControlSystemTestRunningDetails(object sender, EventArgs e)
    {
        // The dialog is modal. The field is set only while it is open, so log lines are forwarded
        // to it only during that time and are dropped once it closes.
        itsDialogNetTest = new NetTestDialog(itsNetTest);
        itsDialogNetTest.ShowDialog();
        itsDialogNetTest = null;
    }

    private void OnNetTestLog(object sender, NetworkTestLogEventArgs e)
    {
        if(itsDialogNetTest != null)
        {
            itsDialogNetTest.AddString(e.LogMessage);
        }
    }
    
    private void OnNetTestFinished(object sender, NetworkTestFinishedEventArgs e)
    {
        // Runs before itsNetTest is cleared, because the clipboard text reads the test's collected
        // messages. Invoke waits until it completes, so this order holds.
        UpdateClipboard();
        itsNetTest = null;
        if(e.FinishedOK)
        {
            ForwardToControl(itsControlSystemTestOK);
        }
        else
        {
            ForwardToControl(itsControlSystemTestFailed);
        }
    }

    private void UpdateClipboard()
    {
        if(InvokeRequired)
        {
            Invoke(new MethodInvoker(UpdateClipboard));
            return;
        }
        // The clipboard is written on the UI thread. The text is the checked firewall value on one
        // line, followed by every test message.
        Clipboard.SetText("Checked firewall:" + itsControlSupportFirewall.CheckedFirewall + Environment.NewLine + itsNetTest.AllMessagesInAString);
    }

    private void OnControlSystemTestRunningSkip(object sender, EventArgs e)
    {
        SkipNetTest();
    }
    
    private void OnSkipSystemTest(object sender, EventArgs e)
    {
        SkipNetTest();
    }

    private void SkipNetTest()
    {
        // Stops a test that is still running, so its finished event does not later switch away
        // from the skip page.
        if(itsNetTest != null)
        {
            itsNetTest.Stop();
            itsNetTest = null;
        }
        ForwardToControl(itsControlSystemTestSkip);
    }

    private void OnSystemTestFinishedOK(object sender, EventArgs e)
    {
        // Both OK and skip lead back to the downloader page, which is added to the history again.
        ForwardToControl(itsControlDownloader);
    }

    private void OnControlSystemTestSkipContinue(object sender, EventArgs e)
    {
        ForwardToControl(itsControlDownloader);
    }

    private void OnLinkLabelConfigClick(object sender, EventArgs e)
    {
        itsDialogActive = true;

        // The auto-start timer is paused while the modal dialog is open and restarted afterwards.
        // This also covers a timer that DoStartGame created but did not start because the dialog
        // was open.
        if (itsTimerExit != null)
        {
            itsTimerExit.Stop();
        }
        ConfigWindow aWindow = new ConfigWindow();
        aWindow.ShowDialog();
        if (itsTimerExit != null)
        {
            itsTimerExit.Start();
        }

        itsDialogActive = false;
    }

    private void OnLinkLabelLogClick(object sender, EventArgs e)
    {
        itsDialogActive = true;

        if (itsTimerExit != null)
        {
            itsTimerExit.Stop();
        }
        LogDialog aWindow = new LogDialog();
        aWindow.ShowDialog();
        if (itsTimerExit != null)
        {
            itsTimerExit.Start();
        }

        itsDialogActive = false;
    }
    
    private void OnLinkLabelLanguageCurrentClick(object sender, EventArgs e)
    {
        // The two language links are always shown or hidden together, so the English link's
        // visibility stands for both.
        if(itsLinkLabelEnglish.Visible)
        {
            itsLinkLabelDeutsch.Visible = false;
            itsLinkLabelEnglish.Visible = false;
        }
        else
        {
            itsLinkLabelDeutsch.Visible = true;
            itsLinkLabelEnglish.Visible = true;
        }
    }

    private void ItsLinkLabelDeutschClick(object sender, EventArgs e)
    {
        LanguageData.SetLanguage((int)LanguageData.DravovexLanguageType.German);
        // The chosen language number is written to a local file, and the footer texts are
        // refreshed immediately.
        Util.WriteLocalFile(((int)LanguageData.DravovexLanguageType.German).ToString());
        UpdateLanguage();
        itsLinkLabelDeutsch.Visible = false;
        itsLinkLabelEnglish.Visible = false;
    }

    private void ItsLinkLabelEnglishClick(object sender, EventArgs e)
    {
        LanguageData.SetLanguage((int)LanguageData.DravovexLanguageType.English);
        Util.WriteLocalFile(((int)LanguageData.DravovexLanguageType.English).ToString());
        UpdateLanguage();
        itsLinkLabelDeutsch.Visible = false;
        itsLinkLabelEnglish.Visible = false;
    }

    

    private void ItsLinkLabelDraretroClick(object sender, EventArgs e)
    {
        MainClass.OpenURL(LanguageData.itsCopyRightURL);
    }

    private void ItsPictureBoxMinimizeClick(object sender, EventArgs e)
    {
        WindowState = FormWindowState.Minimized;
    }

    private void ItsPictureBoxCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container when it exists, then lets the base form dispose the
        // controls.
        if(disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
        this.itsLabelVersion = new DravovexLabel();
        this.itsFlowLayoutPanelBottom = new DravovexFlowLayoutPanel();
        this.label3 = new DravovexLabel();
        this.itsLinkLabelConfig = new DravovexLinkLabel();
        this.label2 = new DravovexLabel();
        this.itsLinkLabelLog = new DravovexLinkLabel();
        this.label1 = new DravovexLabel();
        this.itsLinkLabelLanguageCurrent = new DravovexLinkLabel();
        this.dravovexLabel1 = new DravovexLabel();
        this.itsLinkLabelEnglish = new DravovexLinkLabel();
        this.itsLinkLabelDeutsch = new DravovexLinkLabel();
        this.itsLinkLabelDraretro = new DravovexLinkLabel();
        this.itsPictureBoxClose = new DravovexPictureBox();
        this.itsPictureBoxMinimize = new DravovexPictureBox();
        this.itsFlowLayoutPanelBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.itsPictureBoxClose)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itsPictureBoxMinimize)).BeginInit();
        this.SuspendLayout();
        // 
        // itsLabelVersion
        // 
        this.itsLabelVersion.AutoSize = true;
        this.itsLabelVersion.BackColor = System.Drawing.Color.Transparent;
        this.itsLabelVersion.IsHeader = false;
        this.itsLabelVersion.IsSmall = true;
        this.itsLabelVersion.Location = new System.Drawing.Point(3, 0);
        this.itsLabelVersion.Name = "itsLabelVersion";
        this.itsLabelVersion.Size = new System.Drawing.Size(181, 16);
        this.itsLabelVersion.TabIndex = 1;
        this.itsLabelVersion.Text = "Dravovex Updater Version 1.6";
        // 
        // itsFlowLayoutPanelBottom
        // 
        this.itsFlowLayoutPanelBottom.AutoSize = true;
        this.itsFlowLayoutPanelBottom.BackColor = System.Drawing.Color.Transparent;
        this.itsFlowLayoutPanelBottom.Controls.Add(this.itsLabelVersion);
        this.itsFlowLayoutPanelBottom.Controls.Add(this.label3);
        this.itsFlowLayoutPanelBottom.Controls.Add(this.itsLinkLabelConfig);
        this.itsFlowLayoutPanelBottom.Controls.Add(this.label2);
        this.itsFlowLayoutPanelBottom.Controls.Add(this.itsLinkLabelLog);
        this.itsFlowLayoutPanelBottom.Controls.Add(this.label1);
        this.itsFlowLayoutPanelBottom.Controls.Add(this.itsLinkLabelLanguageCurrent);
        this.itsFlowLayoutPanelBottom.Controls.Add(this.dravovexLabel1);
        this.itsFlowLayoutPanelBottom.Controls.Add(this.itsLinkLabelEnglish);
        this.itsFlowLayoutPanelBottom.Controls.Add(this.itsLinkLabelDeutsch);
        this.itsFlowLayoutPanelBottom.Location = new System.Drawing.Point(4, 706);
        this.itsFlowLayoutPanelBottom.Name = "itsFlowLayoutPanelBottom";
        this.itsFlowLayoutPanelBottom.Size = new System.Drawing.Size(853, 21);
        this.itsFlowLayoutPanelBottom.TabIndex = 2;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.IsHeader = false;
        this.label3.IsSmall = true;
        this.label3.Location = new System.Drawing.Point(190, 0);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(11, 16);
        this.label3.TabIndex = 7;
        this.label3.Text = "|";
        // 
        // itsLinkLabelConfig
        // 
        this.itsLinkLabelConfig.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelConfig.AutoSize = true;
        this.itsLinkLabelConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelConfig.IsHeader = false;
        this.itsLinkLabelConfig.IsSmall = true;
        this.itsLinkLabelConfig.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelConfig.Location = new System.Drawing.Point(207, 0);
        this.itsLinkLabelConfig.Name = "itsLinkLabelConfig";
        this.itsLinkLabelConfig.Size = new System.Drawing.Size(61, 16);
        this.itsLinkLabelConfig.TabIndex = 2;
        this.itsLinkLabelConfig.TabStop = true;
        this.itsLinkLabelConfig.Text = "CONFIG";
        this.itsLinkLabelConfig.Click += new System.EventHandler(this.OnLinkLabelConfigClick);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.IsHeader = false;
        this.label2.IsSmall = true;
        this.label2.Location = new System.Drawing.Point(274, 0);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(11, 16);
        this.label2.TabIndex = 6;
        this.label2.Text = "|";
        // 
        // itsLinkLabelLog
        // 
        this.itsLinkLabelLog.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelLog.AutoSize = true;
        this.itsLinkLabelLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelLog.IsHeader = false;
        this.itsLinkLabelLog.IsSmall = true;
        this.itsLinkLabelLog.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelLog.Location = new System.Drawing.Point(291, 0);
        this.itsLinkLabelLog.Name = "itsLinkLabelLog";
        this.itsLinkLabelLog.Size = new System.Drawing.Size(38, 16);
        this.itsLinkLabelLog.TabIndex = 3;
        this.itsLinkLabelLog.TabStop = true;
        this.itsLinkLabelLog.Text = "LOG";
        this.itsLinkLabelLog.Click += new System.EventHandler(this.OnLinkLabelLogClick);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.IsHeader = false;
        this.label1.IsSmall = true;
        this.label1.Location = new System.Drawing.Point(335, 0);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(11, 16);
        this.label1.TabIndex = 5;
        this.label1.Text = "|";
        // 
        // itsLinkLabelLanguageCurrent
        // 
        this.itsLinkLabelLanguageCurrent.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelLanguageCurrent.AutoSize = true;
        this.itsLinkLabelLanguageCurrent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelLanguageCurrent.IsHeader = false;
        this.itsLinkLabelLanguageCurrent.IsSmall = true;
        this.itsLinkLabelLanguageCurrent.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelLanguageCurrent.Location = new System.Drawing.Point(352, 0);
        this.itsLinkLabelLanguageCurrent.Name = "itsLinkLabelLanguageCurrent";
        this.itsLinkLabelLanguageCurrent.Size = new System.Drawing.Size(111, 16);
        this.itsLinkLabelLanguageCurrent.TabIndex = 4;
        this.itsLinkLabelLanguageCurrent.TabStop = true;
        this.itsLinkLabelLanguageCurrent.Text = "LANGCURRENT";
        this.itsLinkLabelLanguageCurrent.Click += new System.EventHandler(this.OnLinkLabelLanguageCurrentClick);
        
            // 
            // dravovexLabel1
            // 
            this.dravovexLabel1.IsHeader = false;
            this.dravovexLabel1.IsSmall = false;
            this.dravovexLabel1.Location = new System.Drawing.Point(469, 0);
            this.dravovexLabel1.Name = "dravovexLabel1";
            this.dravovexLabel1.Size = new System.Drawing.Size(22, 16);
            this.dravovexLabel1.TabIndex = 10;
            // 
            // itsLinkLabelEnglish
            // 
            this.itsLinkLabelEnglish.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelEnglish.AutoSize = true;
            this.itsLinkLabelEnglish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelEnglish.IsHeader = false;
            this.itsLinkLabelEnglish.IsSmall = true;
            this.itsLinkLabelEnglish.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelEnglish.Location = new System.Drawing.Point(497, 0);
            this.itsLinkLabelEnglish.Name = "itsLinkLabelEnglish";
            this.itsLinkLabelEnglish.Size = new System.Drawing.Size(66, 16);
            this.itsLinkLabelEnglish.TabIndex = 8;
            this.itsLinkLabelEnglish.TabStop = true;
            this.itsLinkLabelEnglish.Text = "ENGLISH";
            this.itsLinkLabelEnglish.Click += new System.EventHandler(this.ItsLinkLabelEnglishClick);
            // 
            // itsLinkLabelDeutsch
            // 
            this.itsLinkLabelDeutsch.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelDeutsch.AutoSize = true;
            this.itsLinkLabelDeutsch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelDeutsch.IsHeader = false;
            this.itsLinkLabelDeutsch.IsSmall = true;
            this.itsLinkLabelDeutsch.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelDeutsch.Location = new System.Drawing.Point(569, 0);
            this.itsLinkLabelDeutsch.Name = "itsLinkLabelDeutsch";
            this.itsLinkLabelDeutsch.Size = new System.Drawing.Size(73, 16);
            this.itsLinkLabelDeutsch.TabIndex = 9;
            this.itsLinkLabelDeutsch.TabStop = true;
            this.itsLinkLabelDeutsch.Text = "DEUTSCH";
            this.itsLinkLabelDeutsch.Click += new System.EventHandler(this.ItsLinkLabelDeutschClick);
        // 
        // itsLinkLabelDraretro
        // 
        this.itsLinkLabelDraretro.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelDraretro.BackColor = System.Drawing.Color.Transparent;
        this.itsLinkLabelDraretro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelDraretro.IsHeader = false;
        this.itsLinkLabelDraretro.IsSmall = true;
        this.itsLinkLabelDraretro.LinkArea = new System.Windows.Forms.LinkArea(2, 14);
        this.itsLinkLabelDraretro.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
        this.itsLinkLabelDraretro.Location = new System.Drawing.Point(863, 706);
        this.itsLinkLabelDraretro.Name = "itsLinkLabelDraretro";
        this.itsLinkLabelDraretro.Size = new System.Drawing.Size(143, 23);
        this.itsLinkLabelDraretro.TabIndex = 3;
        this.itsLinkLabelDraretro.TabStop = true;
        this.itsLinkLabelDraretro.Text = "© 2012 BY DRARETRO";
        this.itsLinkLabelDraretro.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.itsLinkLabelDraretro.UseCompatibleTextRendering = true;
        this.itsLinkLabelDraretro.Click += new System.EventHandler(this.ItsLinkLabelDraretroClick);
        // 
        // itsPictureBoxClose
        // 
        this.itsPictureBoxClose.BackColor = System.Drawing.Color.Transparent;
        this.itsPictureBoxClose.Image = ((System.Drawing.Image)(resources.GetObject("itsPictureBoxClose.Image")));
        this.itsPictureBoxClose.ImageHoverName = "icon_close_hover";
        this.itsPictureBoxClose.ImageName = "icon_close";
        this.itsPictureBoxClose.Location = new System.Drawing.Point(996, 12);
        this.itsPictureBoxClose.Name = "itsPictureBoxClose";
        this.itsPictureBoxClose.Size = new System.Drawing.Size(16, 16);
        this.itsPictureBoxClose.TabIndex = 4;
        this.itsPictureBoxClose.TabStop = false;
        this.itsPictureBoxClose.Click += new System.EventHandler(this.ItsPictureBoxCloseClick);
        // 
        // itsPictureBoxMinimize
        // 
        this.itsPictureBoxMinimize.BackColor = System.Drawing.Color.Transparent;
        this.itsPictureBoxMinimize.Image = ((System.Drawing.Image)(resources.GetObject("itsPictureBoxMinimize.Image")));
        this.itsPictureBoxMinimize.ImageHoverName = "icon_minimize_hover";
        this.itsPictureBoxMinimize.ImageName = "icon_minimize";
        this.itsPictureBoxMinimize.Location = new System.Drawing.Point(974, 12);
        this.itsPictureBoxMinimize.Name = "itsPictureBoxMinimize";
        this.itsPictureBoxMinimize.Size = new System.Drawing.Size(16, 16);
        this.itsPictureBoxMinimize.TabIndex = 5;
        this.itsPictureBoxMinimize.TabStop = false;
        this.itsPictureBoxMinimize.Click += new System.EventHandler(this.ItsPictureBoxMinimizeClick);
        // 
        // MainWindow
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(1024, 728);
        this.Controls.Add(this.itsPictureBoxMinimize);
        this.Controls.Add(this.itsPictureBoxClose);
        this.Controls.Add(this.itsLinkLabelDraretro);
        this.Controls.Add(this.itsFlowLayoutPanelBottom);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.Name = "MainWindow";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Dravovex Updater";
        this.itsFlowLayoutPanelBottom.ResumeLayout(false);
        this.itsFlowLayoutPanelBottom.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.itsPictureBoxClose)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itsPictureBoxMinimize)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// InitializeComponent never assigns this container, so Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DravovexPictureBox itsPictureBoxMinimize;
    private DravovexPictureBox itsPictureBoxClose;
    private DravovexLabel dravovexLabel1;
    private DravovexLinkLabel itsLinkLabelDeutsch;
    private DravovexLinkLabel itsLinkLabelEnglish;
    private DravovexLinkLabel itsLinkLabelDraretro;
    private DravovexLabel label1;
    private DravovexLabel label2;
    private DravovexLabel label3;
    private DravovexLinkLabel itsLinkLabelLanguageCurrent;
    private DravovexLinkLabel itsLinkLabelLog;
    private DravovexLinkLabel itsLinkLabelConfig;
    private DravovexFlowLayoutPanel itsFlowLayoutPanelBottom;
    private DravovexLabel itsLabelVersion;
}
