// Plain stand-in for the TorrentState enum of the MonoTorrent library (not available here).
// It holds only the states the stand-in TorrentManager goes through. There is no tracker and no
// peer wire protocol in this stand-in: it downloads from the torrent's HTTP seeds (BEP 19) only.

namespace MonoTorrent.Common
{
    public enum TorrentState
    {
        Stopped,
        Hashing,
        Downloading,
        Seeding
    }
}
