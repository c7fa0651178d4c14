// Plain stand-in for System.Management (WMI), whose Mono assembly throws NotImplementedException
// on every query. ManagementClass("Win32_VideoController") lists the machine's adapters from the
// INI-style file named by the environment variable DEVICE_STANDIN: one [Win32_VideoController]
// section per adapter, keys as the WMI property names (AdapterCompatibility, Caption,
// DriverVersion, AdapterRAM). No file or no section: no adapter. Values are the file's text.
using System.Collections;
using System.Collections.Generic;
using Stubs;

namespace System.Management
{
	public class ManagementClass : IDisposable
	{
		private string itsClassName;

		public ManagementClass(string theClassName)
		{
			itsClassName = theClassName;
		}

		public ManagementObjectCollection GetInstances()
		{
			List<ManagementObject> anObjects = new List<ManagementObject>();
			foreach (IniSection aSection in IniSections.ReadDevice(itsClassName))
			{
				anObjects.Add(new ManagementObject(aSection.itsValues));
			}
			return new ManagementObjectCollection(anObjects);
		}

		/// <summary>Nothing to release: the stand-in holds no WMI connection.</summary>
		public void Dispose()
		{
		}
	}

	public class ManagementObjectCollection : IEnumerable, IDisposable
	{
		private List<ManagementObject> itsObjects;

		internal ManagementObjectCollection(List<ManagementObject> theObjects)
		{
			itsObjects = theObjects;
		}

		public IEnumerator GetEnumerator()
		{
			return itsObjects.GetEnumerator();
		}

		public void Dispose()
		{
		}
	}

	public class ManagementObject : IDisposable
	{
		private PropertyDataCollection itsProperties;

		internal ManagementObject(Dictionary<string, string> theValues)
		{
			itsProperties = new PropertyDataCollection(theValues);
		}

		public PropertyDataCollection Properties
		{
			get { return itsProperties; }
		}

		public void Dispose()
		{
		}
	}

	public class PropertyDataCollection
	{
		private Dictionary<string, string> itsValues;

		internal PropertyDataCollection(Dictionary<string, string> theValues)
		{
			itsValues = theValues;
		}

		/// <summary>
		/// Null for a property the adapter's section does not name.
		/// </summary>
		public PropertyData this[string thePropertyName]
		{
			get
			{
				string aValue;
				return itsValues.TryGetValue(thePropertyName, out aValue) ? new PropertyData(aValue) : null;
			}
		}
	}

	public class PropertyData
	{
		private object itsValue;

		internal PropertyData(object theValue)
		{
			itsValue = theValue;
		}

		public object Value
		{
			get { return itsValue; }
		}
	}
}
