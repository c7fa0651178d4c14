// Plain stand-in for the Torrent and TorrentFile classes of the MonoTorrent library (not available
// here). It reads a bencoded multi-file .torrent: info/name, info/files (length, path),
// info/piece length, info/pieces (concatenated 20-byte SHA-1 hashes) and the top-level url-list
// (a string or a list of strings, BEP 19 web seeds). There is no tracker and no peer wire protocol
// in this stand-in, so announce and the info hash are not read.

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MonoTorrent.Common
{
    public class Torrent
    {
        private Torrent()
        {
        }

        /// <summary>
        /// The torrent's info/name: the folder under the save path that holds its files.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The files in the order of info/files; together they make the torrent's byte stream.
        /// </summary>
        public TorrentFile[] Files { get; private set; }

        /// <summary>
        /// Total bytes of all files.
        /// </summary>
        public long Size { get; private set; }

        /// <summary>
        /// The URLs of the top-level url-list; empty when the torrent has none.
        /// </summary>
        public List<string> HttpSeeds { get; private set; }

        internal int PieceLength { get; private set; }

        internal byte[][] PieceHashes { get; private set; }

        /// <summary>
        /// Reads a .torrent file. A file that is not a bencoded multi-file torrent throws.
        /// </summary>
        public static Torrent Load(string thePath)
        {
            byte[] aData = File.ReadAllBytes(thePath);
            int aPosition = 0;
            Dictionary<string, object> aRoot = (Dictionary<string, object>)Decode(aData, ref aPosition);
            Dictionary<string, object> aInfo = (Dictionary<string, object>)aRoot["info"];
            if (!aInfo.ContainsKey("files"))
            {
                throw new InvalidDataException("Only multi-file torrents (info/files) are read: " + thePath);
            }

            Torrent aTorrent = new Torrent();
            aTorrent.Name = Text(aInfo["name"]);
            aTorrent.PieceLength = (int)(long)aInfo["piece length"];

            List<TorrentFile> aFiles = new List<TorrentFile>();
            long aOffset = 0;
            foreach (object aEntry in (List<object>)aInfo["files"])
            {
                Dictionary<string, object> aFileInfo = (Dictionary<string, object>)aEntry;
                List<string> aParts = new List<string>();
                foreach (object aPart in (List<object>)aFileInfo["path"])
                {
                    aParts.Add(Text(aPart));
                }
                long aLength = (long)aFileInfo["length"];
                aFiles.Add(new TorrentFile(aParts.ToArray(), aLength, aOffset));
                aOffset += aLength;
            }
            aTorrent.Files = aFiles.ToArray();
            aTorrent.Size = aOffset;

            byte[] aPieces = (byte[])aInfo["pieces"];
            aTorrent.PieceHashes = new byte[aPieces.Length / 20][];
            for (int i = 0; i < aTorrent.PieceHashes.Length; i++)
            {
                aTorrent.PieceHashes[i] = new byte[20];
                Array.Copy(aPieces, i * 20, aTorrent.PieceHashes[i], 0, 20);
            }

            aTorrent.HttpSeeds = new List<string>();
            object aUrlList;
            if (aRoot.TryGetValue("url-list", out aUrlList))
            {
                if (aUrlList is byte[])
                {
                    aTorrent.HttpSeeds.Add(Text(aUrlList));
                }
                else
                {
                    foreach (object aUrl in (List<object>)aUrlList)
                    {
                        aTorrent.HttpSeeds.Add(Text(aUrl));
                    }
                }
            }
            return aTorrent;
        }

        private static string Text(object theValue)
        {
            return Encoding.UTF8.GetString((byte[])theValue);
        }

        /// <summary>
        /// Decodes one bencoded value at thePosition: an integer as long, a string as byte[], a
        /// list as List&lt;object&gt;, a dictionary as Dictionary&lt;string, object&gt; with UTF-8 keys.
        /// </summary>
        private static object Decode(byte[] theData, ref int thePosition)
        {
            byte aType = theData[thePosition];
            if (aType == (byte)'i')
            {
                int aEnd = Array.IndexOf(theData, (byte)'e', thePosition);
                long aValue = long.Parse(Encoding.ASCII.GetString(theData, thePosition + 1, aEnd - thePosition - 1));
                thePosition = aEnd + 1;
                return aValue;
            }
            if (aType == (byte)'l')
            {
                thePosition++;
                List<object> aList = new List<object>();
                while (theData[thePosition] != (byte)'e')
                {
                    aList.Add(Decode(theData, ref thePosition));
                }
                thePosition++;
                return aList;
            }
            if (aType == (byte)'d')
            {
                thePosition++;
                Dictionary<string, object> aDictionary = new Dictionary<string, object>();
                while (theData[thePosition] != (byte)'e')
                {
                    string aKey = Text(Decode(theData, ref thePosition));
                    aDictionary[aKey] = Decode(theData, ref thePosition);
                }
                thePosition++;
                return aDictionary;
            }
            int aColon = Array.IndexOf(theData, (byte)':', thePosition);
            int aLengthOfString = int.Parse(Encoding.ASCII.GetString(theData, thePosition, aColon - thePosition));
            byte[] aString = new byte[aLengthOfString];
            Array.Copy(theData, aColon + 1, aString, 0, aLengthOfString);
            thePosition = aColon + 1 + aLengthOfString;
            return aString;
        }
    }

    public class TorrentFile
    {
        internal TorrentFile(string[] thePathParts, long theLength, long theOffset)
        {
            PathParts = thePathParts;
            Length = theLength;
            Offset = theOffset;
            Path = string.Join(System.IO.Path.DirectorySeparatorChar.ToString(), thePathParts);
        }

        /// <summary>
        /// The file's info/files path, relative to the torrent's folder, joined with the system's
        /// directory separator.
        /// </summary>
        public string Path { get; private set; }

        internal string[] PathParts { get; private set; }

        internal long Length { get; private set; }

        /// <summary>
        /// Where the file starts in the torrent's byte stream.
        /// </summary>
        internal long Offset { get; private set; }
    }
}
