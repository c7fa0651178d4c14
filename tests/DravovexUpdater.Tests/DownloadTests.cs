/*
 * Runs the launcher's update flow end to end inside the test process, against the local update
 * server that Launcher.Init starts. Each window test writes an installed version record, opens a
 * main window, waits for pages by their field names and clicks link labels through reflection.
 * Three tests follow the window from the update-available page into the downloader. The last
 * drives DravovexTorrentLoader directly, twice on one folder, to show that a second download keeps
 * the valid pieces already on disk. All tests share Launcher's static state, so they sit in the
 * Launcher collection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MonoTorrent.Client;
using SelveDex;
using SelveDex.MainControls;
using SelveDex.Windows;
using Xunit;

namespace DravovexUpdater.Tests
{
    /// <summary>
    /// Downloading and unpacking a game update from the stand-in's web seed, the details window,
    /// skipping a download and resuming one.
    /// </summary>
    [Collection("Launcher")]
    public class DownloadTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Init is called before every test, but only
        /// the first call does any setup.
        /// </summary>
        public DownloadTests()
        {
            Launcher.Init();
        }

        [Fact]
        public void UpdateNowDownloadsUnpacksAndRecordsTheNewVersion()
        {
            // An old installed number, so the update check ends on the update-available page.
            Launcher.InstallVersion("0.0.1");
            // A leftover patch folder for id 1; after the update it must be gone, and folder 3
            // must exist in its place.
            string anOldPatch = Path.Combine(Constants.path_Tmp, "1");
            Directory.CreateDirectory(anOldPatch);
            // With the game exe removed, its presence after the update shows that bin.zip was
            // unpacked into the game folder.
            File.Delete(Path.Combine(Constants.path_Game, "dravovex.exe"));
            using (MainWindow aWindow = Launcher.ShowMainWindow())
            {
                Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpdateAvailableGame"));
                Launcher.Click(Launcher.Page(aWindow), "itsLinkLabelUpdateNow");
                // The switch to the downloader page happens within the click, before any message
                // is pumped.
                Assert.Same(Launcher.Get<object>(aWindow, "itsControlDownloader"), Launcher.Page(aWindow));
                Launcher.Pump(() => false, 2);
                // After two seconds of pumping, the progress bar must still sit at its laid-out
                // position (68, 265).
                Assert.Equal(new Point(68, 265), Launcher.Get<Control>(Launcher.Get<object>(aWindow, "itsControlDownloader"), "itsProgressBar").Location);
                // Download and unpack get up to 120 seconds instead of WaitForPage's default 30.
                Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpToDate", 120));
                Assert.Equal("Dravovex version 1.2.0 is ready.", Launcher.Text(Launcher.Page(aWindow), "itsLabelPreHeader"));
            }
            Assert.True(File.Exists(Path.Combine(Constants.path_Game, "dravovex.exe")));
            Assert.True(File.Exists(Path.Combine(Constants.path_Game, "defaultgames.txt")));
            Assert.True(File.Exists(Path.Combine(Constants.path_Modules, "bin.zip")));
            Assert.Equal("1.2.0", Util.DeSerializeVersion().VersionInfo.VersionNumber);
            // The notes URL of locale 2 is built from the server address and version id 3.
            Assert.Equal(Launcher.ServerUrl + "/notes/3/2.html", Util.DeSerializeVersion().VersionInfo.LocalisationInfos.Single(i => i.LocaleID == 2).Url);
            Assert.False(Directory.Exists(anOldPatch));
            Assert.True(Directory.Exists(Path.Combine(Constants.path_Tmp, "3")));

            // A fresh window reading the saved record finds nothing newer, so it goes straight to
            // the up-to-date page.
            using (MainWindow aWindow = Launcher.ShowMainWindow())
            {
                Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpToDate"));
            }
        }

        [Fact]
        public void DownloadDetailsShowTheWebSeedAndCloseHidesThem()
        {
            Launcher.InstallVersion("0.0.1");
            using (MainWindow aWindow = Launcher.ShowMainWindow())
            {
                Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpdateAvailableGame"));
                Launcher.Click(Launcher.Page(aWindow), "itsLinkLabelUpdateNow");
                // Opening the details during the download shows the window held in itsWindowInfo.
                Launcher.Click(Launcher.Get<object>(aWindow, "itsControlDownloader"), "itsLinkLabelDetails");
                ConnectionInfoWindow aDetails = Launcher.Get<ConnectionInfoWindow>(aWindow, "itsWindowInfo");
                Assert.True(aDetails.Visible);
                Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpToDate", 120));

                // The refresh is invoked directly once the download has finished, so the values
                // read below describe the finished torrent.
                Launcher.Call(aWindow, "UpdateConnectionInfoWindow");
                // One HTTP seed, matching the single url-list entry of the torrent.
                Assert.Equal("1", Launcher.Text(aDetails, "itsLabelHttpSeedsValue"));
                DataGridView aGrid = Launcher.Get<DataGridView>(aDetails, "itsDataGridView");
                Assert.Equal(1, aGrid.Rows.Count);
                // The close handler is invoked with null sender and arguments; it still has to
                // hide the window.
                Launcher.Call(aDetails, "OnLinkLabelCloseLinkClicked", null, null);
                Assert.False(aDetails.Visible);
            }
        }

        [Fact]
        public void SkipDuringADownloadStopsItAndShowsTheSkippedPage()
        {
            // 1.0.0 is still older than the server's newest version, so a download can be started
            // and then skipped.
            Launcher.InstallVersion("1.0.0");
            using (MainWindow aWindow = Launcher.ShowMainWindow())
            {
                Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpdateAvailableGame"));
                Launcher.Click(Launcher.Page(aWindow), "itsLinkLabelUpdateNow");
                Control aDownloader = Launcher.Get<Control>(aWindow, "itsControlDownloader");
                // Skip is offered while the download runs.
                Assert.True(Launcher.Get<Control>(aDownloader, "itsLinkLabelSkip").Visible);
                Launcher.Click(aDownloader, "itsLinkLabelSkip");
                Assert.True(Launcher.WaitForPage(aWindow, "itsControlUpdateSkipped"));
                // Skipping stops the loader itself, not only the page.
                Assert.True(Launcher.Get<bool>(Launcher.Get<DravovexTorrentLoader>(aWindow, "itsDravovexTorrentLoader"), "itsIsStopped"));
                // Two more seconds of pumping give any late download callback a chance to run
                // before the record is checked to be unchanged.
                Launcher.Pump(() => false, 2);
                Assert.Equal("1.0.0", Util.DeSerializeVersion().VersionInfo.VersionNumber);
            }
        }

        [Fact]
        public void ASecondDownloadChecksWhatIsOnDiskAndFetchesOnlyTheRest()
        {
            // A folder of its own under BaseDir, apart from the launcher's paths.
            string aTmp = Path.Combine(Launcher.BaseDir, "resume");
            string aTorrentUrl = Launcher.ServerUrl + "/torrent/2/files.torrent";
            // The first run fetches all of version 2's files.
            Download(aTmp, aTorrentUrl);
            string aZip = Path.Combine(aTmp, "2", "bin.zip");
            byte[] aWhole = File.ReadAllBytes(aZip);
            using (FileStream aStream = File.OpenWrite(aZip))
            {
                // Cutting bin.zip to half its length leaves every piece past the cut missing on
                // disk.
                aStream.SetLength(aWhole.Length / 2);
            }

            DravovexTorrentLoader aLoader = Download(aTmp, aTorrentUrl);
            // The web seed is the only peer.
            PeerId aSeed = aLoader.GetPeers().Single();
            // The piece count is rounded up over 16384-byte pieces: a 40000-byte download gives
            // (40000 + 16383) / 16384 = 3.
            int aPieces = (int)((aLoader.GetDownloadSize() + 16383) / 16384);
            // At least one piece, and at most half of all the pieces plus two, may be fetched
            // again; a full refetch would exceed this.
            Assert.InRange(aSeed.PiecesReceived, 1, aPieces / 2 + 2);
            // No piece fetched from the seed failed its SHA-1 check.
            Assert.Equal(0, aSeed.HashFails);
            Assert.Equal(aWhole, File.ReadAllBytes(aZip));
            Assert.Equal(100, aLoader.GetProgress());
        }

        private static DravovexTorrentLoader Download(string theTmp, string theTorrentUrl)
        {
            DravovexTorrentLoader aLoader = new DravovexTorrentLoader(theTmp, theTorrentUrl);
            ManualResetEvent aFinished = new ManualResetEvent(false);
            aLoader.EventDownloadFinished += delegate { aFinished.Set(); };
            aLoader.StartDownload();
            // Waits up to two minutes for EventDownloadFinished.
            Assert.True(aFinished.WaitOne(120000));
            // The loader is stopped after the finish signal and before the caller reads or
            // truncates the files or starts another loader on them.
            aLoader.StopTorrent();
            return aLoader;
        }
    }
}
