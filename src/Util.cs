using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;
using KGFUtils;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Xml;


/// <summary>
/// Static helpers for access rights, embedded resources, downloads, the version file and the
/// language file.
/// </summary>
public static class Util
{
	#region file handling

	#region Interop stuff
		
	// windows api stuff for making textboxes scrollable
	const int WM_VSCROLL = 277;
	const int SB_BOTTOM = 7;

	[DllImport("user32.dll", CharSet = CharSet.Auto)] 
	private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

	
	/// <summary>
	/// Set a textbox to Auto-Scroll
	/// </summary>
	public static void ScrollToEnd(TextBox theTextbox)
	{
		// Moves the vertical scroll bar to the bottom, so the newest appended text stays in view.
		SendMessage(theTextbox.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, System.IntPtr.Zero);

	}
	#endregion
	
	public static Stream LoadResource(string _resourceName)
	{
		try
		{
			// for use within Visual Studio
			return Assembly.GetExecutingAssembly().GetManifestResourceStream(_resourceName);					
		}
		catch (ArgumentException e)
		{
			Console.WriteLine("Couldn't load the specified resource: " + _resourceName + "\n" + e.Message);
			throw new ArgumentException("Could not find the resource:" + _resourceName);
		}
	
	}
	/// <summary>
	/// this is a fallback function, that can download files with the systems default proxy setting  - that may or may not be set in this system, so you need to be careful to use it.
	/// it makes no sense to try this with the torrent client, as it downloads from multiple sources and only needs one with a connection to return successful download beeing possible
	/// </summary>
	/// <param name="theUri"></param>
	/// <param name="theDestination"></param>
	/// <returns></returns>
	public static bool DownloadFileTo(string theUri, string theDestination)
	{
		try
		{
			HttpWebRequest req = ProxyWebRequestFactory.CreateProxyHttpRequest(theUri);			
			using (WebResponse aResponse = req.GetResponse())
			using (Stream ReadStream = aResponse.GetResponseStream())
			using (FileStream WriteStream = new FileStream(theDestination, FileMode.Create, FileAccess.Write))
			{
			// FileMode.Create has already emptied any existing destination before the first chunk
			// arrives. Read returning 0 marks the end of the response.
			int bufSize = 1024;
			byte[] buffer = new byte[bufSize];
			int readSize = ReadStream.Read(buffer, 0, bufSize);
			while (readSize > 0)
			{
				WriteStream.Write(buffer, 0, readSize);				
				readSize = ReadStream.Read(buffer, 0, bufSize);
			}
			WriteStream.Close();
			ReadStream.Close();
			}
		}
		catch (WebException)
		{			
			
			// Only WebException is caught: the user is warned and false is returned. File errors
			// at the destination still propagate.
			LogDialog.SaveLogAndWarnUser("Error", LanguageData.itsErrorCheckProxySettings);
			
		return false;
		}
		
		return true;
	}

