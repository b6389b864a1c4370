/*
 * Describes one telecommunication address: its type, the address text and whether it is the
 * primary one.
 */
using System;

namespace Dorrezo.Communication.Data
{
    public class Telecom
    {
        #region Public Properties
        public TelecomType TelecomType
        {
            get { return _TelcomType; }
            set { _TelcomType = value; }
        }
        public bool Primary
        {
            get { return _Primary; }
            set { _Primary = value; }
        }
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        #endregion

        #region Private Fields
        private string _Address;
        private TelecomType _TelcomType;
        private System.Boolean _Primary;
        #endregion

        #region Public Methods
        public override string ToString()
        {
            // Produces the type name, a colon and a space, and the address. When Primary is true,
            // '(Primary)' is appended with no space before it. A null Address adds nothing to the
            // string.
            return this.TelecomType.ToString() + ": " + this.Address + (Primary ? "(Primary)" : "");
        }
        #endregion
    }
}
