using System;
using System.ComponentModel;
using System.Windows.Forms;
using SelveDex.CustomForms;
using SelveDex.Controls;

namespace SelveDex.MainControls
{
	public partial class DownloaderControl : DravovexMainBaseControl
	{
		#region members

		private const int itsBytesPerSecondTreshold = 100;
		TimeSpan itsTimeSpanInactivityTreshold = new TimeSpan(0, 0, 15);
		DateTime itsLastDownloadTime;

		private Version _NewVersion;
		private Boolean _ShowSkip;
		private Boolean _DownloadComplete;
		private Boolean _DownloadInitializationRunning;
		string _ReleaseNotesUrl;

        #endregion

        #region fields

		/// <summary>
		/// this event is fired whenever the user clicks the SkipUpdate link
		/// </summary>
		public event EventHandler EventSkipUpdate;
		public event EventHandler EventDownloadProblems;
		public event EventHandler EventDetails;

        #endregion

        #region methods

		public DownloaderControl()
		{
			InitializeComponent();

			// Setters call UpdateLanguage, which writes to the labels, so InitializeComponent must
			// run first. Version 0.0 gives the header text a version until a real one is set.
			NewVersion = new Version(0, 0);
			ShowSkip = false;
			DownloadComplete = false;
			DownloadInitializationRunning = false;

			itsLabelProgressText.Text = "";

			// Starts the inactivity clock, so the problems link can appear 15 seconds after
			// construction if no speed above the threshold is ever reported.
			itsLastDownloadTime = DateTime.Now;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if(!DesignMode)
			{
				// Fills the size, speed and time labels with zeros and runs both visibility
				// checks.
				SetProgress(0, 0, 0);
				UpdateLanguage();
			}
		}

		/// <summary>
		/// This method sets the progress of the downloader and updates the labels accordingly
		/// </summary>
		/// <param name="theProgress">the progress in percent</param>
		/// <param name="theMaxSize">the max size of the download in byte</param>
		/// <param name="theBytesPerSecond">the current download speed in bytes per second</param>
		public void SetProgress(int theProgress, ulong theMaxSize, uint theBytesPerSecond)
		{
			// Multiplying before dividing keeps whole-percent precision. Example: 200,000,000
			// bytes at 37 percent gives 74,000,000 downloaded.
			ulong DownloadedBytes = (ulong)((long)theMaxSize * theProgress) / 100;
			ulong RemainingBytes = theMaxSize - DownloadedBytes;

			// A speed of zero shows 0 seconds left instead of dividing by zero. Example:
			// 126,000,000 bytes left at 1,000,000 bytes per second gives 126 seconds.
			ulong SecondsRemaining = theBytesPerSecond == 0 ? 0 : RemainingBytes / theBytesPerSecond;

			// update the progress bar
			itsProgressBar.Value = theProgress;
			itsLabelProgressSize.Text = String.Format("{0} / {1}",
				SysUtil.GetPrettyComputerSize(DownloadedBytes), SysUtil.GetPrettyComputerSize(theMaxSize));
			itsLabelSpeed.Text = String.Format("{0}/s", SysUtil.GetPrettyComputerSize(theBytesPerSecond));
			// Minutes are not capped at 60. Example: 3,725 seconds shows as 62 minutes and 5
			// seconds.
			itsLabelTimeLeft.Text = String.Format(LanguageData.itsUpdateTimeLeft, SecondsRemaining / 60, SecondsRemaining % 60);

			// update when the download ran the last time
			if(theBytesPerSecond > itsBytesPerSecondTreshold)
			{
				// Only a speed above 100 bytes per second counts as activity. A slower trickle
				// still lets the 15-second threshold expire.
				itsLastDownloadTime = DateTime.Now;
				// The first real traffic ends the initialization phase and shows the progress
				// numbers again through the setter.
				DownloadInitializationRunning = false;
			}

			UpdateLinkLabelProblemsVisibility();
		}

		public void SetInfoText(string theInfoText)
		{
			itsLabelProgressText.Text = theInfoText;
		}

		public string ReleaseNotesUrl
		{
			set
			{
				_ReleaseNotesUrl = value;
				UpdateLanguage();
			}
			get
			{
				return _ReleaseNotesUrl;
			}
		}

