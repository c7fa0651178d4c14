// Plain stand-in for the update web service: writes the files.torrent of one version, a bencoded
// multi-file torrent whose "url-list" names this server's BEP 19 web seed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UpdateServer
{
    internal static class Torrent
    {
        public const int itsPieceLength = 16384;

        /// <summary>
        /// Builds the torrent: info = { files, name, piece length, pieces }, url-list = theSeedUrl.
        /// The pieces are the SHA-1 of each 16 KiB piece over the files joined in the given order.
        /// </summary>
        public static byte[] Create(string theName, IList<string> theFilePaths, string theSeedUrl)
        {
            MemoryStream aStream = new MemoryStream();

            // Dictionary keys are written in sorted order, as bencoding requires.
            Write(aStream, "d");
            WriteString(aStream, "info");
            Write(aStream, "d");
            WriteString(aStream, "files");
            Write(aStream, "l");
            foreach (string aPath in theFilePaths)
            {
                Write(aStream, "d");
                WriteString(aStream, "length");
                WriteInt(aStream, new FileInfo(aPath).Length);
                WriteString(aStream, "path");
                Write(aStream, "l");
                WriteString(aStream, Path.GetFileName(aPath));
                Write(aStream, "e");
                Write(aStream, "e");
            }
            Write(aStream, "e");
            WriteString(aStream, "name");
            WriteString(aStream, theName);
            WriteString(aStream, "piece length");
            WriteInt(aStream, itsPieceLength);
            WriteString(aStream, "pieces");
            WriteBytes(aStream, HashPieces(theFilePaths));
            Write(aStream, "e");
            WriteString(aStream, "url-list");
            WriteString(aStream, theSeedUrl);
            Write(aStream, "e");

            return aStream.ToArray();
        }

        private static byte[] HashPieces(IList<string> theFilePaths)
        {
            MemoryStream aJoined = new MemoryStream();
            foreach (string aPath in theFilePaths)
            {
                byte[] aBytes = File.ReadAllBytes(aPath);
                aJoined.Write(aBytes, 0, aBytes.Length);
            }
            byte[] aData = aJoined.ToArray();

            MemoryStream aPieces = new MemoryStream();
            using (SHA1 aSha = SHA1.Create())
            {
                for (int aOffset = 0; aOffset < aData.Length; aOffset += itsPieceLength)
                {
                    byte[] aHash = aSha.ComputeHash(aData, aOffset, Math.Min(itsPieceLength, aData.Length - aOffset));
                    aPieces.Write(aHash, 0, aHash.Length);
                }
            }
            return aPieces.ToArray();
        }

        private static void Write(Stream theStream, string theText)
        {
            byte[] aBytes = Encoding.ASCII.GetBytes(theText);
            theStream.Write(aBytes, 0, aBytes.Length);
        }

        private static void WriteInt(Stream theStream, long theValue)
        {
            Write(theStream, "i" + theValue + "e");
        }

        private static void WriteString(Stream theStream, string theText)
        {
            WriteBytes(theStream, Encoding.UTF8.GetBytes(theText));
        }

        private static void WriteBytes(Stream theStream, byte[] theBytes)
        {
            Write(theStream, theBytes.Length + ":");
            theStream.Write(theBytes, 0, theBytes.Length);
        }
    }
}
