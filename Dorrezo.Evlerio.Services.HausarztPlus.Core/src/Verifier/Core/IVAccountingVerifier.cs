/*
 * Validates the accounting quarter and year of a VerifierData on construction and runs one kind of
 * check on it through a GeneralContract. The constructor rejects quarters outside 1–4 and years
 * outside 2006–2100. It then assigns ExportPath through its setter so the export directory exists.
 * CheckAccountingItems builds a new contract per call and chooses the check by ChekingType. A
 * KeyNotFoundException yields FAILED and is traced; other exceptions reach the caller.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core
{
    /// <summary>
    /// IVAccounting Verifier is used for IV Verification Project
    /// </summary>
    public class IVAccountingVerifier
    {
        /// <summary>
        /// Default export folder "cda" under the temp path; the constructor creates it if missing.
        /// </summary>
        private string _ExportPath = Path.Combine(Path.GetTempPath(), "cda");

        private VerifierData _VerifierData;

        /// <summary>
        /// Gets or sets the Export Path
        /// </summary>
        public string ExportPath
        {
            get
            {
                return _ExportPath;
            }
            set
            {
                // A null value throws, an empty string is stored without creating a directory, and
                // any other missing folder is created.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                _ExportPath = value;

                if (!string.IsNullOrEmpty(_ExportPath) && !Directory.Exists(_ExportPath))
                {
                    Directory.CreateDirectory(_ExportPath);
                }
            }
        }

        /// <summary>
        /// Get/Set the Type of Checking
        /// </summary>
        public CheckType ChekingType { get; set;}

         /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataToVerify"></param>
        public IVAccountingVerifier(VerifierData dataToVerify)
        {
            // CheckType.None maps to the full contract Check unless the caller changes the type
            // before CheckAccountingItems.
            ChekingType = CheckType.None;

            Guard.ArgumentNotNull(dataToVerify, "dataToVerify");
            
            _VerifierData = dataToVerify;

            if (_VerifierData.Quarter < 1 || _VerifierData.Quarter > 4)
            {
                throw new VerifierException("Invalid accounting-quarter specified. Value should be 1 to 4.");
            }

            if (_VerifierData.QuarterYear < 2006 || _VerifierData.QuarterYear > 2100)
            {
                throw new VerifierException("Invalid accounting-year specified. Value should be 2006 to 2100.");
            }

            // Assigns the field to itself through the setter only to create the folder; this runs
            // after the quarter and year checks pass.
            ExportPath = _ExportPath;
        }

         /// <summary>
        /// check the data for accounting report items.
        /// </summary>
        /// <returns>the status of checking the data.</returns>
        public VerifyStatus CheckAccountingItems()
        {
            // Stays UNCHECKED for any CheckType value other than the four handled below.
            VerifyStatus verifyStatus = VerifyStatus.UNCHECKED;
            IContract contract = GetContract();

            // GetContract always constructs a new GeneralContract, so this test never fails.
            if (contract != null)
            {
                try
                {
                    switch (ChekingType)
                    {
                        case CheckType.None:
                            verifyStatus = contract.Check(_VerifierData);
                            break;
                        case CheckType.PatientData:
                            verifyStatus = contract.CheckPatientData(_VerifierData);
                            break;
                        case CheckType.LeistungsData:
                            verifyStatus = contract.CheckLeistungen(_VerifierData);
                            break;
                        case CheckType.VerordnungsData:
                            verifyStatus = contract.CheckVerordnungsData(_VerifierData);
                            break;
                    }
                }
                catch (KeyNotFoundException ex)
                {
                    // A missing dictionary key during any check ends as FAILED with only a trace
                    // message, and the caller gets no exception.
                    verifyStatus = VerifyStatus.FAILED;
                    Trace.WriteLine(ex.Message);
                }
                catch (Exception ex)
                {
                    verifyStatus = VerifyStatus.FAILED;
                    throw ex;
                }
            }

            return verifyStatus;
        }

        private AbstractContract GetContract()
        {
            // GeneralContract takes the OID and version from the data's contract, an empty suffix
            // and a new GeneralVerifier, so each call starts with an empty whitelist cache.
            return new GeneralContract(_VerifierData.Contract);
        }
    }
}
