// Plain stand-in for the TorrentManager class of the MonoTorrent library (not available here).
// There is no tracker and no peer wire protocol in this stand-in. On a background thread it checks
// the pieces already on disk against the torrent's SHA-1 hashes (state Hashing), fetches the
// missing ones from the torrent's HTTP seeds (BEP 19 web seeds, HTTP Range requests; state
// Downloading), checks each fetched piece and fetches a bad one again, and ends in state Seeding
// when every piece is good. Nothing is uploaded.

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using MonoTorrent.Common;

namespace MonoTorrent.Client
{
    public class TorrentManager
    {
        /// <summary>
        /// Download speed is the bytes received in this last span, per second.
        /// </summary>
        private const int itsSpeedWindowMilliseconds = 2000;

        /// <summary>
        /// A seed whose request failed rests this long before it is asked again.
        /// </summary>
        private static readonly TimeSpan itsRetryDelay = TimeSpan.FromSeconds(5);

        private Torrent itsTorrent;
        private string itsSavePath;
        private Func<string, HttpWebRequest> itsCreateRequest;
        private List<PeerId> itsPeers = new List<PeerId>();
        private bool[] itsHavePieces;
        private int itsGoodPieceCount;
        private TorrentState itsState = TorrentState.Stopped;
        private volatile bool itsIsStopped;
        private object itsLock = new object();
        private Stopwatch itsClock = Stopwatch.StartNew();
        private Queue<KeyValuePair<long, int>> itsReceivedSamples = new Queue<KeyValuePair<long, int>>();

        /// <summary>
        /// Raised on the worker thread after the state changed to Hashing, Downloading or Seeding.
        /// Stop raises nothing.
        /// </summary>
        public event EventHandler TorrentStateChanged;

        /// <summary>
        /// The files go to theSavePath/name/path. Every HTTP request is made with
        /// theCreateRequest(url), so the caller decides proxy and other settings.
        /// </summary>
        public TorrentManager(Torrent theTorrent, string theSavePath, Func<string, HttpWebRequest> theCreateRequest)
        {
            itsTorrent = theTorrent;
            itsSavePath = theSavePath;
            itsCreateRequest = theCreateRequest;
            itsHavePieces = new bool[theTorrent.PieceHashes.Length];
            foreach (string aSeed in theTorrent.HttpSeeds)
            {
                itsPeers.Add(new PeerId(new Uri(aSeed)));
            }
        }

        public TorrentState State
        {
            get { lock (itsLock) { return itsState; } }
        }

        /// <summary>
        /// Percent (0 to 100) of the pieces that passed the SHA-1 check.
        /// </summary>
        public double Progress
        {
            get { return itsGoodPieceCount * 100.0 / itsHavePieces.Length; }
        }

        /// <summary>
        /// Bytes per second received from the HTTP seeds over the last two seconds.
        /// </summary>
        public int DownloadSpeed
        {
            get
            {
                lock (itsReceivedSamples)
                {
                    long aSum = 0;
                    DropOldSamples();
                    foreach (KeyValuePair<long, int> aSample in itsReceivedSamples)
                    {
                        aSum += aSample.Value;
                    }
                    return (int)(aSum * 1000 / itsSpeedWindowMilliseconds);
                }
            }
        }

        /// <summary>
        /// Always 0: there is no peer wire protocol, so nothing is uploaded.
        /// </summary>
        public int UploadSpeed
        {
            get { return 0; }
        }

        /// <summary>
        /// One PeerId for each HTTP seed of the torrent.
        /// </summary>
        public List<PeerId> GetPeers()
        {
            return new List<PeerId>(itsPeers);
        }

        /// <summary>
        /// Starts the work on a background thread and returns at once.
        /// </summary>
        public void Start()
        {
            Thread aThread = new Thread(Run);
            aThread.IsBackground = true;
            aThread.Start();
        }

