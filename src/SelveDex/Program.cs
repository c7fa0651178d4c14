/*
 * Starts the launcher and holds its shared settings. Constants keeps paths, limits, resource names
 * and theme colours, and its paths stay empty until UpdatePaths is given the start-up folder.
 * MainClass.Main runs start-up in a fixed order: config, paths, INI file, language and fonts
 * first, then exception logging, a check for an already running game, proxy detection and an
 * optional developer login, and finally the main window. MainClass also wraps the app config and
 * the game's INI file in typed accessors, and lazily builds the three shared fonts that the themed
 * controls read.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Net;
using System.Diagnostics;
using System.Management;
using System.Drawing.Text;
using System.IO;
using KGFUtils.Settings;
using System.Drawing;
using System.Reflection;
using Utilities;
using Ionic.Zip;
using SelveDex.CustomForms;

using Path = System.IO.Path;

public static class Constants
{
	/// <summary>
	/// Every path hangs off the deploy folder under the base path: a base of C:\App gives path_Game
	/// C:\App\deploy and path_settings C:\App\deploy\settings.ini. Main calls this before opening
	/// the INI file, which needs path_settings.
	/// </summary>
	public static void UpdatePaths(String theBasePath)
	{
		path_Game = Path.Combine(theBasePath, "deploy");
        path_Modules = Path.Combine(path_Game, "modules");
        path_Dravovex_Data = Path.Combine(path_Game, "dravovex_data");
        path_Saves = Path.Combine(path_Game, "save");
        path_Sessions = Path.Combine(path_Game, "sessions");
        path_serialisation = Path.Combine(path_Game, "versionInfo");
		path_local = Path.Combine(path_Game, "localinfo");
		path_settings = Path.Combine(path_Game, "settings.ini");
		path_ErrorLogs = Path.Combine(path_Game, "ErrorLogs");
		path_Tmp = Path.Combine(path_Game, "tmpPatch");
	}

	public static Version itsMinVersionAMDCatalyst = new Version(12, 2);
	public static Version itsMinVersionNvidia = new Version(296, 10);
    public static Version itsCurrentUpdaterVersion = new Version(1, 7);

	public static TimeSpan restartTime = TimeSpan.FromSeconds(90);

	public const string appName = "Dravovex Launcher";

	public const int lanSyncPort = 8221;
	public const int itsTorrentPort = 54123;
	public const long itsMinMemSize = 0x80000000; //2GB
	public const long itsMinGPUMemSize = 0x10000000; //256 MB
	public const long itsMinHardDriveFree = 0x40000000; //1GB
	public const int itsMinPixelShaderMajor = 2;
	public const int itsMinVertexShaderMajor = 2;

	/// <summary>
	/// These stay empty until UpdatePaths runs, so code that reads them earlier gets empty strings.
	/// </summary>
	public static string path_Game = "";
    public static string path_Dravovex_Data = "";
	public static string path_Saves = "";
	public static string path_Sessions = "";
	public static string path_serialisation = "";
	public static string path_local = "";
	public static string path_settings = "";
	public static string path_ErrorLogs = "";
	public static string path_Tmp = "";
	public static string path_Modules = "";

	public static string resID_serialisation = "Dravovex Updater.data.versionInfo";
	public static string resID_localInfo = "Dravovex Updater.data.localInfo";

	public const string serverURL_default = "http://www.gameportal.example/websrv/";
	public const string serverURL_deAT = "http://www.gameportal.example/de-at/websrv/";
	public const string serverURL_en = "http://www.gameportal.example/en/websrv/";

    public const string serverURL_default_Dev = "http://dev.gameportal.example/websrv/";
    public const string serverURL_deAt_Dev = "http://dev.gameportal.example/de-at/websrv/";
    public const string serverURL_en_Dev = "http://dev.gameportal.example/en/websrv/";


	/// <summary>
	/// The client and the web service number languages differently: German is 1 in both, while
	/// English is 0 for the client and 2 for the web service.
	/// </summary>
	public const int lang_Client_atDe = 1;
	public const int lang_Client_en = 0;
	public const int lang_WebServ_atDe = 1;
	public const int lang_WebServ_en = 2;

	/// <summary>
	/// The first three are full manifest resource names; the later entries are short names.
	/// </summary>
	public static string path_englishFlag = "Dravovex Updater.res.icons.englishFlag.png";
	public static string path_germanFlag = "Dravovex Updater.res.icons.germanFlag.png";
	public static string path_Icon = "Dravovex Updater.res.icons.dravovex_Icon.png";
	public static string path_IconProgress = "icon_progress";
	public static string path_BackgroundSmall = "background_small";
	public static string path_BackgroundDetails = "background_details";
	public static string path_IconClose = "icon_close";
	public static string path_IconCloseHover = "icon_close_hover";
	public static string path_IconMinimize = "icon_minimize";
	public static string path_IconMinimizeHover = "icon_minimize_hover";

	public static Color col_LightBlue = Color.FromArgb(91, 161, 213);
	public static Color col_LightGrey = Color.FromArgb(245, 245, 245);
	public static Color col_MedGrey = Color.FromArgb(190, 190, 190);
	public static Color col_DarkerGrey = Color.FromArgb(60, 60, 60);
	public static Color col_DarkGrey = Color.FromArgb(110, 110, 110);

	public static Color col_MenuGrey = Color.FromArgb(148,148,148);
	public static Color col_MenuBlue = Color.FromArgb(129, 224, 255);

	/// <summary>
	/// Color is a value type, so each alias copies its source when the class initialises.
	/// Initialisers run top to bottom, so the sources must stay declared above, and later changes
	/// to col_MenuGrey do not reach these aliases.
	/// </summary>
	public static Color col_Text = col_MenuGrey;
	public static Color col_TextGrey = col_MenuGrey;
	public static Color col_TextWhite = Color.White;
	public static Color col_TextRed = Color.Red;
	public static Color col_TextBlue = col_MenuBlue;
	public static Color col_Link = col_MenuGrey;
	public static Color col_LinkHover = Color.White;

	/// <summary>
	/// Maps a DravovexColor to its text colour; any other value falls back to col_Text.
	/// </summary>
	public static Color GetColor(SelveDex.Controls.DravovexColor theDravovexColor)
	{
		switch (theDravovexColor)
		{
			case SelveDex.Controls.DravovexColor.White : return Constants.col_TextWhite;
			case SelveDex.Controls.DravovexColor.Blue : return Constants.col_TextBlue;
			case SelveDex.Controls.DravovexColor.Red : return Constants.col_TextRed;
			case SelveDex.Controls.DravovexColor.Grey : return Constants.col_TextGrey;
		}
		return Constants.col_Text;
	}
}


namespace SelveDex
{
	/// <summary>
	/// A static-only start-up class; Main must run first, because the config, INI and font fields
	/// it fills are read by every accessor below.
	/// </summary>
	class MainClass
	{
		private static PrivateFontCollection itsFontCollection = null;
		// The collection reads the font from this memory for as long as it lives, so it stays pinned.
		private static System.Runtime.InteropServices.GCHandle itsFontData;
		private static FontFamily itsFontFamily = null;
		/// <summary>
		/// Each font is created on first request by its getter and then cached. LoadFonts must set
		/// itsFontFamily before that first request, or the Arial fallback is cached for good.
		/// </summary>
		private static Font itsFontText = null;
		private static Font itsFontTextSmall = null;
		private static Font itsFontHeader = null;

		public const string ConfigIDShowMinimumWarning = "showMinimumRequirementWarnings";
		public const string ConfigIDAutostart = "autostartGame";

		public static Utilities.TextFileLogger itsUnhandledExceptionLoggerBugLogDirectory;
		/// <summary>
		/// Opened first in Main; the config accessors throw if they are called before it is set.
		/// </summary>
		private static Configuration itsConfig;
		private static KGFUtils.Settings.INIFile itsGameINIFile;
		/// <summary>
		/// Lowercase, to match the lowercased process name compared in GetProcessRunningDravovex.
		/// </summary>
		private static string itsProcessNameDravovex = "dravovex";

		/// <summary>
		/// Hands the address to Process.Start so the system opens it with its default handler; a
		/// failure is only written to the console.
		/// </summary>
		public static void OpenURL(String theURL)
		{
			try
			{
				Process.Start(theURL);
			}
			catch
			{
				Console.WriteLine("could not start browser with link:" + theURL);
			}
		}

		/// <summary>
		/// Opens the address that matches the current language; with any other language nothing
		/// opens. The failure message always shows the English address.
		/// </summary>
		public static void OpenURL(String theURLEN, String theURLDE)
		{
			try
			{
				if (LanguageData.CurrentLanguage == LanguageData.DravovexLanguageType.English)
				{
					Process.Start(theURLEN);
				}
				else if (LanguageData.CurrentLanguage == LanguageData.DravovexLanguageType.German)
				{
					Process.Start(theURLDE);
				}
			}
			catch
			{
				Console.WriteLine("could not start browser with link:" + theURLEN);
			}
		}

		/// <summary>
		/// Raised after each SetConfigBool save, with null sender and arguments.
		/// </summary>
		public static event EventHandler EventConfigBoolChanged;

		/// <summary>
		/// A missing key gives a null setting and so an exception, as does any value that
		/// Boolean.Parse rejects; true and false parse in any letter case.
		/// </summary>
		public static bool GetConfigBool(String theName)
		{
			return Boolean.Parse(itsConfig.AppSettings.Settings[theName].Value);
		}
		/// <summary>
		/// The key must already exist. The value is saved to the exe config before listeners are
		/// told, so a handler that reads it back sees the new value.
		/// </summary>
		public static void SetConfigBool(String theName, bool theValue)
		{
			itsConfig.AppSettings.Settings[theName].Value = theValue.ToString();
			ConfigurationManager.RefreshSection("appSettings");
			itsConfig.Save(ConfigurationSaveMode.Modified);
			if (EventConfigBoolChanged != null) EventConfigBoolChanged(null, null);
		}


		/// <summary>
		/// Read from key fullscreen in section screen, defaulting to true when absent; setting it
		/// writes the bool straight back.
		/// </summary>
		public static bool GameFullScreen
		{
			get { return itsGameINIFile.GetBool("screen", "fullscreen", true); }
			set
			{
				itsGameINIFile.SetObject("screen", "fullscreen", value);
			}
		}
		
		/// <summary>
		/// Stored as the enum member's name, for example Good, and parsed back by name, with Good
		/// as the default.
		/// </summary>
		public static UnityQualityLevel GameQuality
		{
			get
			{
				return (UnityQualityLevel)itsGameINIFile.GetEnum(typeof(UnityQualityLevel), "quality", "level", UnityQualityLevel.Good);
			}
			set
			{
				itsGameINIFile.SetObject("quality", "level", value.ToString());
			}
		}
		
		/// <summary>
		/// Order matters: paths must exist before the INI file opens, and the language must be set
		/// before the exception logger, which takes its localised messages.
		/// </summary>
		[STAThread]
		public static void Main(String[] args)
		{
			Console.WriteLine("* OpenExeConfiguration()");
			itsConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

			Console.WriteLine("* UpdatePaths()");
			Constants.UpdatePaths(Application.StartupPath);

			Console.WriteLine("* create app folders");
			Util.CreateAppdataFolders();

			Console.WriteLine("* open ini");
			itsGameINIFile = new KGFUtils.Settings.INIFile(Constants.path_settings);

			Console.WriteLine("* SetLanguage()");
			
			LanguageData.SetLanguage(Util.GetCurrentLocalisationID(Constants.lang_Client_atDe));

			Console.WriteLine("* LoadFonts()");
			LoadFonts();

			Console.WriteLine("* ExceptionLoggers");
			ExceptionLogger anExceptionLogger = new ExceptionLogger(LanguageData.itsErrorMessageHeader, LanguageData.itsErrorMessageText, LanguageData.itsErrorMessageHint, LanguageData.itsReportError);
			itsUnhandledExceptionLoggerBugLogDirectory = new TextFileLogger(Constants.path_ErrorLogs);

			anExceptionLogger.AddLogger(itsUnhandledExceptionLoggerBugLogDirectory);

			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(HandleAppDomainCurrentDomainUnhandledException);
			AppDomain.CurrentDomain.ProcessExit += new EventHandler(HandleAppDomainCurrentDomainProcessExit);

			Console.WriteLine("* GetProcessRunningDravovex()");
			// If the game is already running, a Yes/No prompt appears with No as the default. No
			// exits, as does a failed kill; Yes with a successful kill lets start-up continue.
			Process aDravovexProcess = GetProcessRunningDravovex();
			if (aDravovexProcess != null)
			{
				DialogResult aDialogResult = MessageBox.Show(LanguageData.itsErrorDravovexIsStarted, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (aDialogResult == DialogResult.Yes)
				{
					if (!KillProcess(aDravovexProcess))
					{
						MessageBox.Show(LanguageData.itsErrorUnableToKill, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Environment.Exit(0);
					}
				}
				else
				{
					Environment.Exit(0);
				}
			}

			Console.WriteLine("* try autoset proxy");
			TryAutoSetProxy();

			Console.WriteLine("* print adapter infos");
			SysUtil.PrintAdapterInfos();

			Console.WriteLine("* enable visual styles");
			
			// Called before the login and main windows are created.
			Application.EnableVisualStyles();

			// A developer build must pass the login dialog; closing it with anything but OK ends
			// the process.
			if (GetIsDeveloperMode())
			{
				LoginWindow aLoginWindow = new LoginWindow();
				DialogResult aDialogResult = aLoginWindow.ShowDialog();
				if (aDialogResult != DialogResult.OK)
				{
					Environment.Exit(0);
				}
			}

			LogDialog.LogMessage("Started Updater");

			// Reading and writing back the quality puts the current or default level into the INI
			// file by name; with no key present, Good is written.
			UnityQualityLevel quality = GameQuality;
			GameQuality = quality;
			
            MainWindow aMainWindow = new MainWindow();
            // The exception logger is given the main window before the message loop starts.
            anExceptionLogger.itsMainWindowForm = aMainWindow;
            Application.Run(aMainWindow);
		}

		public static bool GetIsDeveloperMode()
		{
			return GetConfigBool("isDeveloperVersion");
		}

		
		#region fonts
		/// <summary>
		/// Reads the embedded resource named mainfont into a byte array, pins it and registers it
		/// with the private collection. Any failure, such as a missing resource, is caught and
		/// leaves itsFontFamily null, so the getters fall back to Arial.
		/// </summary>
		private unsafe static void LoadFonts()
		{
			itsFontCollection = new PrivateFontCollection();
			try
			{
				//load font from manifest resource
				System.IO.Stream fontStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("mainfont");
				byte[] fontdata = new byte[fontStream.Length];
				fontStream.Read(fontdata, 0, (int)fontStream.Length);
				fontStream.Close();
				itsFontData = System.Runtime.InteropServices.GCHandle.Alloc(fontdata, System.Runtime.InteropServices.GCHandleType.Pinned);
				itsFontCollection.AddMemoryFont(itsFontData.AddrOfPinnedObject(), fontdata.Length);

				//print loaded font families
				foreach (FontFamily aFontFamily in itsFontCollection.Families)
				{
					itsFontFamily = aFontFamily;
					Console.WriteLine(" -> " + aFontFamily.Name);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("Could not load font:" + e);
			}
		}

		/// <summary>
		/// Size 13 in points; GetFontTextSmall uses 10 and GetFontHeader uses 22, all from the same
		/// family or from the fallback.
		/// </summary>
		public static Font GetFontText()
		{
			if (itsFontText == null)
			{
				if (itsFontFamily != null)
				{
					itsFontText = new Font(itsFontFamily, 13);
				}
				else
				{
					//backup
					itsFontText = new Font("Arial", 13);
				}
			}
			return itsFontText;
		}

		public static Font GetFontTextSmall()
		{
			if (itsFontTextSmall == null)
			{
				if (itsFontFamily != null)
				{
					itsFontTextSmall = new Font(itsFontFamily, 10);
				}
				else
				{
					//backup
					itsFontTextSmall = new Font("Arial", 10);
				}
			}
			return itsFontTextSmall;
		}

		public static Font GetFontHeader()
		{
			if (itsFontHeader == null)
			{
				if (itsFontFamily != null)
				{
					itsFontHeader = new Font(itsFontFamily, 22);
				}
				else
				{
					//backup
					itsFontHeader = new Font("Arial", 22);
				}
			}
			return itsFontHeader;
		}
		#endregion fonts

		#region proxy configuration
		/// <summary>
		/// Tries three routes in order and stops at the first that works: the configured proxy,
		/// then a direct connection, then the system proxy. A working configured proxy is left as
		/// saved, a working direct connection clears the saved proxy, and a working system proxy is
		/// saved by host and port. If all three fail, the settings are left as they were.
		/// </summary>
		private static void TryAutoSetProxy()
		{
			Boolean aUseProxy;
			String aProxyHost;
			int aProxyPort;

			GetProxy(out aUseProxy, out aProxyHost, out aProxyPort);
			
			//test configured proxy
			if (aUseProxy && (aProxyHost != null && aProxyHost.Trim() != String.Empty))
			{
				Console.WriteLine("AutoSet Proxy: Testing webrequest with pre-set proxy");
				if (SysUtil.WebRequestTest(new System.Net.WebProxy(aProxyHost, aProxyPort)))
				{
					return;
				}
			}
			
			//proxy not set, test without proxy
			Console.WriteLine("AutoSet Proxy: Testing webrequest without system proxy");
			if (SysUtil.WebRequestTest(null))
			{
				Console.WriteLine("AutoSet Proxy: found working internet connection without proxy");
				LogDialog.LogMessage("AutoSet Proxy: found working internet connection without proxy");
				SetProxy(false, "", 8080);
				return;
			}

			//without proxy did not work, so get system proxy and try again
			Console.WriteLine("AutoSet Proxy: Testing webrequest with system proxy");
			Uri aSystemProxy = SysUtil.GetSystemProxy();
			if (aSystemProxy != null)
			{
				// The test goes through WebRequest.DefaultWebProxy, while the host and port are
				// saved from the address that GetSystemProxy returned.
				if (SysUtil.WebRequestTest(WebRequest.DefaultWebProxy))
				{
                    Console.WriteLine("AutoSet Proxy: found working system proxy");
					LogDialog.LogMessage("AutoSet Proxy: found working system proxy");
					SetProxy(true, aSystemProxy.Host, aSystemProxy.Port);
				}
				else
				{
					Console.WriteLine("AutoSet Proxy: could not autoset proxy settings (connection failure)");
					LogDialog.LogMessage("AutoSet Proxy: could not autoset proxy settings (connection failure)");
				}
			}
			else
			{
				Console.WriteLine("AutoSet Proxy: could not autoset proxy settings (no system proxy set)");
				LogDialog.LogMessage("AutoSet Proxy: could not autoset proxy settings (no system proxy set)");
			}
		}

		/// <summary>
		/// Writes all three keys, which must already exist, and saves the config; any failure is
		/// logged and the call returns normally.
		/// </summary>
		public static void SetProxy(Boolean theActive, String theHost, int thePort)
		{
			try
			{
				itsConfig.AppSettings.Settings["isUsingProxy"].Value = theActive.ToString();
				itsConfig.AppSettings.Settings["proxyAddress"].Value = theHost;
				itsConfig.AppSettings.Settings["proxyPort"].Value = thePort.ToString();
				ConfigurationManager.RefreshSection("appSettings");
				itsConfig.Save(ConfigurationSaveMode.Modified);
			}
			catch (Exception e)
			{
				Console.WriteLine("Could not save settings:" + e);
				LogDialog.LogMessage("could not save settings");
			}
		}

		/// <summary>
		/// The defaults are set first, so a failure keeps whatever was read before it: a flag
		/// already read stays, and later values keep their defaults.
		/// </summary>
		public static void GetProxy(out bool theActive, out String theHost, out int thePort)
		{
			theActive = false;
			theHost = "";
			thePort = 8080;
			
			try
			{
				theActive= GetConfigBool("isUsingProxy");
				theHost = itsConfig.AppSettings.Settings["proxyAddress"].Value;
				// A port that does not parse, such as abc, is reset to 8080, because TryParse
				// leaves 0 on failure.
				if (!Int32.TryParse(itsConfig.AppSettings.Settings["proxyPort"].Value, out thePort))
				{
					thePort = 8080;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("Could not load settings:" + e);
				LogDialog.LogMessage("could not load settings");
			}
		}

		#endregion proxy configuration

		#region handle dravovex process
		/// <summary>
		/// Returns the first process whose lowercased name is exactly "dravovex", or null when none
		/// runs.
		/// </summary>
		private static Process GetProcessRunningDravovex()
		{
			Process[] processlist = Process.GetProcessesByName(itsProcessNameDravovex);
			foreach (Process aprocess in processlist)
			{
				// Each candidate is printed until the first match returns.
				Console.WriteLine(" > " + aprocess.ProcessName + " -- " + aprocess.MainWindowTitle);
				if (aprocess.ProcessName.ToLower() == itsProcessNameDravovex)
				{
					return aprocess;
				}
			}
			return null;
		}

		/// <summary>
		/// A null process counts as success; if Kill throws, the error is printed and false tells
		/// Main to exit.
		/// </summary>
		private static bool KillProcess(Process theProcess)
		{
			if (theProcess == null)
			{
				return true;
			}
			try
			{
				theProcess.Kill();
				return true;
			}
			catch (Exception e)
			{
				Console.WriteLine("Could not kill dravovex:" + e);
				return false;
			}
		}
		#endregion handle dravovex running

		#region Exception Handling

		/// <summary>
		/// Calls Util.SetAllFilesAccessToEveryone on every process exit; the crash handler makes
		/// the same call.
		/// </summary>
		private static void HandleAppDomainCurrentDomainProcessExit(object sender, EventArgs e)
		{
			Util.SetAllFilesAccessToEveryone();
		}

		/// <summary>
		/// Logs the event and the exception object, calls SaveLog with crash, then makes the same
		/// Util call as the process-exit handler.
		/// </summary>
		private static void HandleAppDomainCurrentDomainUnhandledException(object sender, System.UnhandledExceptionEventArgs e)
		{
			LogDialog.LogMessage("Application crashed:\r\n" + e.ToString() + "\r\n" + e.ExceptionObject);
			LogDialog.SaveLog("crash");
			Util.SetAllFilesAccessToEveryone();
		}

		#endregion
		
		#region UnityQuality
		/// <summary>
		/// Members are written to and read from the INI file by name, so a renamed member no longer
		/// matches values already stored; Good is the default.
		/// </summary>
		public enum UnityQualityLevel
		{
			Fastest, Fast, Simple, Good, Beautiful, Fantastic
		}
		#endregion UnityQuality
	}
}
