// Plain stand-in for the update web service and the developer sign-in service that the launcher
// talks to (WebServiceConnection, LoginWindow), and for the files its answers link to: release
// notes pages, the background image, each version's files.torrent and a BEP 19 web seed.
//
// Run: mono UpdateServer.exe PORT [DATA]   (DATA defaults to the data/ folder beside the exe)
// Listens on http://127.0.0.1:PORT/ only and logs each request; Ctrl+C or SIGTERM ends it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace UpdateServer
{
    internal static class Program
    {
        private static int Main(string[] theArgs)
        {
            int aPort;
            if (theArgs.Length < 1 || !int.TryParse(theArgs[0], out aPort))
            {
                Console.Error.WriteLine("usage: mono UpdateServer.exe PORT [DATA]");
                return 1;
            }
            string aBaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // A relative DATA argument is resolved against the current directory. The default data
            // folder is resolved against the executable's folder, so the server finds its data
            // from wherever it is started.
            string aDataPath = theArgs.Length > 1 ? theArgs[1] : Path.Combine(aBaseDirectory, "data");
            string aBaseUrl = "http://127.0.0.1:" + aPort;

            // The listener is bound first, so the cache folder named after the port is this
            // server's alone.
            HttpListener aListener = new HttpListener();
            aListener.Prefixes.Add(aBaseUrl + "/");
            aListener.Start();

            // Reads the port and an optional data folder, binds the listener, builds the shared
            // data and handler, then serves requests forever. It returns 1 only when the port
            // argument is missing or is not an integer.
            string aCachePath = Path.Combine(Path.GetTempPath(), "dravovex-updateserver-" + aPort);
            UpdateData aData = new UpdateData(aDataPath, aCachePath, aBaseDirectory, aBaseUrl);
            Server aServer = new Server(aData, aBaseUrl);

            Console.WriteLine("Update server stand-in on " + aBaseUrl + "/ (data " + aDataPath + ", cache " + aCachePath + ")");
            // Ctrl+C and SIGTERM keep their default action and end the process.
            while (true)
            {
                HttpListenerContext aContext = aListener.GetContext();
                // GetContext blocks until a request arrives. Each request is then handled on a
                // thread-pool thread, so several Handle calls can run at once against the same
                // Server and UpdateData.
                ThreadPool.QueueUserWorkItem(delegate { aServer.Handle(aContext); });
            }
        }
    }

    /// <summary>
    /// Routes each request by method and path to one answer builder. Every handler writes a
    /// complete response or sets a status, and Handle alone logs and closes the response.
    /// </summary>
    internal class Server
    {
        private readonly UpdateData itsData;
        private readonly string itsBaseUrl;

        public Server(UpdateData theData, string theBaseUrl)
        {
            itsData = theData;
            itsBaseUrl = theBaseUrl;
        }

        public void Handle(HttpListenerContext theContext)
        {
            HttpListenerRequest aRequest = theContext.Request;
            HttpListenerResponse aResponse = theContext.Response;
            string aPath = aRequest.Url.AbsolutePath;
            // Splits the path into segments for the routes with an id in them. For example,
            // "/notes/3/7.html" gives ["notes", "3", "7.html"], and "/seed/3/a.zip" gives ["seed",
            // "3", "a.zip"].
            string[] aParts = aPath.Trim('/').Split('/');
            try
            {
                // The fixed routes compare the whole path exactly, so "/websrv/update/get-all"
                // without its trailing slash falls through to 404. The query string is not part of
                // AbsolutePath, so "?version=" does not disturb the match.
                if (aPath == "/websrv/update/get-version" && aRequest.HttpMethod == "GET")
                {
                    GetVersion(aRequest, aResponse);
                }
                else if (aPath == "/websrv/update/get-all/" && aRequest.HttpMethod == "GET")
                {
                    GetAll(aResponse);
                }
                else if (aPath == "/websrv/user/developer-login" && aRequest.HttpMethod == "POST")
                {
                    DeveloperLogin(aRequest, aResponse);
                }
                else if (aPath == "/images/back.png" && aRequest.HttpMethod == "GET")
                {
                    SendFile(aRequest, aResponse, itsData.ImagePath, "image/png");
                }
                else if (aParts.Length == 3 && aParts[0] == "notes" && aRequest.HttpMethod == "GET")
                {
                    GetNotesPage(aResponse, aParts[1], aParts[2]);
                }
                else if (aParts.Length == 3 && aParts[0] == "torrent" && aParts[2] == "files.torrent" && aRequest.HttpMethod == "GET")
                {
                    VersionEntry aVersion = FindVersion(aParts[1]);
                    if (aVersion == null)
                    {
                        aResponse.StatusCode = 404;
                    }
                    else
                    {
                        SendFile(aRequest, aResponse, Path.Combine(aVersion.Folder, "files.torrent"), "application/x-bittorrent");
                    }
                }
                else if (aParts.Length == 3 && aParts[0] == "seed" && aRequest.HttpMethod == "GET")
                {
                    VersionEntry aVersion = FindVersion(aParts[1]);
                    // Only names listed in the version's file list are served, so a seed URL
                    // cannot name any other file in the version folder.
                    if (aVersion == null || !aVersion.FileNames.Contains(aParts[2]))
                    {
                        aResponse.StatusCode = 404;
                    }
                    else
                    {
                        SendFile(aRequest, aResponse, Path.Combine(aVersion.Folder, aParts[2]), "application/zip");
                    }
                }
                else
                {
                    // Anything not matched above, including a known path with the wrong HTTP
                    // method, gets 404.
                    aResponse.StatusCode = 404;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                // Any exception from a handler is printed and answered as 500. An exception from a
                // missing file or from reading one also ends up here.
                aResponse.StatusCode = 500;
            }
            // Logs after the handler, so the status shown is the final one. The Range header is
            // logged too, which shows each piece a web seed client asks for.
            Console.WriteLine("{0:HH:mm:ss} {1} {2}{3} -> {4}", DateTime.Now, aRequest.HttpMethod, aRequest.Url.PathAndQuery,
                aRequest.Headers["Range"] == null ? "" : " (" + aRequest.Headers["Range"] + ")", aResponse.StatusCode);
            try
            {
                aResponse.Close();
            }
            catch (Exception e)
            {
                // The client went away while the answer was sent.
                Console.WriteLine("closing the response failed: " + e.Message);
            }
        }

        /// <summary>
        /// Turns an id segment into a version. Text that is not an integer, such as "abc" or an
        /// empty segment, gives null, and every caller answers null with 404.
        /// </summary>
        private VersionEntry FindVersion(string theId)
        {
            int aId;
            return int.TryParse(theId, out aId) ? itsData.Find(aId) : null;
        }

        /// <summary>
        /// The ParseSingle shape. The version's own fields come before files, info and updater,
        /// whose inner id and number elements would otherwise overwrite them.
        /// </summary>
        private void GetVersion(HttpListenerRequest theRequest, HttpListenerResponse theResponse)
        {
            string aId = theRequest.QueryString["version"];
            // Without a version parameter the newest version is answered. With one, an unknown or
            // non-numeric id leads to 404.
            VersionEntry aVersion = aId == null ? itsData.Newest : FindVersion(aId);
            if (aVersion == null)
            {
                theResponse.StatusCode = 404;
                return;
            }

            SendXml(theResponse, delegate(XmlWriter aWriter)
            {
                aWriter.WriteElementString("id", aVersion.Id.ToString());
                aWriter.WriteElementString("number", aVersion.Number);
                aWriter.WriteElementString("status", aVersion.Status);
                aWriter.WriteElementString("files_url", itsBaseUrl + "/seed/" + aVersion.Id + "/");
                aWriter.WriteElementString("torrent_url", itsBaseUrl + "/torrent/" + aVersion.Id + "/files.torrent");

                aWriter.WriteStartElement("files");
                // Files are numbered from 0 in the element names but from 1 in their id. With two
                // files a.zip and b.zip this gives key_0 with id 1 and name a.zip, then key_1 with
                // id 2 and name b.zip.
                for (int i = 0; i < aVersion.FileNames.Count; i++)
                {
                    aWriter.WriteStartElement("key_" + i);
                    aWriter.WriteElementString("id", (i + 1).ToString());
                    aWriter.WriteElementString("name", aVersion.FileNames[i]);
                    aWriter.WriteElementString("hash", aVersion.FileHashes[aVersion.FileNames[i]]);
                    aWriter.WriteEndElement();
                }
                aWriter.WriteEndElement();

                aWriter.WriteStartElement("info");
                // One info entry is written per locale in UpdateData.itsLocales. Each entry's
                // notes URL matches a page that GetNotesPage accepts.
                for (int i = 0; i < UpdateData.itsLocales.Length; i++)
                {
                    int aLocale = UpdateData.itsLocales[i];
                    aWriter.WriteStartElement("key_" + i);
                    aWriter.WriteElementString("id_locale", aLocale.ToString());
                    // NotesHtml already escapes the notes as HTML, and WriteElementString escapes
                    // again for XML. The client therefore reads HTML markup once it has parsed the
                    // XML.
                    aWriter.WriteElementString("release_notes_html", NotesHtml(aVersion, aLocale));
                    aWriter.WriteElementString("image_url", itsBaseUrl + "/images/back.png");
                    aWriter.WriteElementString("url", itsBaseUrl + "/notes/" + aVersion.Id + "/" + aLocale + ".html");
                    aWriter.WriteEndElement();
                }
                aWriter.WriteEndElement();

                // The updater block always holds exactly one entry, key_0, carrying only the
                // updater's number.
                aWriter.WriteStartElement("updater");
                aWriter.WriteStartElement("key_0");
                aWriter.WriteElementString("number", aVersion.Updater);
                aWriter.WriteEndElement();
                aWriter.WriteEndElement();
            });
        }

        /// <summary>The ParseList shape: one flat key_N per version.</summary>
        private void GetAll(HttpListenerResponse theResponse)
        {
            SendXml(theResponse, delegate(XmlWriter aWriter)
            {
                // Keys follow the order of itsData.Versions. is_current compares references, so it
                // is "1" only for the entry that is the very object returned by Newest.
                for (int i = 0; i < itsData.Versions.Count; i++)
                {
                    VersionEntry aVersion = itsData.Versions[i];
                    aWriter.WriteStartElement("key_" + i);
                    aWriter.WriteElementString("id", aVersion.Id.ToString());
                    aWriter.WriteElementString("number", aVersion.Number);
                    aWriter.WriteElementString("status", aVersion.Status);
                    aWriter.WriteElementString("is_current", aVersion == itsData.Newest ? "1" : "0");
                    aWriter.WriteElementString("description", aVersion.Description);
                    aWriter.WriteEndElement();
                }
            });
        }

        /// <summary>
        /// Answers webservice/method/status = success, or webservice/method/error with the text
        /// LoginWindow looks for. A wrong pair is still HTTP 200.
        /// </summary>
        private void DeveloperLogin(HttpListenerRequest theRequest, HttpListenerResponse theResponse)
        {
            string aBody;
            using (StreamReader aReader = new StreamReader(theRequest.InputStream, Encoding.UTF8))
            {
                aBody = aReader.ReadToEnd();
            }
            Dictionary<string, string> aForm = new Dictionary<string, string>();
            // Parses an application/x-www-form-urlencoded body. Pairs without '=' or with an empty
            // name are skipped, and a repeated name keeps its last value. For example,
            // "username=a%40b&password=x+y" gives the user name "a@b" and the password "x y".
            foreach (string aPair in aBody.Split('&'))
            {
                int aEquals = aPair.IndexOf('=');
                if (aEquals > 0)
                {
                    aForm[FormDecode(aPair.Substring(0, aEquals))] = FormDecode(aPair.Substring(aEquals + 1));
                }
            }
            string aUserName;
            string aPassword;
            // A missing field leaves its variable null, and null is what CheckAccount then
            // receives.
            aForm.TryGetValue("username", out aUserName);
            aForm.TryGetValue("password", out aPassword);
            bool aSuccess = itsData.CheckAccount(aUserName, aPassword);
            Console.WriteLine("developer-login for '" + aUserName + "': " + (aSuccess ? "success" : "wrong pair"));

            SendXml(theResponse, delegate(XmlWriter aWriter)
            {
                if (aSuccess)
                {
                    aWriter.WriteElementString("status", "success");
                }
                else
                {
                    aWriter.WriteElementString("error", "Ungültiger Benutzername/Email oder Passwort");
                }
            });
        }

        private static string FormDecode(string theText)
        {
            // Plus signs are turned into spaces before unescaping, so an encoded plus survives as
            // a plus. For example, "a+b%2Bc" becomes "a b+c", whereas unescaping first would give
            // "a b c".
            return Uri.UnescapeDataString(theText.Replace('+', ' '));
        }

        private void GetNotesPage(HttpListenerResponse theResponse, string theId, string theFileName)
        {
            VersionEntry aVersion = FindVersion(theId);
            int aLocale;
            // The file name must be a listed locale number followed by ".html". For example,
            // "7.html" yields locale 7, but a page is served only if 7 is in itsLocales; other
            // names get 404.
            if (aVersion == null || !theFileName.EndsWith(".html")
                || !int.TryParse(theFileName.Substring(0, theFileName.Length - 5), out aLocale)
                || Array.IndexOf(UpdateData.itsLocales, aLocale) < 0)
            {
                theResponse.StatusCode = 404;
                return;
            }
            string aPage = "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>Dravovex " + aVersion.Number
                + "</title></head>\n<body><h1>Dravovex " + aVersion.Number + "</h1>\n" + NotesHtml(aVersion, aLocale) + "\n</body></html>\n";
            SendBytes(theResponse, Encoding.UTF8.GetBytes(aPage), "text/html; charset=utf-8");
        }

        private static string NotesHtml(VersionEntry theVersion, int theLocale)
        {
            string aText;
            theVersion.Notes.TryGetValue(theLocale, out aText);
            // A locale without notes gives an empty paragraph. '&' is escaped first so the
            // entities added afterwards are not escaped again: "a<b" becomes "a&lt;b", not
            // "a&amp;lt;b".
            return "<p>" + (aText ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</p>";
        }

        /// <summary>Wraps what theBody writes in webservice/method, UTF-8 without a BOM.</summary>
        private static void SendXml(HttpListenerResponse theResponse, Action<XmlWriter> theBody)
        {
            XmlWriterSettings aSettings = new XmlWriterSettings();
            aSettings.Encoding = new UTF8Encoding(false);
            aSettings.Indent = true;
            // The whole document is built in memory first, so SendBytes knows the exact length
            // before anything is sent.
            MemoryStream aStream = new MemoryStream();
            using (XmlWriter aWriter = XmlWriter.Create(aStream, aSettings))
            {
                aWriter.WriteStartDocument();
                aWriter.WriteStartElement("webservice");
                aWriter.WriteStartElement("method");
                theBody(aWriter);
                aWriter.WriteEndElement();
                aWriter.WriteEndElement();
                aWriter.WriteEndDocument();
            }
            // ToArray is called only after the using block, because disposing the writer flushes
            // its remaining output into the stream.
            SendBytes(theResponse, aStream.ToArray(), "text/xml; charset=utf-8");
        }

        private static void SendBytes(HttpListenerResponse theResponse, byte[] theBytes, string theContentType)
        {
            theResponse.ContentType = theContentType;
            // Content length is set before the first write, because HttpListener sends the headers
            // when the body starts.
            theResponse.ContentLength64 = theBytes.Length;
            theResponse.OutputStream.Write(theBytes, 0, theBytes.Length);
        }

        /// <summary>
        /// Sends the whole file, or with a Range header of one range (bytes=a-b, bytes=a-,
        /// bytes=-n) 206 and exactly that range; a range past the end gives 416.
        /// </summary>
        private static void SendFile(HttpListenerRequest theRequest, HttpListenerResponse theResponse, string thePath, string theContentType)
        {
            using (FileStream aFile = File.OpenRead(thePath))
            {
                long aStart = 0;
                long aEnd = aFile.Length - 1;
                string aRange = theRequest.Headers["Range"];
                // Accept-Ranges is sent on every file answer, including a full 200 answer, so a
                // client learns it may ask for pieces.
                theResponse.AddHeader("Accept-Ranges", "bytes");
                if (aRange != null)
                {
                    if (!ParseRange(aRange, aFile.Length, out aStart, out aEnd))
                    {
                        theResponse.StatusCode = 416;
                        theResponse.AddHeader("Content-Range", "bytes */" + aFile.Length);
                        return;
                    }
                    theResponse.StatusCode = 206;
                    theResponse.AddHeader("Content-Range", "bytes " + aStart + "-" + aEnd + "/" + aFile.Length);
                }
                // Only the asked range is read: a web seed asks one piece at a time.
                aFile.Position = aStart;
                // Reads exactly end - start + 1 bytes from start. Without a Range header this is
                // the whole file, and for an empty file it is zero bytes.
                SendBytes(theResponse, new BinaryReader(aFile).ReadBytes((int)(aEnd - aStart + 1)), theContentType);
            }
        }

        /// <summary>
        /// Accepts a single byte range only; a list or a unit other than bytes fails. For a
        /// 1000-byte file, "bytes=100-199" gives 100..199 and "bytes=900-5000" is clamped to
        /// 900..999. "bytes=1000-" fails because the start lies past the end.
        /// </summary>
        private static bool ParseRange(string theRange, long theLength, out long theStart, out long theEnd)
        {
            theStart = 0;
            theEnd = theLength - 1;
            string aRange = theRange.Trim();
            if (!aRange.StartsWith("bytes=") || aRange.Contains(","))
            {
                return false;
            }
            string[] aParts = aRange.Substring(6).Split('-');
            if (aParts.Length != 2)
            {
                return false;
            }
            long aFirst;
            long aLast;
            if (aParts[0].Trim().Length == 0)
            {
                // bytes=-n: the last n bytes.
                if (!long.TryParse(aParts[1], out aLast) || aLast <= 0)
                {
                    return false;
                }
                // A suffix longer than the file starts at 0. For a 1000-byte file, "bytes=-300"
                // gives 700..999 and "bytes=-5000" gives 0..999, while any suffix range on an
                // empty file fails.
                theStart = Math.Max(0, theLength - aLast);
                return theLength > 0;
            }
            if (!long.TryParse(aParts[0], out aFirst) || aFirst >= theLength)
            {
                return false;
            }
            theStart = aFirst;
            if (aParts[1].Trim().Length > 0)
            {
                // An end before the start fails, for example "bytes=200-100". An empty end keeps
                // theEnd at the last byte, as in "bytes=100-".
                if (!long.TryParse(aParts[1], out aLast) || aLast < aFirst)
                {
                    return false;
                }
                theEnd = Math.Min(aLast, theLength - 1);
            }
            return true;
        }
    }
}