        /// <summary>
        /// Ends the work: the state becomes Stopped and no more events are raised. A piece that is
        /// being fetched is dropped.
        /// </summary>
        public void Stop()
        {
            lock (itsLock)
            {
                itsIsStopped = true;
                itsState = TorrentState.Stopped;
            }
            DisconnectPeers();
        }

        private void Run()
        {
            if (!SetState(TorrentState.Hashing))
            {
                return;
            }
            using (SHA1 aSha1 = SHA1.Create())
            {
                for (int i = 0; i < itsHavePieces.Length; i++)
                {
                    if (itsIsStopped)
                    {
                        return;
                    }
                    byte[] aPiece = ReadPiece(i);
                    if (aPiece != null && IsPieceGood(aSha1, i, aPiece))
                    {
                        itsHavePieces[i] = true;
                        itsGoodPieceCount++;
                    }
                }

                if (itsGoodPieceCount < itsHavePieces.Length)
                {
                    if (!SetState(TorrentState.Downloading))
                    {
                        return;
                    }
                    DownloadMissingPieces(aSha1);
                    if (itsIsStopped)
                    {
                        return;
                    }
                }
            }

            // Files without any piece (length 0) and files longer than the torrent says are only
            // put right here.
            foreach (TorrentFile aFile in itsTorrent.Files)
            {
                using (FileStream aStream = OpenForWrite(aFile))
                {
                    if (aStream.Length != aFile.Length)
                    {
                        aStream.SetLength(aFile.Length);
                    }
                }
            }
            DisconnectPeers();
            SetState(TorrentState.Seeding);
        }

        /// <summary>
        /// Sets the state and raises TorrentStateChanged; false (and no event) once stopped.
        /// </summary>
        private bool SetState(TorrentState theState)
        {
            lock (itsLock)
            {
                if (itsIsStopped)
                {
                    return false;
                }
                itsState = theState;
            }
            if (TorrentStateChanged != null)
            {
                TorrentStateChanged(this, EventArgs.Empty);
            }
            return !itsIsStopped;
        }

        /// <summary>
        /// Asks the seeds in turn, one piece per request round, until every piece is good or the
        /// work is stopped. A seed that fails rests for itsRetryDelay; a piece that fails its hash
        /// check or its request is asked again from the next seed.
        /// </summary>
        private void DownloadMissingPieces(SHA1 theSha1)
        {
            Queue<int> aMissingPieces = new Queue<int>();
            for (int i = 0; i < itsHavePieces.Length; i++)
            {
                if (!itsHavePieces[i])
                {
                    aMissingPieces.Enqueue(i);
                }
            }
            foreach (PeerId aPeer in itsPeers)
            {
                aPeer.AmInterested = true;
            }

            int aNextPeer = 0;
            while (aMissingPieces.Count > 0 && !itsIsStopped)
            {
                PeerId aPeer = NextReadyPeer(ref aNextPeer);
                if (aPeer == null)
                {
                    Thread.Sleep(250);
                    continue;
                }

                int aPieceIndex = aMissingPieces.Peek();
                byte[] aPiece;
                aPeer.AmRequestingPiecesCount = 1;
                try
                {
                    aPiece = FetchPiece(aPeer, aPieceIndex);
                }
                catch (Exception e) when (e is WebException || e is IOException || e is ProtocolViolationException)
                {
                    Console.WriteLine("web seed " + aPeer.Uri + " failed on piece " + aPieceIndex + ": " + e.Message);
                    aPeer.IsConnected = false;
                    aPeer.IsChoking = true;
                    aPeer.RetryTime = DateTime.Now + itsRetryDelay;
                    continue;
                }
                finally
                {
                    aPeer.AmRequestingPiecesCount = 0;
                }
                if (itsIsStopped)
                {
                    return;
                }

                aPeer.IsConnected = true;
                aPeer.IsChoking = false;
                if (!IsPieceGood(theSha1, aPieceIndex, aPiece))
                {
                    aPeer.HashFails++;
                    continue;
                }
                WritePiece(aPieceIndex, aPiece);
                itsHavePieces[aPieceIndex] = true;
                itsGoodPieceCount++;
                aPeer.PiecesReceived++;
                aMissingPieces.Dequeue();
            }
        }

