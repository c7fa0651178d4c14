using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MonoTorrent.Client;
using MonoTorrent.Common;

namespace SelveDex
{
    /// <summary>
    /// Downloads one game update with its torrent: fetches the .torrent from the update server, then
    /// lets a TorrentManager download the files into tmpPath/&lt;torrent name&gt;/. Events are raised on
    /// the loader's threads, so Windows Forms handlers must marshal to the UI thread.
    /// </summary>
    public class DravovexTorrentLoader
    {
        private const int itsStatsIntervalMilliseconds = 1000;

        private string itsTmpPath;
        private string itsTorrentUrl;
        private Torrent itsTorrent;
        private TorrentManager itsTorrentManager;
        private Timer itsTimerStats;
        private List<string> itsDownloadedFiles = new List<string>();
        private bool itsIsStopped;
        private bool itsIsFinished;
        private object itsLock = new object();

        /// <summary>
        /// Raised about once a second from the start of the torrent download until StopTorrent.
        /// </summary>
        public event EventHandler EventStatsUpdate;

        /// <summary>
        /// Raised once, when every file of the torrent is complete and checked.
        /// </summary>
        public event EventHandler EventDownloadFinished;

        public DravovexTorrentLoader(string theTmpPath, string theTorrentUrl)
        {
            itsTmpPath = theTmpPath;
            itsTorrentUrl = theTorrentUrl;
        }

        /// <summary>
        /// Full paths of the torrent's files; empty until the .torrent is read.
        /// </summary>
        public List<string> DownloadedFiles
        {
            get { return itsDownloadedFiles; }
        }

        /// <summary>
        /// Returns at once; the .torrent is fetched and the download started on a background thread.
        /// </summary>
        public void StartDownload()
        {
            Thread aThread = new Thread(StartDownloadThread);
            aThread.IsBackground = true;
            aThread.Start();
        }

        /// <summary>
        /// Stops the download and the stats events. Safe to call more than once and after the end.
        /// </summary>
        public void StopTorrent()
        {
            lock (itsLock)
            {
                itsIsStopped = true;
                if (itsTimerStats != null)
                {
                    itsTimerStats.Dispose();
                    itsTimerStats = null;
                }
                if (itsTorrentManager != null)
                {
                    itsTorrentManager.Stop();
                }
            }
        }

        private void StartDownloadThread()
        {
            try
            {
                Directory.CreateDirectory(itsTmpPath);
                string aTorrentPath = Path.Combine(itsTmpPath, "update.torrent");
                // DownloadFileTo has already warned the user when it returns false.
                if (!Util.DownloadFileTo(itsTorrentUrl, aTorrentPath))
                {
                    LogDialog.LogMessage("Could not download the torrent file: " + itsTorrentUrl);
                    return;
                }

                Torrent aTorrent = Torrent.Load(aTorrentPath);
                foreach (TorrentFile aFile in aTorrent.Files)
                {
                    itsDownloadedFiles.Add(Path.Combine(Path.Combine(itsTmpPath, aTorrent.Name), aFile.Path));
                }
                TorrentManager aTorrentManager = new TorrentManager(aTorrent, itsTmpPath, ProxyWebRequestFactory.CreateProxyHttpRequest);
                aTorrentManager.TorrentStateChanged += OnTorrentStateChanged;

                lock (itsLock)
                {
                    if (itsIsStopped)
                    {
                        return;
                    }
                    itsTorrent = aTorrent;
                    itsTorrentManager = aTorrentManager;
                    itsTimerStats = new Timer(OnTimerStats, null, itsStatsIntervalMilliseconds, Timeout.Infinite);
                    itsTorrentManager.Start();
                }
            }
            catch (Exception e)
            {
                LogDialog.LogMessage("Could not start the torrent download from " + itsTorrentUrl + ": " + e.Message);
            }
        }

        private void OnTimerStats(object theState)
        {
            if (EventStatsUpdate != null)
            {
                EventStatsUpdate(this, EventArgs.Empty);
            }
            // The timer is armed again only after the handlers returned, so slow handlers never
            // overlap.
            lock (itsLock)
            {
                if (itsTimerStats != null)
                {
                    itsTimerStats.Change(itsStatsIntervalMilliseconds, Timeout.Infinite);
                }
            }
        }

        private void OnTorrentStateChanged(object theSender, EventArgs e)
        {
            if (((TorrentManager)theSender).State != TorrentState.Seeding)
            {
                return;
            }
            lock (itsLock)
            {
                if (itsIsStopped || itsIsFinished)
                {
                    return;
                }
                itsIsFinished = true;
            }
            if (EventDownloadFinished != null)
            {
                EventDownloadFinished(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Percent of the torrent's pieces that are complete and checked.
        /// </summary>
        public int GetProgress()
        {
            return (int)itsTorrentManager.Progress;
        }

        /// <summary>
        /// Total bytes of the torrent's files.
        /// </summary>
        public ulong GetDownloadSize()
        {
            return (ulong)itsTorrent.Size;
        }

        public uint GetDownloadBytesPerSecond()
        {
            return (uint)itsTorrentManager.DownloadSpeed;
        }

        public uint GetUploadBytesPerSecond()
        {
            return (uint)itsTorrentManager.UploadSpeed;
        }

        public TorrentState GetState()
        {
            return itsTorrentManager.State;
        }

        /// <summary>
        /// Connected peers that have every piece.
        /// </summary>
        public int GetSeedsCount()
        {
            return itsTorrentManager.GetPeers().Count(aPeer => aPeer.IsConnected && aPeer.IsSeeder);
        }

        /// <summary>
        /// Connected peers that still miss pieces.
        /// </summary>
        public int GetLeechsCount()
        {
            return itsTorrentManager.GetPeers().Count(aPeer => aPeer.IsConnected && !aPeer.IsSeeder);
        }

        /// <summary>
        /// Known peers that are not connected at the moment.
        /// </summary>
        public int GetPeersAvailableCount()
        {
            return itsTorrentManager.GetPeers().Count(aPeer => !aPeer.IsConnected);
        }

        /// <summary>
        /// Peers that we do not choke and that want pieces from us.
        /// </summary>
        public int GetPeersUploadingToCount()
        {
            return itsTorrentManager.GetPeers().Count(aPeer => !aPeer.AmChoking && aPeer.IsInterested);
        }

        public int GetOpenConnectionsCount()
        {
            return itsTorrentManager.GetPeers().Count(aPeer => aPeer.IsConnected);
        }

        /// <summary>
        /// The URLs of the torrent's url-list.
        /// </summary>
        public List<string> GetHTTPSeeds()
        {
            return itsTorrent.HttpSeeds;
        }

        /// <summary>
        /// Always null: the download has no tracker, so there is no tracker update to show.
        /// </summary>
        public DateTime? GetLastUpdateTime()
        {
            return null;
        }

        public IEnumerable<PeerId> GetPeers()
        {
            return itsTorrentManager.GetPeers();
        }
    }
}
