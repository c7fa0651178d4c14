// Plain stand-in for the PeerId class of the MonoTorrent library (not available here).
// There is no tracker and no peer wire protocol in this stand-in: every PeerId is one HTTP seed
// (BEP 19 web seed) of the torrent, and its figures are the ones the TorrentManager really reached
// with that seed. A web seed never asks for pieces and is never uploaded to.

using System;

namespace MonoTorrent.Client
{
    public class PeerId
    {
        internal PeerId(Uri theUri)
        {
            Uri = theUri;
            AmChoking = true;
            IsChoking = true;
            IsSeeder = true;
        }

        /// <summary>
        /// Always true: nothing is uploaded to a web seed.
        /// </summary>
        public bool AmChoking { get; internal set; }

        /// <summary>
        /// True while pieces are still missing that this seed can give.
        /// </summary>
        public bool AmInterested { get; internal set; }

        /// <summary>
        /// 1 while a piece request to this seed is running, else 0.
        /// </summary>
        public int AmRequestingPiecesCount { get; internal set; }

        /// <summary>
        /// Pieces from this seed that passed the SHA-1 check.
        /// </summary>
        public int PiecesReceived { get; internal set; }

        /// <summary>
        /// Pieces from this seed that failed the SHA-1 check.
        /// </summary>
        public int HashFails { get; internal set; }

        /// <summary>
        /// False after the seed answered a request, true again after a request failed.
        /// </summary>
        public bool IsChoking { get; internal set; }

        /// <summary>
        /// True after the seed answered a request, false after a failed request or once the
        /// download is stopped or complete.
        /// </summary>
        public bool IsConnected { get; internal set; }

        /// <summary>
        /// Always false: a web seed wants nothing from us.
        /// </summary>
        public bool IsInterested { get; internal set; }

        /// <summary>
        /// Always true: a web seed has every piece.
        /// </summary>
        public bool IsSeeder { get; internal set; }

        /// <summary>
        /// Always 0: a web seed requests nothing.
        /// </summary>
        public int IsRequestingPiecesCount { get; internal set; }

        /// <summary>
        /// Always 0: nothing is uploaded.
        /// </summary>
        public int PiecesSent { get; internal set; }

        /// <summary>
        /// The seed's URL as the torrent's url-list gives it.
        /// </summary>
        public Uri Uri { get; private set; }

        /// <summary>
        /// A seed whose request failed is not asked again before this time.
        /// </summary>
        internal DateTime RetryTime;
    }
}
