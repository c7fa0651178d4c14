/*
 * Drives the launcher's support path through its UI: the proxy and firewall wizard pages, the
 * system test started from the main window, the standalone network test dialog and the NetworkTest
 * class on its own. Every test starts from the shared launcher state prepared by Launcher.Init,
 * and the "Launcher" collection keeps xUnit from running these tests in parallel with the other
 * classes in that collection. The web service URL and proxy settings a test changes are put back
 * in finally blocks, so later tests see the defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SelveDex;
using SelveDex.MainControls;
using SelveDex.Utils;
using Xunit;

namespace DravovexUpdater.Tests
{
    /// <summary>
    /// The support wizard and the network test dialog.
    /// </summary>
    [Collection("Launcher")]
    public class NetworkTestTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so Launcher.Init runs before every test in
        /// this class.
        /// </summary>
        public NetworkTestTests()
        {
            Launcher.Init();
        }

        [Fact]
        public void SupportWizardStoresTheProxyAnswersAndRunsTheNetworkTest()
        {
            // An installed game of 1.0.0 makes the window settle on the update-available page,
            // where the downloader control holds the problems link.
            Launcher.InstallVersion("1.0.0");
            // The proxy is stored as unused but with a host and port filled in, so the config page
            // can be checked for prefilling them even though the proxy is off.
            MainClass.SetProxy(false, "proxy.test", 3128);
            try
            {
                using (MainWindow aWindow = Launcher.ShowMainWindow())
                {
                    Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpdateAvailableGame"));
                    Control aDownloader = Launcher.Get<Control>(aWindow, "itsControlDownloader");
                    // The problems link opens the wizard's first page, whose proxy question starts
                    // unanswered because the stored flag is false.
                    Launcher.Click(aDownloader, "itsLinkLabelProblems");
                    SupportProxyServerControl aProxy = (SupportProxyServerControl)Launcher.Page(aWindow);
                    Assert.False(aProxy.IsProxyUsed);
                    aProxy.IsProxyUsed = true;
                    Launcher.Click(aProxy, "itsLinkLabelContinue");
                    SupportProxyServerConfigControl aProxyConfig = (SupportProxyServerConfigControl)Launcher.Page(aWindow);
                    Assert.Equal("proxy.test", aProxyConfig.ProxyHost);
                    Assert.Equal("3128", aProxyConfig.ProxyPort);
                    // Clearing the host here is what makes the final step expect an empty host to
                    // be stored.
                    aProxyConfig.ProxyHost = "";
                    Launcher.Click(aProxyConfig, "itsLinkLabelContinue");

                    Control aFirewall = Launcher.Page(aWindow);
                    Assert.IsType<SupportFirewallControl>(aFirewall);
                    // The firewall page hides its continue link until the checkbox is ticked.
                    Assert.False(Launcher.Get<Control>(aFirewall, "itsLinkLabelContinue").Visible);
                    Launcher.Click(aFirewall, "itsCheckBoxFirewall");
                    Assert.True(Launcher.Get<Control>(aFirewall, "itsLinkLabelContinue").Visible);
                    Launcher.Click(aFirewall, "itsLinkLabelContinue");
                    // The proxy answer given on the first page is in the stored configuration once
                    // the firewall page has been continued.
                    Assert.True(MainClass.GetConfigBool("isUsingProxy"));

                    // The system test link switches straight to the running page; against the
                    // default service the run ends on the OK page and its report, firewall answer
                    // first, is on the clipboard.
                    Launcher.Click(Launcher.Page(aWindow), "itsLinkLabelSystemTest");
                    Assert.Same(Launcher.Get<object>(aWindow, "itsControlSystemTestRunning"), Launcher.Page(aWindow));
                    Assert.True(Launcher.WaitForPage(aWindow, "itsControlSystemTestOK"));
                    Assert.StartsWith("Checked firewall:True", Clipboard.GetText());
                    Assert.Contains("Answer from update web service", Clipboard.GetText());
                    Launcher.Click(Launcher.Page(aWindow), "itsLinkLabelRestart");
                    Assert.Same(aDownloader, Launcher.Page(aWindow));

                    // A free port with nothing listening makes the service request fail, so the
                    // run ends on the failed page.
                    Launcher.SetAppSetting("webServiceURL", "http://127.0.0.1:" + Launcher.FreePort() + "/websrv/");
                    Launcher.Call(aWindow, "OnDoSystemTest", null, null);
                    Assert.True(Launcher.WaitForPage(aWindow, "itsControlSystemTestFailed"));
                    Assert.Contains("No answer from update web service", Clipboard.GetText());

                    // Port 0 lets the system pick a free port; this listener accepts connections
                    // but never replies, so the run is still going when the details and skip links
                    // are used.
                    TcpListener aSilentServer = new TcpListener(IPAddress.Loopback, 0);
                    aSilentServer.Start();
                    Launcher.SetAppSetting("webServiceURL", "http://127.0.0.1:" + ((IPEndPoint)aSilentServer.LocalEndpoint).Port + "/websrv/");
                    Launcher.Call(aWindow, "OnDoSystemTest", null, null);
                    // Details while running shows exactly one dialog, identified by
                    // LanguageData.itsDravovexUpdater.
                    Assert.Equal(new[] { LanguageData.itsDravovexUpdater }, Launcher.CloseDialogs(() => Launcher.Click(Launcher.Page(aWindow), "itsLinkLabelDetails")));
                    Launcher.Click(Launcher.Page(aWindow), "itsLinkLabelSkip");
                    Assert.Same(Launcher.Get<object>(aWindow, "itsControlSystemTestSkip"), Launcher.Page(aWindow));
                    // Skipping moves to the skip page and clears the window's NetworkTest
                    // reference.
                    Assert.Null(Launcher.Get<NetworkTest>(aWindow, "itsNetTest"));
                    aSilentServer.Stop();

                    // The port field of the config page shown earlier is emptied, and the firewall
                    // continue handler is called directly; an empty port is stored as 8080.
                    aProxyConfig.ProxyPort = "";
                    Launcher.Call(aWindow, "OnControlSupportFirewallContinue", null, EventArgs.Empty);
                    Launcher.AssertProxy(true, "", 8080);
                }
            }
            finally
            {
                // Restores the default service address and the proxy default of off, empty host
                // and port 8080.
                Launcher.SetAppSetting("webServiceURL", Launcher.ServerUrl + "/websrv/");
                MainClass.SetProxy(false, "", 8080);
            }
        }

        [Fact]
        public void NetworkTestDialogRunsTheTestAndCopiesTheResult()
        {
            // Showing the dialog starts the test; the pump waits until the progress label reads
            // the finished text.
            using (NetTestDialog aDialog = new NetTestDialog())
            {
                aDialog.Show();
                Assert.True(Launcher.Pump(() => Launcher.Text(aDialog, "itsLabelProgress") == LanguageData.itsTestFinished));
                Assert.Contains("Answer from update web service", Launcher.Text(aDialog, "itsTextBoxConsole"));
                Launcher.Click(aDialog, "itsLinkLabelCopyToClipboard");
                // The clipboard text must begin with the console text.
                Assert.StartsWith(Launcher.Text(aDialog, "itsTextBoxConsole"), Clipboard.GetText());
                aDialog.Close();
            }
        }

        [Fact]
        public void NetworkTestAlsoAsksForTheNewVersionsTorrentAndAStoppedTestStaysSilent()
        {
            // Forcing a version parsed from the service's reply for "2" makes the test also ask
            // for that version's torrent, which the assertion below checks.
            WebServiceConnection.ForceVersion(VersionInfo.ParseSingle(WebServiceConnection.GetVersion("2")));
            NetworkTest aTest = new NetworkTest();
            List<bool> aResults = new List<bool>();
            aTest.EventFinished += delegate(object s, NetworkTestFinishedEventArgs e) { aResults.Add(e.FinishedOK); };
            aTest.Start();
            // The finished event fires once, and it reports success.
            Assert.True(Launcher.Pump(() => aResults.Count == 1));
            Assert.True(aResults[0]);
            Assert.Contains("Answer from torrent", aTest.AllMessagesInAString);
            // Each stored message is one non-empty line of AllMessagesInAString.
            Assert.Equal(aTest.Messages.Count(), aTest.AllMessagesInAString.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length);

            NetworkTest aStopped = new NetworkTest();
            int anEvents = 0;
            aStopped.EventLog += delegate { anEvents++; };
            aStopped.EventFinished += delegate { anEvents++; };
            // Stop is called before Start; pumping with a condition that never holds just waits
            // out the given time, and in it no log or finished event is raised, while Messages is
            // still not empty.
            aStopped.Stop();
            aStopped.Start();
            Launcher.Pump(() => false, 2);
            Assert.Equal(0, anEvents);
            Assert.NotEmpty(aStopped.Messages);
        }
    }
}
