/*
 * Sets up one shared launcher environment per test process and gives the tests reflection helpers
 * to drive it. Init, guarded by a lock and by BaseDir, makes a unique temp folder, starts
 * UpdateServer.exe under Mono on a free loopback port, and points the launcher's service URLs,
 * paths, config and language at it. Get, SetStatic and Call reach private members; Pump and
 * WaitForPage run the message loop until a page shows. Process helpers start launcher copies, the
 * game or more servers. Parallel runs are off for the assembly, since all of this is static.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SelveDex;
using SelveDex.MainControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DravovexUpdater.Tests
{
    /// <summary>
    /// Ends the update server stand-in and removes the tests' temp folder, with the servers' cache
    /// folders in it, when all the tests have run.
    /// </summary>
    [CollectionDefinition("Launcher")]
    public class LauncherRun : IDisposable, ICollectionFixture<LauncherRun>
    {
        /// <summary>
        /// Runs once after the last test of the collection; Kill accepts a null Server, and BaseDir
        /// stays null when Init never ran.
        /// </summary>
        public void Dispose()
        {
            Launcher.Kill(Launcher.Server);
            if (Launcher.BaseDir != null) Directory.Delete(Launcher.BaseDir, true);
        }
    }

    /// <summary>
    /// Sets the launcher up in this process as MainClass.Main does before its main window (paths,
    /// folders, config, settings.ini, language), against the update server stand-in on a free port
    /// of 127.0.0.1, and drives its windows.
    /// </summary>
    public static class Launcher
    {
        /// <summary>
        /// Computed when the class is first used, before Init runs.
        /// </summary>
        public static readonly string Root = FindRoot();
        /// <summary>
        /// Null until Init runs, and also serves as Init's done-once flag.
        /// </summary>
        public static string BaseDir;
        public static string ServerUrl;
        public static Process Server;

        private static readonly object itsLock = new object();

        public static void Init()
        {
            lock (itsLock)
            {
                // Later calls return here, so Init can sit in every test constructor.
                if (BaseDir != null)
                {
                    return;
                }
                // A new GUID per process keeps runs from sharing or deleting each other's files.
                BaseDir = Path.Combine(Path.GetTempPath(), "dravovex-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(BaseDir);
                Environment.SetEnvironmentVariable("DEVICE_STANDIN", Path.Combine(Root, "stubs", "device-standin.ini"));

                int aPort = FreePort();
                // BaseDir has to be set first, because StartServer puts it into the server's
                // TMPDIR.
                Server = StartServer(aPort, null);
                ServerUrl = "http://127.0.0.1:" + aPort;
                // Both addresses are set in the live configuration before any launcher code reads
                // them.
                SetAppSetting("webServiceURL", ServerUrl + "/websrv/");
                SetAppSetting("loginServiceURL", ServerUrl + "/websrv/user/developer-login");

                // The paths are pointed at BaseDir before the folders are created, so the folders
                // land under BaseDir.
                Constants.UpdatePaths(BaseDir);
                Util.CreateAppdataFolders();
                string aConfigPath = Path.Combine(BaseDir, "DravovexUpdater.exe.config");
                // The config copied from the test output is opened as a mapped exe config and
                // stored where MainClass keeps its own.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "launcher.config"), aConfigPath);
                ExeConfigurationFileMap aMap = new ExeConfigurationFileMap();
                aMap.ExeConfigFilename = aConfigPath;
                SetStatic(typeof(MainClass), "itsConfig", ConfigurationManager.OpenMappedExeConfiguration(aMap, ConfigurationUserLevel.None));
                SetStatic(typeof(MainClass), "itsGameINIFile", new KGFUtils.Settings.INIFile(Constants.path_settings));
                LanguageData.SetLanguage(0);
            }
        }

        /// <summary>
        /// Starts UpdateServer.exe on thePort (with theDataPath, or its own data) and waits until it
        /// listens.
        /// </summary>
        public static Process StartServer(int thePort, string theDataPath)
        {
            // Picks the Debug or Release build to match the configuration the tests were built in.
            string anExe = Path.Combine(Root, "stubs", "UpdateServer", "bin", Configuration, "net48", "UpdateServer.exe");
            // Example arguments: "…/UpdateServer.exe" 40123, or with a data path,
            // "…/UpdateServer.exe" 40123 "/tmp/data".
            ProcessStartInfo aStart = new ProcessStartInfo("mono", "\"" + anExe + "\" " + thePort + (theDataPath == null ? "" : " \"" + theDataPath + "\""));
            aStart.UseShellExecute = false;
            aStart.RedirectStandardOutput = true;
            // The server's cache folder goes into the temp folder, which LauncherRun removes.
            aStart.EnvironmentVariables["TMPDIR"] = BaseDir;
            Process aServer = Process.Start(aStart);
            ManualResetEvent aReady = new ManualResetEvent(false);
            // Readiness is the first output line starting with the server's banner; a missing
            // banner fails the test after 60 seconds.
            aServer.OutputDataReceived += delegate(object s, DataReceivedEventArgs e)
            {
                if (e.Data != null && e.Data.StartsWith("Update server stand-in on")) aReady.Set();
            };
            aServer.BeginOutputReadLine();
            Assert.True(aReady.WaitOne(60000), "update server stand-in did not start");
            return aServer;
        }

        /// <summary>
        /// A folder holding the launcher as its build leaves it, with its config pointed at the
        /// stand-in; theSettings replace further appSettings values.
        /// </summary>
        public static string CopyLauncher(params string[] theSettings)
        {
            // A fresh GUID-named folder per call, so several copies can live side by side under
            // BaseDir.
            string anApp = Path.Combine(BaseDir, "app-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(anApp);
            foreach (string aFile in new[] { "DravovexUpdater.exe", "Stubs.dll", "DotNetZip.dll" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, aFile), Path.Combine(anApp, aFile));
            }
            string aConfig = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "launcher.config"));
            // theSettings are flat key and value pairs placed after webServiceURL, so
            // CopyLauncher("loginServiceURL", "x") gives a list of four entries, visited at i = 0
            // and 2. An odd count makes aSettings[i + 1] throw.
            List<string> aSettings = new List<string> { "webServiceURL", ServerUrl + "/websrv/" };
            aSettings.AddRange(theSettings);
            for (int i = 0; i < aSettings.Count; i += 2)
            {
                // Only keys already written in the config as key="…" value="…" are changed; a key
                // that is not there is not added.
                aConfig = Regex.Replace(aConfig, "key=\"" + aSettings[i] + "\" value=\"[^\"]*\"", "key=\"" + aSettings[i] + "\" value=\"" + aSettings[i + 1] + "\"");
            }
            File.WriteAllText(Path.Combine(anApp, "DravovexUpdater.exe.config"), aConfig);
            return anApp;
        }

        /// <summary>
        /// Starts the launcher in theApp under Mono, as a user does, and waits until it prints a line
        /// that starts with theLine.
        /// </summary>
        public static Process RunLauncher(string theApp, string theLine)
        {
            ProcessStartInfo aStart = new ProcessStartInfo("mono", "DravovexUpdater.exe");
            // The working directory is theApp, so mono finds DravovexUpdater.exe and its config
            // there.
            aStart.WorkingDirectory = theApp;
            aStart.UseShellExecute = false;
            aStart.RedirectStandardOutput = true;
            Process aLauncher = Process.Start(aStart);
            ManualResetEvent aSeen = new ManualResetEvent(false);
            aLauncher.OutputDataReceived += delegate(object s, DataReceivedEventArgs e)
            {
                if (e.Data != null && e.Data.StartsWith(theLine)) aSeen.Set();
            };
            aLauncher.BeginOutputReadLine();
            // The process is returned still running; the caller ends it, for example with Kill.
            Assert.True(aSeen.WaitOne(60000), "the launcher did not print " + theLine);
            return aLauncher;
        }

        /// <summary>
        /// Puts the game stand-in into theFolder as bin.zip does.
        /// </summary>
        public static void InstallGame(string theFolder)
        {
            string aGame = Path.Combine(Root, "stubs", "UpdateServer", "bin", Configuration, "net48");
            Directory.CreateDirectory(theFolder);
            // Both copies overwrite; the native build is stored under the name dravovex.
            File.Copy(Path.Combine(aGame, "dravovex.exe"), Path.Combine(theFolder, "dravovex.exe"), true);
            File.Copy(Path.Combine(aGame, "native", "dravovex.exe"), Path.Combine(theFolder, "dravovex"), true);
        }

        /// <summary>
        /// Starts the game stand-in from theFolder and returns its process named dravovex.
        /// </summary>
        public static Process StartGame(string theFolder)
        {
            InstallGame(theFolder);
            ProcessStartInfo aStart = new ProcessStartInfo(Path.Combine(theFolder, "dravovex.exe"), "-popupwindow");
            aStart.UseShellExecute = false;
            // Waits up to 20 seconds for the started process to exit.
            Process.Start(aStart).WaitForExit(20000);
            Process[] aGames = null;
            // Polls the message loop up to 20 seconds for a process named dravovex and returns the
            // first one found.
            Assert.True(Pump(() => (aGames = Process.GetProcessesByName("dravovex")).Length > 0, 20));
            return aGames[0];
        }

        public static void WithDevice(string theDevicePath, Action theAction)
        {
            string aDevice = Environment.GetEnvironmentVariable("DEVICE_STANDIN");
            Environment.SetEnvironmentVariable("DEVICE_STANDIN", theDevicePath);
            try
            {
                theAction();
            }
            finally
            {
                // Restores the earlier value in every case; if the variable was unset before,
                // setting null removes it again.
                Environment.SetEnvironmentVariable("DEVICE_STANDIN", aDevice);
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port, which is read and then released
            // for the server to bind.
            TcpListener aListener = new TcpListener(IPAddress.Loopback, 0);
            aListener.Start();
            int aPort = ((IPEndPoint)aListener.LocalEndpoint).Port;
            aListener.Stop();
            return aPort;
        }

        public static void Kill(Process theProcess)
        {
            try
            {
                // InvalidOperationException, which HasExited or Kill throw when the process has
                // already gone, is ignored.
                if (theProcess != null && !theProcess.HasExited) theProcess.Kill();
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Sets a value of ConfigurationManager.AppSettings, where the launcher reads its service
        /// addresses: in the configuration Mono keeps for this process, as it reads it only once.
        /// </summary>
        public static void SetAppSetting(string theKey, string theValue)
        {
            // Reaches the non-public configSystem field of ConfigurationManager and its
            // Configuration property, and edits that object in place.
            object aSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            System.Configuration.Configuration aConfig = (System.Configuration.Configuration)aSystem.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(aSystem, null);
            // Removing first leaves one entry holding just theValue.
            aConfig.AppSettings.Settings.Remove(theKey);
            aConfig.AppSettings.Settings.Add(theKey, theValue);
        }

        /// <summary>
        /// Writes the installed game version as the program does after a download.
        /// </summary>
        public static void InstallVersion(string theNumber)
        {
            // Only the version number varies between tests; the other constructor arguments are
            // fixed.
            Util.SerializeVersion(new SerializedInformation(new VersionInfo(1, theNumber, "live", true, "", "", "1.7", "")));
        }

        /// <summary>
        /// A main window on a fresh update check; the static update events lose the handlers of
        /// earlier windows.
        /// </summary>
        public static MainWindow ShowMainWindow()
        {
            // Reset before the window is constructed, so the new window does not start from a
            // previous check's result.
            SetStatic(typeof(WebServiceConnection), "_NewVersion", null);
            MainWindow aWindow = new TestMainWindow();
            aWindow.Show();
            return aWindow;
        }

        /// <summary>
        /// Closing a main window ends the process, so the tests dispose it; then its update check,
        /// download and timer must not reach it any more.
        /// </summary>
        private class TestMainWindow : MainWindow
        {
            protected override void Dispose(bool theDisposing)
            {
                // Clearing the static event fields drops every handler, this window's included.
                SetStatic(typeof(WebServiceConnection), "EventUpdateCheckFinished", null);
                SetStatic(typeof(WebServiceConnection), "EventUpdateCheckFailed", null);
                DravovexTorrentLoader aLoader = Get<DravovexTorrentLoader>(this, "itsDravovexTorrentLoader");
                // Both lookups can give null for a window that never started a download or the
                // exit timer; Get throws if the field is absent.
                if (aLoader != null) aLoader.StopTorrent();
                System.Timers.Timer aTimer = Get<System.Timers.Timer>(this, "itsTimerExit");
                if (aTimer != null) aTimer.Stop();
                // Base disposal comes last, after nothing can call into the window any more.
                base.Dispose(theDisposing);
            }
        }

        public static DravovexMainBaseControl Page(MainWindow theWindow)
        {
            List<DravovexMainBaseControl> aHistory = Get<List<DravovexMainBaseControl>>(theWindow, "itsHistoryControls");
            // The current page is the last control in the history, or null when the history is
            // empty.
            return aHistory.Count == 0 ? null : aHistory[aHistory.Count - 1];
        }

        public static bool WaitForPage(MainWindow theWindow, string theField, int theSeconds = 30)
        {
            // The target control is read once up front and compared by reference on each poll.
            object aControl = Get<object>(theWindow, theField);
            // Returns false on timeout instead of throwing, so tests wrap it in Assert.True.
            return Pump(() => Page(theWindow) == aControl, theSeconds);
        }

        /// <summary>
        /// Runs the message loop until theCondition holds or theSeconds pass.
        /// </summary>
        public static bool Pump(Func<bool> theCondition, int theSeconds = 30)
        {
            DateTime anEnd = DateTime.Now.AddSeconds(theSeconds);
            // The condition is tested before any waiting, so a condition that already holds
            // returns true at once; Pump(() => false, 2) just runs the loop for two seconds.
            while (!theCondition())
            {
                if (DateTime.Now > anEnd) return false;
                // Handling pending messages on this thread is what lets the window's handlers and
                // Forms timers run during a test.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Closes every dialog (message boxes included) that opens while theAction runs, and returns
        /// their texts.
        /// </summary>
        public static List<string> CloseDialogs(Action theAction)
        {
            List<string> aTexts = new List<string>();
            // A Forms timer ticks on the message loop, so the dialogs are closed only while
            // theAction is showing a modal dialog or otherwise pumping messages.
            System.Windows.Forms.Timer aTimer = new System.Windows.Forms.Timer();
            aTimer.Interval = 300;
            aTimer.Tick += delegate
            {
                // A copy of OpenForms is walked, because closing a form changes the collection.
                foreach (Form aForm in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    // Non-modal forms, such as the main window, are left open.
                    if (!aForm.Modal) continue;
                    FieldInfo aMessage = aForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Where the form type has a private msgbox_text field, that text is recorded;
                    // otherwise the form's caption is.
                    aTexts.Add(aMessage != null ? (string)aMessage.GetValue(aForm) : aForm.Text);
                    aForm.Close();
                }
            };
            aTimer.Start();
            try
            {
                theAction();
            }
            finally
            {
                aTimer.Stop();
            }
            return aTexts;
        }

        /// <summary>
        /// Asserts the proxy settings the config holds, as MainClass.GetProxy reads them.
        /// </summary>
        public static void AssertProxy(bool theActive, string theHost, int thePort)
        {
            bool anActive;
            string aHost;
            int aPort;
            MainClass.GetProxy(out anActive, out aHost, out aPort);
            Assert.Equal(theActive, anActive);
            Assert.Equal(theHost, aHost);
            Assert.Equal(thePort, aPort);
        }

        public static T Get<T>(object theObject, string theName)
        {
            // theObject may be an instance or a Type; with a Type the target is null, so only
            // static members can be read.
            Type aType = theObject as Type ?? theObject.GetType();
            object aTarget = theObject is Type ? null : theObject;
            // Walks up the base types, since private members of a base class are not found through
            // the derived type; for example, TestMainWindow has to reach MainWindow's
            // itsControlDownloader.
            for (; aType != null; aType = aType.BaseType)
            {
                FieldInfo aField = aType.GetField(theName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                // At each level a field wins over a property of the same name; a wrong T makes the
                // cast throw, which is why the tests use Get<object> for fields of unshown types.
                if (aField != null) return (T)aField.GetValue(aTarget);
                PropertyInfo aProperty = aType.GetProperty(theName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (aProperty != null) return (T)aProperty.GetValue(aTarget, null);
            }
            throw new MissingMemberException(theName);
        }

        public static void SetStatic(Type theType, string theName, object theValue)
        {
            // Only fields declared on theType itself are found; a missing one makes GetField
            // return null, and SetValue then throws.
            theType.GetField(theName, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, theValue);
        }

        public static object Call(object theObject, string theName, params object[] theArgs)
        {
            Type aType = theObject as Type ?? theObject.GetType();
            for (; aType != null; aType = aType.BaseType)
            {
                // The first level declaring the name wins; overloads at one level make GetMethod
                // throw AmbiguousMatchException.
                MethodInfo aMethod = aType.GetMethod(theName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (aMethod != null)
                {
                    try
                    {
                        // theArgs go through unchanged, so Call(aDetails,
                        // "OnLinkLabelCloseLinkClicked", null, null) passes two null arguments.
                        return aMethod.Invoke(theObject is Type ? null : theObject, theArgs);
                    }
                    catch (TargetInvocationException e)
                    {
                        // Unwrapping hands the test the invoked method's own exception rather than
                        // the reflection wrapper.
                        throw e.InnerException;
                    }
                }
            }
            throw new MissingMethodException(theName);
        }

        /// <summary>
        /// Raises a control's Click as a mouse click does.
        /// </summary>
        public static void Click(object theOwner, string theControl)
        {
            // OnClick is protected, so it is reached through Call; it raises the control's Click
            // handlers.
            Call(Get<Control>(theOwner, theControl), "OnClick", EventArgs.Empty);
        }

        public static string Text(object theOwner, string theControl)
        {
            return Get<Control>(theOwner, theControl).Text;
        }

        private static string Configuration
        {
            // Release when the output path has a Release folder in it, for example
            // …/bin/Release/net48/; otherwise Debug.
            get { return AppDomain.CurrentDomain.BaseDirectory.Contains(Path.DirectorySeparatorChar + "Release" + Path.DirectorySeparatorChar) ? "Release" : "Debug"; }
        }

        private static string FindRoot()
        {
            string aPath = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(aPath, "stubs")))
            {
                // The trailing separator is trimmed first, because GetDirectoryName of "…/net48/"
                // gives "…/net48" and would not move up; from …/bin/Debug/net48/ the search checks
                // net48, then Debug, then bin, and so on.
                aPath = Path.GetDirectoryName(aPath.TrimEnd(Path.DirectorySeparatorChar));
            }
            return aPath;
        }
    }
}
