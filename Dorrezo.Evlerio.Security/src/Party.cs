using System;
using System.Data;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Represents a party of porties
    /// </summary>
    [Serializable]
    public class Party
    {
        #region Properties
        /// <summary>
        /// The party id in backedn DB
        /// </summary>
        public long ID
        {
            get
            {
                return _ID;
            }
        }
        /// <summary>
        /// Flag if the organisation is deactivated
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsDeactivated
        {
            get
            {
                return _IsDeactivated;
            }
            internal set
            {
                _IsDeactivated = value;
            }
        }
        #endregion

        #region Variables
        long _ID;
        bool _IsDeactivated;
        #endregion

        #region Constructors
        /// <summary>
        /// used in new creation 
        /// </summary>
        /// <param name="id"></param>
        internal Party(long id)
        {
            _ID = id;
            _IsDeactivated = false;
        }
        /// <summary>
        /// Creates a party by data from database
        /// </summary>
        /// <param name="row"></param>
        internal Party(DataRow row)
        {
            _ID = Convert.ToInt64(row["PartyID"]);
            // The column names "Enabled" and "IsEnabled" are both accepted; if neither can be
            // read, the party counts as active.
            try
            {
                _IsDeactivated = !Convert.ToBoolean(row["Enabled"]);
            }
            catch
            {
                try
                {
                    _IsDeactivated = !Convert.ToBoolean(row["IsEnabled"]);
                }
                catch
                {
                    _IsDeactivated = false;
                }
            }
        }
        #endregion
    }
}
