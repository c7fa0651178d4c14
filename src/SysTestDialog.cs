/*
 * Shows a fixed-size dialog that compares this machine against minimum requirements for memory,
 * video memory, free disk space under the game path, shader versions, graphics adapter count and
 * vendor, and driver version, marking each row as passing or failing. The constructor builds the
 * controls, fills the localized captions, then measures the system and writes "needed" and
 * "current" values plus a status glyph into each row. The static Test methods and DoTests repeat
 * the same checks without any form, so callers can decide whether to show the dialog at all. Each
 * of them queries the adapters and system again on every call; nothing is cached between them.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using SelveDex;
using KGFUtils;
using SelveDex.Controls;
using Microsoft.DirectX.Direct3D;

public class SysTestDialog : Form
{
    #region Constants
    /// <summary>
    /// Glyph written to a row's icon label when its check passes; it is drawn in the icon labels'
    /// symbol font set in InitializeComponent, so it must stay paired with that font.
    /// </summary>
    private const string itsStringGood = "ü";
    /// <summary>
    /// Glyph for a failing check, drawn in the same symbol font as the passing one.
    /// </summary>
    private const string itsStringBad = "û";
    #endregion

    #region private mebers
    private Configuration itsConfig;
    /// <summary>
    /// Stays null until UpdateValues finds an adapter of one of the two named vendors;
    /// OnDriverLinkClicked relies on that null to do nothing.
    /// </summary>
    private string itsLinkVendor;

    private IContainer components;
    private DravovexLinkLabel itsLinkLabelClose;
    private DravovexLabel itsLabelInfoText;
    private DravovexLinkLabel itsLinkLabelGPUDriverVersionNeeded;
    private System.Windows.Forms.Label itsLabelIconGPUDriverVersion;
    private DravovexLabel itsLabelGPUDriverVersion;
    private DravovexLabel itsLabelGPUDriverVersionCurrent;
    private System.Windows.Forms.Panel itsPanelGPUDriverVersion;
    private System.Windows.Forms.Label itsLabelIconGPU;
    private DravovexLabel itsLabelGPU;
    private DravovexLabel itsLabelGPUCurrent;
    private System.Windows.Forms.Panel itsPanelGPU;
    private System.Windows.Forms.Label itsLabelIconVertexShader;
    private DravovexLabel itsLabelVertexShader;
    private DravovexLabel itsLabelNeededVertexShader;
    private DravovexLabel itsLabelCurrentVertexShader;
    private System.Windows.Forms.Panel itsPanelVertexShader;
    private System.Windows.Forms.Label itsLabelIconPixelShader;
    private DravovexLabel itsLabelPixelShader;
    private DravovexLabel itsLabelCurrentPixelShader;
    private DravovexLabel itsLabelNeededPixelShader;
    private System.Windows.Forms.Panel itsPanelPixelShader;
    private System.Windows.Forms.Label itsLabelIconHarddrive;
    private DravovexLabel itsLabelHardDriveFree;
    private DravovexLabel itsLabelNeededHarddrive;
    private DravovexLabel itsLabelCurrentHarddrive;
    private System.Windows.Forms.Panel itsPanelHardDrive;
    private DravovexLabel itsLabelNeededGPURAM;
    private DravovexLabel itsLabelCurrentRAM;
    private System.Windows.Forms.Panel itsPanelGPURAM;
    private DravovexLabel itsLabelRAM;
    private DravovexLabel itsLabelHeader;
    private System.Windows.Forms.Panel panel3;
    private DravovexLabel itsLabelVersion;
    private DravovexLabel itsLabelCopyRight;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel itsPanelRam;
    private System.Windows.Forms.Label itsLabelIconGPURam;
    private System.Windows.Forms.Label itsLabelIconRAM;
    private DravovexLabel itsLabelText1;
    private DravovexLabel itsLabelCurrentGPURAM;
    private DravovexLabel itsLabelNeededRAM;
    private DravovexLabel itsLabelHeaderCurrent;
    private DravovexLabel itsLabelHeaderNeeded;
    private DravovexLabel itsLabelGpuRam;
    /// <summary>
    /// Foreground colors for the icon glyphs; itsColorBackBad is only applied to a row panel when
    /// its check fails.
    /// </summary>
    private Color itsColorBad = Color.Red;
    private Color itsColorGood = Constants.col_TextBlue;
    private Color itsColorBackBad = Color.IndianRed;
    #endregion
    public SysTestDialog()
    {
        // Must run first: UpdateLanguage and UpdateValues write into the controls created here and
        // would hit null fields if called earlier.
        InitializeComponent();

        UpdateLanguage();
        UpdateValues();

        itsConfig = ConfigurationManager.
            OpenExeConfiguration(ConfigurationUserLevel.None);

        // A missing or unreadable background resource is only logged to the console, and the
        // dialog opens with its default background.
        try
        {
            BackgroundImage = new Bitmap(
                Util.LoadResource(Constants.path_BackgroundSmall));
        }
        catch (Exception e)
        {
            Console.WriteLine("background loading error:" + e);
        }
    }

    /// <summary>
    /// updates all the text for language character
    /// </summary>
    private void UpdateLanguage()
    {
        // Sets the window caption, replacing the designer's placeholder title.
        Text = LanguageData.itsDravovexUpdater;

        itsLabelHeader.Text = LanguageData.itsSysTestHeader;
        itsLabelHeaderNeeded.Text = LanguageData.itsSysTestNeeded;
        itsLabelHeaderCurrent.Text = LanguageData.itsSysTestCurrent;
        itsLabelRAM.Text = LanguageData.itsSysTestMem;
        itsLabelGpuRam.Text = LanguageData.itsSysTestGPUMem;
        itsLabelHardDriveFree.Text = LanguageData.itsSysTestHarddrive;
        itsLabelGPUDriverVersion.Text = LanguageData.itsSysTestGPUDriverVersion;
        itsLabelText1.Text = LanguageData.itsSysTestText1;
        itsLinkLabelClose.Text = LanguageData.itsSysTestContinue;
        itsLabelGPU.Text = LanguageData.itsSysTestGPU;

        itsLabelCopyRight.Text = LanguageData.itsCopyRight;
        // Footer reads as the localized version word, one space, then the updater version
        // constant.
        itsLabelVersion.Text = string.Format("{0} {1}",
            LanguageData.itsMainFooterVersion, Constants.itsCurrentUpdaterVersion);
    }

    /// <summary>
    /// updates all the needed and current values
    /// </summary>
    private void UpdateValues()
    {
        // set the needed values
        itsLabelNeededRAM.Text = SysUtil.GetPrettyComputerSize(
            Constants.itsMinMemSize);
        // Needed values go through the same size formatter as the current values below, so both
        // columns are formatted the same way.
        itsLabelNeededGPURAM.Text = SysUtil.GetPrettyComputerSize(
            Constants.itsMinGPUMemSize);
        itsLabelNeededHarddrive.Text = SysUtil.GetPrettyComputerSize(
            Constants.itsMinHardDriveFree);
        itsLabelNeededPixelShader.Text = Constants.itsMinPixelShaderMajor.ToString();
        itsLabelNeededVertexShader.Text = Constants.itsMinVertexShaderMajor.ToString();

        // set the current values
        itsLabelCurrentRAM.Text = SysUtil.GetPrettyComputerSize(
            SysUtil.GetPhysicalMemorySize());
        itsLabelCurrentGPURAM.Text = SysUtil.GetPrettyComputerSize(
            SysUtil.GetGPUMem());
        itsLabelCurrentHarddrive.Text = SysUtil.GetPrettyComputerSize(
            SysUtil.GetHardDriveFree(Constants.path_Game));

        // memory test
        if (SysUtil.GetPhysicalMemorySize() < Constants.itsMinMemSize)
        {
            // The comparison is strict, so a value exactly at the minimum passes. Only the failing
            // branch changes the panel background; a passing row keeps its designer color, which
            // alternates black and gray down the list.
            itsLabelIconRAM.ForeColor = itsColorBad;
            itsLabelIconRAM.Text = itsStringBad;
            itsPanelRam.BackColor = itsColorBackBad;
        }
        else
        {
            itsLabelIconRAM.ForeColor = itsColorGood;
            itsLabelIconRAM.Text = itsStringGood;
        }

        // gpu memory test
        if (SysUtil.GetGPUMem() < Constants.itsMinGPUMemSize)
        {
            itsLabelIconGPURam.ForeColor = itsColorBad;
            itsLabelIconGPURam.Text = itsStringBad;
            itsPanelGPURAM.BackColor = itsColorBackBad;
        }
        else
        {
            itsLabelIconGPURam.ForeColor = itsColorGood;
            itsLabelIconGPURam.Text = itsStringGood;
        }

        // harddrive test
        if (SysUtil.GetHardDriveFree(Constants.path_Game) < Constants.itsMinHardDriveFree)
        {
            itsLabelIconHarddrive.ForeColor = itsColorBad;
            itsLabelIconHarddrive.Text = itsStringBad;
            itsPanelHardDrive.BackColor = itsColorBackBad;
        }
        else
        {
            itsLabelIconHarddrive.ForeColor = itsColorGood;
            itsLabelIconHarddrive.Text = itsStringGood;
        }

        // graphics shader version test
        Caps? caps = SysUtil.GetGPUCapabilities();
        // When no capabilities can be read, both shader rows show the unknown text and are marked
        // failing rather than left at their designer defaults.
        if (caps != null)
        {
            itsLabelCurrentPixelShader.Text = caps.Value.PixelShaderVersion.ToString();
            itsLabelCurrentVertexShader.Text = caps.Value.VertexShaderVersion.ToString();

            // Only the major version is compared: with a minimum major of 3, a reported 2.0 fails
            // and 3.0 passes.
            if (caps.Value.PixelShaderVersion.Major
                < Constants.itsMinPixelShaderMajor)
            {
                itsLabelIconPixelShader.ForeColor = itsColorBad;
                itsLabelIconPixelShader.Text = itsStringBad;
                itsPanelPixelShader.BackColor = itsColorBackBad;
            }
            else
            {
                itsLabelIconPixelShader.ForeColor = itsColorGood;
                itsLabelIconPixelShader.Text = itsStringGood;
            }

            if (caps.Value.VertexShaderVersion.Major
                < Constants.itsMinVertexShaderMajor)
            {
                itsLabelIconVertexShader.ForeColor = itsColorBad;
                itsLabelIconVertexShader.Text = itsStringBad;
                itsPanelVertexShader.BackColor = itsColorBackBad;
            }
            else
            {
                itsLabelIconVertexShader.ForeColor = itsColorGood;
                itsLabelIconVertexShader.Text = itsStringGood;
            }
        }
        else
        {
            itsLabelCurrentPixelShader.Text = LanguageData.itsUnknown;
            itsLabelCurrentVertexShader.Text = LanguageData.itsUnknown;

            itsLabelIconPixelShader.ForeColor = itsColorBad;
            itsLabelIconPixelShader.Text = itsStringBad;
            itsPanelPixelShader.BackColor = itsColorBackBad;

            itsLabelIconVertexShader.ForeColor = itsColorBad;
            itsLabelIconVertexShader.Text = itsStringBad;
            itsPanelVertexShader.BackColor = itsColorBackBad;
        }

        // This one adapter snapshot feeds the labels, while TestGPUCount and TestGPUChipVendor
        // each query the adapters again on their own.
        GPU[] gpus = GPU.GetAll();

        // gpu count
        if (!TestGPUCount())
        {
            // No adapter found at all is shown as unknown, without the two-adapter warning.
            itsLabelGPUCurrent.Text = gpus.Length > 1 ? LanguageData.itsSysTestGPUAboveOne : LanguageData.itsUnknown;
            itsLabelIconGPU.ForeColor = itsColorBad;
            itsLabelIconGPU.Text = itsStringBad;
            itsPanelGPU.BackColor = itsColorBackBad;

            // The info text is only filled in the multi-adapter case, for example two adapters
            // found; with zero adapters it stays empty.
            if (gpus.Length > 1) itsLabelInfoText.Text = LanguageData.itsSysTestTwoGPUWarning;
        }
        // graphics chip vendor
        else if (!TestGPUChipVendor())
        {
            itsLabelGPUCurrent.Text = LanguageData.itsSysTestGPUNotSupported;
            itsLabelIconGPU.ForeColor = itsColorBad;
            itsLabelIconGPU.Text = itsStringBad;
            itsPanelGPU.BackColor = itsColorBackBad;
        }
        else
        {
            // Indexing element 0 is reached only after TestGPUCount saw exactly one adapter, and
            // the vendor is shown in brackets after the OK text.
            itsLabelGPUCurrent.Text = string.Format("{0} ({1})",
                LanguageData.itsOK, gpus[0].Vendor);
            itsLabelIconGPU.ForeColor = itsColorGood;
            itsLabelIconGPU.Text = itsStringGood;
        }

        // graphics driver version
        itsLabelGPUDriverVersionCurrent.Text = "-";
        // These dashes and the disabled link remain if no adapter of either named vendor is
        // present.
        itsLinkLabelGPUDriverVersionNeeded.Text = "-";
        itsLinkLabelGPUDriverVersionNeeded.Enabled = false;

        // The first adapter of a named vendor wins and break stops the loop, so with two such
        // adapters only the earlier one in the array is shown.
        foreach (GPU gpu in gpus)
        {
            if (gpu.Vendor == GPUVendorType.AMD)
            {
                itsLinkLabelGPUDriverVersionNeeded.Text =
                        Constants.itsMinVersionAMDCatalyst.ToString();
                itsLinkLabelGPUDriverVersionNeeded.Enabled = true;
                // string.Concat turns a null driver version into an empty string instead of
                // throwing.
                itsLabelGPUDriverVersionCurrent.Text =
                    string.Concat(gpu.DriverVersion);
                itsLinkVendor =
                    "http://support.amd.com/de";
                break;
            }
            else if (gpu.Vendor == GPUVendorType.Nvidia)
            {
                itsLinkLabelGPUDriverVersionNeeded.Text =
                    Constants.itsMinVersionNvidia.ToString();
                itsLinkLabelGPUDriverVersionNeeded.Enabled = true;
                itsLabelGPUDriverVersionCurrent.Text =
                    string.Concat(gpu.DriverVersion);
                itsLinkVendor = "http://www.nvidia.com";
                break;
            }
        }

        // The driver row's result comes from TestGPUDriverVersion, which repeats the adapter scan
        // and applies the same first-match rule as the loop above.
        if (!TestGPUDriverVersion())
        {
            itsLabelIconGPUDriverVersion.ForeColor = itsColorBad;
            itsLabelIconGPUDriverVersion.Text = itsStringBad;
            itsPanelGPUDriverVersion.BackColor = itsColorBackBad;
        }
        else
        {
            itsLabelIconGPUDriverVersion.ForeColor = itsColorGood;
            itsLabelIconGPUDriverVersion.Text = itsStringGood;
        }

    }
    /// <summary>
    /// eventhandler to open the driver page of the gpu vendor
    /// </summary>
    /// <param name="theSender"></param>
    /// <param name="e"></param>
    private void OnDriverLinkClicked(object theSender, EventArgs e)
    {

        // Without a detected vendor there is nothing to open, so the click is ignored.
        if (itsLinkVendor != null)
        {
            MainClass.OpenURL(itsLinkVendor);
        }
    }


    /// <summary>
    /// tests if one gpu is found
    /// </summary>
    /// <returns></returns>
    public static bool TestGPUCount()
    {
        GPU[] gpus = GPU.GetAll();
        // Exactly one adapter passes; zero adapters and two or more both return false.
        return (gpus.Length == 1);
    }
    /// <summary>
    /// tests if a found gpu vendor is ati or nvidia
    /// </summary>
    /// <returns></returns>
    public static bool TestGPUChipVendor()
    {
        GPU[] gpus = GPU.GetAll();

        foreach (GPU gpu in gpus)
        {
            // Any adapter whose vendor is not Other is enough, even if other adapters are Other;
            // an empty array returns false.
            if (gpu.Vendor != GPUVendorType.Other)
            {
                return true;
            }
        }

        return false;

    }
    /// <summary>
    /// tests if the driver version of the first ati or nvidia graphics card
    /// is the same or newer to the required version
    /// </summary>
    /// <returns>false if not</returns>
    public static bool TestGPUDriverVersion()
    {
        // Adapters of vendor Other are skipped, and the first adapter of a named vendor decides
        // the result on its own; if none is found the result is false.
        GPU[] gpus = GPU.GetAll();
        Version version;

        foreach (GPU gpu in gpus)
        {
            version = gpu.DriverVersion;
            
            if (gpu.Vendor == GPUVendorType.AMD)
            {
                Console.WriteLine("Version (ATI):" + version);
                
                // An unreadable driver version counts as failing instead of being compared.
                if (version == null)
                {
                    return false;
                }

                // System.Version compares major, then minor, then build and revision; for example,
                // with a minimum of 8.6, a reported 8.5 fails and 8.6 or 9.0 passes.
                if (version < Constants.itsMinVersionAMDCatalyst)
                {
                    return false;
                }
                return true;
            }

            if (gpu.Vendor == GPUVendorType.Nvidia)
            {
                Console.WriteLine("Version (NVIDIA):" + version);

                if (version == null)
                {
                    return false;
                }

                if (version < Constants.itsMinVersionNvidia)
                {
                    return false;
                }
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// checks the overall system readyness
    /// </summary>
    /// <returns>true if the system is ready </returns>
    public static bool DoTests()
    {
        // Starts true and each check can only clear it; every check runs, so the result is the AND
        // of all of them.
        bool passed = true;

        // memory
        if (SysUtil.GetPhysicalMemorySize() < Constants.itsMinMemSize)
        {
            passed = false;
        }

        // gpu memory
        if (SysUtil.GetGPUMem() < Constants.itsMinGPUMemSize)
        {
            passed = false;
        }

        // harddrive
        if (SysUtil.GetHardDriveFree(Constants.path_Game) < Constants.itsMinHardDriveFree)
        {
            passed = false;
        }

        // graphics shader version
        Caps? caps = SysUtil.GetGPUCapabilities();
        // When capabilities are null the shader checks are skipped here and do not clear passed,
        // unlike the dialog, which shows those rows as failing. The driver version check is not
        // part of this result.
        if (caps != null)
        {
            if (caps.Value.PixelShaderVersion.Major
                < Constants.itsMinPixelShaderMajor)
            {
                passed = false;
            }
            if (caps.Value.VertexShaderVersion.Major
                < Constants.itsMinVertexShaderMajor)
            {
                passed = false;
            }
        }

        // gpu count
        if (!TestGPUCount())
        {
            passed = false;
        }
        // graphics chip vendor
        if (!TestGPUChipVendor())
        {
            passed = false;
        }
        return passed;
    }

    /// <summary>
    /// The continue link only closes the dialog; it sets no DialogResult.
    /// </summary>
    private void OnLinkLabelCloseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Close();
    }
    
    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Standard designer dispose: the container's components are released only on an explicit
        // dispose, then the base form releases itself.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the fixed layout: a header label, a translucent black panel holding the column header
    /// and one 25-pixel-high row panel per check, and the footer labels. Layout is suspended while
    /// controls are added so each panel lays out only once at the end. The driver version row
    /// starts hidden; UpdateValues fills it but does not make it visible.
    /// </summary>
    private void InitializeComponent()
    {
        this.itsLabelIconRAM = new System.Windows.Forms.Label();
        this.itsLabelIconGPURam = new System.Windows.Forms.Label();
        this.itsPanelRam = new System.Windows.Forms.Panel();
        this.itsLabelCurrentRAM = new SelveDex.Controls.DravovexLabel();
        this.itsLabelNeededRAM = new SelveDex.Controls.DravovexLabel();
        this.itsLabelRAM = new SelveDex.Controls.DravovexLabel();
        this.panel2 = new System.Windows.Forms.Panel();
        this.itsLinkLabelClose = new SelveDex.Controls.DravovexLinkLabel();
        this.itsLabelInfoText = new SelveDex.Controls.DravovexLabel();
        this.itsPanelGPUDriverVersion = new System.Windows.Forms.Panel();
        this.itsLinkLabelGPUDriverVersionNeeded = new SelveDex.Controls.DravovexLinkLabel();
        this.itsLabelGPUDriverVersionCurrent = new SelveDex.Controls.DravovexLabel();
        this.itsLabelGPUDriverVersion = new SelveDex.Controls.DravovexLabel();
        this.itsLabelIconGPUDriverVersion = new System.Windows.Forms.Label();
        this.itsPanelGPU = new System.Windows.Forms.Panel();
        this.itsLabelGPUCurrent = new SelveDex.Controls.DravovexLabel();
        this.itsLabelGPU = new SelveDex.Controls.DravovexLabel();
        this.itsLabelIconGPU = new System.Windows.Forms.Label();
        this.itsPanelVertexShader = new System.Windows.Forms.Panel();
        this.itsLabelCurrentVertexShader = new SelveDex.Controls.DravovexLabel();
        this.itsLabelNeededVertexShader = new SelveDex.Controls.DravovexLabel();
        this.itsLabelVertexShader = new SelveDex.Controls.DravovexLabel();
        this.itsLabelIconVertexShader = new System.Windows.Forms.Label();
        this.itsPanelPixelShader = new System.Windows.Forms.Panel();
        this.itsLabelNeededPixelShader = new SelveDex.Controls.DravovexLabel();
        this.itsLabelCurrentPixelShader = new SelveDex.Controls.DravovexLabel();
        this.itsLabelPixelShader = new SelveDex.Controls.DravovexLabel();
        this.itsLabelIconPixelShader = new System.Windows.Forms.Label();
        this.itsPanelHardDrive = new System.Windows.Forms.Panel();
        this.itsLabelCurrentHarddrive = new SelveDex.Controls.DravovexLabel();
        this.itsLabelNeededHarddrive = new SelveDex.Controls.DravovexLabel();
        this.itsLabelHardDriveFree = new SelveDex.Controls.DravovexLabel();
        this.itsLabelIconHarddrive = new System.Windows.Forms.Label();
        this.itsLabelText1 = new SelveDex.Controls.DravovexLabel();
        this.itsPanelGPURAM = new System.Windows.Forms.Panel();
        this.itsLabelNeededGPURAM = new SelveDex.Controls.DravovexLabel();
        this.itsLabelCurrentGPURAM = new SelveDex.Controls.DravovexLabel();
        this.itsLabelGpuRam = new SelveDex.Controls.DravovexLabel();
        this.panel3 = new System.Windows.Forms.Panel();
        this.itsLabelHeaderCurrent = new SelveDex.Controls.DravovexLabel();
        this.itsLabelHeaderNeeded = new SelveDex.Controls.DravovexLabel();
        this.itsLabelCopyRight = new SelveDex.Controls.DravovexLabel();
        this.itsLabelVersion = new SelveDex.Controls.DravovexLabel();
        this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
        this.itsPanelRam.SuspendLayout();
        this.panel2.SuspendLayout();
        this.itsPanelGPUDriverVersion.SuspendLayout();
        this.itsPanelGPU.SuspendLayout();
        this.itsPanelVertexShader.SuspendLayout();
        this.itsPanelPixelShader.SuspendLayout();
        this.itsPanelHardDrive.SuspendLayout();
        this.itsPanelGPURAM.SuspendLayout();
        this.panel3.SuspendLayout();
        this.SuspendLayout();
        // 
        // itsLabelIconRAM
        // 
        this.itsLabelIconRAM.AutoSize = true;
        this.itsLabelIconRAM.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.itsLabelIconRAM.Location = new System.Drawing.Point(551, 1);
        this.itsLabelIconRAM.Name = "itsLabelIconRAM";
        this.itsLabelIconRAM.Size = new System.Drawing.Size(25, 21);
        this.itsLabelIconRAM.TabIndex = 14;
        this.itsLabelIconRAM.Text = "ü";
        // 
        // itsLabelIconGPURam
        // 
        this.itsLabelIconGPURam.AutoSize = true;
        this.itsLabelIconGPURam.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.itsLabelIconGPURam.Location = new System.Drawing.Point(551, 1);
        this.itsLabelIconGPURam.Name = "itsLabelIconGPURam";
        this.itsLabelIconGPURam.Size = new System.Drawing.Size(25, 21);
        this.itsLabelIconGPURam.TabIndex = 15;
        this.itsLabelIconGPURam.Text = "ü";
        // 
        // itsPanelRam
        // 
        this.itsPanelRam.BackColor = System.Drawing.Color.Black;
        this.itsPanelRam.Controls.Add(this.itsLabelCurrentRAM);
        this.itsPanelRam.Controls.Add(this.itsLabelNeededRAM);
        this.itsPanelRam.Controls.Add(this.itsLabelRAM);
        this.itsPanelRam.Controls.Add(this.itsLabelIconRAM);
        this.itsPanelRam.Location = new System.Drawing.Point(23, 64);
        this.itsPanelRam.Name = "itsPanelRam";
        this.itsPanelRam.Size = new System.Drawing.Size(588, 25);
        this.itsPanelRam.TabIndex = 35;
        // 
        // itsLabelCurrentRAM
        // 
        this.itsLabelCurrentRAM.IsHeader = false;
        this.itsLabelCurrentRAM.IsSmall = false;
        this.itsLabelCurrentRAM.Location = new System.Drawing.Point(429, 1);
        this.itsLabelCurrentRAM.Name = "itsLabelCurrentRAM";
        this.itsLabelCurrentRAM.Size = new System.Drawing.Size(100, 23);
        this.itsLabelCurrentRAM.TabIndex = 17;
        this.itsLabelCurrentRAM.Text = "dravovexLabel1";
        this.itsLabelCurrentRAM.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelNeededRAM
        // 
        this.itsLabelNeededRAM.IsHeader = false;
        this.itsLabelNeededRAM.IsSmall = false;
        this.itsLabelNeededRAM.Location = new System.Drawing.Point(302, 1);
        this.itsLabelNeededRAM.Name = "itsLabelNeededRAM";
        this.itsLabelNeededRAM.Size = new System.Drawing.Size(100, 23);
        this.itsLabelNeededRAM.TabIndex = 16;
        this.itsLabelNeededRAM.Text = "dravovexLabel1";
        this.itsLabelNeededRAM.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelRAM
        // 
        this.itsLabelRAM.AutoSize = true;
        this.itsLabelRAM.IsHeader = false;
        this.itsLabelRAM.IsSmall = false;
        this.itsLabelRAM.Location = new System.Drawing.Point(0, 1);
        this.itsLabelRAM.Name = "itsLabelRAM";
        this.itsLabelRAM.Size = new System.Drawing.Size(49, 21);
        this.itsLabelRAM.TabIndex = 15;
        this.itsLabelRAM.Text = "RAM";
        // 
        // panel2
        // 
        this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        this.panel2.Controls.Add(this.itsLinkLabelClose);
        this.panel2.Controls.Add(this.itsLabelInfoText);
        this.panel2.Controls.Add(this.itsPanelGPUDriverVersion);
        this.panel2.Controls.Add(this.itsPanelGPU);
        this.panel2.Controls.Add(this.itsPanelVertexShader);
        this.panel2.Controls.Add(this.itsPanelPixelShader);
        this.panel2.Controls.Add(this.itsPanelHardDrive);
        this.panel2.Controls.Add(this.itsLabelText1);
        this.panel2.Controls.Add(this.itsPanelGPURAM);
        this.panel2.Controls.Add(this.panel3);
        this.panel2.Controls.Add(this.itsPanelRam);
        this.panel2.Location = new System.Drawing.Point(0, 90);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(640, 300);
        this.panel2.TabIndex = 36;
        // 
        // itsLinkLabelClose
        // 
        this.itsLinkLabelClose.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
        this.itsLinkLabelClose.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
        this.itsLinkLabelClose.IsHeader = false;
        this.itsLinkLabelClose.IsSmall = false;
        this.itsLinkLabelClose.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
        this.itsLinkLabelClose.Location = new System.Drawing.Point(440, 259);
        this.itsLinkLabelClose.Name = "itsLinkLabelClose";
        this.itsLinkLabelClose.Size = new System.Drawing.Size(168, 26);
        this.itsLinkLabelClose.TabIndex = 42;
        this.itsLinkLabelClose.TabStop = true;
        this.itsLinkLabelClose.Text = "LUDWIGLINKLABEL1";
        this.itsLinkLabelClose.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        this.itsLinkLabelClose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkLabelCloseLinkClicked);
        // 
        // itsLabelInfoText
        // 
        this.itsLabelInfoText.IsHeader = false;
        this.itsLabelInfoText.IsSmall = true;
        this.itsLabelInfoText.Location = new System.Drawing.Point(23, 244);
        this.itsLabelInfoText.Name = "itsLabelInfoText";
        this.itsLabelInfoText.Size = new System.Drawing.Size(411, 42);
        this.itsLabelInfoText.TabIndex = 41;
        // 
        // itsPanelGPUDriverVersion
        // 
        this.itsPanelGPUDriverVersion.BackColor = System.Drawing.Color.Black;
        this.itsPanelGPUDriverVersion.Controls.Add(this.itsLinkLabelGPUDriverVersionNeeded);
        this.itsPanelGPUDriverVersion.Controls.Add(this.itsLabelGPUDriverVersionCurrent);
        this.itsPanelGPUDriverVersion.Controls.Add(this.itsLabelGPUDriverVersion);
        this.itsPanelGPUDriverVersion.Controls.Add(this.itsLabelIconGPUDriverVersion);
        this.itsPanelGPUDriverVersion.Location = new System.Drawing.Point(23, 213);
        this.itsPanelGPUDriverVersion.Name = "itsPanelGPUDriverVersion";
        this.itsPanelGPUDriverVersion.Size = new System.Drawing.Size(588, 25);
        this.itsPanelGPUDriverVersion.TabIndex = 40;
        this.itsPanelGPUDriverVersion.Visible = false;
        // 
        // itsLinkLabelGPUDriverVersionNeeded
        // 
        this.itsLinkLabelGPUDriverVersionNeeded.ActiveLinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
        this.itsLinkLabelGPUDriverVersionNeeded.ForeColor = System.Drawing.Color.FromArgb(148, 148, 148);
        this.itsLinkLabelGPUDriverVersionNeeded.IsHeader = false;
        this.itsLinkLabelGPUDriverVersionNeeded.IsSmall = false;
        this.itsLinkLabelGPUDriverVersionNeeded.LinkColor = System.Drawing.Color.FromArgb(148, 148, 148);
        this.itsLinkLabelGPUDriverVersionNeeded.Location = new System.Drawing.Point(195, 1);
        this.itsLinkLabelGPUDriverVersionNeeded.Name = "itsLinkLabelGPUDriverVersionNeeded";
        this.itsLinkLabelGPUDriverVersionNeeded.Size = new System.Drawing.Size(207, 23);
        this.itsLinkLabelGPUDriverVersionNeeded.TabIndex = 18;
        this.itsLinkLabelGPUDriverVersionNeeded.TabStop = true;
        this.itsLinkLabelGPUDriverVersionNeeded.Text = "LUDWIGLINKLABEL1";
        this.itsLinkLabelGPUDriverVersionNeeded.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.itsLinkLabelGPUDriverVersionNeeded.Click += new System.EventHandler(this.OnDriverLinkClicked);
        // 
        // itsLabelGPUDriverVersionCurrent
        // 
        this.itsLabelGPUDriverVersionCurrent.IsHeader = false;
        this.itsLabelGPUDriverVersionCurrent.IsSmall = false;
        this.itsLabelGPUDriverVersionCurrent.Location = new System.Drawing.Point(429, 1);
        this.itsLabelGPUDriverVersionCurrent.Name = "itsLabelGPUDriverVersionCurrent";
        this.itsLabelGPUDriverVersionCurrent.Size = new System.Drawing.Size(100, 23);
        this.itsLabelGPUDriverVersionCurrent.TabIndex = 17;
        this.itsLabelGPUDriverVersionCurrent.Text = "dravovexLabel1";
        this.itsLabelGPUDriverVersionCurrent.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelGPUDriverVersion
        // 
        this.itsLabelGPUDriverVersion.AutoSize = true;
        this.itsLabelGPUDriverVersion.IsHeader = false;
        this.itsLabelGPUDriverVersion.IsSmall = false;
        this.itsLabelGPUDriverVersion.Location = new System.Drawing.Point(0, 1);
        this.itsLabelGPUDriverVersion.Name = "itsLabelGPUDriverVersion";
        this.itsLabelGPUDriverVersion.Size = new System.Drawing.Size(166, 21);
        this.itsLabelGPUDriverVersion.TabIndex = 15;
        this.itsLabelGPUDriverVersion.Text = "GPU Driver Version";
        // 
        // itsLabelIconGPUDriverVersion
        // 
        this.itsLabelIconGPUDriverVersion.AutoSize = true;
        this.itsLabelIconGPUDriverVersion.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.itsLabelIconGPUDriverVersion.Location = new System.Drawing.Point(551, 1);
        this.itsLabelIconGPUDriverVersion.Name = "itsLabelIconGPUDriverVersion";
        this.itsLabelIconGPUDriverVersion.Size = new System.Drawing.Size(25, 21);
        this.itsLabelIconGPUDriverVersion.TabIndex = 14;
        this.itsLabelIconGPUDriverVersion.Text = "ü";
        // 
        // itsPanelGPU
        // 
        this.itsPanelGPU.BackColor = System.Drawing.Color.Gray;
        this.itsPanelGPU.Controls.Add(this.itsLabelGPUCurrent);
        this.itsPanelGPU.Controls.Add(this.itsLabelGPU);
        this.itsPanelGPU.Controls.Add(this.itsLabelIconGPU);
        this.itsPanelGPU.Location = new System.Drawing.Point(23, 189);
        this.itsPanelGPU.Name = "itsPanelGPU";
        this.itsPanelGPU.Size = new System.Drawing.Size(588, 25);
        this.itsPanelGPU.TabIndex = 39;
        // 
        // itsLabelGPUCurrent
        // 
        this.itsLabelGPUCurrent.IsHeader = false;
        this.itsLabelGPUCurrent.IsSmall = false;
        this.itsLabelGPUCurrent.Location = new System.Drawing.Point(243, -1);
        this.itsLabelGPUCurrent.Name = "itsLabelGPUCurrent";
        this.itsLabelGPUCurrent.Size = new System.Drawing.Size(286, 23);
        this.itsLabelGPUCurrent.TabIndex = 18;
        this.itsLabelGPUCurrent.Text = "dravovexLabel1";
        this.itsLabelGPUCurrent.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelGPU
        // 
        this.itsLabelGPU.AutoSize = true;
        this.itsLabelGPU.IsHeader = false;
        this.itsLabelGPU.IsSmall = false;
        this.itsLabelGPU.Location = new System.Drawing.Point(0, 1);
        this.itsLabelGPU.Name = "itsLabelGPU";
        this.itsLabelGPU.Size = new System.Drawing.Size(49, 21);
        this.itsLabelGPU.TabIndex = 16;
        this.itsLabelGPU.Text = "GPU";
        // 
        // itsLabelIconGPU
        // 
        this.itsLabelIconGPU.AutoSize = true;
        this.itsLabelIconGPU.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.itsLabelIconGPU.Location = new System.Drawing.Point(551, 1);
        this.itsLabelIconGPU.Name = "itsLabelIconGPU";
        this.itsLabelIconGPU.Size = new System.Drawing.Size(25, 21);
        this.itsLabelIconGPU.TabIndex = 15;
        this.itsLabelIconGPU.Text = "ü";
        // 
        // itsPanelVertexShader
        // 
        this.itsPanelVertexShader.BackColor = System.Drawing.Color.Black;
        this.itsPanelVertexShader.Controls.Add(this.itsLabelCurrentVertexShader);
        this.itsPanelVertexShader.Controls.Add(this.itsLabelNeededVertexShader);
        this.itsPanelVertexShader.Controls.Add(this.itsLabelVertexShader);
        this.itsPanelVertexShader.Controls.Add(this.itsLabelIconVertexShader);
        this.itsPanelVertexShader.Location = new System.Drawing.Point(23, 164);
        this.itsPanelVertexShader.Name = "itsPanelVertexShader";
        this.itsPanelVertexShader.Size = new System.Drawing.Size(588, 25);
        this.itsPanelVertexShader.TabIndex = 39;
        // 
        // itsLabelCurrentVertexShader
        // 
        this.itsLabelCurrentVertexShader.IsHeader = false;
        this.itsLabelCurrentVertexShader.IsSmall = false;
        this.itsLabelCurrentVertexShader.Location = new System.Drawing.Point(429, 1);
        this.itsLabelCurrentVertexShader.Name = "itsLabelCurrentVertexShader";
        this.itsLabelCurrentVertexShader.Size = new System.Drawing.Size(100, 23);
        this.itsLabelCurrentVertexShader.TabIndex = 17;
        this.itsLabelCurrentVertexShader.Text = "dravovexLabel1";
        this.itsLabelCurrentVertexShader.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelNeededVertexShader
        // 
        this.itsLabelNeededVertexShader.IsHeader = false;
        this.itsLabelNeededVertexShader.IsSmall = false;
        this.itsLabelNeededVertexShader.Location = new System.Drawing.Point(302, 1);
        this.itsLabelNeededVertexShader.Name = "itsLabelNeededVertexShader";
        this.itsLabelNeededVertexShader.Size = new System.Drawing.Size(100, 23);
        this.itsLabelNeededVertexShader.TabIndex = 16;
        this.itsLabelNeededVertexShader.Text = "dravovexLabel1";
        this.itsLabelNeededVertexShader.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelVertexShader
        // 
        this.itsLabelVertexShader.AutoSize = true;
        this.itsLabelVertexShader.IsHeader = false;
        this.itsLabelVertexShader.IsSmall = false;
        this.itsLabelVertexShader.Location = new System.Drawing.Point(0, 1);
        this.itsLabelVertexShader.Name = "itsLabelVertexShader";
        this.itsLabelVertexShader.Size = new System.Drawing.Size(114, 21);
        this.itsLabelVertexShader.TabIndex = 15;
        this.itsLabelVertexShader.Text = "Vertexshader";
        // 
        // itsLabelIconVertexShader
        // 
        this.itsLabelIconVertexShader.AutoSize = true;
        this.itsLabelIconVertexShader.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.itsLabelIconVertexShader.Location = new System.Drawing.Point(551, 1);
        this.itsLabelIconVertexShader.Name = "itsLabelIconVertexShader";
        this.itsLabelIconVertexShader.Size = new System.Drawing.Size(25, 21);
        this.itsLabelIconVertexShader.TabIndex = 14;
        this.itsLabelIconVertexShader.Text = "ü";
        // 
        // itsPanelPixelShader
        // 
        this.itsPanelPixelShader.BackColor = System.Drawing.Color.Gray;
        this.itsPanelPixelShader.Controls.Add(this.itsLabelNeededPixelShader);
        this.itsPanelPixelShader.Controls.Add(this.itsLabelCurrentPixelShader);
        this.itsPanelPixelShader.Controls.Add(this.itsLabelPixelShader);
        this.itsPanelPixelShader.Controls.Add(this.itsLabelIconPixelShader);
        this.itsPanelPixelShader.Location = new System.Drawing.Point(23, 139);
        this.itsPanelPixelShader.Name = "itsPanelPixelShader";
        this.itsPanelPixelShader.Size = new System.Drawing.Size(588, 25);
        this.itsPanelPixelShader.TabIndex = 38;
        // 
        // itsLabelNeededPixelShader
        // 
        this.itsLabelNeededPixelShader.IsHeader = false;
        this.itsLabelNeededPixelShader.IsSmall = false;
        this.itsLabelNeededPixelShader.Location = new System.Drawing.Point(302, 0);
        this.itsLabelNeededPixelShader.Name = "itsLabelNeededPixelShader";
        this.itsLabelNeededPixelShader.Size = new System.Drawing.Size(100, 23);
        this.itsLabelNeededPixelShader.TabIndex = 19;
        this.itsLabelNeededPixelShader.Text = "dravovexLabel1";
        this.itsLabelNeededPixelShader.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelCurrentPixelShader
        // 
        this.itsLabelCurrentPixelShader.IsHeader = false;
        this.itsLabelCurrentPixelShader.IsSmall = false;
        this.itsLabelCurrentPixelShader.Location = new System.Drawing.Point(429, -1);
        this.itsLabelCurrentPixelShader.Name = "itsLabelCurrentPixelShader";
        this.itsLabelCurrentPixelShader.Size = new System.Drawing.Size(100, 23);
        this.itsLabelCurrentPixelShader.TabIndex = 18;
        this.itsLabelCurrentPixelShader.Text = "dravovexLabel1";
        this.itsLabelCurrentPixelShader.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelPixelShader
        // 
        this.itsLabelPixelShader.AutoSize = true;
        this.itsLabelPixelShader.IsHeader = false;
        this.itsLabelPixelShader.IsSmall = false;
        this.itsLabelPixelShader.Location = new System.Drawing.Point(0, 1);
        this.itsLabelPixelShader.Name = "itsLabelPixelShader";
        this.itsLabelPixelShader.Size = new System.Drawing.Size(108, 21);
        this.itsLabelPixelShader.TabIndex = 16;
        this.itsLabelPixelShader.Text = "Pixel shader";
        // 
        // itsLabelIconPixelShader
        // 
        this.itsLabelIconPixelShader.AutoSize = true;
        this.itsLabelIconPixelShader.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.itsLabelIconPixelShader.Location = new System.Drawing.Point(551, 1);
        this.itsLabelIconPixelShader.Name = "itsLabelIconPixelShader";
        this.itsLabelIconPixelShader.Size = new System.Drawing.Size(25, 21);
        this.itsLabelIconPixelShader.TabIndex = 15;
        this.itsLabelIconPixelShader.Text = "ü";
        // 
        // itsPanelHardDrive
        // 
        this.itsPanelHardDrive.BackColor = System.Drawing.Color.Black;
        this.itsPanelHardDrive.Controls.Add(this.itsLabelCurrentHarddrive);
        this.itsPanelHardDrive.Controls.Add(this.itsLabelNeededHarddrive);
        this.itsPanelHardDrive.Controls.Add(this.itsLabelHardDriveFree);
        this.itsPanelHardDrive.Controls.Add(this.itsLabelIconHarddrive);
        this.itsPanelHardDrive.Location = new System.Drawing.Point(23, 114);
        this.itsPanelHardDrive.Name = "itsPanelHardDrive";
        this.itsPanelHardDrive.Size = new System.Drawing.Size(588, 25);
        this.itsPanelHardDrive.TabIndex = 36;
        // 
        // itsLabelCurrentHarddrive
        // 
        this.itsLabelCurrentHarddrive.IsHeader = false;
        this.itsLabelCurrentHarddrive.IsSmall = false;
        this.itsLabelCurrentHarddrive.Location = new System.Drawing.Point(429, 1);
        this.itsLabelCurrentHarddrive.Name = "itsLabelCurrentHarddrive";
        this.itsLabelCurrentHarddrive.Size = new System.Drawing.Size(100, 23);
        this.itsLabelCurrentHarddrive.TabIndex = 17;
        this.itsLabelCurrentHarddrive.Text = "dravovexLabel1";
        this.itsLabelCurrentHarddrive.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelNeededHarddrive
        // 
        this.itsLabelNeededHarddrive.IsHeader = false;
        this.itsLabelNeededHarddrive.IsSmall = false;
        this.itsLabelNeededHarddrive.Location = new System.Drawing.Point(302, 1);
        this.itsLabelNeededHarddrive.Name = "itsLabelNeededHarddrive";
        this.itsLabelNeededHarddrive.Size = new System.Drawing.Size(100, 23);
        this.itsLabelNeededHarddrive.TabIndex = 16;
        this.itsLabelNeededHarddrive.Text = "dravovexLabel1";
        this.itsLabelNeededHarddrive.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelHardDriveFree
        // 
        this.itsLabelHardDriveFree.AutoSize = true;
        this.itsLabelHardDriveFree.IsHeader = false;
        this.itsLabelHardDriveFree.IsSmall = false;
        this.itsLabelHardDriveFree.Location = new System.Drawing.Point(0, 1);
        this.itsLabelHardDriveFree.Name = "itsLabelHardDriveFree";
        this.itsLabelHardDriveFree.Size = new System.Drawing.Size(88, 21);
        this.itsLabelHardDriveFree.TabIndex = 15;
        this.itsLabelHardDriveFree.Text = "Harddrive";
        // 
        // itsLabelIconHarddrive
        // 
        this.itsLabelIconHarddrive.AutoSize = true;
        this.itsLabelIconHarddrive.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
        this.itsLabelIconHarddrive.Location = new System.Drawing.Point(551, 1);
        this.itsLabelIconHarddrive.Name = "itsLabelIconHarddrive";
        this.itsLabelIconHarddrive.Size = new System.Drawing.Size(25, 21);
        this.itsLabelIconHarddrive.TabIndex = 14;
        this.itsLabelIconHarddrive.Text = "ü";
        // 
        // itsLabelText1
        // 
        this.itsLabelText1.IsHeader = false;
        this.itsLabelText1.IsSmall = false;
        this.itsLabelText1.Location = new System.Drawing.Point(22, 8);
        this.itsLabelText1.Name = "itsLabelText1";
        this.itsLabelText1.Size = new System.Drawing.Size(587, 23);
        this.itsLabelText1.TabIndex = 38;
        this.itsLabelText1.Text = "dravovexLabel1";
        // 
        // itsPanelGPURAM
        // 
        this.itsPanelGPURAM.BackColor = System.Drawing.Color.Gray;
        this.itsPanelGPURAM.Controls.Add(this.itsLabelNeededGPURAM);
        this.itsPanelGPURAM.Controls.Add(this.itsLabelCurrentGPURAM);
        this.itsPanelGPURAM.Controls.Add(this.itsLabelGpuRam);
        this.itsPanelGPURAM.Controls.Add(this.itsLabelIconGPURam);
        this.itsPanelGPURAM.Location = new System.Drawing.Point(23, 89);
        this.itsPanelGPURAM.Name = "itsPanelGPURAM";
        this.itsPanelGPURAM.Size = new System.Drawing.Size(588, 25);
        this.itsPanelGPURAM.TabIndex = 37;
        // 
        // itsLabelNeededGPURAM
        // 
        this.itsLabelNeededGPURAM.IsHeader = false;
        this.itsLabelNeededGPURAM.IsSmall = false;
        this.itsLabelNeededGPURAM.Location = new System.Drawing.Point(302, 0);
        this.itsLabelNeededGPURAM.Name = "itsLabelNeededGPURAM";
        this.itsLabelNeededGPURAM.Size = new System.Drawing.Size(100, 23);
        this.itsLabelNeededGPURAM.TabIndex = 19;
        this.itsLabelNeededGPURAM.Text = "dravovexLabel1";
        this.itsLabelNeededGPURAM.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelCurrentGPURAM
        // 
        this.itsLabelCurrentGPURAM.IsHeader = false;
        this.itsLabelCurrentGPURAM.IsSmall = false;
        this.itsLabelCurrentGPURAM.Location = new System.Drawing.Point(429, -1);
        this.itsLabelCurrentGPURAM.Name = "itsLabelCurrentGPURAM";
        this.itsLabelCurrentGPURAM.Size = new System.Drawing.Size(100, 23);
        this.itsLabelCurrentGPURAM.TabIndex = 18;
        this.itsLabelCurrentGPURAM.Text = "dravovexLabel1";
        this.itsLabelCurrentGPURAM.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelGpuRam
        // 
        this.itsLabelGpuRam.AutoSize = true;
        this.itsLabelGpuRam.IsHeader = false;
        this.itsLabelGpuRam.IsSmall = false;
        this.itsLabelGpuRam.Location = new System.Drawing.Point(0, 1);
        this.itsLabelGpuRam.Name = "itsLabelGpuRam";
        this.itsLabelGpuRam.Size = new System.Drawing.Size(93, 21);
        this.itsLabelGpuRam.TabIndex = 16;
        this.itsLabelGpuRam.Text = "GPU RAM";
        // 
        // panel3
        // 
        this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.panel3.Controls.Add(this.itsLabelHeaderCurrent);
        this.panel3.Controls.Add(this.itsLabelHeaderNeeded);
        this.panel3.Location = new System.Drawing.Point(23, 39);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(588, 25);
        this.panel3.TabIndex = 36;
        // 
        // itsLabelHeaderCurrent
        // 
        this.itsLabelHeaderCurrent.IsHeader = false;
        this.itsLabelHeaderCurrent.IsSmall = false;
        this.itsLabelHeaderCurrent.Location = new System.Drawing.Point(423, 0);
        this.itsLabelHeaderCurrent.Name = "itsLabelHeaderCurrent";
        this.itsLabelHeaderCurrent.Size = new System.Drawing.Size(106, 21);
        this.itsLabelHeaderCurrent.TabIndex = 7;
        this.itsLabelHeaderCurrent.Text = "your system";
        this.itsLabelHeaderCurrent.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelHeaderNeeded
        // 
        this.itsLabelHeaderNeeded.IsHeader = false;
        this.itsLabelHeaderNeeded.IsSmall = false;
        this.itsLabelHeaderNeeded.Location = new System.Drawing.Point(326, 0);
        this.itsLabelHeaderNeeded.Name = "itsLabelHeaderNeeded";
        this.itsLabelHeaderNeeded.Size = new System.Drawing.Size(76, 21);
        this.itsLabelHeaderNeeded.TabIndex = 6;
        this.itsLabelHeaderNeeded.Text = "required";
        this.itsLabelHeaderNeeded.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // itsLabelCopyRight
        // 
        this.itsLabelCopyRight.IsHeader = false;
        this.itsLabelCopyRight.IsSmall = true;
        this.itsLabelCopyRight.Location = new System.Drawing.Point(409, 412);
        this.itsLabelCopyRight.Name = "itsLabelCopyRight";
        this.itsLabelCopyRight.Size = new System.Drawing.Size(202, 23);
        this.itsLabelCopyRight.TabIndex = 37;
        this.itsLabelCopyRight.Text = "dravovexLabel2";
        this.itsLabelCopyRight.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        // 
        // itsLabelVersion
        // 
        this.itsLabelVersion.IsHeader = false;
        this.itsLabelVersion.IsSmall = true;
        this.itsLabelVersion.Location = new System.Drawing.Point(23, 412);
        this.itsLabelVersion.Name = "itsLabelVersion";
        this.itsLabelVersion.Size = new System.Drawing.Size(195, 23);
        this.itsLabelVersion.TabIndex = 36;
        this.itsLabelVersion.Text = "dravovexLabel1";
        this.itsLabelVersion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // itsLabelHeader
        // 
        this.itsLabelHeader.IsHeader = true;
        this.itsLabelHeader.IsSmall = false;
        this.itsLabelHeader.Location = new System.Drawing.Point(18, 52);
        this.itsLabelHeader.Name = "itsLabelHeader";
        this.itsLabelHeader.Size = new System.Drawing.Size(593, 35);
        this.itsLabelHeader.TabIndex = 38;
        this.itsLabelHeader.Text = "LUDWIGLABEL1";
        // 
        // SysTestDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(634, 455);
        this.ControlBox = false;
        this.Controls.Add(this.itsLabelHeader);
        this.Controls.Add(this.itsLabelCopyRight);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.itsLabelVersion);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Name = "SysTestDialog";
        this.Padding = new System.Windows.Forms.Padding(20);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "SysTestDialog";
        this.itsPanelRam.ResumeLayout(false);
        this.itsPanelRam.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.itsPanelGPUDriverVersion.ResumeLayout(false);
        this.itsPanelGPUDriverVersion.PerformLayout();
        this.itsPanelGPU.ResumeLayout(false);
        this.itsPanelGPU.PerformLayout();
        this.itsPanelVertexShader.ResumeLayout(false);
        this.itsPanelVertexShader.PerformLayout();
        this.itsPanelPixelShader.ResumeLayout(false);
        this.itsPanelPixelShader.PerformLayout();
        this.itsPanelHardDrive.ResumeLayout(false);
        this.itsPanelHardDrive.PerformLayout();
        this.itsPanelGPURAM.ResumeLayout(false);
        this.itsPanelGPURAM.PerformLayout();
        this.panel3.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

}
