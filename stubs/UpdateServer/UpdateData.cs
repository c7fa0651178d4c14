// Plain stand-in for the update web service and the developer sign-in service: reads the versions
// and accounts from the data folder and builds each version's files (bin.zip, defaultgames.zip,
// files.torrent) into a cache folder at start.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace UpdateServer
{
    /// <summary>
    /// One line of versions.txt with its notes and its built files.
    /// </summary>
    internal class VersionEntry
    {
        public int Id { get; set; }
        public string Number { get; set; }
        public string Status { get; set; }
        public string Updater { get; set; }
        public string Description { get; set; }
        /// <summary>Release notes text by locale id (1 = German, 2 = English).</summary>
        public Dictionary<int, string> Notes { get; } = new Dictionary<int, string>();
        /// <summary>The cache folder holding the files below and files.torrent.</summary>
        public string Folder { get; set; }
        /// <summary>File names in torrent order.</summary>
        public List<string> FileNames { get; } = new List<string>();
        /// <summary>SHA-1 hex of each file by name.</summary>
        public Dictionary<string, string> FileHashes { get; } = new Dictionary<string, string>();
    }

    internal class UpdateData
    {
        public static readonly int[] itsLocales = { 1, 2 };
        public const string itsDefaultUpdater = "1.7";

        /// <summary>Fixed entry time, so the zips come out the same at every start.</summary>
        private static readonly DateTimeOffset itsZipTime = new DateTimeOffset(2020, 1, 1, 0, 0, 0, TimeSpan.Zero);

        private readonly List<VersionEntry> itsVersions = new List<VersionEntry>();
        private readonly Dictionary<string, string> itsAccounts = new Dictionary<string, string>();
        private readonly string itsDataPath;

        /// <summary>
        /// Reads theDataPath/versions.txt and accounts.txt, then builds the files of every version
        /// under theCachePath/&lt;id&gt;/ from the game stand-in in theGameFolder: bin.zip holds its
        /// dravovex.exe and, as dravovex, its native bundle (see UpdateServer.csproj). theBaseUrl
        /// (http://127.0.0.1:PORT) goes into the torrents' web seed address.
        /// </summary>
        public UpdateData(string theDataPath, string theCachePath, string theGameFolder, string theBaseUrl)
        {
            itsDataPath = theDataPath;
            ReadVersions(Path.Combine(theDataPath, "versions.txt"));
            ReadAccounts(Path.Combine(theDataPath, "accounts.txt"));

            if (Directory.Exists(theCachePath))
            {
                Directory.Delete(theCachePath, true);
            }
            Dictionary<string, byte[]> aGame = new Dictionary<string, byte[]>();
            aGame["dravovex.exe"] = File.ReadAllBytes(Path.Combine(theGameFolder, "dravovex.exe"));
            aGame["dravovex"] = File.ReadAllBytes(Path.Combine(theGameFolder, "native", "dravovex.exe"));
            foreach (VersionEntry aVersion in itsVersions)
            {
                aVersion.Folder = Path.Combine(theCachePath, aVersion.Id.ToString());
                Directory.CreateDirectory(aVersion.Folder);
                WriteZip(aVersion, "bin.zip", aGame);
                Dictionary<string, byte[]> aDefaultGames = new Dictionary<string, byte[]>();
                aDefaultGames["defaultgames.txt"] = Encoding.UTF8.GetBytes("Default games of Dravovex " + aVersion.Number + "\n");
                WriteZip(aVersion, "defaultgames.zip", aDefaultGames);

                List<string> aPaths = new List<string>();
                foreach (string aName in aVersion.FileNames)
                {
                    aPaths.Add(Path.Combine(aVersion.Folder, aName));
                }
                File.WriteAllBytes(Path.Combine(aVersion.Folder, "files.torrent"),
                    Torrent.Create(aVersion.Id.ToString(), aPaths, theBaseUrl + "/seed/"));
            }
        }

        /// <summary>All versions, lowest id first.</summary>
        public IList<VersionEntry> Versions
        {
            get { return itsVersions; }
        }

        /// <summary>The version with the highest id, or null when there is none.</summary>
        public VersionEntry Newest
        {
            get { return itsVersions.Count == 0 ? null : itsVersions[itsVersions.Count - 1]; }
        }

        public string ImagePath
        {
            get { return Path.Combine(itsDataPath, "back.png"); }
        }

        public VersionEntry Find(int theId)
        {
            return itsVersions.Find(delegate(VersionEntry aVersion) { return aVersion.Id == theId; });
        }

        public bool CheckAccount(string theUserName, string thePassword)
        {
            string aPassword;
            return theUserName != null && itsAccounts.TryGetValue(theUserName, out aPassword) && aPassword == thePassword;
        }

        private void ReadVersions(string thePath)
        {
            List<string[]> aNotes = new List<string[]>();
            string[] aLines = File.ReadAllLines(thePath, Encoding.UTF8);
            for (int i = 0; i < aLines.Length; i++)
            {
                string aLine = aLines[i].Trim();
                if (aLine.Length == 0 || aLine.StartsWith("#"))
                {
                    continue;
                }
                try
                {
                    if (aLine.StartsWith("notes|"))
                    {
                        aNotes.Add(aLine.Split(new char[] { '|' }, 4));
                        continue;
                    }
                    string[] aParts = aLine.Split(new char[] { '|' }, 5);
                    VersionEntry aVersion = new VersionEntry();
                    aVersion.Id = int.Parse(aParts[0]);
                    aVersion.Number = new Version(aParts[1]).ToString();
                    aVersion.Status = aParts[2];
                    aVersion.Updater = aParts[3].Trim().Length == 0 ? itsDefaultUpdater : new Version(aParts[3]).ToString();
                    aVersion.Description = aParts[4];
                    itsVersions.Add(aVersion);
                }
                catch (Exception e)
                {
                    throw new FormatException(thePath + " line " + (i + 1) + ": " + e.Message, e);
                }
            }
            itsVersions.Sort(delegate(VersionEntry a, VersionEntry b) { return a.Id.CompareTo(b.Id); });

            foreach (string[] aParts in aNotes)
            {
                VersionEntry aVersion = aParts.Length == 4 ? Find(int.Parse(aParts[1])) : null;
                if (aVersion == null)
                {
                    throw new FormatException(thePath + ": notes line for no known version: " + string.Join("|", aParts));
                }
                aVersion.Notes[int.Parse(aParts[2])] = aParts[3];
            }
        }

        private void ReadAccounts(string thePath)
        {
            foreach (string aRawLine in File.ReadAllLines(thePath, Encoding.UTF8))
            {
                string aLine = aRawLine.Trim();
                int aColon = aLine.IndexOf(':');
                if (aLine.Length == 0 || aLine.StartsWith("#") || aColon < 0)
                {
                    continue;
                }
                itsAccounts[aLine.Substring(0, aColon)] = aLine.Substring(aColon + 1);
            }
        }

        private static void WriteZip(VersionEntry theVersion, string theZipName, Dictionary<string, byte[]> theEntries)
        {
            string aPath = Path.Combine(theVersion.Folder, theZipName);
            using (FileStream aStream = new FileStream(aPath, FileMode.Create))
            using (ZipArchive aZip = new ZipArchive(aStream, ZipArchiveMode.Create))
            {
                foreach (KeyValuePair<string, byte[]> anEntry in theEntries)
                {
                    ZipArchiveEntry aEntry = aZip.CreateEntry(anEntry.Key);
                    aEntry.LastWriteTime = itsZipTime;
                    using (Stream aEntryStream = aEntry.Open())
                    {
                        aEntryStream.Write(anEntry.Value, 0, anEntry.Value.Length);
                    }
                }
            }

            using (SHA1 aSha = SHA1.Create())
            {
                theVersion.FileHashes[theZipName] = BitConverter.ToString(aSha.ComputeHash(File.ReadAllBytes(aPath))).Replace("-", "").ToLowerInvariant();
            }
            theVersion.FileNames.Add(theZipName);
        }
    }
}