	/// <summary>
	/// make a file readable and executable by everyone
	/// </summary>
	/// <param name="thePath">name is a bit misleading, as you do not enter a path, but an already constructed string for the path the file is in currently</param>
	public static void SetFileAccessToEveryone(string thePath)
	{
		FileInfo fileInfo = new FileInfo(thePath);
		// A missing or read-only file is skipped without any report.
		if (fileInfo.Exists && ( ! fileInfo.IsReadOnly))
		{
			// the name "everyone" is known worldwide, and thanks to i18n can have whatever name in the user's language(like "alle" in german). we have to retrieve that name now
			string everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null).Translate(typeof(NTAccount)).ToString();
			try
			{
				FileSecurity fSecurity = File.GetAccessControl(thePath);
				fSecurity.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.ReadAndExecute, AccessControlType.Allow));
				// The rule reaches the disk only through SetAccessControl. Editing fSecurity alone
				// changes nothing.
				File.SetAccessControl(thePath, fSecurity);
			}	 
			catch (UnauthorizedAccessException)
			{
				// Each failure is reported and ends the method. None is rethrown, so callers carry
				// on without the rule.
				LogDialog.SaveLogAndWarnUser("fileaccess error", "You do not have the permission to change the Access property of this file, other users won't be able to run the updater: " + thePath);
                return;
			}
			catch (FileNotFoundException)
			{
				LogDialog.SaveLogAndWarnUser("error", "could not find the specified file that's accesspermissions should be changed: " + thePath);
				return;
			}
			catch (PlatformNotSupportedException)
			{
				Console.WriteLine("Access rights are not supported on this platform, skipped for: " + thePath);
				return;
			}
		
		}		
	}


	public static void SetDirectoryAccessToEveryone(string thePath)
	{
		DirectoryInfo dirInfo = new DirectoryInfo(thePath);
		// A missing directory is skipped silently, unlike in SetDirectoryChildrenAccessToEveryone,
		// which shows a message box.
		if (dirInfo.Exists)
		{
			// the name "everyone" is known worldwide, and thanks to i18n can have whatever name in the user's language(like "alle" in german). we have to retrieve that name now
			string everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null).Translate(typeof(NTAccount)).ToString();	
			try
			{
				DirectorySecurity dSecurity = Directory.GetAccessControl(thePath);
				// This constructor sets no inheritance flags, so the rule covers the directory
				// alone. Its children are granted one by one in
				// SetDirectoryChildrenAccessToEveryone.
				dSecurity.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.ReadAndExecute, AccessControlType.Allow));
				Directory.SetAccessControl(thePath, dSecurity);
			}
			catch (UnauthorizedAccessException)
			{
				LogDialog.SaveLogAndWarnUser("fileaccess error", "You do not have the permission to change the Access property of this file, other users won't be able to run the updater: " + thePath);
				return;
			}
			catch (DirectoryNotFoundException)
			{
				LogDialog.SaveLogAndWarnUser("error", "could not find the specified directory: " + thePath);
				return;
			}
			catch (PlatformNotSupportedException)
			{
				Console.WriteLine("Access rights are not supported on this platform, skipped for: " + thePath);
				return;
			}
			
		}		
	
	}

	/// <summary>
	/// Applies SetFileAccessToEveryone to EVERY child of that directory, including it's children
	/// Not very elegant, but got to work somehow yet
	/// </summary>
	/// <param name="theFolderPath"></param>
	public static void SetDirectoryChildrenAccessToEveryone(string theFolderPath)
	{

		// This is a suffix match on the whole path, so a folder named, for example, "autosave" is
		// excluded too, together with everything below it.
		if (theFolderPath.EndsWith("save") || theFolderPath.EndsWith("sessions") || theFolderPath.EndsWith("dravovex_data"))
			//just exclude these as they may contain files that do not belong to the user only and would also cause exceptions
			return;
		DirectoryInfo dirInfo = new DirectoryInfo(theFolderPath);
		if (dirInfo.Exists)
		{
			// The folder is handled before its files, then each subfolder is walked recursively,
			// one stack frame per level of depth.
			SetDirectoryAccessToEveryone(theFolderPath);

			// set accessrights for file children
			string[] aFileChildren = Directory.GetFiles(theFolderPath);
			foreach (string s in aFileChildren)
			{
				Console.WriteLine(s);
				SetFileAccessToEveryone(s);

			}

			// set accessrights directory children
			string[] aDirectoryChildren = Directory.GetDirectories(theFolderPath);
			foreach (string s in aDirectoryChildren)
			{
				Console.WriteLine(s);
				SetDirectoryChildrenAccessToEveryone(s);
			}

			return;
		}
        // Reached only for a missing folder. Excluded names return before this check.
        MessageBox.Show("Error, could not find the specified folder: " + theFolderPath);
	}
	public static void SetAllFilesAccessToEveryone()
	{
		SetDirectoryChildrenAccessToEveryone(Constants.path_Game);
	}
	#endregion
	

	/// <summary>
	/// Flattens the text of an XML document into a dictionary keyed by element path. For example,
	/// &lt;a&gt;&lt;b&gt;1&lt;/b&gt;&lt;c&gt;2&lt;/c&gt;&lt;/a&gt; gives "a/b"=1 and "a/c"=2.
	/// Repeated paths keep only the last value, and attributes are never read.
	/// </summary>
	public static Dictionary<string, string> ParseXML(string theXML)
	{
		Dictionary<string, string> aResults = new Dictionary<string, string>();
		Stack<string> aElements = new Stack<string>();
		XmlTextReader reader = new XmlTextReader(new StringReader(theXML));
		reader.XmlResolver = null;
		while (reader.Read())
		{
			switch (reader.NodeType)
			{
				case XmlNodeType.Element:
					// An empty element like <x/> produces no EndElement, so pushing it would leave
					// every later path one level too deep.
					if (!reader.IsEmptyElement)
					{
						aElements.Push(reader.Name);
					}
					break;
				case XmlNodeType.Text:
					// Stack.ToArray lists the innermost element first, hence the reverse before
					// joining.
					string[] _partialRoute = aElements.ToArray();
					Array.Reverse(_partialRoute);
					string _entryRoute = string.Join("/", _partialRoute);
					aResults[_entryRoute] = reader.Value;
					break;
				case XmlNodeType.EndElement:
					aElements.Pop();
					break;
				case XmlNodeType.Attribute:
					break;
			}
		}

		string debug = "";
		foreach (string key in aResults.Keys)
		{
			debug += String.Format("{0}={1}\n",key, aResults[key] );
		}

		Console.WriteLine(debug);
		

		return aResults;			
	}

	public static void SerializeVersion(SerializedInformation objectToSerialize)
	{
		// Construct a BinaryFormatter and use it
		// to serialize the srcData object graph
		//to the stream. 
		//but before that, we want to overwrite the updater version with the current updater version, 
		//so that updating the updater also does not take place more than once.
		SerializedInformation old = DeSerializeVersion();
		objectToSerialize.VersionInfo.UpdaterVersion = old.VersionInfo.UpdaterVersion;
		IFormatter formatter = new BinaryFormatter();
		// FileMode.Create truncates the file, which is why the old updater version has to be read
		// above first.
		Stream stream = File.Open(Constants.path_serialisation, FileMode.Create, FileAccess.ReadWrite);
		formatter.Serialize(stream, objectToSerialize);
		stream.Close();
		Util.SetFileAccessToEveryone(Constants.path_serialisation);
	}

	/// <summary>
	/// The everyone rule is added only to folders created here. Folders that already exist are left
	/// as they are.
	/// </summary>
	public static void CreateAppdataFolders()
	{
		// just create all folders on first run, if they don't exist, and set sufficient permissions


        if (!Directory.Exists(Constants.path_Modules))
		{
			Directory.CreateDirectory(Constants.path_Modules);
			SetDirectoryAccessToEveryone(Constants.path_Modules);
		}
		
        if (!Directory.Exists(Constants.path_Game))
		{
			Directory.CreateDirectory(Constants.path_Game);
			SetDirectoryAccessToEveryone(Constants.path_Game);
		}
		
        if (!Directory.Exists(Constants.path_Saves))
		{
			Directory.CreateDirectory(Constants.path_Saves);
			SetDirectoryAccessToEveryone(Constants.path_Saves);
		}

		if (!Directory.Exists(Constants.path_Sessions))
		{
			Directory.CreateDirectory(Constants.path_Sessions);
			SetDirectoryAccessToEveryone(Constants.path_Sessions);
		}

		if (!Directory.Exists(Constants.path_Tmp))
		{
			Directory.CreateDirectory(Constants.path_Tmp);
			SetDirectoryAccessToEveryone(Constants.path_Tmp);
		}
        
		// The dravovex subfolders are created only together with a new path_Dravovex_Data. An
		// existing data folder does not get them added.
		if (!Directory.Exists(Constants.path_Dravovex_Data))
		{
			Directory.CreateDirectory(Constants.path_Dravovex_Data);
			SetDirectoryAccessToEveryone(Constants.path_Dravovex_Data);

			//need to create these, as they do not exist for a fresh windows yet.

			string dravovex_data = System.IO.Path.Combine(Constants.path_Dravovex_Data, "dravovex");
			if (!Directory.Exists(dravovex_data))
			{
				Directory.CreateDirectory(dravovex_data);
				SetDirectoryAccessToEveryone(dravovex_data);

				string multilang = System.IO.Path.Combine(dravovex_data, "_MULTILANGUAGE");
				if (!Directory.Exists(multilang))
				{
					Directory.CreateDirectory(multilang);
					SetDirectoryAccessToEveryone(multilang);

					string xml = System.IO.Path.Combine(multilang, "xml");

					if (!Directory.Exists(xml))
					{
						Directory.CreateDirectory(xml);
						SetDirectoryAccessToEveryone(xml);

					}

				}


			}

		}
        
        // The version file is seeded from the embedded resource only when it is absent, so a
        // recorded version is never reset here.
        if (!File.Exists(Constants.path_serialisation))
		{
			//create it
			Stream readStreamS = Util.LoadResource(Constants.resID_serialisation);
	    	Util.WriteStreamToFile(readStreamS, Constants.path_serialisation);
		}
		if (!File.Exists(Constants.path_local))
		{
			// obviously need to create it - it's a first run!		
			// open resource file for reading, set it's content on first run for after-install translation
			Stream readStreamL = Util.LoadResource(Constants.resID_localInfo);
			// The resource content is replaced at once by WriteLocalFile, so the culture guess
			// decides the stored value. For example, "de-CH" counts as German, while "en-US" or
			// "fr-FR" give English.
			Util.WriteStreamToFile(readStreamL, Constants.path_local);
			
			//we try to guess the current language:
			
			if(CultureInfo.CurrentCulture.Name.ToLower().StartsWith("de"))
			{
				//current culture: German
				Util.WriteLocalFile(Constants.lang_Client_atDe.ToString());
			}
			else
			{
				// current culture: english, french, whatever - don't look at it as none is supported
				Util.WriteLocalFile(Constants.lang_Client_en.ToString());
			}

			
		}

        if (!Directory.Exists(Constants.path_ErrorLogs))
        {
            Directory.CreateDirectory(Constants.path_ErrorLogs);
            SetDirectoryAccessToEveryone(Constants.path_ErrorLogs);
        }
	}


	/// <summary>
	/// version for resourcefiles
	/// </summary>
	/// <param name="_readStream"></param>
	/// <param name="_filePath"></param>
	public static void WriteStreamToFile(Stream _readStream, string _filePath)
	{
		// An empty stream creates no file at all, so a caller checking File.Exists will try again
		// on the next run.
		if (_readStream.Length == 0)	return;

		// Reading Length requires a seekable stream, and manifest resource streams are seekable.
		// The length is only a buffer size hint here.
		using (FileStream _writeStream = File.Create(_filePath, (int)_readStream.Length))
		{
			byte[]	_streamContentInBytes = new byte[_readStream.Length];
			_readStream.Read(_streamContentInBytes, 0, _streamContentInBytes.Length);
			_writeStream.Write(_streamContentInBytes, 0, _streamContentInBytes.Length);
			_writeStream.Flush();
			_writeStream.Close();
		}

		Util.SetFileAccessToEveryone(_filePath);
	}



	/// <summary>
	/// Returns a fallback object for an unreadable or rejected file, never null. A missing file is
	/// not caught and throws FileNotFoundException.
	/// </summary>
	public static SerializedInformation DeSerializeVersion()
	{
		
		SerializedInformation newInfo;
		// Open the file containing the data that we want to deserialize.
		using (Stream stream = File.Open(Constants.path_serialisation, FileMode.Open))
		{
		BinaryFormatter formatter = new BinaryFormatter();		
		// Only the types that SerializeVersion writes are made from the file.
		formatter.Binder = new VersionFileBinder();
		try
		{
			newInfo = (SerializedInformation)formatter.Deserialize(stream); 
			
		}
		catch (Exception e) when (e is TargetInvocationException || e is SerializationException)
		{
			Console.WriteLine("Could not deserialize" + Constants.path_serialisation + "\n" + e.Message + e.StackTrace);
			// The fallback is marked by ID 0 and status "Error", and its file lists are empty.
			// SerializeVersion copies its updater version into the next file written.
			newInfo = new SerializedInformation(new VersionInfo(0, "0.01", "Error", false,  "no files there", "http://updates.example/public/game_updates/versions/38/files.torrent", "0.1", "http://updates.example/") );
		}

		stream.Close();
		}
		return newInfo;

	}

	/// <summary>
	/// Binds the version file's type names to SerializeVersion's types only; any other type ends
	/// the read with a SerializationException.
	/// </summary>
	private class VersionFileBinder : SerializationBinder
	{
		private static readonly Type[] itsTypes = { typeof(SerializedInformation), typeof(VersionInfo), typeof(LocalisationInfos), typeof(FileInfos), typeof(List<LocalisationInfos>), typeof(List<FileInfos>) };

		public override Type BindToType(string theAssemblyName, string theTypeName)
		{
			// Type.GetType returns null for a name it cannot load, and null is not in itsTypes, so
			// that also throws. A type newly stored in the version file has to be listed here, or
			// every such file falls back.
			Type aType = Type.GetType(theTypeName + ", " + theAssemblyName);
			if (Array.IndexOf(itsTypes, aType) < 0)
			{
				throw new SerializationException("Unexpected type in the version file: " + theTypeName);
			}
			return aType;
		}
	}

	/// <summary>
	/// returns the integer code for the current language chosen, - 0 = English, 1 = German etc..
	/// </summary>
	/// <param name="theDefaultLanguage">this int will be returned, if the file could not be read</param>
	/// <returns></returns>
	public static int GetCurrentLocalisationID(int theDefaultLanguage)
	{
		int currentLanguageIndex = theDefaultLanguage;
		try
		{
			
			using (StreamReader reader = new StreamReader(Constants.path_local))
			{
			// Int32.Parse throws on a non-numeric line or an empty file, and neither case is
			// caught here.
			currentLanguageIndex = Int32.Parse(reader.ReadLine());
			reader.Close();
			}
		
			
		}
		catch (FileNotFoundException e)
		{
			System.Windows.Forms.MessageBox.Show("Could not find file: " + e.FileName + "\r\n" + e.Message + "\r\n stacktrace: \r\n" + e.StackTrace);
			// The user sees the message before the exception reaches the caller.
			throw e;
		}
		return currentLanguageIndex;
		
	}

	public static void WriteLocalFile(String _value)
	{
		try
		{
			// The file is created or overwritten and holds exactly one line, which
			// GetCurrentLocalisationID reads back.
			StreamWriter writer = new StreamWriter(Constants.path_local);
			writer.WriteLine(_value);
			writer.Close();
			Util.SetFileAccessToEveryone(Constants.path_local);
		}
		catch (FileNotFoundException)
		{
			Console.WriteLine("Couldn't find file");
			throw;
		}
	}

	/// <summary>
	/// Move and overwrite file
	/// </summary>
	/// <param name="_source">Complete path of the file to move.</param>
	/// <param name="_dest">Complete path of the destination to overwrite.</param>
	public static void MoveAndOverwrite(String _source, String _dest)
	{
		// The source is copied, not moved, and it stays in place.
		try
		{
			// Check if we have that file
			if (File.Exists(_source))
			{
				if (!Directory.Exists(_dest))
				{
					// _dest is a file path, so the parent is made by cutting out the file name:
					// "C:\g\data\x.pak" gives "C:\g\data\". CreateDirectory does nothing for a
					// folder that already exists.
					Directory.CreateDirectory(_dest.Replace(Path.GetFileName(_dest),""));
				}

				// Copy and overwrite if exists
				File.Copy(_source, _dest, true);
			}
			else
			{
				Console.WriteLine("Could not find the sourcefile");
			}

		}
		catch (FileNotFoundException e)
		{
			// A missing file or folder is only logged and not rethrown, so the caller goes on as
			// if the copy had succeeded.
			Console.WriteLine("File Not Found " + e.Message);
		} 
		catch (DirectoryNotFoundException e)
		{
			Console.WriteLine("Directory Not Found " + e.Message);
		}
		catch (Exception e)
		{
			Console.WriteLine(e.Message);
			// The caller goes on to unpack and record the new version, so a failed copy ends it.
			throw;
		}
	}


	/// <summary>
	/// Deprecated, but we need to keep it to support old updatert
	/// </summary>
	/// <param name="_srcPath"></param>
	/// <param name="_dstPath"></param>
	/// <param name="theEventHandler"></param>
	public static void DecompressFile(string _srcPath, string _dstPath, EventHandler<DecompressorEventArgs> theEventHandler)
	{
		// IsZipFile inspects the contents rather than the extension. Anything else ends with
		// InvalidDataException.
		if (Ionic.Zip.ZipFile.IsZipFile(_srcPath))
		{
			using (Ionic.Zip.ZipFile zf = Ionic.Zip.ZipFile.Read(_srcPath))
			{

			zf.ExtractProgress += (sender, e) =>
											{
												// Events that carry no count report zero entries,
												// and the check also avoids division by zero. For
												// example, 3 of 12 entries extracted gives 0.25.
												if (e.EntriesTotal > 0)
												{
													float value = (float)e.EntriesExtracted / e.EntriesTotal;
													Console.WriteLine("Extracted: " + value);
													if (theEventHandler != null)
													{
														theEventHandler(null, new DecompressorEventArgs(value));
													}
												}
												// The final event reports exactly 1, so the handler
												// sees completion even if the last counted value was
												// lower. The sender is always null.
												if (e.EventType == Ionic.Zip.ZipProgressEventType.Extracting_AfterExtractAll)
												{
													Console.WriteLine("COMPLETED");
													if (theEventHandler != null)
													{
														theEventHandler(null, new DecompressorEventArgs(1));
													}
												}
											};
			// Existing files in _dstPath are replaced without asking.
			zf.ExtractAll(_dstPath, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
			}

		}
		else
		{
			throw new System.IO.InvalidDataException("the file " + _srcPath + " was corrupt and could not be unpacked");
		}
	}


	#region events


	/// <summary>
	/// Progress is a fraction from 0 to 1, not a percentage.
	/// </summary>
	public class DecompressorEventArgs : System.EventArgs
	{
		private float _Progress;

		public DecompressorEventArgs(float theProgress)
		{
			Progress = theProgress;
		}

		public float Progress
		{
			get { return _Progress; }
			set { _Progress = value; }
		}


	}
	#endregion


}
