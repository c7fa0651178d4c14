/*
 * Exercises the update check in the main window against the local update server: the page reached
 * with no game, an older game, the newest game or a missing executable, a newer launcher, an
 * unreachable service, autostart in a separate launcher process, unreadable version files and the
 * developer sign-in and version chooser. A test sets the local game version with
 * Launcher.InstallVersion before showing the window, then compares the current page with the
 * window's named page fields. The versions served by default are game 1.2.0 with updater 1.7, and
 * tests that point webServiceURL elsewhere restore it to Launcher.ServerUrl in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SelveDex;
using SelveDex.MainControls;
using Xunit;

namespace DravovexUpdater.Tests
{
    /// <summary>
    /// The update check against the update service stand-in, its pages, starting the game and the
    /// developer mode.
    /// </summary>
    [Collection("Launcher")]
    public class UpdateTests
    {
        public UpdateTests()
        {
            // Runs before every test, as xUnit builds a new instance of the class for each one.
            Launcher.Init();
        }

        [Fact]
        public void WithNoGameTheNewVersionIsOfferedWithoutSkipAndWithTheServedNotesAndImage()
        {
            // Version 0.0.1 counts as no installed game, so the page uses the no-local-version
            // text and hides the skip link.
            Launcher.InstallVersion("0.0.1");
            using (MainWindow aWindow = Launcher.ShowMainWindow())
            {
                Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpdateAvailableGame"));
                UpdateAvailableControl aPage = (UpdateAvailableControl)Launcher.Page(aWindow);
                Assert.Equal(LanguageData.itsUpdateAvailableNoLocalVersion, Launcher.Text(aPage, "itsLabelPreHeader"));
                Assert.Equal("A NEW GAME VERSION (1.2.0) IS AVAILABLE!", Launcher.Text(aPage, "itsLabelHeader"));
                Assert.False(Launcher.Get<Control>(aPage, "itsLinkLabelSkip").Visible);
                Assert.Equal(Launcher.ServerUrl + "/notes/3/2.html", aPage.ReleaseNotesUrl);
                // The background image is set only some time after the page shows, so the test
                // polls for it.
                Assert.True(Launcher.Pump(() => aWindow.BackgroundImage != null));
            }
        }

        [Fact]
        public void WithTheNewestGameTheUpToDatePageShowsAndAMissingGameTheNotFoundPage()
        {
            Launcher.InstallVersion("1.2.0");
            // The version file still says 1.2.0, so the page is up to date; with the executable
            // gone, starting the game leads to the not-found page.
            File.Delete(Path.Combine(Constants.path_Game, "dravovex.exe"));
            using (MainWindow aWindow = Launcher.ShowMainWindow())
            {
                Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpToDate"));
                Assert.Equal("Dravovex version 1.2.0 is ready.", Launcher.Text(Launcher.Page(aWindow), "itsLabelPreHeader"));
                Launcher.Click(Launcher.Page(aWindow), "itsLinkLabelStartGame");
                Assert.Same(Launcher.Get<object>(aWindow, "itsControlNotFound"), Launcher.Page(aWindow));
            }
        }

        [Fact]
        public void AVersionFileThatIsCorruptOrHoldsAnotherTypeReadsAsTheErrorVersion()
        {
            // Text that is not a serialised version reads as the error version 0.01.
            File.WriteAllText(Constants.path_serialisation, "not a version file");
            Assert.Equal("0.01", Util.DeSerializeVersion().VersionInfo.VersionNumber);
            using (FileStream aStream = File.Create(Constants.path_serialisation))
            {
                // A valid serialised object of another type reads as 0.01 too.
                new BinaryFormatter().Serialize(aStream, new Version(1, 2));
            }
            Assert.Equal("0.01", Util.DeSerializeVersion().VersionInfo.VersionNumber);
        }

        [Fact]
        public void WithAutostartTheUpToDateLauncherStartsTheGameAndExits()
        {
            // The copied launcher gets autostartGame set to true in its configuration.
            string anApp = Launcher.CopyLauncher("autostartGame", "true");
            string aDeploy = Path.Combine(anApp, "deploy");
            Directory.CreateDirectory(aDeploy);
            using (FileStream aStream = File.Create(Path.Combine(aDeploy, "versionInfo")))
            {
                // Version 1.2.0 with updater 1.7 matches what the server offers, so no update is
                // needed and the launcher goes straight to starting the game.
                new BinaryFormatter().Serialize(aStream, new SerializedInformation(new VersionInfo(3, "1.2.0", "live", true, "", "", "1.7", "")));
            }
            Launcher.InstallGame(aDeploy);
            try
            {
                using (Process aLauncher = Launcher.RunLauncher(anApp, "DoStartGame(True"))
                {
                    // The launcher must exit on its own within 30 seconds once it has started the
                    // game.
                    Assert.True(aLauncher.WaitForExit(30000));
                }
                string aStarted = Path.Combine(aDeploy, "started.txt");
                // The installed game writes its command line to started.txt, which must end with
                // the -popupwindow argument.
                Assert.True(Launcher.Pump(() => File.Exists(aStarted) && File.ReadAllText(aStarted).Trim().EndsWith(" -popupwindow"), 20));
            }
            finally
            {
                // Ends any game processes the launcher started, even if an assertion failed.
                foreach (Process aGame in Process.GetProcessesByName("dravovex")) Launcher.Kill(aGame);
            }
        }

        [Fact]
        public void WithAnOlderGameSkipLeadsToTheSkippedPage()
        {
            Launcher.InstallVersion("1.0.0");
            using (MainWindow aWindow = Launcher.ShowMainWindow())
            {
                Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpdateAvailableGame"));
                Control aPage = Launcher.Page(aWindow);
                Assert.Equal("Your current game version is 1.0.0", Launcher.Text(aPage, "itsLabelPreHeader"));
                // Skip is shown for an older game and leads to the skipped page, which names the
                // installed version.
                Launcher.Click(aPage, "itsLinkLabelSkip");
                Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpdateSkipped"));
                Assert.Equal("Dravovex version 1.0.0 is starting.", Launcher.Text(Launcher.Page(aWindow), "itsLabelText"));
            }
        }

        [Fact]
        public void ANewerLauncherVersionShowsTheLauncherUpdatePage()
        {
            string aData = Path.Combine(Launcher.BaseDir, "data-updater");
            Directory.CreateDirectory(aData);
            // A second server gets its own copy of the default data, so the edit below leaves the
            // shared data untouched.
            foreach (string aFile in Directory.GetFiles(Path.Combine(Launcher.Root, "stubs", "UpdateServer", "data")))
            {
                File.Copy(aFile, Path.Combine(aData, Path.GetFileName(aFile)), true);
            }
            string aVersions = Path.Combine(aData, "versions.txt");
            // Raising the updater version in the 1.2.0 record from 1.7 to 1.8 makes the launcher's
            // own update the one offered.
            File.WriteAllText(aVersions, File.ReadAllText(aVersions).Replace("3|1.2.0|live|1.7|", "3|1.2.0|live|1.8|"));
            int aPort = Launcher.FreePort();
            Process aServer = Launcher.StartServer(aPort, aData);
            Launcher.SetAppSetting("webServiceURL", "http://127.0.0.1:" + aPort + "/websrv/");
            try
            {
                using (MainWindow aWindow = Launcher.ShowMainWindow())
                {
                    // A newer updater leads to the downloader update page, which names 1.8 and the
                    // current 1.7 and hides the skip link.
                    Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpdateAvailableDownloader"));
                    Control aPage = Launcher.Page(aWindow);
                    Assert.Equal("A NEW UPDATER VERSION (1.8) IS AVAILABLE!", Launcher.Text(aPage, "itsLabelHeader"));
                    Assert.Equal("Your current updater version is 1.7", Launcher.Text(aPage, "itsLabelPreHeader"));
                    Assert.False(Launcher.Get<Control>(aPage, "itsLinkLabelSkip").Visible);
                }
            }
            finally
            {
                Launcher.SetAppSetting("webServiceURL", Launcher.ServerUrl + "/websrv/");
                // The extra server is killed and the default address restored even if an assertion
                // failed.
                Launcher.Kill(aServer);
            }

            // ParseSingle reads the updater's number and URL from the key_0 element inside
            // updater, next to the version's own id.
            VersionInfo aReply = VersionInfo.ParseSingle("<version><id>3</id><number>1.2.0</number><updater><key_0><id>4</id><number>1.8</number><url>http://updates.test/updater/4</url></key_0></updater></version>");
            Assert.Equal(3, aReply.VersionID);
            Assert.Equal("1.8", aReply.UpdaterVersion);
            Assert.Equal("http://updates.test/updater/4", aReply.UpdaterURL);
        }

        [Fact]
        public void AnUnreachableServiceIsRetriedAndReportedOnce()
        {
            Launcher.SetAppSetting("webServiceURL", "http://127.0.0.1:" + Launcher.FreePort() + "/websrv/");
            // A single try makes the failure show up quickly; the test expects exactly one
            // could-not-connect dialog while the page stays on checking.
            WebServiceConnection.Trys = 1;
            try
            {
                using (MainWindow aWindow = Launcher.ShowMainWindow())
                {
                    System.Collections.Generic.List<string> aMessages = Launcher.CloseDialogs(() => Launcher.Pump(() => false, 8));
                    Assert.Equal(new[] { LanguageData.itsCouldNotConnect }, aMessages);
                    Assert.Same(Launcher.Get<object>(aWindow, "itsControlUpdateChecking"), Launcher.Page(aWindow));
                }
            }
            finally
            {
                // Restores the try count used by the other tests.
                WebServiceConnection.Trys = 10;
                Launcher.SetAppSetting("webServiceURL", Launcher.ServerUrl + "/websrv/");
            }
        }

        [Fact]
        public void DeveloperSignInChecksTheAccountAndTheChooserListsTheServedVersions()
        {
            using (LoginWindow aLogin = new LoginWindow())
            {
                aLogin.Show();
                TextBox aUser = Launcher.Get<TextBox>(aLogin, "itsUserNameTextBox");
                TextBox aPassword = Launcher.Get<TextBox>(aLogin, "itsPasswordTextBox");
                // Sign-in checks the username, then the password, then the account, each with its
                // own dialog, and sets DialogResult.OK only for the matching account.
                aUser.Text = "";
                Assert.Equal(new[] { "Please enter Username" }, Launcher.CloseDialogs(() => Launcher.Call(aLogin, "SignIn")));
                aUser.Text = "developer";
                Assert.Equal(new[] { "Please enter Password" }, Launcher.CloseDialogs(() => Launcher.Call(aLogin, "SignIn")));
                aPassword.Text = "wrong";
                Assert.Equal(new[] { "Wrong username or password" }, Launcher.CloseDialogs(() => Launcher.Call(aLogin, "SignIn")));
                Assert.NotEqual(DialogResult.OK, aLogin.DialogResult);
                aPassword.Text = "dravovex";
                Launcher.Call(aLogin, "SignIn");
                Assert.Equal(DialogResult.OK, aLogin.DialogResult);
            }

            Launcher.InstallVersion("1.0.0");
            // With the developer flag set the chooser page lists every served version, and its
            // skip handler leads to the skipped page.
            MainClass.SetConfigBool("isDeveloperVersion", true);
            try
            {
                using (MainWindow aWindow = Launcher.ShowMainWindow())
                {
                    Assert.True(Launcher.WaitForPage(aWindow, "itsControlDeveloperVersionChooser"));
                    DeveloperChooseVersionControl aPage = (DeveloperChooseVersionControl)Launcher.Page(aWindow);
                    Assert.Equal(new[] { "1.0.0", "1.1.0", "1.2.0" }, Launcher.Get<ComboBox>(aPage, "itsComboVersion").Items.Cast<object>().Select(v => v.ToString()).ToArray());
                    Launcher.Call(aPage, "ItsLinkLabelSkipLinkClicked", null, null);
                    Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpdateSkipped"));
                }
            }
            finally
            {
                // Clears the developer flag so later tests get the normal update pages.
                MainClass.SetConfigBool("isDeveloperVersion", false);
            }
        }
    }
}
