/*
 * Lists the machine's video controllers through WMI and reports each one's vendor and driver
 * version. GetAll fills the three private caption strings from one Win32_VideoController instance
 * per GPU; nothing else sets them. Vendor is recomputed on each read from those captions, and
 * DriverVersion branches on it: AMD reads a Catalyst version from one fixed registry key, so every
 * AMD GPU reports the same value, while Nvidia decodes the WMI driver version string.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using SelveDex.Utils;
using Ionic.Zip;
using Microsoft.Win32;

public class GPU
{
    private string _VendorCaption;
    private string _AdapterCaption;
    /// <summary>
    /// Starts empty rather than null so that a missing WMI value makes DecodeVersionNvidia return
    /// null through its length check.
    /// </summary>
    private string _DriverVersionCaption = "";

    /// <summary>
    /// Keeps only the last five digits once dots are removed: "27.21.14.5671" becomes "2721145671",
    /// giving major "456" and minor "71", so version 456.71.
    /// </summary>
    private Version DecodeVersionNvidia(string theVersion)
    {
        if (theVersion == null)
            return null;

        if (theVersion.Length < 5)
            return null;

        theVersion = theVersion.Replace(".", "");
        string myMajor = theVersion.Substring(theVersion.Length - 5, 3);
        string myMinor = theVersion.Substring(theVersion.Length - 2, 2);
        return new Version(string.Format("{0}.{1}", myMajor, myMinor));
    }

    //Catalyst_Version
    private Version GetAMDCatalystVersion()
    {
        // Returns null when the key or the Catalyst_Version value is missing or the value is not a
        // string; the key path is the same whichever adapter this is.
        RegistryKey myLocalMachine = Registry.LocalMachine;
        RegistryKey myAMD = myLocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\{4D36E968-E325-11CE-BFC1-08002BE10318}\\0000");

        if (myAMD != null)
        {
            object myVal = myAMD.GetValue("Catalyst_Version", null);
            if (myVal != null)
            {
                if (myVal is string)
                {
                    return new Version((string)myVal);
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Matches whole tokens only, so punctuation stays attached: "nvidia," would not equal
    /// "nvidia".
    /// </summary>
    private bool SearchSubString(char theSeparator, string theString, string theNeedle)
    {
        string[] parts = theString.Split(theSeparator);

        foreach (string s in parts)
        {
            if (s == theNeedle)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Checks ati, then amd, then nvidia on the lowercased text; the first match wins, and null
    /// means no known vendor.
    /// </summary>
    private GPUVendorType? CheckStringForVendor(string theString)
    {
        if (theString == null)
            return null;

        if (SearchSubString(' ', theString.ToLower(), "ati"))
            return GPUVendorType.AMD;

        if (SearchSubString(' ', theString.ToLower(), "amd"))
            return GPUVendorType.AMD;
        
        if (SearchSubString(' ', theString.ToLower(), "nvidia"))
            return GPUVendorType.Nvidia;

        return null;
    }

    public Version DriverVersion
    {
        get
        {
            switch (this.Vendor)
            {
                case GPUVendorType.AMD:
                    return GetAMDCatalystVersion();
                case GPUVendorType.Nvidia:
                    return DecodeVersionNvidia(this._DriverVersionCaption);
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Tries the AdapterCompatibility text before the adapter caption and falls back to Other when
    /// neither names a vendor.
    /// </summary>
    public GPUVendorType Vendor
    {
        get
        {
            GPUVendorType? myResult = null;

            myResult = this.CheckStringForVendor(_VendorCaption);
            if (myResult != null)
                return myResult.Value;

            myResult = this.CheckStringForVendor(_AdapterCaption);
            if (myResult != null)
                return myResult.Value;
            
            return GPUVendorType.Other;
        }
    }

    public static GPU[] GetAll()
    {
        List<GPU> myResults = new List<GPU>();

        using (ManagementClass myManClass = new ManagementClass("Win32_VideoController"))
        using (ManagementObjectCollection myManCollection = myManClass.GetInstances())
        {
        if (myManCollection != null)
        {
            foreach (ManagementObject myManObj in myManCollection)
            {
                GPU myGPU = new GPU();

                // Each property is copied only when present and non-null, otherwise the field
                // keeps its default.
                PropertyData myPropData = myManObj.Properties["AdapterCompatibility"];
                if (myPropData != null)
                {
                    if (myPropData.Value != null)
                        myGPU._VendorCaption = myPropData.Value.ToString();
                }

                myPropData = myManObj.Properties["DriverVersion"];
                if (myPropData != null)
                {
                    if (myPropData.Value != null)
                        myGPU._DriverVersionCaption = myPropData.Value.ToString();
                }

                myPropData = myManObj.Properties["Caption"];
                if (myPropData != null)
                {
                    if (myPropData.Value != null)
                        myGPU._AdapterCaption = myPropData.Value.ToString();
                }

                myResults.Add(myGPU);
                // Disposes each WMI object once its values are copied; the using blocks dispose
                // the class and the collection.
                myManObj.Dispose();
            }
        }
        }

        return myResults.ToArray();
    }
}
