  using System;
  using System.Collections.Generic;
  using Dorrezo.Common;
  using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
  using Dorrezo.Evlerio.Services.Legacy.Contract.HPM;
  
  namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core
  {
      /// <summary>
      /// This asbtract class init some standard of the contracts and can be use as replacement of the Contract interface 
      /// </summary>
      public abstract class AbstractContract : Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract.IContract
      {
          /// <summary>
          /// contract id (e.g.: 1.9.66.96.2.18.2:1.0)
          /// </summary>
          protected string _ContractOID;
          /// <summary>
          /// Contract version, please note, if vesion is new, check if concrete classes have the asocciated Verifiers and AccountingWriters
          /// </summary>
          protected string _ContractVersion;
          /// <summary>
          /// Contract suffix
          /// </summary>
          protected string _ContractSuffix;
          /// <summary>
          /// If assigned, Handle diagnosis association with contract.
          /// </summary>
          protected bool ExportDiagnosis { get { return _ExportDiagnosis; } set { _ExportDiagnosis = value; } }
          /// <summary>
          /// Chache data, mainly for costcenter caching
          /// </summary>
          public static DateTime LastCachingDate { get => _LastCachingDate; set => _LastCachingDate = value; }
          /// <summary>
          /// cached contract HealthInsurances
          /// </summary>
          public static Dictionary<string, List<VerifierKVK>> ContractHealthInsurances { get => _ContractHealthInsurances; set => _ContractHealthInsurances = value; }
          /// <summary>
          /// Contract OID. Defined object identifier (prefix) for the contract
          /// </summary>
          public string ContractOID { get => _ContractOID; set => _ContractOID = value; }
          /// <summary>
          /// new: Version zur Unterscheidung Moduleinstellungen versionsbasiert ab Februar 2018 
          /// </summary>
          public string ContractVersion { get => _ContractVersion; set => _ContractVersion = value; }
          /// <summary>
          /// Injected verifier 
          /// </summary>
          public IVerifier ContractVerifier { get => _ContractVerifier; set => _ContractVerifier = value; }
  
          /// <summary>
          /// Contract suffix e.g.: BAs for Abrechnungsschein and op for Operationsschein
          /// </summary>
          public string ContractSuffix { get => _ContractSuffix; set => _ContractSuffix = value; }
  
          /// <summary>
          /// Suffix appended to diagnosis to identify them as diagnosis within a bill.
          /// </summary>
          public string DiagnosisSuffix { get => _DiagnosisSuffix; set => _DiagnosisSuffix = value; }
  
          /// <summary>
          /// Default suffix used when a concrete contract does not set its own.
          /// </summary>
          private string _DiagnosisSuffix = "DIA";
          /// <summary>
          /// Accounting writer that are called after data verification has been made correctly. 
          /// There can be more than one at what point it could make sense to create multiple files in DMP for example
          /// </summary>
          protected List<IAccountingWriter> _AccountingWriter = new List<IAccountingWriter>();
  
          /// <summary>
          /// The contract verifier 
          /// </summary>
          protected IVerifier _ContractVerifier;
          /// <summary>
          /// Privmte control for diagnosis export
          /// </summary>
          private bool _ExportDiagnosis = true;
          /// <summary>
          /// Shared by all contract instances: MinValue means nothing has been cached yet, so the
          /// first check treats the cache as outdated.
          /// </summary>
          private static DateTime _LastCachingDate = DateTime.MinValue;
          /// <summary>
          /// Static and unsynchronised, so all contracts and threads share this one cache instance.
          /// </summary>
          private static Dictionary<string, List<VerifierKVK>> _ContractHealthInsurances;
          public AbstractContract()
          {
          }
          //IContract
          /// <summary>
          /// Standard accessor iterface function for contract ID
          /// </summary>
          public String GetContractOID()
          {
              return ContractOID;
          }
  
          /// <summary>
          /// Standard accessor iterface function for contract version
          /// </summary>
          public String GetContractVersion()
          {
              return ContractVersion;
          }
  
          /// <summary>
          /// Concatenates OID and version into identifier.
          /// </summary>
          public String GetContractIdentifier()
          {
              // Yields e.g. "1.9.66.96.2.18.2:1.0" for that OID and version "1.0"; a null part
              // becomes an empty string around the colon.
              return ContractOID + ":" + ContractVersion;
          }
  
          /// <summary>
          /// Standard accessor iterface function for contract verifier
          /// </summary>
          public IVerifier GetVerifier()
          {
              return _ContractVerifier;
          }
          /// <summary>
          /// Returns the writer that are needed for this contract.
          /// </summary>
          public List<IAccountingWriter> AccountingWriters
          {
              // The live list is returned, so callers that add writers change this contract's
              // writers directly.
              get { return _AccountingWriter; }
          }
  
          /// <summary>
          /// Generic method to call all verifiers, combining the result with logival "and"
          /// </summary>
          public VerifyStatus Check(VerifierData request)
          {
              // Only Patients is checked; a null request itself throws NullReferenceException
              // instead of an argument error.
              Guard.ArgumentNotNull(request.Patients, "patients"); 
  
              VerifyStatus overallResult = VerifyStatus.OK;
              // Every patient is checked even after a failure, so the verifier can record all
              // problems; the result is FAILED if any single patient failed.
              if (_ContractVerifier != null)
                  for (int i = 0; i < request.Patients.Count; i++)
                  {
                      if (_ContractVerifier.Check(request, i) == VerifyStatus.FAILED)
                          overallResult = VerifyStatus.FAILED;
                  }
              else
                  throw new VerifierException("No Verifier specified for contract with OID " + this.GetContractOID() + " in Version " + this.GetContractVersion() + "!");
  
              return overallResult;
          }
  
          /// <summary>
          /// Generic methode to check if all needed patient data are available.
          /// </summary>
          public VerifyStatus CheckPatientData(VerifierData data)
          {
              // Same aggregation as Check: all patients are visited and any FAILED makes the
              // overall result FAILED.
              Guard.ArgumentNotNull(data.Patients, "patients"); 
  
              VerifyStatus overallResult = VerifyStatus.OK;
              if (_ContractVerifier != null)
                  for (int i = 0; i < data.Patients.Count; i++)
                  {
                      if (_ContractVerifier.CheckPatientData(data, i) == VerifyStatus.FAILED)
                          overallResult = VerifyStatus.FAILED;
                  }
              else
                  throw new VerifierException("No Verifier specified for contract with OID " + this.GetContractOID() + " in Version " + this.GetContractVersion() + "!");
  
              return overallResult;
          }
  
          /// <summary>
          /// Generic method to check if all needed Leistung data was given.
          /// </summary>
          public VerifyStatus CheckLeistungen(VerifierData data)
          {
              // Same aggregation as Check, applied to the service data of each patient.
              Guard.ArgumentNotNull(data.Patients, "patients"); 
  
              VerifyStatus overallResult = VerifyStatus.OK;
              if (_ContractVerifier != null)
                  for (int i = 0; i < data.Patients.Count; i++)
                  {
                      if (_ContractVerifier.CheckLeistungen(data, i) == VerifyStatus.FAILED)
                          overallResult = VerifyStatus.FAILED;
                  }
              else
                  throw new VerifierException("No Verifier specified for contract with OID " + this.GetContractOID() + " in Version " + this.GetContractVersion() + "!");
  
              return overallResult;
          }
  
          /// <summary>
          /// Generic method to check if all needed verordnungs data were given.
          /// </summary>
          public VerifyStatus CheckVerordnungsData(VerifierData data)
          {
              // Same aggregation as Check, applied to the prescription data of each patient.
              Guard.ArgumentNotNull(data.Patients, "patients");
  
              VerifyStatus overallResult = VerifyStatus.OK;
              if (_ContractVerifier != null)
                  for (int i = 0; i < data.Patients.Count; i++)
                  {
                      if (_ContractVerifier.CheckVerordnungsData(data, i) == VerifyStatus.FAILED)
                          overallResult = VerifyStatus.FAILED;
                  }
              else
                  throw new VerifierException("No Verifier specified for contract with OID " + this.GetContractOID() + " in Version " + this.GetContractVersion() + "!");
  
              return overallResult;
          }
      }
  }
