/*
 * Shows live transfer statistics and a per-peer table for a torrent loader. The constructor builds
 * the controls and tries to load a background image. OnLoad then binds the grid to a list of
 * PeerData and fills in the localized texts, but not in the designer. A caller pushes fresh data
 * by calling UpdateValues with a DravovexTorrentLoader, which rewrites the summary labels and
 * rebuilds the peer rows. The close link only hides the form, so the same instance and its bound
 * list can be shown and updated again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Timers;
using MonoTorrent.Client;

using SelveDex.Windows.ConnectionInfo;

namespace SelveDex.Windows
{
    public class ConnectionInfoWindow : Form
    {
        #region members

        private BindingList<PeerId> itsBindingAllPeers;
        /// <summary>
        /// Rows shown in the grid. This stays null until OnLoad has run, and UpdateValues checks
        /// for that before it touches the table.
        /// </summary>
        private BindingList<PeerData> itsBindingAllPeersData;

        #endregion members

        #region constructors

        public ConnectionInfoWindow()
        {
            InitializeComponent();
            try
            {
                // If the resource can't be loaded, the error is written to the console and the
                // form keeps its default background.
                this.BackgroundImage = new Bitmap(Util.LoadResource(Constants.path_BackgroundDetails));
            }
            catch (Exception e)
            {
                System.Console.WriteLine("background loading error:" + e);
            }
        }

        #endregion constructors

        #region overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Binding and language texts are skipped in the designer, where the runtime data they
            // read is not needed.
            if (!DesignMode)
            {
                InitDataView();
                UpdateLanguage();
            }
        }

        #endregion overrides

        #region methods

        private void InitDataView()
        {
            itsBindingAllPeers = new BindingList<PeerId>();
            itsBindingAllPeersData = new BindingList<PeerData>();

            // Because the source is a BindingList, each Clear and Add in UpdateValues shows up in
            // the grid.
            itsDataGridView.DataSource = itsBindingAllPeersData;

            foreach (DataGridViewColumn aColumn in itsDataGridView.Columns)
            {
                // AllCells sizes each column to fit its header and every row's content.
                aColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
        }

        private void UpdateLanguage()
        {
            Text = LanguageData.itsDravovexUpdater;
            itsLabelHeader.Text = LanguageData.itsConnectionInfoHeader;
            itsLinkLabelClose.Text = LanguageData.itsConnectionInfoClose;
            itsLabelCopyRight.Text = LanguageData.itsCopyRight;
            itsLabelVersion.Text = string.Format("{0} {1}", LanguageData.itsMainFooterVersion, Constants.itsCurrentUpdaterVersion);
        }

        /// <summary>
        /// A null loader returns at once, so every label keeps the value it showed last.
        /// </summary>
        public void UpdateValues(DravovexTorrentLoader theTorrentLoader)
        {
            if (theTorrentLoader == null)
            {
                return;
            }

            // The byte rate is formatted by SysUtil, and "/s" is added, so 2048 bytes per second
            // shows as that size text followed by "/s".
            itsLabelDownloadSpeedValue.Text = SysUtil.GetPrettyComputerSize(theTorrentLoader.GetDownloadBytesPerSecond()) + "/s";
            itsLabelUploadSpeedValue.Text = SysUtil.GetPrettyComputerSize(theTorrentLoader.GetUploadBytesPerSecond()) + "/s";
            itsLabelSeedersValue.Text = theTorrentLoader.GetSeedsCount().ToString();
            itsLabelLeechersValue.Text = theTorrentLoader.GetLeechsCount().ToString();
            itsLabelAvailablePeersValue.Text = theTorrentLoader.GetPeersAvailableCount().ToString();
            itsLabelUploadingToValue.Text = theTorrentLoader.GetPeersUploadingToCount().ToString();
            itsLabelOpenConnectionsValue.Text = theTorrentLoader.GetOpenConnectionsCount().ToString();

            List<string> aHTTPSeedsList = theTorrentLoader.GetHTTPSeeds();
            // A null seed list is shown as "0", the same as an empty one.
            itsLabelHttpSeedsValue.Text = ((aHTTPSeedsList != null) ? aHTTPSeedsList.Count.ToString() : "0");
                
            // Adding "" turns the value into text; a null result shows as an empty label.
            itsLabelLastTrackerUpdateValue.Text = theTorrentLoader.GetLastUpdateTime() + "";

            // If this is called before OnLoad, the labels are still refreshed but the peer table
            // is skipped.
            if (itsBindingAllPeersData == null)
            {
                return;
            }

            try
            {
                IEnumerable<PeerId> aPeers = theTorrentLoader.GetPeers();
                // A null peer sequence leaves the old rows in place. A non-null one replaces them
                // all, so an empty sequence empties the grid.
                if (aPeers != null)
                {
                    itsBindingAllPeersData.Clear();
                    foreach (PeerId aPeerID in aPeers)
                    {
                        // Each PeerId is copied into a PeerData snapshot, so the grid shows values
                        // as of this call and not live peer objects.
                        PeerData aPeerData = new PeerData(aPeerID.AmChoking, aPeerID.AmInterested, aPeerID.AmRequestingPiecesCount, 
                                                          aPeerID.PiecesReceived, aPeerID.HashFails, aPeerID.IsChoking, aPeerID.IsConnected, 
                                                          aPeerID.IsInterested, aPeerID.IsSeeder, aPeerID.IsRequestingPiecesCount, aPeerID.PiecesSent,
                                                          aPeerID.Uri.ToString());
                        itsBindingAllPeersData.Add(aPeerData);
                    }
                    itsDataGridView.Update();
                }
            }
            catch (Exception e)
            {
                // Any exception while the rows are rebuilt is only logged, and rows added before
                // it remain in the grid.
                System.Console.WriteLine(e);
            }
        }

        private void OnLinkLabelCloseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hiding instead of closing keeps the form and its bound list alive for later calls to
            // UpdateValues.
            Hide();
        }

        #endregion methods

        #region dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion dispose

        #region components definition

        private System.ComponentModel.IContainer components;
        private Controls.DravovexLinkLabel itsLinkLabelClose;
        private Controls.DravovexLabel itsLabelDownloadSpeedValue;
        private Controls.DravovexLabel itsLabelUploadSpeedValue;
        private Controls.DravovexLabel itsLabelSeedersValue;
        private Controls.DravovexLabel itsLabelLeechersValue;
        private Controls.DravovexLabel itsLabelAvailablePeers;
        private Controls.DravovexLabel itsLabelUploadingTo;
        private Controls.DravovexLabel itsLabelOpenConnections;
        private Controls.DravovexLabel itsLabelHttpSeeds;
        private Controls.DravovexLabel itsLabelLastTrackerUpdate;
        private Controls.DravovexLabel itsLabelAvailablePeersValue;
        private Controls.DravovexLabel itsLabelUploadingToValue;
        private Controls.DravovexLabel itsLabelOpenConnectionsValue;
        private Controls.DravovexLabel itsLabelHttpSeedsValue;
        private Controls.DravovexLabel itsLabelLastTrackerUpdateValue;
        private Controls.DravovexLabel itsLabelDownloadSpeed;
        private Controls.DravovexLabel itsLabelUploadSpeed;
        private Controls.DravovexLabel itsLabelSeeders;
        private Controls.DravovexLabel itsLabelLeechers;
        private System.Windows.Forms.DataGridView itsDataGridView;
        private SelveDex.Controls.DravovexLabel itsLabelVersion;
        private SelveDex.Controls.DravovexLabel itsLabelCopyRight;
        private SelveDex.Controls.DravovexLabel itsLabelHeader;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Lays out the form. panel1 sits below the header with a semi-transparent black background
        /// and holds the grid above three pairs of caption and value columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.itsLinkLabelClose = new SelveDex.Controls.DravovexLinkLabel();
            this.itsLabelLastTrackerUpdateValue = new SelveDex.Controls.DravovexLabel();
            this.itsLabelHttpSeedsValue = new SelveDex.Controls.DravovexLabel();
            this.itsLabelOpenConnectionsValue = new SelveDex.Controls.DravovexLabel();
            this.itsLabelUploadingToValue = new SelveDex.Controls.DravovexLabel();
            this.itsLabelAvailablePeersValue = new SelveDex.Controls.DravovexLabel();
            this.itsLabelLastTrackerUpdate = new SelveDex.Controls.DravovexLabel();
            this.itsLabelHttpSeeds = new SelveDex.Controls.DravovexLabel();
            this.itsLabelOpenConnections = new SelveDex.Controls.DravovexLabel();
            this.itsLabelUploadingTo = new SelveDex.Controls.DravovexLabel();
            this.itsLabelAvailablePeers = new SelveDex.Controls.DravovexLabel();
            this.itsLabelLeechersValue = new SelveDex.Controls.DravovexLabel();
            this.itsLabelSeedersValue = new SelveDex.Controls.DravovexLabel();
            this.itsLabelUploadSpeedValue = new SelveDex.Controls.DravovexLabel();
            this.itsLabelDownloadSpeedValue = new SelveDex.Controls.DravovexLabel();
            this.itsLabelLeechers = new SelveDex.Controls.DravovexLabel();
            this.itsLabelSeeders = new SelveDex.Controls.DravovexLabel();
            this.itsLabelUploadSpeed = new SelveDex.Controls.DravovexLabel();
            this.itsLabelDownloadSpeed = new SelveDex.Controls.DravovexLabel();
            this.itsDataGridView = new System.Windows.Forms.DataGridView();
            this.itsLabelHeader = new SelveDex.Controls.DravovexLabel();
            this.itsLabelCopyRight = new SelveDex.Controls.DravovexLabel();
            this.itsLabelVersion = new SelveDex.Controls.DravovexLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel1.Controls.Add(this.itsLinkLabelClose);
            this.panel1.Controls.Add(this.itsLabelLastTrackerUpdateValue);
            this.panel1.Controls.Add(this.itsLabelHttpSeedsValue);
            this.panel1.Controls.Add(this.itsLabelOpenConnectionsValue);
            this.panel1.Controls.Add(this.itsLabelUploadingToValue);
            this.panel1.Controls.Add(this.itsLabelAvailablePeersValue);
            this.panel1.Controls.Add(this.itsLabelLastTrackerUpdate);
            this.panel1.Controls.Add(this.itsLabelHttpSeeds);
            this.panel1.Controls.Add(this.itsLabelOpenConnections);
            this.panel1.Controls.Add(this.itsLabelUploadingTo);
            this.panel1.Controls.Add(this.itsLabelAvailablePeers);
            this.panel1.Controls.Add(this.itsLabelLeechersValue);
            this.panel1.Controls.Add(this.itsLabelSeedersValue);
            this.panel1.Controls.Add(this.itsLabelUploadSpeedValue);
            this.panel1.Controls.Add(this.itsLabelDownloadSpeedValue);
            this.panel1.Controls.Add(this.itsLabelLeechers);
            this.panel1.Controls.Add(this.itsLabelSeeders);
            this.panel1.Controls.Add(this.itsLabelUploadSpeed);
            this.panel1.Controls.Add(this.itsLabelDownloadSpeed);
            this.panel1.Controls.Add(this.itsDataGridView);
            this.panel1.Location = new System.Drawing.Point(0, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 300);
            this.panel1.TabIndex = 0;
            // 
            // itsLinkLabelClose
            // 
            this.itsLinkLabelClose.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelClose.IsHeader = false;
            this.itsLinkLabelClose.IsSmall = false;
            this.itsLinkLabelClose.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.itsLinkLabelClose.Location = new System.Drawing.Point(646, 260);
            this.itsLinkLabelClose.Name = "itsLinkLabelClose";
            this.itsLinkLabelClose.Size = new System.Drawing.Size(225, 23);
            this.itsLinkLabelClose.TabIndex = 34;
            this.itsLinkLabelClose.TabStop = true;
            this.itsLinkLabelClose.Text = "LUDWIGLINKLABEL1";
            this.itsLinkLabelClose.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.itsLinkLabelClose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkLabelCloseLinkClicked);
            // 
            // itsLabelLastTrackerUpdateValue
            // 
            this.itsLabelLastTrackerUpdateValue.AutoSize = true;
            this.itsLabelLastTrackerUpdateValue.IsHeader = false;
            this.itsLabelLastTrackerUpdateValue.IsSmall = true;
            this.itsLabelLastTrackerUpdateValue.Location = new System.Drawing.Point(442, 265);
            this.itsLabelLastTrackerUpdateValue.Name = "itsLabelLastTrackerUpdateValue";
            this.itsLabelLastTrackerUpdateValue.Size = new System.Drawing.Size(98, 16);
            this.itsLabelLastTrackerUpdateValue.TabIndex = 33;
            this.itsLabelLastTrackerUpdateValue.Text = "dravovexLabel16";
            // 
            // itsLabelHttpSeedsValue
            // 
            this.itsLabelHttpSeedsValue.AutoSize = true;
            this.itsLabelHttpSeedsValue.IsHeader = false;
            this.itsLabelHttpSeedsValue.IsSmall = true;
            this.itsLabelHttpSeedsValue.Location = new System.Drawing.Point(442, 248);
            this.itsLabelHttpSeedsValue.Name = "itsLabelHttpSeedsValue";
            this.itsLabelHttpSeedsValue.Size = new System.Drawing.Size(98, 16);
            this.itsLabelHttpSeedsValue.TabIndex = 32;
            this.itsLabelHttpSeedsValue.Text = "dravovexLabel17";
            // 
            // itsLabelOpenConnectionsValue
            // 
            this.itsLabelOpenConnectionsValue.AutoSize = true;
            this.itsLabelOpenConnectionsValue.IsHeader = false;
            this.itsLabelOpenConnectionsValue.IsSmall = true;
            this.itsLabelOpenConnectionsValue.Location = new System.Drawing.Point(442, 231);
            this.itsLabelOpenConnectionsValue.Name = "itsLabelOpenConnectionsValue";
            this.itsLabelOpenConnectionsValue.Size = new System.Drawing.Size(98, 16);
            this.itsLabelOpenConnectionsValue.TabIndex = 31;
            this.itsLabelOpenConnectionsValue.Text = "dravovexLabel18";
            // 
            // itsLabelUploadingToValue
            // 
            this.itsLabelUploadingToValue.AutoSize = true;
            this.itsLabelUploadingToValue.IsHeader = false;
            this.itsLabelUploadingToValue.IsSmall = true;
            this.itsLabelUploadingToValue.Location = new System.Drawing.Point(442, 214);
            this.itsLabelUploadingToValue.Name = "itsLabelUploadingToValue";
            this.itsLabelUploadingToValue.Size = new System.Drawing.Size(98, 16);
            this.itsLabelUploadingToValue.TabIndex = 30;
            this.itsLabelUploadingToValue.Text = "dravovexLabel19";
            // 
            // itsLabelAvailablePeersValue
            // 
            this.itsLabelAvailablePeersValue.AutoSize = true;
            this.itsLabelAvailablePeersValue.IsHeader = false;
            this.itsLabelAvailablePeersValue.IsSmall = true;
            this.itsLabelAvailablePeersValue.Location = new System.Drawing.Point(442, 197);
            this.itsLabelAvailablePeersValue.Name = "itsLabelAvailablePeersValue";
            this.itsLabelAvailablePeersValue.Size = new System.Drawing.Size(98, 16);
            this.itsLabelAvailablePeersValue.TabIndex = 29;
            this.itsLabelAvailablePeersValue.Text = "dravovexLabel20";
            // 
            // itsLabelLastTrackerUpdate
            // 
            this.itsLabelLastTrackerUpdate.IsHeader = false;
            this.itsLabelLastTrackerUpdate.IsSmall = true;
            this.itsLabelLastTrackerUpdate.Location = new System.Drawing.Point(310, 265);
            this.itsLabelLastTrackerUpdate.Name = "itsLabelLastTrackerUpdate";
            this.itsLabelLastTrackerUpdate.Size = new System.Drawing.Size(126, 16);
            this.itsLabelLastTrackerUpdate.TabIndex = 28;
            this.itsLabelLastTrackerUpdate.Text = "last tracker update";
            this.itsLabelLastTrackerUpdate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itsLabelHttpSeeds
            // 
            this.itsLabelHttpSeeds.IsHeader = false;
            this.itsLabelHttpSeeds.IsSmall = true;
            this.itsLabelHttpSeeds.Location = new System.Drawing.Point(310, 248);
            this.itsLabelHttpSeeds.Name = "itsLabelHttpSeeds";
            this.itsLabelHttpSeeds.Size = new System.Drawing.Size(126, 16);
            this.itsLabelHttpSeeds.TabIndex = 27;
            this.itsLabelHttpSeeds.Text = "http seeds";
            this.itsLabelHttpSeeds.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itsLabelOpenConnections
            // 
            this.itsLabelOpenConnections.IsHeader = false;
            this.itsLabelOpenConnections.IsSmall = true;
            this.itsLabelOpenConnections.Location = new System.Drawing.Point(310, 231);
            this.itsLabelOpenConnections.Name = "itsLabelOpenConnections";
            this.itsLabelOpenConnections.Size = new System.Drawing.Size(126, 16);
            this.itsLabelOpenConnections.TabIndex = 26;
            this.itsLabelOpenConnections.Text = "open connections";
            this.itsLabelOpenConnections.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itsLabelUploadingTo
            // 
            this.itsLabelUploadingTo.IsHeader = false;
            this.itsLabelUploadingTo.IsSmall = true;
            this.itsLabelUploadingTo.Location = new System.Drawing.Point(310, 214);
            this.itsLabelUploadingTo.Name = "itsLabelUploadingTo";
            this.itsLabelUploadingTo.Size = new System.Drawing.Size(126, 16);
            this.itsLabelUploadingTo.TabIndex = 25;
            this.itsLabelUploadingTo.Text = "uploading to";
            this.itsLabelUploadingTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itsLabelAvailablePeers
            // 
            this.itsLabelAvailablePeers.IsHeader = false;
            this.itsLabelAvailablePeers.IsSmall = true;
            this.itsLabelAvailablePeers.Location = new System.Drawing.Point(310, 197);
            this.itsLabelAvailablePeers.Name = "itsLabelAvailablePeers";
            this.itsLabelAvailablePeers.Size = new System.Drawing.Size(126, 16);
            this.itsLabelAvailablePeers.TabIndex = 24;
            this.itsLabelAvailablePeers.Text = "available peers";
            this.itsLabelAvailablePeers.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itsLabelLeechersValue
            // 
            this.itsLabelLeechersValue.AutoSize = true;
            this.itsLabelLeechersValue.IsHeader = false;
            this.itsLabelLeechersValue.IsSmall = true;
            this.itsLabelLeechersValue.Location = new System.Drawing.Point(131, 265);
            this.itsLabelLeechersValue.Name = "itsLabelLeechersValue";
            this.itsLabelLeechersValue.Size = new System.Drawing.Size(90, 16);
            this.itsLabelLeechersValue.TabIndex = 23;
            this.itsLabelLeechersValue.Text = "dravovexLabel6";
            // 
            // itsLabelSeedersValue
            // 
            this.itsLabelSeedersValue.AutoSize = true;
            this.itsLabelSeedersValue.IsHeader = false;
            this.itsLabelSeedersValue.IsSmall = true;
            this.itsLabelSeedersValue.Location = new System.Drawing.Point(131, 248);
            this.itsLabelSeedersValue.Name = "itsLabelSeedersValue";
            this.itsLabelSeedersValue.Size = new System.Drawing.Size(90, 16);
            this.itsLabelSeedersValue.TabIndex = 22;
            this.itsLabelSeedersValue.Text = "dravovexLabel7";
            // 
            // itsLabelUploadSpeedValue
            // 
            this.itsLabelUploadSpeedValue.AutoSize = true;
            this.itsLabelUploadSpeedValue.IsHeader = false;
            this.itsLabelUploadSpeedValue.IsSmall = true;
            this.itsLabelUploadSpeedValue.Location = new System.Drawing.Point(131, 214);
            this.itsLabelUploadSpeedValue.Name = "itsLabelUploadSpeedValue";
            this.itsLabelUploadSpeedValue.Size = new System.Drawing.Size(90, 16);
            this.itsLabelUploadSpeedValue.TabIndex = 20;
            this.itsLabelUploadSpeedValue.Text = "dravovexLabel9";
            // 
            // itsLabelDownloadSpeedValue
            // 
            this.itsLabelDownloadSpeedValue.AutoSize = true;
            this.itsLabelDownloadSpeedValue.IsHeader = false;
            this.itsLabelDownloadSpeedValue.IsSmall = true;
            this.itsLabelDownloadSpeedValue.Location = new System.Drawing.Point(131, 197);
            this.itsLabelDownloadSpeedValue.Name = "itsLabelDownloadSpeedValue";
            this.itsLabelDownloadSpeedValue.Size = new System.Drawing.Size(98, 16);
            this.itsLabelDownloadSpeedValue.TabIndex = 19;
            this.itsLabelDownloadSpeedValue.Text = "dravovexLabel10";
            // 
            // itsLabelLeechers
            // 
            this.itsLabelLeechers.IsHeader = false;
            this.itsLabelLeechers.IsSmall = true;
            this.itsLabelLeechers.Location = new System.Drawing.Point(25, 265);
            this.itsLabelLeechers.Name = "itsLabelLeechers";
            this.itsLabelLeechers.Size = new System.Drawing.Size(100, 16);
            this.itsLabelLeechers.TabIndex = 18;
            this.itsLabelLeechers.Text = "leechers";
            this.itsLabelLeechers.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itsLabelSeeders
            // 
            this.itsLabelSeeders.IsHeader = false;
            this.itsLabelSeeders.IsSmall = true;
            this.itsLabelSeeders.Location = new System.Drawing.Point(25, 248);
            this.itsLabelSeeders.Name = "itsLabelSeeders";
            this.itsLabelSeeders.Size = new System.Drawing.Size(100, 16);
            this.itsLabelSeeders.TabIndex = 17;
            this.itsLabelSeeders.Text = "seeders";
            this.itsLabelSeeders.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itsLabelUploadSpeed
            // 
            this.itsLabelUploadSpeed.IsHeader = false;
            this.itsLabelUploadSpeed.IsSmall = true;
            this.itsLabelUploadSpeed.Location = new System.Drawing.Point(25, 214);
            this.itsLabelUploadSpeed.Name = "itsLabelUploadSpeed";
            this.itsLabelUploadSpeed.Size = new System.Drawing.Size(100, 16);
            this.itsLabelUploadSpeed.TabIndex = 15;
            this.itsLabelUploadSpeed.Text = "upload speed";
            this.itsLabelUploadSpeed.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itsLabelDownloadSpeed
            // 
            this.itsLabelDownloadSpeed.IsHeader = false;
            this.itsLabelDownloadSpeed.IsSmall = true;
            this.itsLabelDownloadSpeed.Location = new System.Drawing.Point(25, 197);
            this.itsLabelDownloadSpeed.Name = "itsLabelDownloadSpeed";
            this.itsLabelDownloadSpeed.Size = new System.Drawing.Size(100, 16);
            this.itsLabelDownloadSpeed.TabIndex = 14;
            this.itsLabelDownloadSpeed.Text = "download speed";
            this.itsLabelDownloadSpeed.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itsDataGridView
            // 
            this.itsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itsDataGridView.Location = new System.Drawing.Point(23, 20);
            this.itsDataGridView.Name = "itsDataGridView";
            this.itsDataGridView.ReadOnly = true;
            this.itsDataGridView.Size = new System.Drawing.Size(848, 158);
            this.itsDataGridView.TabIndex = 13;
            // 
            // itsLabelHeader
            // 
            this.itsLabelHeader.IsHeader = true;
            this.itsLabelHeader.IsSmall = false;
            this.itsLabelHeader.Location = new System.Drawing.Point(23, 52);
            this.itsLabelHeader.Name = "itsLabelHeader";
            this.itsLabelHeader.Size = new System.Drawing.Size(848, 35);
            this.itsLabelHeader.TabIndex = 1;
            this.itsLabelHeader.Text = "LUDWIGLABEL1";
            // 
            // itsLabelCopyRight
            // 
            this.itsLabelCopyRight.IsHeader = false;
            this.itsLabelCopyRight.IsSmall = true;
            this.itsLabelCopyRight.Location = new System.Drawing.Point(669, 412);
            this.itsLabelCopyRight.Name = "itsLabelCopyRight";
            this.itsLabelCopyRight.Size = new System.Drawing.Size(202, 23);
            this.itsLabelCopyRight.TabIndex = 12;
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
            this.itsLabelVersion.TabIndex = 11;
            this.itsLabelVersion.Text = "dravovexLabel1";
            this.itsLabelVersion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ConnectionInfoWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 455);
            this.ControlBox = false;
            this.Controls.Add(this.itsLabelCopyRight);
            this.Controls.Add(this.itsLabelVersion);
            this.Controls.Add(this.itsLabelHeader);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ConnectionInfoWindow";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ConnectionInfoWindow2";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itsDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion components
    }
}
