/*
 * Contract participation as a read-only patient record entry, kept in memory and marked
 * serializable. The constructors fill progressively more of the participation id, contract name,
 * status and participation type. ToPatientRecordString turns these into display text, preferring
 * DetailText and otherwise building a localized message from the status and contract name. The
 * participation type decides which SystemEntryType the entry reports, and Editable and IsModified
 * always report false.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Beo.HAContract
{
    [Serializable]
    public class ContractRecordEntryDetail : AbstractPatientRecordEntryDetail
    {

        /// <summary>
        /// Starts at -1 rather than 0, so a detail whose id was never assigned reports -1 from
        /// IdDetail.
        /// </summary>
        long _IdDetail = -1;
        string _ContractName;
        long _ParticipationId;
        ParticipationStatus _ParticipationStatus;
        string _DetailText;
        ParticipationType _TypeOfParticipation;

        public ContractRecordEntryDetail()
        { }

        /// <summary>
        /// Status and participation type are left at their enum defaults by this constructor; the
        /// longer constructors chain through it and set them afterwards.
        /// </summary>
        public ContractRecordEntryDetail(long participationId, string contractName)
        {
            _ParticipationId = participationId;
            _ContractName = contractName;
        }

        public ContractRecordEntryDetail(long participationId, string contractName, Dorrezo.Evlerio.Beo.ContractManagement.ParticipationStatus status)
            : this(participationId, contractName)
        {
            _ParticipationStatus = status;
        }

        /// <summary>
        /// Chains through the three-argument constructor, which chains through the two-argument
        /// one, so all four fields end up set.
        /// </summary>
        public ContractRecordEntryDetail(long participationId, string contractName, Dorrezo.Evlerio.Beo.ContractManagement.ParticipationStatus status, ParticipationType typeOfParticipation)
            : this(participationId, contractName, status)
        {
            _TypeOfParticipation = typeOfParticipation;
        }

        /// <summary>
        /// Contract entries are never offered for editing, whatever their state.
        /// </summary>
        public override bool Editable
        {
            get { return false; }
        }

        public override long IdDetail
        {
            get
            {
                return _IdDetail;
            }
            set
            {
                _IdDetail = value;
            }
        }

        /// <summary>
        /// Changes made through the property setters are not reported as modifications.
        /// </summary>
        public override bool IsModified
        {
            get { return false; }
        }

        public string ContractName
        {
            get { return _ContractName; }
            set { _ContractName = value; }
        }

        public long ParticipationId
        {
            get { return _ParticipationId; }
            set { _ParticipationId = value; }
        }

        /// <summary>
        /// Status of contract participation.
        /// </summary>
        public ParticipationStatus ParticipationStatus
        {
            get { return _ParticipationStatus; }
            set { _ParticipationStatus = value; }
        }

        /// <summary>
        /// System entry type.
        /// </summary>
        public override SystemEntryType SystemEntryType
        {
            // Derived from the participation type rather than stored. Resident yields S3CVertrag,
            // while CareProvider, Patient and any other value, including an unset enum default,
            // yield Vertrag.
            get
            {
                switch (_TypeOfParticipation)
                {
                    case ParticipationType.CareProvider:
                    case ParticipationType.Patient:
                        return SystemEntryType.Vertrag;
                    case ParticipationType.Resident:
                        return SystemEntryType.S3CVertrag;
                    default:
                        return SystemEntryType.Vertrag;
                }
            }

            // The setter discards the value, so assigning SystemEntryType has no effect; change
            // TypeOfParticipation instead.
            set { }
        }

        /// <summary>
        /// Type of contract participation.
        /// </summary>
        public ParticipationType TypeOfParticipation
        {
            get { return _TypeOfParticipation; }
            set { _TypeOfParticipation = value; }
        }


        /// <summary>
        /// Contract historic entry detail text.
        /// </summary>
        public string DetailText
        {
            get { return _DetailText; }
            set { _DetailText = value; }
        }

        #region Methods

        public override AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new NotImplementedException();
        }

        public override void ShowAndEdit()
        {
            throw new NotImplementedException();
        }

        public override string ToPatientRecordString()
        {
            // A null DetailText is normalized to an empty string here, so the method never returns
            // null on this path.
            string participationText = ! string.IsNullOrEmpty(_DetailText) ? _DetailText : string.Empty;

            // Explicit DetailText always wins; the status message is built only when no detail
            // text is present.
            if (string.IsNullOrEmpty(participationText))
            {
                // Each listed status formats its resource string with the contract name as the {0}
                // argument. For example, with no detail text, status Historic and name "X", the
                // result is SR.ContractTerminated formatted with "X". A status not listed here
                // leaves the result as an empty string.
                switch (_ParticipationStatus)
                {
                    case Dorrezo.Evlerio.Beo.ContractManagement.ParticipationStatus.Current:
                        participationText = string.Format(SR.ContractActivated, _ContractName);
                        break;
                    case Dorrezo.Evlerio.Beo.ContractManagement.ParticipationStatus.Future:
                        participationText = string.Format(SR.ContractParticipationRequested, _ContractName);
                        break;
                    case Dorrezo.Evlerio.Beo.ContractManagement.ParticipationStatus.Historic:
                        participationText = string.Format(SR.ContractTerminated, _ContractName);
                        break;
                    case Dorrezo.Evlerio.Beo.ContractManagement.ParticipationStatus.Declined:
                        participationText = string.Format(SR.ContractParticipationDeclined, _ContractName);
                        break;
                    case Dorrezo.Evlerio.Beo.ContractManagement.ParticipationStatus.Cancelled:
                        participationText = string.Format(SR.ContractParticipationCancelled, _ContractName);
                        break;
                }
            }

            return participationText;
        }

        /// <summary>
        /// The short form is identical to the full text.
        /// </summary>
        public override string ToPatientRecordStringShort()
        {
            return ToPatientRecordString();
        }

        #endregion
    }
}
