// Plain stand-in for Managed DirectX's Direct3D (a graphics device this machine does not have).
// The first adapter's capabilities come from the [Direct3D] section of the INI-style file named by
// the environment variable DEVICE_STANDIN (PixelShaderVersion, VertexShaderVersion, e.g. 3.0).
// No file or no section: no Direct3D device, and GetDeviceCaps throws as on a machine without one.
using System;
using System.Collections.Generic;
using Stubs;

namespace Microsoft.DirectX.Direct3D
{
	public enum DeviceType
	{
		Hardware = 1
	}

	public struct Caps
	{
		public Version PixelShaderVersion;
		public Version VertexShaderVersion;
	}

	public static class Manager
	{
		public static Caps GetDeviceCaps(int theAdapter, DeviceType theDeviceType)
		{
			List<IniSection> aDevices = IniSections.ReadDevice("Direct3D");
			if (theAdapter >= aDevices.Count)
			{
				throw new NotSupportedException("No Direct3D device for adapter " + theAdapter);
			}
			Caps aCaps = new Caps();
			aCaps.PixelShaderVersion = new Version(aDevices[theAdapter].itsValues["PixelShaderVersion"]);
			aCaps.VertexShaderVersion = new Version(aDevices[theAdapter].itsValues["VertexShaderVersion"]);
			return aCaps;
		}
	}
}
