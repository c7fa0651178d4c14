/*
 * Shows a modal settings form that loads proxy, warning, autostart and game quality settings from
 * MainClass, lets the user edit them, and writes them back when the save link is clicked. OnLoad
 * runs its steps in a fixed order: the quality list is filled before SetInitialValues selects the
 * stored level, and localized texts are applied last. The proxy host and port fields are visible
 * only while the use-proxy checkbox is checked. Both the save link and the network test link store
 * the proxy settings first.
 */
namespace SelveDex {
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using SelveDex.Controls;

  public class ConfigWindow : Form {
    private System.ComponentModel.IContainer components;
    private DravovexFlowLayoutPanel dravovexFlowLayoutPanel1;
    private DravovexLinkLabel itsLinkLabelNetTest;
    private DravovexLinkLabel itsLinkLabelClose;
    private ComboBox itsComboBoxQuality;
    private DravovexLabel itsLabelQuality;
    private DravovexCheckBox itsCheckBoxAutostart;
    private Panel panel1;
    private DravovexLabel itsLabelCopyRight;
    private DravovexLabel itsLabelVersion;
    private DravovexLabel itsLabelHeader;
    private DravovexCheckBox itsCheckBoxEnableWarning;
    private DravovexTextBox itsTextBoxProxyHost;
    private DravovexTextBox itsTextBoxProxyPort;
    private DravovexLabel itsLabelProxyHost;
    private DravovexLabel itsLabelProxyPort;
    private DravovexCheckBox itsCheckBoxUseProxy;

    public ConfigWindow() {
      InitializeComponent();

      try {
        // If the resource fails to load, the error goes to the console and the form opens with its
        // default background.
        this.BackgroundImage = new Bitmap(Util.LoadResource(Constants.path_BackgroundSmall));
      } catch(System.Exception e) {
        System.Console.WriteLine("background loading error:" + e);
      }
    }
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);

