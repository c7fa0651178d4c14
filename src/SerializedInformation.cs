using System;

/// <summary>
/// What deploy\versionInfo holds: the installed game version, written by Util.SerializeVersion
/// and read by Util.DeSerializeVersion with the BinaryFormatter.
/// </summary>
[Serializable()]
public class SerializedInformation
{
	private VersionInfo itsVersionInfo;

	public SerializedInformation(VersionInfo theVersionInfo)
	{
		itsVersionInfo = theVersionInfo;
	}

	public VersionInfo VersionInfo
	{
		get { return itsVersionInfo; }
	}
}
