/*
 * Wraps an optional System.Net.Mail.MailAddress so callers can read address parts without null
 * checks. While no address is held, each getter returns an empty string. The constructors and the
 * Address setter build the wrapped address, so invalid input surfaces as the exception MailAddress
 * throws. ToString renders "Name <address>" or the bare address, and equality defers to
 * MailAddress.Equals on the wrapped values.
 */
using System;
using System.Text;
using System.Net.Mail;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    public class KVConnectMailAddress : IEquatable<KVConnectMailAddress>
    {
        /// <summary>
        /// Stays null after the parameterless constructor, or when null is passed to the
        /// MailAddress constructor.
        /// </summary>
        private MailAddress _internalAddress = null;

        public KVConnectMailAddress()
        {
        }

        public KVConnectMailAddress(string address)
        {
            _internalAddress = new MailAddress(address);
        }

        public KVConnectMailAddress(string address, string displayName)
        {
            _internalAddress = new MailAddress(address, displayName);
        }

        public KVConnectMailAddress(string address, string displayName, Encoding displayNameEncoding)
        {
            _internalAddress = new MailAddress(address, displayName, displayNameEncoding);
        }


        public KVConnectMailAddress(MailAddress mailAddress)
        {
            _internalAddress = mailAddress;
            
        }

        public string Address
        {
            get { return _internalAddress == null ? string.Empty : _internalAddress.Address; }
            // Replaces the whole wrapped address, so any display name given at construction is
            // lost.
            set { _internalAddress = new MailAddress(value); }
        }

        public string DisplayName
        {
            get { return _internalAddress == null ? string.Empty : _internalAddress.DisplayName; }
        }

        public string Host
        {
            get { return _internalAddress == null ? string.Empty : _internalAddress.Host; }
        }

        public string User
        {
            get { return _internalAddress == null ? string.Empty : _internalAddress.User; }
        }

        public MailAddress ToMailAddress()
        {
            return _internalAddress;
        }

        public override string ToString()
        {
            var mailAddressStr = new StringBuilder();
            var addDisplayname = false;
            if (!string.IsNullOrWhiteSpace(DisplayName))
            {
                addDisplayname = true;
                mailAddressStr.Append(DisplayName);
            }
            
            if (!string.IsNullOrWhiteSpace(Address))
            {
                if (addDisplayname)
                {
                    mailAddressStr.Append(" <");
                }
                
                mailAddressStr.Append(Address);                

                if (addDisplayname)
                {
                    mailAddressStr.Append(">");
                }
            }
            return mailAddressStr.ToString();
        }

        #region IEquatable<KVConnectMailAddress> Member

        public bool Equals(KVConnectMailAddress other)
        {            
            if (other == null)
                return false;
            var otherAsMailAddress = other.ToMailAddress();
            // Two instances that both wrap nothing are not equal, because a null wrapped address
            // on the other side returns false here.
            if (otherAsMailAddress == null)
                return false;
            return otherAsMailAddress.Equals(this._internalAddress);
        }
        #endregion
    }
}
