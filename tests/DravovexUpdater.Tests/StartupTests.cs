/*
 * Covers what the launcher does at start-up and from its side dialogs: first run of a copied
 * launcher process, the minimum-requirements check, the configuration window, the log dialog,
 * language switching, finding and ending a running game, automatic proxy detection and the
 * unhandled-exception logger. Private methods and handlers are reached through Launcher.Call by
 * their string names, so the compiler does not catch a rename there. Settings a test changes, such
 * as the proxy, the web service URL and the requirement warning flag, are set back before the test
 * ends.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SelveDex;
using SelveDex.MainControls;
using Utilities;
using Xunit;

namespace DravovexUpdater.Tests
{
    /// <summary>
    /// Start-up jobs: first start, system check, configuration, log, language, a running game, the
    /// proxy check and the error logger.
    /// </summary>
    [Collection("Launcher")]
    public class StartupTests
    {
        public StartupTests()
        {
            // Runs before every test, as xUnit builds a new instance of the class for each one.
            Launcher.Init();
        }

        [Fact]
        public void FirstStartCreatesTheGameFolderAndOpensTheMainWindow()
        {
            // The launcher is copied to its own folder and run as a separate process, then killed;
            // the checks below read only what it left in its deploy folder.
            string anApp = Launcher.CopyLauncher();
            using (Process aLauncher = Launcher.RunLauncher(anApp, "GetWebServiceData from :"))
            {
                Launcher.Kill(aLauncher);
            }

            string aDeploy = Path.Combine(anApp, "deploy");
            // The first start creates each of these folders under deploy, including the nested
            // multilanguage xml path.
            foreach (string aFolder in new[] { "modules", "save", "sessions", "tmpPatch", "ErrorLogs", "dravovex_data/dravovex/_MULTILANGUAGE/xml" })
            {
                Assert.True(Directory.Exists(Path.Combine(aDeploy, aFolder)), aFolder);
            }
            using (FileStream aStream = File.OpenRead(Path.Combine(aDeploy, "versionInfo")))
            {
                // The version file is a BinaryFormatter-serialised SerializedInformation, and a
                // first start records version 0.0.1.
                Assert.Equal("0.0.1", ((SerializedInformation)new BinaryFormatter().Deserialize(aStream)).VersionInfo.VersionNumber);
            }
            // localinfo holds 1 when the current culture name starts with "de" and 0 otherwise,
            // the same ids the language test expects.
            string aLanguage = System.Globalization.CultureInfo.CurrentCulture.Name.ToLower().StartsWith("de") ? "1" : "0";
            Assert.Equal(aLanguage, File.ReadAllText(Path.Combine(aDeploy, "localinfo")).Trim());
            string aSettings = File.ReadAllText(Path.Combine(aDeploy, "settings.ini"));
            // settings.ini gets a quality section with the level Good on first start.
            Assert.Contains("[quality]", aSettings);
            Assert.Contains("level=Good", aSettings);
        }

        [Fact]
        public void SystemCheckWarnsOnAMachineBelowTheMinimumsAndStoresDontShowAgain()
        {
            // On the test machine the check passes, so the window must not switch to the system
            // check page.
            Assert.True(SysTestDialog.DoTests());
            using (MainWindow aWindow = Launcher.ShowMainWindow())
            {
                Assert.NotSame(Launcher.Get<object>(aWindow, "itsControlSysCheck"), Launcher.Page(aWindow));
                Assert.NotNull(Launcher.Get<PictureBox>(aWindow, "itsPictureBoxClose").Image);
            }

            // Under the device "/dev/null" the hardware readings fail, so DoTests returns false
            // and the window shows the check page.
            Launcher.WithDevice("/dev/null", delegate
            {
                Assert.False(SysTestDialog.DoTests());
                using (MainWindow aWindow = Launcher.ShowMainWindow())
                {
                    Assert.True(Launcher.WaitForPage(aWindow, "itsControlSysCheck"));
                    SysCheckControl aPage = (SysCheckControl)Launcher.Page(aWindow);
                    using (SysTestDialog aDialog = new SysTestDialog())
                    {
                        // The needed RAM reads 2 GB; GPU RAM reads 0 B and its panel is marked
                        // IndianRed, the pixel shader is unknown, while the system RAM panel is
                        // not marked.
                        Assert.Equal("2 GB", Launcher.Text(aDialog, "itsLabelNeededRAM"));
                        Assert.Equal("0 B", Launcher.Text(aDialog, "itsLabelCurrentGPURAM"));
                        Assert.Equal(Color.IndianRed, Launcher.Get<Panel>(aDialog, "itsPanelGPURAM").BackColor);
                        Assert.Equal(LanguageData.itsUnknown, Launcher.Text(aDialog, "itsLabelCurrentPixelShader"));
                        Assert.NotEqual(Color.IndianRed, Launcher.Get<Panel>(aDialog, "itsPanelRam").BackColor);
                    }

                    // After the box is ticked in code its handler is invoked directly, and it
                    // clears the warning flag in the configuration.
                    Launcher.Get<CheckBox>(aPage, "itsCheckBoxDontShow").Checked = true;
                    Launcher.Call(aPage, "ItsCheckBoxDontShowClick", null, EventArgs.Empty);
                    Assert.False(MainClass.GetConfigBool("showMinimumRequirementWarnings"));
                    // Turns the warnings back on for the tests that follow.
                    MainClass.SetConfigBool("showMinimumRequirementWarnings", true);
                }
            });
        }

        [Fact]
        public void ConfigurationDialogSavesProxyOptionsAndQualityAndPort8080ForABadPort()
        {
            using (ConfigWindow aWindow = new ConfigWindow())
            {
                aWindow.Show();
                Assert.NotNull(aWindow.BackgroundImage);
                // A fresh configuration has the proxy off and shows port 8080.
                Assert.False(Launcher.Get<CheckBox>(aWindow, "itsCheckBoxUseProxy").Checked);
                Assert.Equal("8080", Launcher.Text(aWindow, "itsTextBoxProxyPort"));
                Launcher.Get<CheckBox>(aWindow, "itsCheckBoxUseProxy").Checked = true;
                Launcher.Get<Control>(aWindow, "itsTextBoxProxyHost").Text = "proxy.test";
                Launcher.Get<Control>(aWindow, "itsTextBoxProxyPort").Text = "3128";
                Launcher.Get<CheckBox>(aWindow, "itsCheckBoxAutostart").Checked = true;
                ComboBox aQuality = Launcher.Get<ComboBox>(aWindow, "itsComboBoxQuality");
                // The last quality entry is saved to settings.ini as level=Beautiful.
                aQuality.SelectedIndex = aQuality.Items.Count - 1;
                // The close handler is what saves the window's values.
                Launcher.Call(aWindow, "OnLinkLabelCloseLinkClicked", null, null);
            }
            Launcher.AssertProxy(true, "proxy.test", 3128);
            Assert.True(MainClass.GetConfigBool("autostartGame"));
            Assert.Contains("level=Beautiful", File.ReadAllText(Constants.path_settings));

            using (ConfigWindow aWindow = new ConfigWindow())
            {
                aWindow.Show();
                Assert.Equal("proxy.test", Launcher.Text(aWindow, "itsTextBoxProxyHost"));
                Launcher.Get<CheckBox>(aWindow, "itsCheckBoxUseProxy").Checked = false;
                // A port that is not a number is stored as 8080, and the host is kept even though
                // the proxy is now off.
                Launcher.Get<Control>(aWindow, "itsTextBoxProxyPort").Text = "no port";
                Launcher.Get<CheckBox>(aWindow, "itsCheckBoxAutostart").Checked = false;
                Launcher.Call(aWindow, "OnLinkLabelCloseLinkClicked", null, null);
            }
            Launcher.AssertProxy(false, "proxy.test", 8080);
            Assert.False(MainClass.GetConfigBool("autostartGame"));
            // Resets the proxy to off, empty host and 8080.
            MainClass.SetProxy(false, "", 8080);
        }

        [Fact]
        public void LogDialogShowsTheLogAndCopiesIt()
        {
            // A message logged before the dialog opens is shown in its console, and copying puts
            // exactly the whole log on the clipboard.
            LogDialog.LogMessage("log dialog test line");
            using (LogDialog aDialog = new LogDialog())
            {
                aDialog.Show();
                Assert.Contains("log dialog test line", Launcher.Text(aDialog, "itsTextBoxConsole"));
                Launcher.Click(aDialog, "itsLinkLabelCopyToClipboard");
                Assert.Equal(LogDialog.GetLog(), Clipboard.GetText());
                aDialog.Close();
            }
        }

        [Fact]
        public void LanguageSwitchChangesTheTextsAndKeepsTheChoice()
        {
            using (MainWindow aWindow = Launcher.ShowMainWindow())
            {
                // The current-language link reveals the language choices.
                Launcher.Click(aWindow, "itsLinkLabelLanguageCurrent");
                Assert.True(Launcher.Get<Control>(aWindow, "itsLinkLabelDeutsch").Visible);
                Launcher.Click(aWindow, "itsLinkLabelDeutsch");
                Assert.Equal(LanguageData.DravovexLanguageType.German, LanguageData.CurrentLanguage);
                Assert.Equal("KONFIGURATION", Launcher.Text(aWindow, "itsLinkLabelConfig"));
                // The returned id follows the chosen language, not the argument: German gives 1
                // with 0 passed, and English below gives 0 with 1 passed.
                Assert.Equal(1, Util.GetCurrentLocalisationID(0));

                Launcher.Click(aWindow, "itsLinkLabelLanguageCurrent");
                Launcher.Click(aWindow, "itsLinkLabelEnglish");
                Assert.Equal("CONFIGURATION", Launcher.Text(aWindow, "itsLinkLabelConfig"));
                Assert.Equal(0, Util.GetCurrentLocalisationID(1));
            }
        }

        [Fact]
        public void ARunningGameIsFoundAndEnded()
        {
            // No game process may be running yet, so the method returns null.
            Assert.Null(Launcher.Call(typeof(MainClass), "GetProcessRunningDravovex"));
            Process aGame = Launcher.StartGame(Path.Combine(Launcher.BaseDir, "game"));
            Process aFound = (Process)Launcher.Call(typeof(MainClass), "GetProcessRunningDravovex");
            Assert.Equal(aGame.Id, aFound.Id);
            // KillProcess reports success, and the pump waits until no process named dravovex is
            // left.
            Assert.True((bool)Launcher.Call(typeof(MainClass), "KillProcess", aFound));
            Assert.True(Launcher.Pump(() => Process.GetProcessesByName("dravovex").Length == 0, 10));
        }

        [Fact]
        public void ProxyCheckKeepsAWorkingProxyElseStoresADirectConnectionElseLeavesTheSettings()
        {
            // The local server's port doubles as the proxy port in the first case.
            int aServerPort = new Uri(Launcher.ServerUrl).Port;
            // This log line marks the case where neither the stored proxy nor a direct connection
            // reached the service.
            string aNoSystemProxy = "could not autoset proxy settings (no system proxy set)";
            try
            {
                // A proxy is never used for the loopback stand-in, so the service is asked for by a
                // name only the proxy (the stand-in, which answers any request) can serve.
                MainClass.SetProxy(true, "127.0.0.1", aServerPort);
                Launcher.SetAppSetting("webServiceURL", "http://updates.invalid/websrv/");
                Launcher.Call(typeof(MainClass), "TryAutoSetProxy");
                // A proxy that reaches the service is kept as stored, and the no-system-proxy line
                // is not logged.
                Launcher.AssertProxy(true, "127.0.0.1", aServerPort);
                Assert.DoesNotContain(aNoSystemProxy, LogDialog.GetLog() ?? "");

                // With the service reachable directly, the old host and port are replaced by no
                // proxy, an empty host and 8080.
                MainClass.SetProxy(false, "old.proxy", 3128);
                Launcher.SetAppSetting("webServiceURL", Launcher.ServerUrl + "/websrv/");
                Launcher.Call(typeof(MainClass), "TryAutoSetProxy");
                Launcher.AssertProxy(false, "", 8080);

                // With nothing listening on either port the proxy flag stays on and the log gets
                // the no-system-proxy line.
                MainClass.SetProxy(true, "127.0.0.1", Launcher.FreePort());
                Launcher.SetAppSetting("webServiceURL", "http://127.0.0.1:" + Launcher.FreePort() + "/websrv/");
                Launcher.Call(typeof(MainClass), "TryAutoSetProxy");
                Assert.True(MainClass.GetConfigBool("isUsingProxy"));
                Assert.Contains(aNoSystemProxy, LogDialog.GetLog());
            }
            finally
            {
                // Restores the default service address and proxy settings even when an assertion
                // fails.
                Launcher.SetAppSetting("webServiceURL", Launcher.ServerUrl + "/websrv/");
                MainClass.SetProxy(false, "", 8080);
            }
        }

        [Fact]
        public void AnUnhandledExceptionIsReportedOnScreenInAFileAndOnTheClipboard()
        {
            string aFolder = Path.Combine(Launcher.BaseDir, "ErrorLogsTest");
            // The logger writes its reports as files into a folder of its own, which the end of
            // the test reads back.
            ExceptionLogger aLogger = new ExceptionLogger("Header", "Text", "Hint", "Report");
            aLogger.AddLogger(new TextFileLogger(aFolder));
            // This line must later appear in the report, showing that the report includes the log
            // written before the crash.
            LogDialog.LogMessage("before the crash");

            using (Form aForm = new Form())
            {
                aForm.Show();
                // The logger is pointed at this form as the application's main window.
                aLogger.itsMainWindowForm = aForm;
                bool aThrown = false;
                // The handler throws on the first paint only, so repaints after the report do not
                // raise it again.
                aForm.Paint += delegate
                {
                    if (aThrown) return;
                    aThrown = true;
                    throw new InvalidOperationException("crash test");
                };
                System.Collections.Generic.List<string> aDialogs = Launcher.CloseDialogs(delegate
                {
                    aForm.Invalidate();
                    // The pump waits until a report file exists and this form is the only one left
                    // open, that is the error dialog has been closed.
                    Launcher.Pump(() => Directory.Exists(aFolder) && Directory.GetFiles(aFolder).Length > 0 && Application.OpenForms.Count == 1, 20);
                });
                // The closed dialogs include one identified by the logger's header text.
                Assert.Contains("Header", aDialogs);
            }
            // Single requires exactly one report file; it holds the exception message and the
            // earlier log line and equals the clipboard text.
            string aReport = File.ReadAllText(Directory.GetFiles(aFolder).Single());
            Assert.Contains("crash test", aReport);
            Assert.Contains("before the crash", aReport);
            Assert.Equal(aReport, Clipboard.GetText());
        }
    }
}
