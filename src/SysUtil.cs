using System;
using System.Configuration;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using Microsoft.DirectX.Direct3D;

/// <summary>
/// Reads the machine's figures for the system check and tests the connection to the update web
/// service.
/// </summary>
public static class SysUtil
{
	private static string[] itsSizeUnits = { "B", "KB", "MB", "GB", "TB" };

	/// <summary>
	/// Writes every network adapter with its state and addresses to the log.
	/// </summary>
	public static void PrintAdapterInfos()
	{
		try
		{
			foreach (NetworkInterface anAdapter in NetworkInterface.GetAllNetworkInterfaces())
			{
				string anAddresses = "";
				foreach (UnicastIPAddressInformation anAddress in anAdapter.GetIPProperties().UnicastAddresses)
				{
					anAddresses += " " + anAddress.Address;
				}
				LogDialog.LogMessage(string.Format("Adapter {0} ({1}, {2}):{3}", anAdapter.Name, anAdapter.NetworkInterfaceType, anAdapter.OperationalStatus, anAddresses));
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("Could not read network adapters:" + e);
		}
	}

	/// <summary>
	/// Asks the update web service once, through theProxy or, when it is null, directly. True when
	/// the service answered.
	/// </summary>
	public static bool WebRequestTest(IWebProxy theProxy)
	{
		try
		{
			HttpWebRequest aRequest = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["webServiceURL"]);
			aRequest.Proxy = theProxy;
			aRequest.Timeout = 10 * 1000;
			using (WebResponse aResponse = aRequest.GetResponse())
			{
				return true;
			}
		}
		catch (WebException e) when (e.Response != null)
		{
			// An HTTP error status still means the service was reached.
			return true;
		}
		catch (Exception e)
		{
			Console.WriteLine("Webrequest test failed:" + e.Message);
			return false;
		}
	}

	/// <summary>
	/// The proxy the system sets for the update web service, or null when it goes there directly.
	/// </summary>
	public static Uri GetSystemProxy()
	{
		Uri aServiceUri = new Uri(ConfigurationManager.AppSettings["webServiceURL"]);
		IWebProxy aSystemProxy = WebRequest.GetSystemWebProxy();
		if (aSystemProxy == null || aSystemProxy.IsBypassed(aServiceUri))
		{
			return null;
		}
		Uri aProxyUri = aSystemProxy.GetProxy(aServiceUri);
		return aProxyUri == null || aProxyUri == aServiceUri ? null : aProxyUri;
	}

	/// <summary>
	/// 1536 gives "1.5 KB", 2147483648 gives "2 GB".
	/// </summary>
	public static string GetPrettyComputerSize(ulong theBytes)
	{
		double aSize = theBytes;
		int aUnit = 0;
		while (aSize >= 1024 && aUnit < itsSizeUnits.Length - 1)
		{
			aSize /= 1024;
			aUnit++;
		}
		return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.#} {1}", aSize, itsSizeUnits[aUnit]);
	}

	public static ulong GetPhysicalMemorySize()
	{
		return new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory;
	}

	/// <summary>
	/// The largest AdapterRAM of the video controllers, 0 when there is none.
	/// </summary>
	public static ulong GetGPUMem()
	{
		ulong aResult = 0;
		ManagementObjectCollection aControllers = new ManagementClass("Win32_VideoController").GetInstances();
		foreach (ManagementObject aController in aControllers)
		{
			PropertyData aRam = aController.Properties["AdapterRAM"];
			if (aRam != null && aRam.Value != null)
			{
				aResult = Math.Max(aResult, Convert.ToUInt64(aRam.Value));
			}
		}
		return aResult;
	}

	/// <summary>
	/// Free bytes on the drive that holds thePath: the drive whose root is the longest start of it.
	/// </summary>
	public static ulong GetHardDriveFree(string thePath)
	{
		string aFullPath = Path.GetFullPath(thePath);
		DriveInfo aDrive = null;
		foreach (DriveInfo aCandidate in DriveInfo.GetDrives())
		{
			string aRoot = aCandidate.RootDirectory.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			if ((aFullPath + Path.DirectorySeparatorChar).StartsWith(aRoot, StringComparison.OrdinalIgnoreCase) && (aDrive == null || aRoot.Length > aDrive.RootDirectory.FullName.Length))
			{
				aDrive = aCandidate;
			}
		}
		return aDrive == null ? 0 : (ulong)aDrive.AvailableFreeSpace;
	}

	/// <summary>
	/// The Direct3D capabilities of the first adapter, null when there is no Direct3D device.
	/// </summary>
	public static Caps? GetGPUCapabilities()
	{
		try
		{
			return Manager.GetDeviceCaps(0, DeviceType.Hardware);
		}
		catch (Exception e)
		{
			Console.WriteLine("Could not read Direct3D capabilities:" + e.Message);
			return null;
		}
	}
}
