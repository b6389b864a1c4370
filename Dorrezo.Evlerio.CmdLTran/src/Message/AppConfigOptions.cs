namespace Dorrezo.Evlerio.CmdLTran.Message
{
    /// <summary>
    /// Plain holder for the three application options. The setters perform no validation; the zero
    /// check is done by the dialog presenter when saving.
    /// </summary>
    public class AppConfigOptions
    {
        #region private Fields
        private int _ProtocolStackSize;
        private int _FindWndRetryCount;
        private int _FindWndRetryWaitTime;
        #endregion

        #region Properties
        /// <summary>
        /// Wait time between attempts to find the window. The unit depends on the code that
        /// consumes this value.
        /// </summary>
        public int FindWndRetryWaitTime
        {
            get { return _FindWndRetryWaitTime; }
            set { _FindWndRetryWaitTime = value; }
        }
        /// <summary>
        /// Anzahl der maximalen Versuche das Fenster zu suchen.
        /// </summary>
        public int FindWndRetryCount
        {
            get { return _FindWndRetryCount; }
            set { _FindWndRetryCount = value; }
        }
        /// <summary>
        /// Anzahl der 40 er Blöcke in den ComStreamReader
        /// </summary>
        public int ProtocolStackSize
        {
            get { return _ProtocolStackSize; }
            set { _ProtocolStackSize = value; }
        }

        #endregion 
    }
}
