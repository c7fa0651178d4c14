using System;
using System.IO;

namespace Utilities
{
	/// <summary>
	/// Writes each error report into a text file of its own in one folder.
	/// </summary>
	public class TextFileLogger
	{
		private string itsDirectory;

		public TextFileLogger(string theDirectory)
		{
			itsDirectory = theDirectory;
		}

		/// <summary>
		/// Writes theReport to &lt;folder&gt;\Error_&lt;time&gt;.txt and returns that path.
		/// </summary>
		public string Log(string theReport)
		{
			Directory.CreateDirectory(itsDirectory);
			string aPath = Path.Combine(itsDirectory, "Error_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fff") + ".txt");
			File.WriteAllText(aPath, theReport);
			return aPath;
		}
	}
}
