// Part of the plain stand-ins in stubs/: reads an INI-style text file into its sections, in file
// order, for the INIFile, System.Management and Direct3D stand-ins. A section name may repeat.
using System;
using System.Collections.Generic;
using System.IO;

namespace Stubs
{
	internal class IniSection
	{
		public string itsName;
		public Dictionary<string, string> itsValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
	}

	internal static class IniSections
	{
		/// <summary>
		/// "[name]" starts a section, "key=value" adds to it; blank lines and lines starting with
		/// ';' or '#' are skipped. A missing file gives no sections.
		/// </summary>
		public static List<IniSection> Read(string thePath)
		{
			List<IniSection> aSections = new List<IniSection>();
			if (string.IsNullOrEmpty(thePath) || !File.Exists(thePath))
			{
				return aSections;
			}
			IniSection aCurrent = null;
			foreach (string aRawLine in File.ReadAllLines(thePath))
			{
				string aLine = aRawLine.Trim();
				if (aLine.Length == 0 || aLine.StartsWith(";") || aLine.StartsWith("#"))
				{
					continue;
				}
				if (aLine.StartsWith("[") && aLine.EndsWith("]"))
				{
					aCurrent = new IniSection();
					aCurrent.itsName = aLine.Substring(1, aLine.Length - 2).Trim();
					aSections.Add(aCurrent);
				}
				else if (aCurrent != null && aLine.Contains("="))
				{
					int anIndex = aLine.IndexOf('=');
					aCurrent.itsValues[aLine.Substring(0, anIndex).Trim()] = aLine.Substring(anIndex + 1).Trim();
				}
			}
			return aSections;
		}

		/// <summary>
		/// The sections named theName in the file that the environment variable DEVICE_STANDIN
		/// names: the machine's adapters as the device stand-ins see them.
		/// </summary>
		public static List<IniSection> ReadDevice(string theName)
		{
			return Read(Environment.GetEnvironmentVariable("DEVICE_STANDIN")).FindAll(
				delegate(IniSection theSection) { return string.Equals(theSection.itsName, theName, StringComparison.OrdinalIgnoreCase); });
		}
	}
}
