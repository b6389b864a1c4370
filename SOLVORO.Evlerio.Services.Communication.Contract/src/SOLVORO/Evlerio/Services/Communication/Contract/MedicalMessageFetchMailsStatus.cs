#pragma warning disable 1591
using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{	
	/// <summary>
	/// Outcome of a single mail fetch; it starts as UnknownStatus with a count of zero.
	/// </summary>
	public class MedicalMessageFetchMailsStatus
	{	
		public MedicalMessageFetchMailsStatus()
		{
		}

        private int _newMailsCount = 0;
	    private string _additionalInformation;
        /// <summary>
        /// Stays null until it is assigned, so callers must not assume an empty list.
        /// </summary>
        private List<string> _msgIdsOfNewMails;
        private MailGetStatus _getStatus = MailGetStatus.UnknownStatus;
        private MedicalMessageTransportMethod _transportType;
        /// <summary>
        /// returns the transport type of the query
        /// </summary>
        public MedicalMessageTransportMethod TransportType
        {
            get { return _transportType; }
            set { _transportType = value; }
        }


        /// <summary>
        /// returns the list of message ids of the new mails
        /// </summary>
        public List<string> MessageIdsOfNewMails
        {
            get { return _msgIdsOfNewMails; }
            set { _msgIdsOfNewMails = value; }
        }
        /// <summary>
        /// gets the status for the fetch mails operation
        /// </summary>
        public MailGetStatus GetStatus
        {
            get { return _getStatus; }
            set { _getStatus = value; }
        }

        /// <summary>
        /// gets the number of new mails
        /// </summary>
        public int NewMailsCount
        {
            get { return _newMailsCount; }
            set { _newMailsCount = value; }
        }

        /// <summary>
        /// Free-text detail about the fetch, for example the cause when the status is not a
        /// success.
        /// </summary>
        public string AdditionalInformation
        {
            get { return _additionalInformation; }
            set { _additionalInformation = value; }
        }
    }
}
#pragma warning restore 1591