      // Skipped at design time so the designer does not call into MainClass or LanguageData.
      if(!this.DesignMode) {
        // Must run before SetInitialValues, which searches these items for the stored quality.
        InitQualityComboBox();
        SetInitialValues();
        UpdateLanguage();
      }
    }

    private void SetInitialValues() {
      bool enabled = false;
      string proxyHost = "";
      int proxyPort = 8080;

      MainClass.GetProxy(out enabled, out proxyHost, out proxyPort);

      itsCheckBoxUseProxy.Checked = enabled;

      itsCheckBoxEnableWarning.Checked = MainClass.GetConfigBool(MainClass.ConfigIDShowMinimumWarning);
      itsCheckBoxAutostart.Checked = MainClass.GetConfigBool(MainClass.ConfigIDAutostart);

      // If no wrapper matches the stored level, the Good entry preselected by InitQualityComboBox
      // stays selected.
      foreach(QualityWrapper q in this.itsComboBoxQuality.Items) {
        if(MainClass.GameQuality == q.GetQuality()) {
          this.itsComboBoxQuality.SelectedItem = q;
          break;
        }
      }

      // Called directly because assigning Checked its current value raises no CheckedChanged, so
      // the fields would otherwise keep their designer visibility.
      UpdateLabelEnabledStates();

      this.itsTextBoxProxyHost.Text = proxyHost;
      this.itsTextBoxProxyPort.Text = System.Convert.ToString(proxyPort);
    }

    /// <summary>
    /// Logs the control contents as typed, which may differ from the stored settings until SetProxy
    /// runs.
    /// </summary>
    private void LogProxySettings() {
      LogDialog.LogMessage("Proxy Settings:");
      LogDialog.LogMessage("Enabled: " + itsCheckBoxUseProxy.Checked);
      LogDialog.LogMessage("Adress: " + itsTextBoxProxyHost.Text);
      LogDialog.LogMessage("port: " + itsTextBoxProxyPort.Text);
    }

    private void UpdateLanguage() {
      this.Text = LanguageData.itsDravovexUpdater;

      this.itsLabelHeader.Text = LanguageData.itsConfig;
      this.itsLinkLabelNetTest.Text = LanguageData.itsConfigButtonSystemTest;

      this.itsCheckBoxUseProxy.Text = LanguageData.itsConfigUseProxy;
      this.itsLabelProxyHost.Text = LanguageData.itsConfigProxyHost;
      this.itsLabelProxyPort.Text = "Port";

      this.itsLinkLabelClose.Text = LanguageData.itsSave;
      this.itsLabelCopyRight.Text = LanguageData.itsCopyRight;

      this.itsLabelVersion.Text = string.Format("{0} {1}", LanguageData.itsMainFooterVersion, Constants.itsCurrentUpdaterVersion);

      this.itsCheckBoxEnableWarning.Text = LanguageData.itsConfigDisplayWarning;
      this.itsLabelQuality.Text = LanguageData.itsGameConfigQuality;
      this.itsCheckBoxAutostart.Text = LanguageData.itsGameConfigAutostart;
    }

    /// <summary>
    /// The combo box displays each item through ToString, so this wrapper shows localized text
    /// while GetQuality returns the enum for saving.
    /// </summary>
    class QualityWrapper {
      private MainClass.UnityQualityLevel itsLevel;
      public QualityWrapper(MainClass.UnityQualityLevel theLevel) {
        itsLevel = theLevel;
      }
      public MainClass.UnityQualityLevel GetQuality() {
        return itsLevel;
      }

      public override string ToString() {
        switch(itsLevel) {
          case MainClass.UnityQualityLevel.Fastest:
            return LanguageData.itsQualityFast;
          case MainClass.UnityQualityLevel.Good:
            return LanguageData.itsQualityGood;
          case MainClass.UnityQualityLevel.Beautiful:
            return LanguageData.itsQualityBeautiful;

          default:
            // Only reached for levels other than these three, which InitQualityComboBox never
            // adds.
            return $"[QualityWrapper ItsLevel={itsLevel}]";
        }
      }
    }

    private void InitQualityComboBox() {
      // Kept in a variable because QualityWrapper has no Equals override, so selection matches by
      // reference; a new wrapper with the same level would not be found.
      QualityWrapper good = new QualityWrapper(MainClass.UnityQualityLevel.Good);

      itsComboBoxQuality.Items.Clear();
      itsComboBoxQuality.Items.Add(new QualityWrapper(MainClass.UnityQualityLevel.Fastest));
      itsComboBoxQuality.Items.Add(good);
      itsComboBoxQuality.Items.Add(new QualityWrapper(MainClass.UnityQualityLevel.Beautiful));

      itsComboBoxQuality.SelectedItem = good;
    }

    private void OnLinkLabelMouseEnter(object o, EventArgs args) {
      ((LinkLabel)o).LinkColor = Constants.col_LightBlue;
    }

    private void OnLinkLabelMouseLeave(object o, EventArgs args) {
      ((LinkLabel)o).LinkColor = Constants.col_DarkGrey;
    }

    private void OnCheckboxUseProxyChanged(object sender, EventArgs e) {
      UpdateLabelEnabledStates();
    }

    /// <summary>
    /// Hides rather than disables: the host and port text stays and is still saved by SetProxy when
    /// the box is unchecked.
    /// </summary>
    private void UpdateLabelEnabledStates() {
      bool enable = itsCheckBoxUseProxy.Checked;

      itsLabelProxyHost.Visible = enable;
      itsTextBoxProxyHost.Visible = enable;

      itsLabelProxyPort.Visible = enable;
      itsTextBoxProxyPort.Visible = enable;
    }

    /// <summary>
    /// If the port text fails to parse (empty, non-numeric or beyond int range), the checkbox
    /// state and host are stored with port 8080, as MainClass.GetProxy reads an unparseable port.
    /// </summary>
    private void SetProxy() {
      try {
        // For example, "8080" parses; an empty field throws FormatException and "99999999999"
        // throws OverflowException, both caught below.
        int port = int.Parse(itsTextBoxProxyPort.Text);
        MainClass.SetProxy(itsCheckBoxUseProxy.Checked, itsTextBoxProxyHost.Text, port);
      } catch(Exception error) {
        System.Console.WriteLine("Could not parse proxy port:" + error);
        // The host is stored even when proxy use is unchecked.
        MainClass.SetProxy(itsCheckBoxUseProxy.Checked, itsTextBoxProxyHost.Text, 8080);
      }
    }

    private void OnLinkLabelNetTestLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      // Stores the typed proxy values before the test dialog opens.
      SetProxy();

      // ShowDialog does not dispose the form, so the using block releases it once the dialog
      // closes.
      using(NetTestDialog dialog = new NetTestDialog()) {
        dialog.ShowDialog();
      }
    }

    private void OnLinkLabelCloseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      SetProxy();

      MainClass.SetConfigBool(MainClass.ConfigIDShowMinimumWarning, itsCheckBoxEnableWarning.Checked);
      MainClass.SetConfigBool(MainClass.ConfigIDAutostart, itsCheckBoxAutostart.Checked);

      // Falls back to Good when nothing is selected.
      if(itsComboBoxQuality.SelectedItem != null) {
        MainClass.GameQuality = ((QualityWrapper)itsComboBoxQuality.SelectedItem).GetQuality();
      } else {
        MainClass.GameQuality = MainClass.UnityQualityLevel.Good;
      }

      // Set before Close so a caller of ShowDialog receives OK.
      DialogResult = DialogResult.OK;
      this.Close();
    }

    #region Designer generated code
    protected override void Dispose(bool disposing) {
      // components is null when no designer component was registered.
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.itsTextBoxProxyHost = new SelveDex.Controls.DravovexTextBox();
      this.itsTextBoxProxyPort = new SelveDex.Controls.DravovexTextBox();
      this.itsLabelProxyPort = new SelveDex.Controls.DravovexLabel();
      this.itsLabelProxyHost = new SelveDex.Controls.DravovexLabel();
      this.itsCheckBoxUseProxy = new SelveDex.Controls.DravovexCheckBox();
      this.itsCheckBoxEnableWarning = new SelveDex.Controls.DravovexCheckBox();
      this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
      this.itsLabelVersion = new SelveDex.Controls.DravovexLabel();
      this.itsLabelCopyRight = new SelveDex.Controls.DravovexLabel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.itsLabelQuality = new SelveDex.Controls.DravovexLabel();
      this.itsComboBoxQuality = new System.Windows.Forms.ComboBox();
      this.itsLinkLabelNetTest = new SelveDex.Controls.DravovexLinkLabel();
      this.itsLinkLabelClose = new SelveDex.Controls.DravovexLinkLabel();
      this.itsCheckBoxAutostart = new SelveDex.Controls.DravovexCheckBox();
      this.dravovexFlowLayoutPanel1 = new SelveDex.Controls.DravovexFlowLayoutPanel();
      this.panel1.SuspendLayout();
      this.dravovexFlowLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // itsTextBoxProxyHost
      // 
      this.itsTextBoxProxyHost.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.itsTextBoxProxyHost.Location = new System.Drawing.Point(23, 198);
      this.itsTextBoxProxyHost.Name = "itsTextBoxProxyHost";
      this.itsTextBoxProxyHost.Size = new System.Drawing.Size(274, 20);
      this.itsTextBoxProxyHost.TabIndex = 15;
      // 
      // itsTextBoxProxyPort
      // 
      this.itsTextBoxProxyPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.itsTextBoxProxyPort.Location = new System.Drawing.Point(320, 198);
      this.itsTextBoxProxyPort.Name = "itsTextBoxProxyPort";
      this.itsTextBoxProxyPort.Size = new System.Drawing.Size(100, 20);
      this.itsTextBoxProxyPort.TabIndex = 14;
      // 
      // itsLabelProxyPort
      // 
      this.itsLabelProxyPort.IsHeader = false;
      this.itsLabelProxyPort.IsSmall = false;
      this.itsLabelProxyPort.Location = new System.Drawing.Point(320, 169);
      this.itsLabelProxyPort.Name = "itsLabelProxyPort";
      this.itsLabelProxyPort.Size = new System.Drawing.Size(100, 23);
      this.itsLabelProxyPort.TabIndex = 13;
      this.itsLabelProxyPort.Text = "dravovexLabel1";
      // 
      // itsLabelProxyHost
      // 
      this.itsLabelProxyHost.AutoSize = true;
      this.itsLabelProxyHost.IsHeader = false;
      this.itsLabelProxyHost.IsSmall = false;
      this.itsLabelProxyHost.Location = new System.Drawing.Point(23, 171);
      this.itsLabelProxyHost.Name = "itsLabelProxyHost";
      this.itsLabelProxyHost.Size = new System.Drawing.Size(115, 21);
      this.itsLabelProxyHost.TabIndex = 12;
      this.itsLabelProxyHost.Text = "dravovexLabel1";
      // 
      // itsCheckBoxUseProxy
      // 
      this.itsCheckBoxUseProxy.AutoSize = true;
      this.itsCheckBoxUseProxy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.itsCheckBoxUseProxy.Location = new System.Drawing.Point(23, 118);
      this.itsCheckBoxUseProxy.Name = "itsCheckBoxUseProxy";
      this.itsCheckBoxUseProxy.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.itsCheckBoxUseProxy.Size = new System.Drawing.Size(135, 25);
      this.itsCheckBoxUseProxy.TabIndex = 11;
      this.itsCheckBoxUseProxy.Text = "USE PROXY";
      this.itsCheckBoxUseProxy.UseVisualStyleBackColor = true;
      this.itsCheckBoxUseProxy.CheckedChanged += new System.EventHandler(this.OnCheckboxUseProxyChanged);
      // 
      // itsCheckBoxEnableWarning
      // 
      this.itsCheckBoxEnableWarning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.itsCheckBoxEnableWarning.Location = new System.Drawing.Point(23, 88);
      this.itsCheckBoxEnableWarning.Name = "itsCheckBoxEnableWarning";
      this.itsCheckBoxEnableWarning.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.itsCheckBoxEnableWarning.Size = new System.Drawing.Size(578, 24);
      this.itsCheckBoxEnableWarning.TabIndex = 7;
      this.itsCheckBoxEnableWarning.Text = "ENABLE WARNINGS";
      this.itsCheckBoxEnableWarning.UseVisualStyleBackColor = true;
      // 
      // itsLabelHeader
      // 
      this.itsLabelHeader.AutoSize = true;
      this.itsLabelHeader.IsHeader = true;
      this.itsLabelHeader.IsSmall = false;
      this.itsLabelHeader.Location = new System.Drawing.Point(23, 52);
      this.itsLabelHeader.Name = "itsLabelHeader";
      this.itsLabelHeader.Size = new System.Drawing.Size(246, 35);
      this.itsLabelHeader.TabIndex = 8;
      this.itsLabelHeader.Text = "LUDWIGLABEL1";
      // 
      // itsLabelVersion
      // 
      this.itsLabelVersion.IsHeader = false;
      this.itsLabelVersion.IsSmall = true;
      this.itsLabelVersion.Location = new System.Drawing.Point(23, 412);
      this.itsLabelVersion.Name = "itsLabelVersion";
      this.itsLabelVersion.Size = new System.Drawing.Size(195, 23);
      this.itsLabelVersion.TabIndex = 9;
      this.itsLabelVersion.Text = "dravovexLabel1";
      this.itsLabelVersion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // itsLabelCopyRight
      // 
      this.itsLabelCopyRight.IsHeader = false;
      this.itsLabelCopyRight.IsSmall = true;
      this.itsLabelCopyRight.Location = new System.Drawing.Point(409, 412);
      this.itsLabelCopyRight.Name = "itsLabelCopyRight";
      this.itsLabelCopyRight.Size = new System.Drawing.Size(202, 23);
      this.itsLabelCopyRight.TabIndex = 10;
      this.itsLabelCopyRight.Text = "dravovexLabel2";
      this.itsLabelCopyRight.TextAlign = System.Drawing.ContentAlignment.BottomRight;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.panel1.Controls.Add(this.dravovexFlowLayoutPanel1);
      this.panel1.Controls.Add(this.itsLinkLabelNetTest);
      this.panel1.Controls.Add(this.itsTextBoxProxyHost);
      this.panel1.Controls.Add(this.itsLinkLabelClose);
      this.panel1.Controls.Add(this.itsTextBoxProxyPort);
      this.panel1.Controls.Add(this.itsLabelProxyPort);
      this.panel1.Controls.Add(this.itsLabelProxyHost);
      this.panel1.Controls.Add(this.itsCheckBoxUseProxy);
      this.panel1.Controls.Add(this.itsCheckBoxAutostart);
      this.panel1.Controls.Add(this.itsCheckBoxEnableWarning);
      this.panel1.Location = new System.Drawing.Point(0, 90);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(640, 300);
      this.panel1.TabIndex = 11;
      // 
      // itsLabelQuality
      // 
      this.itsLabelQuality.AutoSize = true;
      this.itsLabelQuality.IsHeader = false;
      this.itsLabelQuality.IsSmall = false;
      this.itsLabelQuality.Location = new System.Drawing.Point(3, 0);
      this.itsLabelQuality.Name = "itsLabelQuality";
      this.itsLabelQuality.Size = new System.Drawing.Size(68, 21);
      this.itsLabelQuality.TabIndex = 15;
      this.itsLabelQuality.Text = "qualität";
      // 
      // itsComboBoxQuality
      // 
      this.itsComboBoxQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.itsComboBoxQuality.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.itsComboBoxQuality.FormattingEnabled = true;
      this.itsComboBoxQuality.Location = new System.Drawing.Point(77, 3);
      this.itsComboBoxQuality.Name = "itsComboBoxQuality";
      this.itsComboBoxQuality.Size = new System.Drawing.Size(255, 21);
      this.itsComboBoxQuality.TabIndex = 14;
      // 
      // itsLinkLabelNetTest
      // 
      this.itsLinkLabelNetTest.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
      this.itsLinkLabelNetTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
      this.itsLinkLabelNetTest.IsHeader = false;
      this.itsLinkLabelNetTest.IsSmall = false;
      this.itsLinkLabelNetTest.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
      this.itsLinkLabelNetTest.Location = new System.Drawing.Point(23, 256);
      this.itsLinkLabelNetTest.Name = "itsLinkLabelNetTest";
      this.itsLinkLabelNetTest.Size = new System.Drawing.Size(259, 23);
      this.itsLinkLabelNetTest.TabIndex = 18;
      this.itsLinkLabelNetTest.TabStop = true;
      this.itsLinkLabelNetTest.Text = "LUDWIGLINKLABEL1";
      this.itsLinkLabelNetTest.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkLabelNetTestLinkClicked);
      // 
      // itsLinkLabelClose
      // 
      this.itsLinkLabelClose.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
      this.itsLinkLabelClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
      this.itsLinkLabelClose.IsHeader = false;
      this.itsLinkLabelClose.IsSmall = false;
      this.itsLinkLabelClose.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
      this.itsLinkLabelClose.Location = new System.Drawing.Point(409, 256);
      this.itsLinkLabelClose.Name = "itsLinkLabelClose";
      this.itsLinkLabelClose.Size = new System.Drawing.Size(202, 23);
      this.itsLinkLabelClose.TabIndex = 17;
      this.itsLinkLabelClose.TabStop = true;
      this.itsLinkLabelClose.Text = "LUDWIGLINKLABEL1";
      this.itsLinkLabelClose.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.itsLinkLabelClose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkLabelCloseLinkClicked);
      // 
      // itsCheckBoxAutostart
      // 
      this.itsCheckBoxAutostart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.itsCheckBoxAutostart.Location = new System.Drawing.Point(23, 58);
      this.itsCheckBoxAutostart.Name = "itsCheckBoxAutostart";
      this.itsCheckBoxAutostart.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.itsCheckBoxAutostart.Size = new System.Drawing.Size(578, 24);
      this.itsCheckBoxAutostart.TabIndex = 13;
      this.itsCheckBoxAutostart.Text = "AUTOSTART";
      this.itsCheckBoxAutostart.UseVisualStyleBackColor = true;
      // 
      // dravovexFlowLayoutPanel1
      // 
      this.dravovexFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
      this.dravovexFlowLayoutPanel1.Controls.Add(this.itsLabelQuality);
      this.dravovexFlowLayoutPanel1.Controls.Add(this.itsComboBoxQuality);
      this.dravovexFlowLayoutPanel1.Location = new System.Drawing.Point(23, 21);
      this.dravovexFlowLayoutPanel1.Name = "dravovexFlowLayoutPanel1";
      this.dravovexFlowLayoutPanel1.Size = new System.Drawing.Size(558, 31);
      this.dravovexFlowLayoutPanel1.TabIndex = 20;
      // 
      // ConfigWindow
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(634, 455);
      this.ControlBox = false;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.itsLabelCopyRight);
      this.Controls.Add(this.itsLabelVersion);
      this.Controls.Add(this.itsLabelHeader);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "ConfigWindow";
      this.Padding = new System.Windows.Forms.Padding(20);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "ConfigWindow";
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.dravovexFlowLayoutPanel1.ResumeLayout(false);
      this.dravovexFlowLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
