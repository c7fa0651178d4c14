/*
 * Describes one game release: its id, number, status, download URLs, updater version and URLs, and
 * its lists of files and localized notes. ParseList builds shallow entries from an XML version
 * list. GetDeepInfo fetches one version's XML, and ParseSingle builds a full entry from it,
 * passing the files, info and updater sections to DecodeFiles, DecodeNotes and DecodeUpdater.
 * Those three read the same XmlTextReader up to their closing tag. Custom serialization stores the
 * object, with its FileInfos and LocalisationInfos lists, in the binary version file that Util
 * reads and writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.Serialization;
using System.Collections;
using System.Resources;
using Ionic.Zip;

[Serializable()]
public class VersionInfo : ISerializable
{
	int versionID;
	string versionNumber;
	string updaterVersion;
	/// <summary>
	/// Holds the url of the last updater key closed in DecodeUpdater.
	/// </summary>
	string updaterURL;
	/// <summary>
	/// GetObjectData writes neither this dictionary, itsDescription nor _HasDeepInfo, so a
	/// deserialized object has them empty, null and false.
	/// </summary>
	Dictionary<int, string> updaterURLs = new Dictionary<int, string>();
	string versionStatus;
	bool isCurrent;
	string files_url;
	string torrent_url;
	/// <summary>
	/// Field initializers run in every constructor, the deserialization one included, so these
	/// lists exist before ParseSingle replaces them.
	/// </summary>
	List<LocalisationInfos> localisationInfos = new List<LocalisationInfos>();
	List<FileInfos> fileInfos = new List<FileInfos>();
	string itsDescription;
	bool _HasDeepInfo; //only true for objects that were retrieved as single version information (GetDeepInfo)
		
	public VersionInfo()
	{
		
	}
	/// <summary>
	/// Returns only the version number, e.g. "0.01" for the fallback entry Util builds.
	/// </summary>
	public override string ToString()
	{
		return string.Format("{0}", versionNumber);
	}

	public bool HasDeepInfo
	{
		get { return _HasDeepInfo; }
	}
	/// <summary>
	/// A stored file lacking any of these keys makes GetValue throw, and Util.DeSerializeVersion
	/// then substitutes its default version.
	/// </summary>
	public VersionInfo(SerializationInfo _info, StreamingContext _ctxt)
	{
		versionID = (int)_info.GetValue("versionID", typeof(int));
		versionNumber = (string)_info.GetValue("versionNumber", typeof(string));
		versionStatus = (string)_info.GetValue("versionStatus", typeof(string));
		isCurrent = (bool)_info.GetValue("isCurrent", typeof(bool));
		files_url = (string)_info.GetValue("files_url", typeof(string));
		localisationInfos = (List<LocalisationInfos>)_info.GetValue("localisationInfos", typeof (System.Collections.Generic.List<LocalisationInfos>));
		fileInfos = (List<FileInfos>)_info.GetValue("fileInfos", typeof(System.Collections.Generic.List<FileInfos>));
		torrent_url = (string)_info.GetValue("torrent_url", typeof(string));
		updaterVersion = (string)_info.GetValue("updaterVersion", typeof(string));
		updaterURL = (string)_info.GetValue("updaterUrl", typeof(string));
	}

	/// <summary>
	/// Starts with empty file and localisation lists; Util.DeSerializeVersion builds its fallback
	/// entry with this.
	/// </summary>
	public VersionInfo(int _versionID, string _versionNumber,
						string _versionStatus, bool _isCurrent, string _filesURL,
                        string _torrentURL, string _updaterVersion, string _updaterUrl)
	{
		versionID = _versionID;
		versionNumber = _versionNumber;
		versionStatus = _versionStatus;
		isCurrent = _isCurrent;
		files_url = _filesURL;
		localisationInfos = new List<LocalisationInfos>();
		fileInfos = new List<FileInfos>();
		torrent_url = _torrentURL;
		updaterVersion = _updaterVersion;
		updaterURL = _updaterUrl;
		
	}
	
	

	#region parsing
	
	/// <summary>
	/// Each element whose name starts with key_ opens a new shallow entry, and the entry's closing
	/// tag adds it to the results. lastField keeps the most recent other element name, and the text
	/// that follows is assigned to it. For example
	/// &lt;key_0&gt;&lt;id&gt;5&lt;/id&gt;&lt;number&gt;1.2&lt;/number&gt;&lt;/key_0&gt; yields one
	/// entry with id 5 and number "1.2". Text outside any key_ element is ignored because info is
	/// null.
	/// </summary>
	public static IEnumerable<VersionInfo> ParseList(string theXML)
	{

		List<VersionInfo> results = new List<VersionInfo>();
		VersionInfo info = null;

		string lastField = "";
		XmlTextReader r = new XmlTextReader(new StringReader(theXML));
		// A null resolver stops the reader from loading external DTDs or entities named in the
		// XML.
		r.XmlResolver = null;
		while(r.Read())
		{

			switch(r.NodeType)
			{
				case XmlNodeType.Element:
					if (r.Name.ToLower().StartsWith("key_"))
					{
						info = new VersionInfo();
						info._HasDeepInfo = false;

					}
					else
					{
						lastField = r.Name.ToLower();
					}
				break;			
				case XmlNodeType.Text:
					if (info != null)
					{
						switch (lastField)
						{
							case ("id"):
								// Int32.Parse throws on non-numeric text, which ends the whole
								// parse.
								info.versionID = Int32.Parse(r.Value);
								break;
							case ("number"):
								info.versionNumber = r.Value;
								break;
							case ("status"):
								info.versionStatus = r.Value;
								break;
							case ("is_current"):
								// Only the exact text "1" counts as current; "true" gives false.
								info.isCurrent = (r.Value == "1");
								break;
							case ("description"):
								info.itsDescription = r.Value;
								break;
							default:
								break;
						}
					}
				break;
				case XmlNodeType.EndElement:
					if (r.Name.ToLower().StartsWith("key_"))
					{
						if (info != null)
						{
							
							results.Add(info);
						}
						info = null;

					}
				break;
			}
		}


		return results;
	}

	#region GetDeepInfo

	/// <summary>
	/// Will call up the Webservice and request the extended infos for that single version. 
	/// </summary>
	/// <returns></returns>
	public VersionInfo GetDeepInfo()
	{
		// A shallow entry from ParseList goes to the web service, while an entry ParseSingle
		// already built returns itself without a call.
		if (HasDeepInfo) return this;
		// Returns a new object and leaves this one unchanged, so callers must use the result.
		return ParseSingle(SelveDex.WebServiceConnection.GetVersion(versionID.ToString()));


	}
	/// <summary>
	/// Parses the XML, representing a single version, gets all files, localisation infos, updater info.
	/// </summary>
	/// <param name="theXML"></param>
	/// <returns></returns>
	public static VersionInfo ParseSingle(string theXML)
	{
		VersionInfo results = new VersionInfo();
		results._HasDeepInfo = true;
		XmlTextReader r = new XmlTextReader(new StringReader(theXML));
		r.XmlResolver = null;

		string lastField = "";
		while (r.Read())
		{
			switch (r.NodeType)
			{				
				case XmlNodeType.Element:
					// The files, info and updater sections go to decoders that read on to their
					// own end tag, so the ids, numbers and urls inside them never reach the switch
					// below. The IsEmptyElement test is needed because an empty element such as
					// <files/> produces no end tag, and a decoder would read to the end of the
					// input looking for one.
					if (r.Name.ToLower() == "files" && ! r.IsEmptyElement)	//the file infos for bittorrent
					{
						results.fileInfos = DecodeFiles(r);
					}
					else if (r.Name.ToLower() == "info" && ! r.IsEmptyElement) //the language infos
					{
						results.localisationInfos = DecodeNotes(r);
					}
					else if (r.Name.ToLower() == "updater" && !r.IsEmptyElement) //the updater infos
					{
						DecodeUpdater(r, ref results);
					}
					else
					{
						// Any other element, including the version's container, becomes lastField,
						// so the text that follows is matched to the name opened last.
						lastField = r.Name.ToLower();
					}
					break;

				case XmlNodeType.Text:
					// Unlike ParseList, this switch does not read is_current or description, so a
					// deep entry keeps isCurrent false and has no description.
					switch (lastField)
					{
						case ("id"):
							results.versionID = Int32.Parse(r.Value);
							break;
						case ("number"):
							results.versionNumber = r.Value;
							break;
						case ("status"):
							results.versionStatus = r.Value;
							break;
						case ("files_url"):
							results.files_url = r.Value;
							break;
						case ("torrent_url"):
							results.torrent_url = r.Value;
							break;
						default:
							break;
					}
					break;
			
				case XmlNodeType.Attribute:
					break;
				case XmlNodeType.EndElement:
					break;
			}
		}

		Console.WriteLine("Created new VersionInfo:");
		Console.WriteLine(" - files_url:" + results.files_url);
		Console.WriteLine(" - torrent_url:" + results.torrent_url);
		
		return results;
	}

	/// <summary>
	/// Builds one FileInfos per key_ element from its id, name and hash. It stops with the reader
	/// on &lt;/files&gt;, so ParseSingle's next Read continues after the section.
	/// </summary>
	private static List<FileInfos> DecodeFiles(XmlTextReader theReader)
	{
		List<FileInfos> results = new List<FileInfos>();
		FileInfos info = null;
		

		string lastField = "";
		while(theReader.Read())
		{
			// The end-tag test comes before the switch so that the closing </files> ends this
			// loop. Names are compared in lower case.
			if  (theReader.Name.ToLower() == "files" && theReader.NodeType == XmlNodeType.EndElement)
				break;
			switch (theReader.NodeType)
			{
				case XmlNodeType.Element:
					if (theReader.Name.ToLower().StartsWith("key_"))
					{
						info = new FileInfos();

					}
					else
					{
						lastField = theReader.Name.ToLower();
					}
					break;

				case XmlNodeType.Text:
					switch (lastField)
					{
						case ("id"):
							info.FileID = Int32.Parse(theReader.Value);
							break;
						case ("name"):
							info.FileName = theReader.Value;
							break;

						case ("hash"):
							info.Hash = theReader.Value;
							break;
						default:
							break;
					}
					break;

				case XmlNodeType.EndElement:
					if (theReader.Name.ToLower().StartsWith("key_"))
					{
						if (info != null)
						{

							results.Add(info);
						}
						// Resetting info means each key_ element's fields go only to its own
						// entry.
						info = null;

					}
					break;
                case XmlNodeType.Attribute:
                    break;
                default:
                    break;
            }
		}
		
		return results;
	}

	/// <summary>
	/// Uses the same scheme as DecodeFiles for the &lt;info&gt; section. It builds one
	/// LocalisationInfos per key_ element from id_locale, release_notes_html, image_url and url,
	/// and stops on &lt;/info&gt;.
	/// </summary>
	private static List<LocalisationInfos> DecodeNotes(XmlTextReader theReader)
	{
		List<LocalisationInfos> results = new List<LocalisationInfos>();
		LocalisationInfos info = null;
	


		string lastField = "";
		while (theReader.Read())
		{
			if (theReader.Name.ToLower() == "info" && theReader.NodeType == XmlNodeType.EndElement)
				break;
			switch (theReader.NodeType)
			{
				case XmlNodeType.Element:
					
					if (theReader.Name.ToLower().StartsWith("key_"))
					{
						info = new LocalisationInfos();

					}
					else
					{
						lastField = theReader.Name.ToLower();
					}
					break;

				case XmlNodeType.Text:
					switch (lastField)
					{
						case ("id_locale"):
							info.LocaleID = Int32.Parse(theReader.Value);
							break;
						case ("release_notes_html"):
							info.ReleaseNotes = theReader.Value;
							break;

						case ("image_url"):
							info.ImageURL = theReader.Value;
							break;
						case ("url"):
							info.Url = theReader.Value;
							break;
						default:
							break;
					}
					break;

				case XmlNodeType.EndElement:
					if (theReader.Name.ToLower().StartsWith("key_"))
					{
						if (info != null)
						{

							results.Add(info);
						}
						info = null;

					}
					break;
                case XmlNodeType.Attribute:
                    break;
                default:
                    break;
            }
		}
		return results;
	}

	/// <summary>
	/// Writes the &lt;updater&gt; section straight into theInfo: number sets UpdaterVersion, and
	/// each key_ element's id and url are stored at its closing tag. idToken and currentURI are
	/// reset at every key_ start, so a key without an id is stored under 0 and a key without a url
	/// gets an empty string. A repeated id keeps the later url.
	/// </summary>
	private static void DecodeUpdater(XmlTextReader theReader, ref VersionInfo theInfo)
	{

		string lastfield = "";
		int idToken = 0;
		string currentURI = "";
		while (theReader.Read())
		{
			// Returns with the reader on </updater> so ParseSingle can go on reading.
			if (theReader.Name.ToLower() == "updater" && theReader.NodeType == XmlNodeType.EndElement)
				return;
			switch (theReader.NodeType)
			{
				case XmlNodeType.Element:
					if (theReader.Name.ToLower().StartsWith("key_"))
					{
						idToken = 0;
						currentURI = "";
					}
					else
					{
						lastfield = theReader.Name.ToLower();
					}
					break;

				case XmlNodeType.Text:
					switch (lastfield)
					{
						case ("number"):
							theInfo.UpdaterVersion = theReader.Value;
							break;						
						case ("id"):
							idToken = Int32.Parse(theReader.Value);
							break;
						case ("url"):
							currentURI = theReader.Value;
							break;
						default:
							break;
					}
					break;

				case XmlNodeType.EndElement:
					if (theReader.Name.ToLower().StartsWith("key_"))
					{
						theInfo.updaterURLs[idToken] = currentURI;							
						// With keys of ids 1 and then 2, updaterURL ends up as the url of id 2.
						theInfo.updaterURL = currentURI;

					}
					break;
				case XmlNodeType.Attribute:
					break;
				
			}
		}

	}
	#endregion
	#endregion



	#region ISerializable Members

	/// <summary>
	/// The key names must match the deserialization constructor exactly, including the casing of
	/// "updaterUrl". The two lists are serialized with their element types, so any new type written
	/// here must also be allowed by Util's VersionFileBinder.
	/// </summary>
	public void GetObjectData(SerializationInfo _info, StreamingContext _ctxt)
	{
		_info.AddValue("versionID", versionID);
		_info.AddValue("versionNumber", versionNumber);
		_info.AddValue("versionStatus", versionStatus);
		_info.AddValue("isCurrent", isCurrent);
		_info.AddValue("files_url", files_url);
		_info.AddValue("localisationInfos", localisationInfos);
		_info.AddValue("fileInfos", fileInfos);
		_info.AddValue("torrent_url", torrent_url);
		_info.AddValue("updaterVersion", UpdaterVersion);
		_info.AddValue("updaterUrl", UpdaterURL);
	}

	#endregion

	/// <summary>
	/// Find returns the first match, so with duplicate names the earlier entry's hash wins. The
	/// comparison is ordinal and case-sensitive.
	/// </summary>
	public string GetFileHash(string _fileName)
	{
		// find the fileinfo of the searched file
		FileInfos currentFileInfos = fileInfos.Find(
										delegate(FileInfos _fInfos)
										{
											return _fInfos.FileName.Equals(_fileName);
										});

		// null for a file that is not in the list
		return currentFileInfos == null ? null : currentFileInfos.Hash;
	}

	public string Torrent_Url
	{
		get { return torrent_url; }
	}

	public int VersionID
	{
		get{ return versionID; }		
	}

	public string VersionNumber
	{
		get { return versionNumber; }
	}

	public string VersionStatus
	{
		get { return versionStatus; }
	}

	public string Files_url
	{
		get { return files_url; }
	}

	public bool IsCurrent
	{
		get { return isCurrent; }
		set { isCurrent = value; }
	}

	public string UpdaterURL
	{
		get { return updaterURL; }
	}

	/// <summary>
	/// Util.SerializeVersion uses this setter to carry the stored updater version over before it
	/// writes.
	/// </summary>
	public string UpdaterVersion
	{
		get { return updaterVersion; }
		set { updaterVersion = value; }
	}


	/// <summary>
	/// Returns the live list, so changes a caller makes alter this object.
	/// </summary>
	public List<FileInfos> FileInfos
	{
		get { return fileInfos; }
	}

	public List<LocalisationInfos> LocalisationInfos
	{
		get { return localisationInfos; }
	}

	/// <summary>
	/// Maps the client's language id to the web service's locale id, since the two numberings are
	/// separate constants; any other id is used unchanged. Returns the first entry with that
	/// locale, or null when none matches, as for a shallow entry from ParseList.
	/// </summary>
	public LocalisationInfos CurrentLocalization
	{
		get
		{ 
		    // Every get reads the local language file, and Util.GetCurrentLocalisationID rethrows
		    // when that file is missing.
		    int localeID = Util.GetCurrentLocalisationID(Constants.lang_Client_atDe);
            // Adapt languageID up
		    if(localeID == Constants.lang_Client_en){ // english
                    localeID = Constants.lang_WebServ_en;
                }
                else if(localeID == Constants.lang_Client_atDe){
                    localeID = Constants.lang_WebServ_atDe;
                }
		    //iterate over all
		    foreach (LocalisationInfos info in localisationInfos)
            {
                if (info.LocaleID == localeID)
                        return info;
            }
		    return null;
		}
	}

}
