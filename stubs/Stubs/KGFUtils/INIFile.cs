// Plain stand-in for KGFUtils.Settings.INIFile, the INI settings class the launcher uses for the
// game's settings.ini. A real INI reader and writer with the members the launcher calls; every
// SetObject writes the file at once.
using System;
using System.Collections.Generic;
using System.IO;
using Stubs;

namespace KGFUtils.Settings
{
	public class INIFile
	{
		private string itsPath;
		private List<IniSection> itsSections;

		public INIFile(string thePath)
		{
			itsPath = thePath;
			itsSections = IniSections.Read(thePath);
		}

		/// <summary>
		/// "true"/"false" (any case) or "1"/"0"; a missing or unreadable value gives theDefault.
		/// </summary>
		public bool GetBool(string theSection, string theKey, bool theDefault)
		{
			string aValue = GetValue(theSection, theKey);
			bool aResult;
			if (aValue == "1" || aValue == "0")
			{
				return aValue == "1";
			}
			return bool.TryParse(aValue, out aResult) ? aResult : theDefault;
		}

		/// <summary>
		/// The value as a member name of theType; a missing or unknown name gives theDefault.
		/// </summary>
		public object GetEnum(Type theType, string theSection, string theKey, object theDefault)
		{
			string aValue = GetValue(theSection, theKey);
			if (aValue != null && Array.IndexOf(Enum.GetNames(theType), aValue) >= 0)
			{
				return Enum.Parse(theType, aValue);
			}
			return theDefault;
		}

		public void SetObject(string theSection, string theKey, object theValue)
		{
			IniSection aSection = itsSections.Find(delegate(IniSection s) { return s.itsName == theSection; });
			if (aSection == null)
			{
				aSection = new IniSection();
				aSection.itsName = theSection;
				itsSections.Add(aSection);
			}
			aSection.itsValues[theKey] = Convert.ToString(theValue);

			using (StreamWriter aWriter = new StreamWriter(itsPath))
			{
				foreach (IniSection aWritten in itsSections)
				{
					aWriter.WriteLine("[" + aWritten.itsName + "]");
					foreach (KeyValuePair<string, string> aPair in aWritten.itsValues)
					{
						aWriter.WriteLine(aPair.Key + "=" + aPair.Value);
					}
					aWriter.WriteLine();
				}
			}
		}

		private string GetValue(string theSection, string theKey)
		{
			IniSection aSection = itsSections.Find(delegate(IniSection s) { return s.itsName == theSection; });
			string aValue;
			return aSection != null && aSection.itsValues.TryGetValue(theKey, out aValue) ? aValue : null;
		}
	}
}
