/*
 * Holds one locale's release notes, image URL and page URL for a version, filled by
 * VersionInfo.DecodeNotes. Custom serialization writes the four values under fixed keys, and
 * reading accepts files without a "url" key.
 */
using System;
using System.Runtime.Serialization;
using System.Resources;
using Ionic.Zip;

[Serializable()]
public class LocalisationInfos : ISerializable
{
	int _LocaleID;
	string _ReleaseNotes;
	string _ImageURL;
	string _Url;



	public LocalisationInfos()
	{
		
	}

	public LocalisationInfos(SerializationInfo _info, StreamingContext _ctxt)
	{
		_LocaleID = (int)_info.GetValue("localeID", typeof(int));
		_ReleaseNotes = (string)_info.GetValue("releaseNotes", typeof(string));
		_ImageURL = (string)_info.GetValue("imageURL", typeof(string));
		// Version files written before the url was kept have none.
		foreach (SerializationEntry anEntry in _info)
		{
			// Scanning the entries instead of calling GetValue lets a missing "url" key leave _Url
			// null rather than throw.
			if (anEntry.Name == "url") _Url = (string)anEntry.Value;
		}
	}

	public void GetObjectData(SerializationInfo _info, StreamingContext _ctxt)
	{
		_info.AddValue("localeID", _LocaleID);
		_info.AddValue("releaseNotes", _ReleaseNotes);
		_info.AddValue("imageURL", _ImageURL);
		// Written even when null, so every file saved from now on carries the key.
		_info.AddValue("url", _Url);
	}


	public int LocaleID
	{
		get { return _LocaleID; }
		set { _LocaleID = value; }
	}
	public string ReleaseNotes
	{
		get { return _ReleaseNotes; }
		set { _ReleaseNotes = value; }
	}
	public string ImageURL
	{
		get { return _ImageURL; }
		set { _ImageURL = value; }
	}
	public string Url
	{
		get { return _Url; }
		set { _Url = value; }
	}

}