        /// <summary>
        /// The next seed, round robin, that is not resting after a failure; null if all rest.
        /// </summary>
        private PeerId NextReadyPeer(ref int theNextPeer)
        {
            for (int i = 0; i < itsPeers.Count; i++)
            {
                PeerId aPeer = itsPeers[theNextPeer % itsPeers.Count];
                theNextPeer = (theNextPeer + 1) % itsPeers.Count;
                if (aPeer.RetryTime <= DateTime.Now)
                {
                    return aPeer;
                }
            }
            return null;
        }

        private void DisconnectPeers()
        {
            foreach (PeerId aPeer in itsPeers)
            {
                aPeer.IsConnected = false;
                aPeer.AmInterested = false;
            }
        }

        /// <summary>
        /// Fetches one piece from theSeed: one Range request per file the piece touches, at
        /// seed/name/path (a '/' is put after the seed URL when it has none).
        /// </summary>
        private byte[] FetchPiece(PeerId theSeed, int thePieceIndex)
        {
            byte[] aPiece = new byte[GetPieceSize(thePieceIndex)];
            string aSeedUrl = theSeed.Uri.OriginalString;
            if (!aSeedUrl.EndsWith("/"))
            {
                aSeedUrl += "/";
            }
            foreach (PieceSegment aSegment in GetSegments(thePieceIndex))
            {
                string aUrl = aSeedUrl + Uri.EscapeDataString(itsTorrent.Name);
                foreach (string aPart in aSegment.File.PathParts)
                {
                    aUrl += "/" + Uri.EscapeDataString(aPart);
                }

                HttpWebRequest aRequest = itsCreateRequest(aUrl);
                aRequest.AddRange(aSegment.FileOffset, aSegment.FileOffset + aSegment.Count - 1);
                using (HttpWebResponse aResponse = (HttpWebResponse)aRequest.GetResponse())
                using (Stream aStream = aResponse.GetResponseStream())
                {
                    // A server that ignores Range answers 200 with the whole file: the bytes before
                    // the range are read and dropped, the rest of the answer is not read.
                    bool aIsPartial = aResponse.StatusCode == HttpStatusCode.PartialContent;
                    ReceiveBytes(aStream, aIsPartial ? 0 : aSegment.FileOffset, aPiece, aSegment.PieceOffset, aSegment.Count);
                    if (!aIsPartial)
                    {
                        aRequest.Abort();
                    }
                }
            }
            return aPiece;
        }

        /// <summary>
        /// Reads and drops theSkip bytes, then reads exactly theCount bytes into theBuffer, counting
        /// every byte for the download speed. A stream that ends early throws IOException.
        /// </summary>
        private void ReceiveBytes(Stream theStream, long theSkip, byte[] theBuffer, int theOffset, int theCount)
        {
            byte[] aDropBuffer = new byte[16384];
            while (theSkip > 0 || theCount > 0)
            {
                int aRead;
                if (theSkip > 0)
                {
                    aRead = theStream.Read(aDropBuffer, 0, (int)Math.Min(aDropBuffer.Length, theSkip));
                    theSkip -= Math.Max(aRead, 0);
                }
                else
                {
                    aRead = theStream.Read(theBuffer, theOffset, Math.Min(16384, theCount));
                    theOffset += Math.Max(aRead, 0);
                    theCount -= Math.Max(aRead, 0);
                }
                if (aRead <= 0)
                {
                    throw new IOException("The web seed's answer ended early.");
                }
                AddReceivedSample(aRead);
            }
        }

        private void AddReceivedSample(int theByteCount)
        {
            lock (itsReceivedSamples)
            {
                itsReceivedSamples.Enqueue(new KeyValuePair<long, int>(itsClock.ElapsedMilliseconds, theByteCount));
                DropOldSamples();
            }
        }

