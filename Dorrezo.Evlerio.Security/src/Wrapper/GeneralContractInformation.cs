using System;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// One view of a selective contract, whichever kind it is: an integrated-care (HzV) contract or
    /// an S3C contract. Callers read the contract's identifying name and display name, and the HzV
    /// contract itself where there is one.
    /// </summary>
    public class GeneralContractInformation
    {
        private readonly IntegratedCareContract _HzVContract;
        private readonly S3CDataContainer _S3CContract;

        public GeneralContractInformation(IntegratedCareContract contract)
        {
            if (contract == null)
                throw new ArgumentNullException("contract");
            _HzVContract = contract;
        }

        public GeneralContractInformation(S3CDataContainer contract)
        {
            if (contract == null)
                throw new ArgumentNullException("contract");
            _S3CContract = contract;
        }

        public bool IsHzVContract
        {
            get { return _HzVContract != null; }
        }

        public bool IsS3CContract
        {
            get { return _S3CContract != null; }
        }

        /// <summary>The integrated-care contract, or null for an S3C contract.</summary>
        public IntegratedCareContract HzVContract
        {
            get { return _HzVContract; }
        }

        /// <summary>The S3C contract, or null for an integrated-care contract.</summary>
        public S3CDataContainer S3CContract
        {
            get { return _S3CContract; }
        }

        /// <summary>The contract's key: the HzV contract's identifying name, the S3C contract's number.</summary>
        public string IdentifyingName
        {
            get { return IsHzVContract ? _HzVContract.IdentifyingName : _S3CContract.ContractNumber; }
        }

        /// <summary>The identifying name under the name the contract grids bind their key column to.</summary>
        public string Key
        {
            get { return IdentifyingName; }
        }

        public string ContractName
        {
            get { return IsHzVContract ? _HzVContract.Name : _S3CContract.ContractName; }
        }

        /// <summary>The kind of participation: an integrated-care contract, or an S3C contract.</summary>
        public ParticipationType TypeOfParticipation
        {
            get { return IsHzVContract ? ParticipationType.IntegratedCareContract : ParticipationType.S3C; }
        }

        /// <summary>The patient-record entry type of the contract's entries (as the entries are deleted by).</summary>
        public Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemType
        {
            get { return IsHzVContract ? Dorrezo.Evlerio.Beo.Phr.SystemEntryType.HaFalltrennung : Dorrezo.Evlerio.Beo.Phr.SystemEntryType.HaVertragS3C; }
        }
    }
}
