/*
 * Carries one peer's transfer state for the connection-info window as a plain mutable record. It
 * holds a group of DL_ values, a group of UL_ values and a URL, all filled by the constructor.
 * Each value is exposed through a get/set property that stores and returns it unchanged.
 */
namespace SelveDex.Windows.ConnectionInfo
{
    /// <summary>
    /// Declared without an access modifier, so it is internal and can only be used inside its own
    /// assembly.
    /// </summary>
    class PeerData
    {
        /// <summary>
        /// The DL_ fields take the constructor's _am arguments plus _piecesReceived and _hashFails.
        /// </summary>
        bool DL_choking;
        bool DL_interested;
        int DL_reqPieces;
        int DL_pcsRecieved;
        int DL_hashFails;

        /// <summary>
        /// The UL_ fields take the _is arguments plus _ULrequestedPieces and _piecesSent.
        /// </summary>
        bool UL_choking;
        bool UL_connected;
        bool UL_interested;
        bool UL_seeder;
        int UL_reqPieces;
        int UL_pcsSent;

        /// <summary>
        /// Holds the _uri argument; the constructor writes it through the URL property, which
        /// stores it as given, including null.
        /// </summary>
        string url;

        /// <summary>
        /// Arguments are positional and many share a type, so swapping two bool or two int
        /// arguments at a call site still compiles but fills the wrong fields. The order is five
        /// DL_ values, then six UL_ values, then the URI.
        /// </summary>
        public PeerData(bool _amChoking, bool _amInterested, int _amRequestingPiecesCount,int _piecesReceived, int _hashFails, bool _isChoking, bool _isConnected, bool _isInterested, bool _isSeeder, int _ULrequestedPieces, int _piecesSent, string _uri)
        {
            DL_choking = _amChoking;
            DL_interested = _amInterested;
            DL_reqPieces = _amRequestingPiecesCount;
            DL_pcsRecieved = _piecesReceived;
            DL_hashFails = _hashFails;

            UL_choking = _isChoking;
            UL_connected = _isConnected;
            UL_interested = _isInterested;
            UL_seeder = _isSeeder;
            UL_reqPieces = _ULrequestedPieces;
            UL_pcsSent = _piecesSent;

            URL = _uri;

        }
        #region Getters and Setters
        /// <summary>
        /// No setter validates its value, so negative counts are stored exactly as given.
        /// </summary>
        public bool DL_Choking
        {
            get { return DL_choking; }
            set { DL_choking = value; }
        }
        public int DL_HashFails
        {
            get { return DL_hashFails; }
            set { DL_hashFails = value; }
        }
        public bool DL_Interested
        {
            get { return DL_interested; }
            set { DL_interested = value; }
        }
        public int DL_PcsRecieved
        {
            get { return DL_pcsRecieved; }
            set { DL_pcsRecieved = value; }
        }
        public int DL_ReqPieces
        {
            get { return DL_reqPieces; }
            set { DL_reqPieces = value; }
        }
        public bool UL_Choking
        {
            get { return UL_choking; }
            set { UL_choking = value; }
        }
        public bool UL_Connected
        {
            get { return UL_connected; }
            set { UL_connected = value; }
        }
        public bool UL_Interested
        {
            get { return UL_interested; }
            set { UL_interested = value; }
        }
        public int UL_PcsSent
        {
            get { return UL_pcsSent; }
            set { UL_pcsSent = value; }
        }
        public int UL_ReqPieces
        {
            get { return UL_reqPieces; }
            set { UL_reqPieces = value; }
        }
        public bool UL_Seeder
        {
            get { return UL_seeder; }
            set { UL_seeder = value; }
        }
        public string URL
        {
            get { return url; }
            set { url = value; }
        }
        #endregion
    }
}