        private void DropOldSamples()
        {
            long aOldest = itsClock.ElapsedMilliseconds - itsSpeedWindowMilliseconds;
            while (itsReceivedSamples.Count > 0 && itsReceivedSamples.Peek().Key < aOldest)
            {
                itsReceivedSamples.Dequeue();
            }
        }

        /// <summary>
        /// The piece as it is on disk, or null when a file is missing or too short for it.
        /// </summary>
        private byte[] ReadPiece(int thePieceIndex)
        {
            byte[] aPiece = new byte[GetPieceSize(thePieceIndex)];
            foreach (PieceSegment aSegment in GetSegments(thePieceIndex))
            {
                string aPath = GetFilePath(aSegment.File);
                if (!File.Exists(aPath))
                {
                    return null;
                }
                using (FileStream aStream = new FileStream(aPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (aStream.Length < aSegment.FileOffset + aSegment.Count)
                    {
                        return null;
                    }
                    aStream.Position = aSegment.FileOffset;
                    int aDone = 0;
                    while (aDone < aSegment.Count)
                    {
                        int aRead = aStream.Read(aPiece, aSegment.PieceOffset + aDone, aSegment.Count - aDone);
                        if (aRead <= 0)
                        {
                            return null;
                        }
                        aDone += aRead;
                    }
                }
            }
            return aPiece;
        }

        private void WritePiece(int thePieceIndex, byte[] thePiece)
        {
            foreach (PieceSegment aSegment in GetSegments(thePieceIndex))
            {
                using (FileStream aStream = OpenForWrite(aSegment.File))
                {
                    aStream.Position = aSegment.FileOffset;
                    aStream.Write(thePiece, aSegment.PieceOffset, aSegment.Count);
                }
            }
        }

        private FileStream OpenForWrite(TorrentFile theFile)
        {
            string aPath = GetFilePath(theFile);
            Directory.CreateDirectory(Path.GetDirectoryName(aPath));
            return new FileStream(aPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
        }

        private string GetFilePath(TorrentFile theFile)
        {
            return Path.Combine(Path.Combine(itsSavePath, itsTorrent.Name), theFile.Path);
        }

        private bool IsPieceGood(SHA1 theSha1, int thePieceIndex, byte[] thePiece)
        {
            byte[] aHash = theSha1.ComputeHash(thePiece);
            byte[] aExpected = itsTorrent.PieceHashes[thePieceIndex];
            for (int i = 0; i < aHash.Length; i++)
            {
                if (aHash[i] != aExpected[i])
                {
                    return false;
                }
            }
            return true;
        }

        private int GetPieceSize(int thePieceIndex)
        {
            long aStart = (long)thePieceIndex * itsTorrent.PieceLength;
            return (int)Math.Min(itsTorrent.PieceLength, itsTorrent.Size - aStart);
        }

        /// <summary>
        /// The parts of the files that a piece covers, in order.
        /// </summary>
        private List<PieceSegment> GetSegments(int thePieceIndex)
        {
            List<PieceSegment> aSegments = new List<PieceSegment>();
            long aPieceStart = (long)thePieceIndex * itsTorrent.PieceLength;
            long aPieceEnd = aPieceStart + GetPieceSize(thePieceIndex);
            foreach (TorrentFile aFile in itsTorrent.Files)
            {
                long aStart = Math.Max(aPieceStart, aFile.Offset);
                long aEnd = Math.Min(aPieceEnd, aFile.Offset + aFile.Length);
                if (aStart < aEnd)
                {
                    PieceSegment aSegment = new PieceSegment();
                    aSegment.File = aFile;
                    aSegment.FileOffset = aStart - aFile.Offset;
                    aSegment.Count = (int)(aEnd - aStart);
                    aSegment.PieceOffset = (int)(aStart - aPieceStart);
                    aSegments.Add(aSegment);
                }
            }
            return aSegments;
        }

        private class PieceSegment
        {
            public TorrentFile File;
            public long FileOffset;
            public int Count;
            public int PieceOffset;
        }
    }
}