		/// <summary>
		/// set whether the skip link should be displayed or not
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Boolean ShowSkip
		{
			set
			{
				_ShowSkip = value;
				UpdateLanguage();
			}
			get
			{
				return _ShowSkip;
			}
		}

		/// <summary>
		/// true if we should display that we are done downloading
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Boolean DownloadComplete
		{
			set
			{
				_DownloadComplete = value;
				UpdateLanguage();
			}
			get
			{
				return _DownloadComplete;
			}
		}

		/// <summary>
		/// What version of the game will we download? need this for displaying the version number
		/// in the delayed download interface
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Version NewVersion
		{
			set
			{
				_NewVersion = value;
				UpdateLanguage();
			}
			get
			{
				return _NewVersion;
			}
		}

		/// <summary>
		/// Sometimes it takes quite long until the download begins (when all the components are being moved
		/// and the file server has to download all the patches).
		/// 
		/// During that time we hide the progress numbers that might confuse the user
		/// (speed, size and time left).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Boolean DownloadInitializationRunning
		{
			get
			{
				return _DownloadInitializationRunning;
			}
			set
			{
				_DownloadInitializationRunning = value;
				// Refreshes only the progress-number panel, not the texts.
				UpdateProgressNumbersVisibility();
			}
		}

		/// <summary>
		/// This method updates the various labels of the downloader according to the current language
		/// </summary>
		protected override void UpdateLanguage()
		{
			// The property setters call this method, so it marshals itself onto the UI thread.
			if(InvokeRequired)
			{
				Invoke(new MethodInvoker(UpdateLanguage));
				return;
			}

			itsLabelHeader.Text = String.Format(LanguageData.itsUpdateHeader, NewVersion);
			itsLinkLabelReleaseNotes.Text = LanguageData.itsUpdateAvailableNotes;
			itsLinkLabelDetails.Text = LanguageData.itsUpdateDetails;
			itsLinkLabelSkip.Text = LanguageData.itsUpdateAvailableSkipUpdate;
			itsLinkLabelSkip.Visible = ShowSkip;
			itsLabelBottomSeparator.Visible = ShowSkip;
			itsLinkLabelProblems.Text = LanguageData.itsUpdateProblems;
			flowLayoutPanel1.Visible = !DownloadComplete;
			// The link and its icon stay hidden while the URL is null.
			itsLinkLabelReleaseNotes.Visible = !(ReleaseNotesUrl == null);
			itsPictureBoxExternalLink.Visible = !(ReleaseNotesUrl == null);

			UpdateProgressNumbersVisibility();
			UpdateLinkLabelProblemsVisibility();

		}

		private void UpdateLinkLabelProblemsVisibility()
		{
			// Runs only from SetProgress and UpdateLanguage, so the link changes only when one of
			// those is called.
			bool lLinkLabelToProblemsVisible = false;

			// if the last download activity is farther back in time than the
			// inactivity treshold, we display the link
			if(DateTime.Now - itsLastDownloadTime > itsTimeSpanInactivityTreshold)
			{
				lLinkLabelToProblemsVisible = true;
			}

			// we hide the text and link if the download is already complete
			if(DownloadComplete)
			{
				lLinkLabelToProblemsVisible = false;
			}

			itsLinkLabelProblems.Visible = lLinkLabelToProblemsVisible;

		}

		private void UpdateProgressNumbersVisibility()
		{
			// if the download is complete or the initialization runing, we hide the elements that
			// would confuse the user (speed, size, time remaining)
			flowLayoutPanel2.Visible = !DownloadComplete && !DownloadInitializationRunning;
		}

		private void OnLinkLabelDetailsClick(object sender, EventArgs e)
		{
			// Handlers receive null as their EventArgs.
			if(EventDetails != null) { EventDetails(this, null); }
		}

		private void OnLinkLabelProblemsClick(object sender, EventArgs e)
		{
			if(EventDownloadProblems != null) { EventDownloadProblems(this, null); }
		}

		private void OnLinkLabelSkipClick(object sender, EventArgs e)
		{
			if(EventSkipUpdate != null) { EventSkipUpdate(this, null); }
		}

		#endregion

		private void ItsLinkLabelReleaseNotesClick(object sender, EventArgs e)
		{
			MainClass.OpenURL(ReleaseNotesUrl);
		}
	}

}
