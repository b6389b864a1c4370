using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Interface for Contracts containing all neccessary information to check the input data
    /// </summary>
    public interface IContract
    {

        #region public methods

        /// <summary>
        /// Gets the contract OID.
        /// Gets the Object Identifier of the contract this.
        /// </summary>
        /// <returns>the oid of the dedicated contract</returns>
        string GetContractOID();

        /// <summary>
        /// Gets the contract version.
        /// Gets the Version of the current contract.
        /// </summary>
        /// <returns>the version of the current contract</returns>
        string GetContractVersion();

        /// <summary>
        /// Gets the contract identifier.
        /// Gets a unique identifier of the contract.
        /// </summary>
        /// <returns>the identifier of the given contract</returns>
        string GetContractIdentifier();
        #endregion

        /// <summary>
        /// Gets the verifier for each patient
        /// </summary>
        /// <returns>the <see cref="IVerifier">IVerifier</see> for each patient</returns>
        IVerifier GetVerifier();

        /// <summary>
        /// A list of AccountingWriters to save accounting informations with.
        /// </summary>
        List<IAccountingWriter> AccountingWriters { get;}

        /// <summary>
        /// Checks the specified data for all <see cref="CheckType">CheckTypes</see>.
        /// </summary>
        /// <param name="data">The data to be validated</param>
        /// <returns>the validation status</returns>
        VerifyStatus Check(VerifierData data);

        /// <summary>
        /// Checks the specified data for CheckType PatientData.
        /// </summary>
        /// <param name="data">The data to be validated</param>
        /// <returns>the validation status</returns>
        VerifyStatus CheckPatientData(VerifierData data);

        /// <summary>
        /// Checks the specified data for CheckType Leistungen.
        /// </summary>
        /// <param name="data">The data to be validated</param>
        /// <returns>the validation status</returns>
        VerifyStatus CheckLeistungen(VerifierData data);

        /// <summary>
        /// Checks the specified data for CheckType VerordnungsData.
        /// </summary>
        /// <param name="data">The data to be validated</param>
        /// <returns>the validation status</returns>
        VerifyStatus CheckVerordnungsData(VerifierData data);
    }
}
