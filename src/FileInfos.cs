/*
 * Holds one file's numeric id, name and hash, and stores them under the fixed keys "fileID",
 * "fileName" and "hash" through custom serialization. VersionInfo.DecodeFiles fills these from the
 * version XML.
 */
using System;
using System.Runtime.Serialization;
using System.Resources;
using Ionic.Zip;

[Serializable()]
public class FileInfos : ISerializable
{
	int _FileID;
	string _FileName;
	string _Hash;



	public FileInfos()
	{
		
	}

	/// <summary>
	/// The formatter calls this when reading; each key must match one that GetObjectData writes, or
	/// GetValue throws.
	/// </summary>
	public FileInfos(SerializationInfo _info, StreamingContext _ctxt)
	{
		_FileID = (int)_info.GetValue("fileID", typeof(int));
		_FileName = (string)_info.GetValue("fileName", typeof(string));
		_Hash = (string)_info.GetValue("hash", typeof(string));		
	}

	public void GetObjectData(SerializationInfo _info, StreamingContext _ctxt)
	{
		_info.AddValue("fileID", _FileID);
		_info.AddValue("fileName", _FileName);
		_info.AddValue("hash", _Hash);		
	}


	public int FileID
	{
		get { return _FileID; }
		set { _FileID = value; }
	}
	public string FileName
	{
		get { return _FileName; }
		set { _FileName = value; }
	}
	public string Hash
	{
		get { return _Hash; }
		set { _Hash = value; }
	}
}
