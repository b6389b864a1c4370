using System;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Eventargs für Praxisgebühr - die praxisgebühr die geändert wurde
    /// </summary>
    public class PracticeFeeEventArgs : System.EventArgs
    {
        #region Member

        private PracticeFee _PracticeFee;

        #endregion Member

        #region Properties

        /// <summary>
        /// Gibt die Praxisgebühr zurück welche gerade geändert wurde
        /// </summary>
        public PracticeFee PracticeFee { get { return _PracticeFee; } }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Konstruktor für PracticeFeeEventArgs
        /// </summary>
        public PracticeFeeEventArgs(PracticeFee practiceFee)
        {
            // A null fee is refused, so PracticeFee is never null for listeners.
            if (practiceFee == null)
                throw new ArgumentNullException("practiceFee");

            _PracticeFee = practiceFee;
        }

        #endregion Constructor
    }
}
