using System;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    #region EventArgs

    /// <summary>
    /// The event arguments for AddNewRecord events.
    /// Provides data newly creaeted related object.
    /// </summary>
    public class AddNewRecordEventArgs : EventArgs
    {
        /// <summary>
        /// Creates an instance of an AddNewRecordEventArgs.
        /// </summary>
        /// <param name="pData">The newly created related object.</param>
        public AddNewRecordEventArgs(object pData)
        {
            // The object is stored as given, with no copy and no null check; handlers can read it
            // or swap it through Data.
            _Data = pData;
        }

        private object _Data;

        /// <summary>
        /// Gets or sets the newly created object.
        /// </summary>
        public object Data
        {
            get
            {
                return this._Data;
            }
            set
            {
                this._Data = value;
            }
        }
    }

    #endregion
}
