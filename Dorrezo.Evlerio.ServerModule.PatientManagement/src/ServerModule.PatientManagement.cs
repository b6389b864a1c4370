/*
 * Exposes patient-related operations as SOAP web-service methods. Each method opens its own
 * DbContext in a using block, builds one or more data-access objects on that context, hands the
 * work to them and lets the context be disposed on return. Most patient lookups are bound to the
 * organisation of World.Instance.CurrentUser, while some use the constructor without an
 * organisation ID or resolve the organisation themselves. Most failures are rethrown as
 * SoapException carrying the original message and exception type name, but the merge methods
 * return a PatientMergeStatus and log the error instead. Several writes run inside an explicit
 * transaction, and the easy-form, x-ray-book and prescription saves also keep a linked patient
 * record entry in step with the saved object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.PatientManagement.SmartObjects;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Dal.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Dal.Appointments;
using Dorrezo.Evlerio.Dal.Common;
using Dorrezo.Evlerio.Dal.ContractManagement;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.Medication;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Dal.Telematik;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Util;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.PatientManagement
{
  /// <summary>
  /// The WebService attribute publishes the class under the service name PatientManagementService.
  /// The Policy attribute applies the Web Services Enhancements policy named ServerPolicy to its
  /// messages. The class declares no fields, so calls share no state except the global
  /// World.Instance.
  /// </summary>
  [WebService(Namespace = "http://dorrezo.de/p4m", Name = "PatientManagementService")]
  [Policy("ServerPolicy")]
  public class PatientManagementService : IPatientManagementService, IDisposable
  {

    /// <summary>
    /// Holt die Patientenliste für den Organisationsuser.
    /// </summary>
    /// <returns>Die Patientenliste.</returns>
    public Patient[] GetPatientList()
    {
      // The try encloses the using block, so a failure while creating the context or reading
      // World.Instance.CurrentUser is converted to a SoapException as well, not only failures from
      // the data layer.
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          // The data access is bound to the current user's organisation ID. If CurrentUser or its
          // Organisation is null, this property chain throws a NullReferenceException, and the
          // catch below turns it into a SoapException.
          DataAccessPatient dap = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
          return dap.GetPatientList();
        }
      }
      catch (Exception e)
      {
        // Only e.Message and the short type name (as the fault code's qualified name) reach the
        // client. No inner exception is passed to the SoapException, so the stack trace and inner
        // exceptions are not carried over. Most methods in this class use this same conversion.
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Erstelle einen neuen Patienten.
    /// </summary>
    /// <param name="patient">Die neuen Patientendaten.</param>
    /// <returns>Den gerade gespeicherten Patienten.</returns>
    public Patient CreateNewPatient(Patient patient)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // BeginTransaction runs before the try. An exception thrown while opening the transaction
        // therefore propagates unwrapped instead of as a SoapException, and no Rollback is
        // attempted for it.
        context.BeginTransaction();

        try
        {
          DataAccessPatient dap = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
          // The caller receives the object returned by the data layer, not the argument passed in.
          Patient newPatient = dap.CreateNewPatient(patient);

          // Commit runs only after CreateNewPatient has returned. Any exception before this point
          // reaches the catch, which rolls the transaction back before rethrowing.
          context.Commit();

          return newPatient;
        }
        catch (Exception e)
        {
          // Rollback runs before the SoapException is built, so the transaction is undone even
          // though the client only sees the converted fault.
          context.Rollback();
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Aktualisiert die Stammdaten eines Patienten.
    /// </summary>
    /// <param name="patient">Die aktualisierten Patientendaten.</param>
    /// <returns>Den aktualisierten Patienten.</returns>
    public Patient UpdatePatientData(Patient patient)
    {
      // No transaction is begun here, so the update runs on the context as it is.
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatient dap = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
          dap.UpdatePatientData(patient);

          // The same instance that was passed in is returned, including any changes
          // UpdatePatientData made to it.
          return patient;
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Aktualisiert die Stammdaten eines Patienten und der KVK sofern diese vorhanden ist.
    /// Ist im Objekt <paramref name="patient"/> eine KVK enthalten, welche noch nicht existiert wird diese neu gespeichert.
    /// </summary>
    /// <param name="patient">Die Stammdaten des Patienten sowie optional die KVK.</param>
    public Patient UpdatePatientAndKvkData(Patient patient)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // Both data-access objects share one context. The patient update and the KVK insert or
        // update therefore take part in the same transaction opened below.
        DataAccessPatient dap = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
        DataAccessKvk dak = new DataAccessKvk(context);

        try
        {
          // BeginTransaction sits inside the try. For that reason the catch checks InTransaction
          // before rolling back: if the failure happened before a transaction was open, there is
          // nothing to roll back.
          context.BeginTransaction();
          dap.UpdatePatientData(patient);

          // KVK soll im "Single Mode" am Patienten hängen (also maximal 1 XKVK).
          // Diese ist IMMER zu speichern, egal, an welcher Stelle im ärztlichen
          // Graphen sie geändert wurde.
          if (patient.KVK != null)
          {
            // IsNew chooses insert or update. For a new card the patient ID is copied onto it
            // first. The ID returned by InsertKVK is then written back, so the returned patient
            // carries the stored card's ID. For example, a new card on patient 42 gets PatientID
            // 42 and then whatever KVKID the insert produced.
            if (patient.KVK.IsNew)
            {
              patient.KVK.PatientID = patient.PatientID;
              patient.KVK.KVKID = dak.InsertKVK(patient.KVK);
            }
            else
            {
              // A card that is not new is updated in place. Its PatientID is left as supplied.
              dak.UpdateKVK(patient.KVK);
            }
          }

          // A single commit covers both the patient update and the KVK write. A failure in either
          // leaves neither applied, through the rollback in the catch.
          context.Commit();
          return patient;
        }
        catch (Exception e)
        {
          // InTransaction is false when the exception came from BeginTransaction itself. In that
          // case Rollback is skipped and only the SoapException is thrown.
          if (context.InTransaction)
          {
            context.Rollback();
          }

          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Setzt den HzV- und VFAP- Status.
    /// </summary>
    /// <param name="patient">Der Patient.</param>
    public void SetHzVFAPState(Patient patient)
    {
      // Runs without a transaction. The data layer receives the whole patient object and reads
      // from it whatever state it needs.
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatient dap = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
          dap.SetHzVFAPState(patient);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Löschen eines Patienten.
    /// </summary>
    /// <param name="patientId">Id des Patienten. </param>
    public void DeletePatient(long patientId)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // Deleting runs inside a transaction, so everything DeletePatient does on this context is
        // committed together or rolled back together.
        context.BeginTransaction();

        try
        {
          DataAccessPatient dap = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
          // Only the ID is passed. The data access is still bound to the current user's
          // organisation through its constructor.
          dap.DeletePatient(patientId);

          context.Commit();
        }
        catch (Exception e)
        {
          // Rollback runs before the exception is converted, so a partly completed delete is
          // undone.
          context.Rollback();
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Findet KVK anhand der KVKId, CostCenterId, Name, Vorname, Geburtsdatum, IK, VK-Nr oder MembershipID.
    /// </summary>
    /// <param name="kvkID">Die KvkId (Versichertenkarte).</param>
    /// <param name="costCenterId">Die Kostenstellen-Id.</param>
    /// <param name="name">Der Name (Nachname) des Patienten.</param>
    /// <param name="firstName">Der Vorname des Patienten.</param>
    /// <param name="birthDate">Das Geburtsdatum des Patienten.</param>
    /// <param name="ik">Die IK (Identifikationsnummer, welche jede Krankenkasse besitzt).</param>
    /// <param name="vknr">Die Versicherungsnummer der Versicherungsnehmers.</param>
    /// <param name="memberID">Die Versicherungsnummer/Krankenkassenbezeichnung des Versicherten</param>
    /// <param name="mode"> Bestimmt den Vergleichsmodus.</param>
    /// <returns>Eine KVK-Liste.</returns>
    public KVK[] FindKvk(long? kvkID,
                                 long costCenterId,
                                 string name,
                                 string firstName,
                                 string birthDate,
                                 string ik,
                                 string vknr,
                                 string memberID,
                                 int mode)
    {
      // Unlike most methods here, this one has no try/catch. Exceptions reach the SOAP layer as
      // thrown, not converted to SoapException. The mode value is passed through unchanged, and
      // its meaning is defined in the data layer.
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // The nullable kvkID and all string filters are forwarded as received, so null or empty
        // values are left for FindKvk to handle.
        return new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID).FindKvk(kvkID, costCenterId, name, firstName, birthDate, ik, vknr, memberID, mode);
      }
    }

    /// <summary>
    /// Sucht die Untersammelstellennummer und IK's zur Obersammelstellennummer.
    /// </summary>
    /// <param name="VkNr">Zu suchende Nummer.</param>
    /// <returns>Ein String-Array gefüllt mit den IK's.</returns>
    public string[] FindSubVkNrIk(string VkNr)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // The VkNr argument is forwarded unchanged. There is no try/catch, so failures are not
        // converted.
        return new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID).FindSubVkNrIk(VkNr);
      }
    }

    /// <summary>
    /// Findet die alternativen Patienten Daten anhand der übergebenen Werte.
    /// </summary>
    /// <param name="altName">Der alternative Name des Patienten.</param>
    /// <param name="altFirstName">Der alternative Vorname des Patienten.</param>
    /// <param name="altAddress">Die alternative Adresse des Patienten.</param>
    /// <param name="altAddressCode">Der postalischen Adreßschlüssel (adressCode)</param>
    /// <param name="altCity">Die alternative Stadt des Patienten.</param>
    /// <param name="altZipCode">Die alternative Postleitzahl des Patienten.</param>
    /// <param name="mode">Bestimmt den VergleichsModus.</param>
    /// <returns>Ein DataSet mit alternativen Patienten Daten.</returns>
    public DataSet FindAlternativePatientData(string altName,
                                              string altFirstName,
                                              string altAddress,
                                              string altAddressCode,
                                              string altCity,
                                              string altZipCode,
                                              int mode)
    {
      // All alternative-address filters and the mode are forwarded unchanged to the data layer.
      // There is no try/catch.
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        return new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID).FindAlternativePatientData(altName, altFirstName, altAddress, altAddressCode, altCity, altZipCode, mode);
      }
    }

    /// <summary>
    /// Findet Patienten nach Kostenstellen-Id, PatientId, PatientName, Vorname, Adresse, Zuletzt gesehen,
    /// Stadt, Postleitzal, Email und Geburtsdatum.
    /// </summary>
    /// <param name="costCenterId">Die Kostenstellen-Id.</param>
    /// <param name="patientId">Die PatientId.</param>
    /// <param name="patientName">Der PatientName.</param>
    /// <param name="firstName">Der Vorname des Patienten.</param>
    /// <param name="address">Der Adresse des Patienten.</param>
    /// <param name="lastSeen">Zuletzt gesehen.</param>
    /// <param name="patientSince">Patient seit.</param>
    /// <param name="country">Das Land des Patienten.</param>
    /// <param name="city">Die Stadt des Patienten.</param>
    /// <param name="zipCode">Die Postleitzahl des Patienten.</param>
    /// <param name="emailPrivate">Die E-Mail-Adresse (privat).</param>
    /// <param name="birthDate">Das Geburtsdatum des Patienten.</param>
    /// <param name="mode">Bestimmt den Vergleichsmodus.</param>
    /// <param name="versichertenID">Die eindeutige Identifikationsnummer der Versichertenkarte</param>
    /// <returns>Eine Liste von Patienten.</returns>
    public Patient[] FindPatient(long costCenterId,
                                                 long? patientId,
                                                 string patientName,
                                                 string firstName,
                                                 string address,
                                                 DateTime? lastSeen,
                                                 DateTime? patientSince,
                                                 string country,
                                                 string city,
                                                 string zipCode,
                                                 string emailPrivate,
                                                 string birthDate,
                                                 int mode,
                                                 string versichertenID = null)
    {
      // Resolves the organisation in a way that also works without a logged-in user, then runs the
      // search bound to that organisation.
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // Stays 0 in three cases: there is no current user and no organisation owns the given cost
        // center; there is no current user, costCenterId is 0 or negative, and there are no
        // organisations; or the organisation list is empty.
        long organisationID = 0;

        // When a user is logged in, that user's organisation is always used, even if costCenterId
        // belongs to a different organisation.
        if (World.Instance.CurrentUser != null)
        {
          organisationID = World.Instance.CurrentUser.Organisation.ID;
        }
        else if (costCenterId > 0)
        {
          // Without a user, a positive cost center ID is looked up among all organisations' cost
          // centers. The first organisation that owns it wins. For example, if cost center 7 is
          // listed under organisation 3, organisationID becomes 3.
          bool hasFoundCostCenter = false;

          foreach (Organisation organisation in World.Instance.Organisations)
          {
            foreach (var costCenter in organisation.CostCenters)
            {
              if (costCenter.ID.Equals(costCenterId))
              {
                // The flag lets the outer loop stop too, because the inner break only leaves the
                // cost-center loop.
                hasFoundCostCenter = true;
                organisationID = organisation.ID;
                break;
              }
            }

            if (hasFoundCostCenter)
            {
              break;
            }
          }
        }
        else
        {
          // Reached only when there is no user and costCenterId is 0 or negative. The first
          // organisation in the list is then used as the default.
          if (World.Instance.Organisations != null)
          {
            if (World.Instance.Organisations.Length > 0)
            {
              organisationID = World.Instance.Organisations[0].ID;
            }
          }
        }

        // The resolved organisationID, which may be 0, binds the data access. versichertenID
        // defaults to null when the caller omits it.
        return new DataAccessPatient(context, organisationID).FindPatient(costCenterId,
                                                                          patientId,
                                                                          patientName,
                                                                          firstName,
                                                                          address,
                                                                          lastSeen,
                                                                          patientSince,
                                                                          country,
                                                                          city,
                                                                          zipCode,
                                                                          emailPrivate,
                                                                          birthDate,
                                                                          mode,
                                                                          versichertenID);
      }
    }

    /// <summary>
    /// Findet Patienten nach Kostenstellen-Id, PatientId, PatientName, Vorname, Adresse, Zuletzt gesehen,
    /// Stadt, Postleitzal, Email und Geburtsdatum.
    /// </summary>
    /// <param name="costCenterId">Die Kostenstellen-Id.</param>
    /// <param name="patientId">Die PatientId.</param>
    /// <param name="patientName">Der PatientName.</param>
    /// <param name="firstName">Der Vorname des Patienten.</param>
    /// <param name="address">Der Adresse des Patienten.</param>
    /// <param name="lastSeen">Zuletzt gesehen.</param>
    /// <param name="patientSince">Patient seit.</param>
    /// <param name="country">Das Land des Patienten.</param>
    /// <param name="city">Die Stadt des Patienten.</param>
    /// <param name="zipCode">Die Postleitzahl des Patienten.</param>
    /// <param name="emailPrivate">Die E-Mail-Adresse (privat).</param>
    /// <param name="birthDate">Das Geburtsdatum des Patienten.</param>
    /// <param name="mode">Bestimmt den Vergleichsmodus.</param>
    /// <returns>Ein DataSet mit Patienten.</returns>
    public DataSet FindPatientDSLong(long costCenterId,
                                                 long? patientId,
                                                 string patientName,
                                                 string firstName,
                                                 string address,
                                                 DateTime? lastSeen,
                                                 DateTime? patientSince,
                                                 string country,
                                                 string city,
                                                 string zipCode,
                                                 string emailPrivate,
                                                 string birthDate,
                                                 int mode)
    {
      // Takes the same filters as FindPatient but returns a DataSet through FindPatientUseDataSet.
      // It needs a logged-in user, has no organisation fallback and does not accept
      // versichertenID.
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          // Failures, including a missing current user, are caught below and converted to
          // SoapException.
          return new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID).FindPatientUseDataSet(costCenterId,
                                                                          patientId,
                                                                          patientName,
                                                                          firstName,
                                                                          address,
                                                                          lastSeen,
                                                                          patientSince,
                                                                          country,
                                                                          city,
                                                                          zipCode,
                                                                          emailPrivate,
                                                                          birthDate,
                                                                          mode);
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Findet Patienten nach Kostenstellen-Id, Spaltenliste, Suchanweisung.
    /// </summary>
    /// <param name="costCenterId">Kostenstellen-id</param>
    /// <param name="columnList">Spaltenliste (Patient.ID, Patient.PatientName...)</param>
    /// <param name="searchExpression">SQL search expression</param>
    /// <returns>DataSet mit Daten</returns>
    public DataSet FindPatientDS(long costCenterId, string columnList, string searchExpression)
    {
      // The column list and the search expression are forwarded to the data layer as strings,
      // without any change. How they are used in the query is decided there.
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          return new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID).FindPatientDS(costCenterId, columnList, searchExpression);
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Findet Patienten nach Kostenstellen-Id, Spaltenliste, Suchanweisung.
    /// </summary>
    /// <param name="Parameters">Suchparameter die an das DAL geschickt werden</param>
    /// <returns>DataSet mit Daten</returns>
    public DataSet FindPatientPaging(SearchParameter[] Parameters)
    {
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          // The SearchParameter array is passed through unchanged. Paging and filtering are both
          // performed by FindPatientPaging in the data layer.
          return new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID).FindPatientPaging(Parameters);
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Liefert den Checksum der Wartezimmerliste zurück.
    /// </summary>
    /// <returns>Checksum als string</returns>
    public string GetWaitingRoomChecksum()
    {
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          // Uses the general DataAccessCommon, not the patient data access. This call therefore
          // does not read the current user's organisation.
          DataAccessCommon dacommon = new DataAccessCommon(context);
          // Returns whatever GetTableChecksum computes for the table identified by
          // ChecksumTableIdent.WaitingRoom, as a string.
          return dacommon.GetTableChecksum(ChecksumTableIdent.WaitingRoom);
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Findet Kontakte(Patienten) nach Kostenstellen-Id, Spaltenliste, Suchanweisung.
    /// </summary>
    /// <param name="Parameters">Suchparameter die an das DAL geschickt werden</param>
    /// <returns>DataSet mit Daten</returns>
    public DataSet FindContactPaging(SearchParameter[] Parameters)
    {
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          // Works like FindPatientPaging but calls FindContactPaging on the same
          // organisation-bound data access.
          return new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID).FindContactPaging(Parameters);
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Passes the detail object to the data layer and returns the PatientWaitingRoomDetail that
    /// comes back. Any exception is converted to SoapException.
    /// </summary>
    public PatientWaitingRoomDetail GetPatientWREntriesCount(PatientWaitingRoomDetail details) 
    {
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          return new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID).GetPatientWREntriesCount(details);
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Sucht die angegebene PLZ heraus
    /// </summary>
    /// <param name="zipCode">PLZ</param>
    /// <returns>Ob die PLZ gefunden wurde</returns>
    public bool FindZipCode(string zipCode)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // Returns the data layer's boolean unchanged. There is no try/catch, so failures are not
        // converted.
        return new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID).FindZipCode(zipCode);
      }
    }

    /// <summary>
    /// Holt den Patienten anhand der PatientenID
    /// </summary>
    /// <param name="patientID">Id des Patienten</param>
    /// <returns>Den Patienten</returns>
    public Patient GetPatientByID(long patientID)
    {
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          // Uses the DataAccessPatient constructor that takes only the context. Unlike most
          // methods here, it does not read World.Instance.CurrentUser.
          return new DataAccessPatient(context).GetPatientByID(patientID);
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Holt den Patienten anhand der PatientenID, inklusive der PatientenLinks
    /// </summary>
    /// <param name="patientID">Id des Patienten</param>
    /// <returns>Den Patienten</returns>
    public Patient GetFullPatientByID(long patientID) {
      // Builds a patient with its links and permanent diagnoses attached. All three loads share
      // one context.
      try {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())  {
          DataAccessPatient dataAccessPatient = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
          DataAccessPatientLink dataAccessPatientLinks = new DataAccessPatientLink(context);
          ScheinDataAccess scheinDataAccess = new ScheinDataAccess(context);
          PermanentDiagnosisData diagnosisData = new PermanentDiagnosisData(context);

          // If GetFullPatientByID returns null, the assignments on the next lines throw a
          // NullReferenceException, which the catch turns into a SoapException.
          Patient completePatient = dataAccessPatient.GetFullPatientByID(patientID);
          // Links are read by the requested ID and stored on the loaded patient object.
          completePatient.PatientLinks = dataAccessPatientLinks.GetPatientLinks(patientID);
          // Diagnoses are read by the loaded patient's own PatientID, not by the patientID
          // argument.
          completePatient.PermanentDiagnoses = diagnosisData.GetPermanentDiagnosisByPatient(completePatient.PatientID);
          
          return completePatient;
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Liefert die Beziehungen (Verwandte, Eltern usw.) zu dem angegebenen Patienten
    /// </summary>
    public Relation[] GetRelations(long patientID)
    {
      // Relations, employments and treatment relations are read through DataAccessContact, which
      // gets only the context. None of these three methods has a try/catch.
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        DataAccessContact dataAccess = new DataAccessContact(context);
        return dataAccess.GetRelations(patientID);
      }
    }

    /// <summary>
    /// Liefert die Beschäftigungen zu einem Patienten zurück
    /// </summary>
    public Employment[] GetEmployments(long patientID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        DataAccessContact dataAccess = new DataAccessContact(context);
        return dataAccess.GetEmployments(patientID);
      }
    }

    /// <summary>
    /// Liefert die Behandlungen zu einem Patienten zurück
    /// </summary>
    public TreatmentRelation[] GetTreatmentRelations(long patientID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        DataAccessContact dataAccess = new DataAccessContact(context);
        return dataAccess.GetTreatmentRelations(patientID);
      }
    }

    /// <summary>
    /// Holt eine Patientenliste nach ExternalPatientKey
    /// </summary>
    public Patient[] GetPatientsByExternalKey(long costCenterId, string externalPatientKey)
    {
      // Runs the external-key lookup bound to the current user's organisation.
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatient dal = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
          // The organisation ID is supplied twice: once through the constructor and once more as
          // an argument, taken from GetOrganisationIdFromCurrentPatient. The helper throws when
          // the organisation cannot be determined.
          return dal.GetPatientsByExternalKey(costCenterId, externalPatientKey, GetOrganisationIdFromCurrentPatient());
        }
        catch (Exception e)
        {
          // This method sends e.ToString() and the full type name, including the namespace, to the
          // client. The client therefore receives the stack trace and inner exceptions as text,
          // unlike the e.Message and short name used elsewhere.
          throw new System.Web.Services.Protocols.SoapException(
            e.ToString(), new System.Xml.XmlQualifiedName(e.GetType().ToString()));
        }
      }
    }

    /// <summary>
    /// Returns the current user's organisation ID, checking each link of the chain for null.
    /// Without a user or organisation the value stays -1, and a plain Exception is thrown. For
    /// example, no logged-in user gives -1, which throws. An organisation with ID 0 passes the
    /// check.
    /// </summary>
    private long GetOrganisationIdFromCurrentPatient()
    {
      long organisationId = -1;

      if (World.Instance != null
        && World.Instance.CurrentUser != null
        && World.Instance.CurrentUser.Organisation != null)
      {
        organisationId = World.Instance.CurrentUser.Organisation.ID;
      }

      // Any negative ID is rejected, including a negative ID actually stored on the organisation,
      // not only the -1 default.
      if (organisationId < 0)
      {
        throw new Exception("Die Organisation ist nicht bekannt");
      }

      return organisationId;
    }

    /// <summary>
    /// Fügt einen externen Schlüssel für einen Patienten hinzu.
    /// </summary>
    public void CreateExternalPatientKey(long patientID, ExternalPatientKey externalPatientKey, long? CostCenterID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        DataAccessPatient dal = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
        // The key object is unpacked into its value and its IsDefaultForXDTConnection flag. A null
        // externalPatientKey throws here, unconverted, because this method has no try/catch.
        dal.CreateExternalPatientKey(patientID, externalPatientKey.ExternalPatientKeyValue, CostCenterID, externalPatientKey.IsDefaultForXDTConnection);
      }
    }

    /// <summary>
    /// Löscht den angegebenen Patientenschlüssel
    /// </summary>
    public void DeleteExternalPatientKey(long patientID, ExternalPatientKey externalPatientKey, long? CostCenterID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        DataAccessPatient dal = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
        // Deletion passes both the key's value and its ID along with the nullable cost center. The
        // data layer decides which of them identifies the row.
        dal.DeleteExternalPatientKey(patientID, externalPatientKey.ExternalPatientKeyValue, externalPatientKey.ExternalPatientKeyID, CostCenterID);
      }
    }

    /// <summary>
    /// Fügt einen externen Schlüssel für diese Kostenstelle hinzu, falls noch nicht
    /// </summary>
    public void CreateExternalPatientKeyIfNecessary(Patient patientToUse, bool ignoreCostCenter)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        DataAccessPatient dal = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
        // The third argument to the data layer is always false from this service method. Callers
        // can only choose ignoreCostCenter.
        dal.CreateExternalPatientKeyIfNecessary(patientToUse, ignoreCostCenter, false);
      }
    }

    /// <summary>
    /// Schreibt Datensätze für alle Patienten, die bis dato keinen Wert in der ExternalPatientKey-Tabelle stehen haben in die ExternalPatientKey-Tabelle.
    /// </summary>
    public void FillUpExternalPatientKeys(long CostCenterId, bool ignoreCostCenter)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        DataAccessPatient dal = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
        // Delegates the bulk fill for the given cost center to the data layer. It runs without a
        // transaction and without exception conversion.
        dal.FillUpExternalPatientKeys(CostCenterId, ignoreCostCenter);
      }
    }

    /// <summary>
    /// Holt das Geschlecht anhand des Vornamens aus dem Vornamenkatalog
    /// </summary>
    public GenderDef GetGenderFromFirstName(string firstName)
    {
      try
      {
        // The null check sits inside the try, so a null name reaches the client as a SoapException
        // whose fault code names ArgumentNullException. An empty string passes the check.
        if (firstName == null)
        {
          throw new ArgumentNullException("firstName");
        }

        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          DataAccessPatient dal = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
          return dal.GetGenderFromFirstName(firstName);
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Liefert allen zugehörigen Informationen zum angegebenen Patienten (einschl. Beziehungen usw.)
    /// </summary>
    /// <remarks>In diesem Sinn also ein "Vollabbild" des Patienten in seiner uns bekannten Umgebung</remarks>
    public PatientData GetCompletePatient(long patientId, long costCenterId)
    {
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          // Loads the patient data with completeData set to true, which also fills
          // PatientParticipations, then adds patient-cluster data where a contract calls for it.
          PatientData completeData = GetPatientData(patientId, costCenterId, true, context);
          if (completeData != null)
          {
            if (completeData.PatientParticipations != null && completeData.PatientParticipations.Count > 0)
            {
              // Each participation's contract is looked up for this cost center, by its
              // identifying contract name, as of today. Participations whose contract is not
              // found, or lacks the software function, are skipped.
              foreach (Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation participation in completeData.PatientParticipations)
              {
                IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(costCenterId, participation.IdentifyingContractName, DateTime.Today);
                if (contract != null)
                {
                  if (contract.hasSoftwareFunctionGenerally(costCenterId, "VSST1129")) // Patientensteuerung
                  {
                    // Cluster data is requested only when the contract defines a PatientCluster.
                    // If several participations qualify, each one issues the same request and
                    // overwrites PatientenCluster, so the last match wins.
                    if (contract.PatientCluster != null)
                    {
                      // do a request for PatientCluster
                      PatientClusterRequest requestPatClusterData = new PatientClusterRequest();
                      requestPatClusterData.CostCenterId = costCenterId;
                      // The window runs from the same calendar day twelve months ago up to today.
                      // For example, a call on the 15th of a month covers from the 15th of that
                      // month a year earlier to today.
                      requestPatClusterData.From = DateTime.Today.AddMonths(-12);
                      requestPatClusterData.PatientId = patientId;
                      requestPatClusterData.Until = DateTime.Today;
                      // PatientClusterGetList is this class's own public method. It opens its own
                      // DbContext rather than using the context held here, and converts its own
                      // failures to SoapException.
                      PatientClusterResponse response = PatientClusterGetList(requestPatClusterData);
                      completeData.PatientenCluster = response.Data;
                    }                    
                  }
                }
              }
            }
          }
          return completeData;
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Fällt Patienten anhand der PatientId, ProfItems und CostCenterId
    /// </summary>
    private static PatientData GetPatientData(long patientId, long costCenterId, bool completeData, Dorrezo.Common.Data.DbContext context)
    {
      // Collects a patient's data into one PatientData using several data-access objects on the
      // caller's context. It needs World.Instance.CurrentUser, because the patient access is bound
      // to that user's organisation. costCenterId is used only when completeData is true.
      PatientData patData = new PatientData();
      DataAccessPatient dap = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
      ScheinDataAccess scheinData = new ScheinDataAccess(context);
      PermanentDiagnosisData diagnosisData = new PermanentDiagnosisData(context);
      MedicationDatabaseAccess medication = new MedicationDatabaseAccess(context);
      DataAccessPracticeFee practiceFeeData = new DataAccessPracticeFee(context);
      DataAccessAppointment appointmentData = new DataAccessAppointment(context);

      // The patient is loaded first because the practice-fee lookup below takes the patient
      // object, not its ID. Links added later are attached to this same instance.
      Patient patient = dap.GetFullPatientByID(patientId);
      patData.Patient = patient;

      patData.PermanentDiagnosis = diagnosisData.GetPermanentDiagnosisByPatient(patientId);
      
      patData.ContinuousMedication = medication.FindContinuousMedicationsByPatientID(patientId);

      // The second argument to GetNonAccountedScheineByPatient is fixed to false here.
      patData.NonAccountedScheine = scheinData.GetNonAccountedScheineByPatient(patientId, false);
      // Whatever collection GetAllPracticeFeesForPatient returns is copied into a new List for the
      // PatientData property.
      patData.PracticeFee = new List<Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee>(practiceFeeData.GetAllPracticeFeesForPatient(patient));

      patData.Appointments = appointmentData.GetAppointmentsByPatientID(patientId);

      // In PatientData.xml steht abgebildet, welche Daten von dieser Funktion alles gefüllt werden sollen, wenn completeData = true
      if (completeData) 
      {
        ContractDataAccess dataAccessContract = new ContractDataAccess(context);
        DataAccessPatientLink dataAccessPatientLinks = new DataAccessPatientLink(context);

        // Participations are filtered by DateTime.Now, so the time of day takes part in the check.
        // The caller's contract lookup uses DateTime.Today instead.
        patData.PatientParticipations = dataAccessContract.GetPatientParticipationsActiveAtSpecificTime(patientId, costCenterId, DateTime.Now);
        // Links are stored on the Patient inside patData, not on patData itself.
        patient.PatientLinks = dataAccessPatientLinks.GetPatientLinks(patientId);
      }
      return patData;
    }

    /// <summary>
    /// Findet alle Befreiungstatus für den angegebenen Patienten.
    /// </summary>
    /// <param name="patientId">ID des Patienten</param>
    /// <param name="date">Datum</param>
    public Exemption[] GetPatientExemptions(long patientId, DateTime date)
    {
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          DataAccessExemptionMechanism dam = new DataAccessExemptionMechanism(context);
          // The data layer's result is converted to an array for the SOAP response.
          return dam.GetPatientExemptions(patientId, date).ToArray();
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    public PatientData GetPatientDetailInformations(long patientId)
    {
      PatientData patData = new PatientData();
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          // Passes cost center 0 and completeData false, so only the basic set is filled and
          // costCenterId plays no role. The returned object comes from GetPatientData, not from
          // the local patData.
          return GetPatientData(patientId, 0, false, context);
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    /// <summary>
    /// Einfügen eines Patienten und einer Krankversicherung.
    /// </summary>
    /// <param name="patient">Patient mit Kasse.</param>
    /// <returns>Der eingefügte Patient.</returns>
    public Patient InsertPatientAndKvk(Patient patient)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // Inserts the patient and, when one is attached, the KVK in one transaction.
        // BeginTransaction runs outside the try.
        context.BeginTransaction();
        
        try
        {
          DataAccessPatient dap = new DataAccessPatient(context, World.Instance.CurrentUser.Organisation.ID);
          DataAccessKvk dak = new DataAccessKvk(context);
          // The argument is replaced by the object CreateNewPatient returns. The KVK checked below
          // is therefore the one on that returned object.
          patient = dap.CreateNewPatient(patient);

          // Unlike UpdatePatientAndKvkData, the card is always inserted as new here, with no IsNew
          // check. It is tied to the new patient's ID, and its own generated ID is written back.
          if (patient.KVK != null)
          {
            patient.KVK.PatientID = patient.PatientID;
            patient.KVK.KVKID = dak.InsertKVK(patient.KVK);
          }

          // A single commit covers both inserts. If the KVK insert fails, the patient insert is
          // rolled back too.
          context.Commit();

          return patient;
        }
        catch (Exception e)
        {
          context.Rollback();
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Speichert die Betreuung zwischen Arzt und Patient.
    /// </summary>
    /// <param name="patientCareProvider">Die Betreuung zwischen Arzt und Patient.</param>
    public void SavePatientCareProvider(PatientCareProvider patientCareProvider)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // The care-provider save runs inside its own transaction, committed on success and rolled
        // back before the SoapException is thrown.
        context.BeginTransaction();
        
        try
        {
          DataAccessPatientCareProvider dap = new DataAccessPatientCareProvider(context);
          dap.SavePatientCareProvider(patientCareProvider);

          context.Commit();
        }
        catch (Exception e)
        {
          context.Rollback();
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Ladet die Patienten Betreuerrelationen anhand der UserId.
    /// </summary>
    /// <param name="userId">Die UserId.</param>
    /// <returns>Eine Liste mit Patienten Betreuungsrelationen</returns>
    public PatientCareProvider[] GetPatientCareProviderList(long userId)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatientCareProvider dap = new DataAccessPatientCareProvider(context);
          // The user's care-provider relations are converted to an array for the response.
          return dap.GetPatientCareProviderList(userId).ToArray();
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Gibt alle patientIds für einen Betreuer zurück.
    /// </summary>
    /// <param name="costCenterId">Die CostCenterId des Betreuers.</param>
    public long[] GetPatientIdListByCostCenter(long costCenterId)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatientCareProvider dap = new DataAccessPatientCareProvider(context);
          // The data layer's patient IDs for the cost center are returned as an array.
          return dap.GetPatientIdListByCostCenter(costCenterId).ToArray();
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Form data and entry types are read through the DataAccessPatient constructor without an
    /// organisation ID. The request object is passed on unchanged.
    /// </summary>
    public PatientFormulars GetPatientFormulars(PatientFormularsRequest r)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatient data = new DataAccessPatient(context);
          return data.GetPatientFormulars(r);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public EntryType[] GetPatientFormularEntryTypes(PatientFormularsRequest r)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatient data = new DataAccessPatient(context);
          return data.GetPatientFormularEntryTypes(r);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Returns the colour values the data layer reports for patients. This call does not use the
    /// current user's organisation.
    /// </summary>
    public int[] GetPatientUsedColors()
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatient data = new DataAccessPatient(context);
          return data.GetPatientUsedColors();
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Adjusts the recall's state by date before saving it. The three rules are checked in order,
    /// and only the first that matches applies. If none matches, the state is saved as supplied.
    /// </summary>
    public Recall RecallToDB(Recall recall)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatientRecall dac = new DataAccessPatientRecall(context);

          // RecallState aktualisieren
          if (recall.RecallState == RecallState.Closed && recall.TargetDate >= DateTime.Today)
          {
            // Wenn der Rückruf als Abgeschlossen in der DB vorlag, nun aber wieder geöffnet werden soll
            recall.RecallState = (recall.Reminded.HasValue) ?
              RecallState.Reminded : RecallState.Open;
          }
          else if (recall.TargetDate < DateTime.Today && recall.RecallState != RecallState.Closed)
          {
            // Wenn der Rückruf fällig ist und noch nicht als Abgeschlossen in der DB vorlag
            recall.RecallState = RecallState.Closed;
          }
          else if (recall.Reminded.HasValue &&
            recall.RecallState != RecallState.OnHold &&
            recall.RecallState != RecallState.Closed && 
            recall.RecallState != RecallState.Reminded)
          {
            // Wenn gerne einmal erinnert werden soll
            recall.RecallState = RecallState.Reminded;
          }

          // The recall is saved with the adjusted state, and the object returned by the data layer
          // is passed back to the caller.
          return dac.RecallToDB(recall);
        }
        catch (Exception e)
        {          
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public Recall RecallFromDB(long recallId)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatientRecall dac = new DataAccessPatientRecall(context);
          // Reads, lists, deletes and reports recall state through DataAccessPatientRecall. Each
          // of these methods converts its failures to SoapException.
          return dac.RecallFromDB(recallId);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public RecallResponse RecallGetList(RecallRequest r)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatientRecall dac = new DataAccessPatientRecall(context);
          return dac.RecallGetList(r);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public void RecallDelete(long recallId)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatientRecall dac = new DataAccessPatientRecall(context);
          dac.RecallDelete(recallId);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public RecallResponse RecallPatientState(long patientId)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatientRecall dac = new DataAccessPatientRecall(context);
          return dac.RecallPatientState(patientId);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    /// <summary>
    /// Patientencluster Funktion über den CS Webservice abwickeln
    /// </summary>
    public PatientClusterResponse PatientClusterGetList(PatientClusterRequest r)
    {      
      // Serves cluster data by reading patient easy forms of type PatientCluster. A response with
      // no items added is returned when the data layer yields null.
      PatientClusterResponse response = new PatientClusterResponse();
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          DataAccessPatientEasyForm data = new DataAccessPatientEasyForm(context);
          PatientEasyFormRequest req = new PatientEasyFormRequest();
          req.CostCenterId = r.CostCenterId;
          req.From = r.From;
          // The request's PatientClusterId is used as the easy-form ID filter, and the cost
          // center, patient and date range are copied over.
          req.EasyFormId = r.PatientClusterId;
          req.PatientEasyFormType = PatientEasyFormType.PatientCluster;
          req.PatientId = r.PatientId;
          req.Until = r.Until;
          PatientEasyFormResponse tmp = data.PatientEasyFormGetList(req);
          if (tmp != null)
          {
            // Each stored easy form becomes one container. Its Id becomes PatientClusterId, and
            // its Data string is parsed as XML into the wrapper's PatientClusterContainer.
            foreach (var item in tmp.Data)
            {
              Dorrezo.Evlerio.Beo.PatientManagement.PatientClusterContainer c = new Dorrezo.Evlerio.Beo.PatientManagement.PatientClusterContainer();
              c.PatientClusterId = item.Id;
              c.PatientId = item.PatientId;
              c.Cluster = new Dorrezo.Evlerio.Security.Wrapper.PatientClusterContainer();
              // A parse failure in any item ends the loop. The catch then throws a SoapException,
              // and the items collected so far are not returned.
              c.Cluster.ParseXml(item.Data);              
              response.Data.Add(c);
            }
          }
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
      return response;
    }

    public PatientEasyForm PatientEasyFormToDB(PatientEasyForm patientEasyForm)
    {
      // Saves the form and then creates or updates the linked patient record entry on the same
      // context. No transaction is begun here.
      PatientEasyForm result = null;
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          // Whether this is an update is taken from the input's ID before saving, so that the
          // save's effect on the objects does not change the decision.
          bool updateEntry = patientEasyForm.Id > 0;
          result = new DataAccessPatientEasyForm(context).PatientEasyFormToDB(patientEasyForm);

          if (result != null)
          {
            // Created and Changed are set on the returned object after the save call. Created is
            // filled only when it is still DateTime.MinValue.
            if (result.Created.Equals(DateTime.MinValue))
            {
              result.Created = DateTime.Now;
            }

            if (patientEasyForm.Id > 0)
            {
              result.Changed = DateTime.Now;
            }

            // Datum in PatientRecordEntry und Datum in ErgebnisSchablone bzw. WirksamkeitsSchablone auseinander drifted manchmal, das Datum in der Schablone
            // wird vom User festgelegt, das PatientRecordEntry-Datum liegt intern, also die besseren Karten hat das erstmal der PatientRecordEntry.
            PatientRecordEntry recordEntry = null;
            PatientRecordEntryDataAccess recordEntryDA = new PatientRecordEntryDataAccess(context);
            if (updateEntry)
            {
              // For an update, the existing record entry is found by the form's ID and the input's
              // SystemEntryType. If none is found, recordEntry stays null and no record entry is
              // saved.
              recordEntry = recordEntryDA.GetPatientRecordEntryByIdEntryDetail(result.Id, patientEasyForm.SystemEntryType);
              // Datum aktualisieren, falls es geändert wurde                                
              if (recordEntry != null && result.Date > DateTime.MinValue)
              {
                // The entry is moved only when the form has a real date whose value differs from
                // the entry's insert day. For example, an entry inserted on day D for a form now
                // dated D+2 gets TimeInserted set to D+2.
                if (recordEntry.TimeInserted.Date != result.Date)
                {
                  recordEntry.TimeInserted = result.Date;
                  // The form held as the entry's detail receives the same date, so the detail and
                  // the entry agree when the entry is saved.
                  if (recordEntry.EntryDetail != null && recordEntry.EntryDetail is PatientEasyForm)
                  {
                    PatientEasyForm ec = (PatientEasyForm)recordEntry.EntryDetail;
                    ec.Date = result.Date;                    
                  }
                }
              }
            }
            else
            {
              // For a new form, a record entry is built from the input form, the entry type for
              // its SystemEntryType, the saved date used for both date arguments, and the current
              // user's ID.
              EntryTypeDataAccess entryTypeDataAccess = new EntryTypeDataAccess(context);
              EntryType easyFormEntryType = entryTypeDataAccess.GetEntryTypeBySystemEntryType(patientEasyForm.SystemEntryType);
              recordEntry = new PatientRecordEntry(
                patientEasyForm.PatientId,                
                easyFormEntryType,
                patientEasyForm,
                result.Date,
                result.Date,
                World.Instance.CurrentUser.ID,
                PatientRecordEntry.ColorMarkerDefault,
                string.Empty,
                false,
                PrgExportStatus.NoExport,
                patientEasyForm.CostCenterId,
                0,
                AccountingMode.BillingProfessional);
            }

            //Eintrag bzw. Update des PatientRecordEntry, die Schablone wird hier mit abgearbeitet, PatientEasyForm wird unverändert in den result upgedatet und zurückgegeben
            if (recordEntry != null)
            {
              // SaveEntry returns an array, and its first element is taken as the entry ID.
              // recordEntry is local, so that ID is not returned to the caller.
              long id = recordEntryDA.SaveEntry(recordEntry)[0];
              recordEntry.IdEntry = id;
            }
          }
          return result;
          
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public PatientEasyForm PatientEasyFormFromDB(long easyFormId)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          // Form reading and listing go straight through DataAccessPatientEasyForm, with each
          // failure converted to SoapException.
          return new DataAccessPatientEasyForm(context).PatientEasyFormFromDB(easyFormId);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public PatientEasyFormResponse PatientEasyFormGetList(PatientEasyFormRequest r)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          return new DataAccessPatientEasyForm(context).PatientEasyFormGetList(r);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public void PatientEasyFormDelete(long easyFormId)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          //zugehöriges Verlaufseintrag-Eintrag löschen
          PatientRecordEntryDataAccess pact = new PatientRecordEntryDataAccess(context);
          // The record entry is looked up first as an objectives form and, failing that, as an
          // effective form. At most one entry is deleted.
          PatientRecordEntry entryToDel = pact.GetPatientRecordEntryByIdEntryDetail(easyFormId, SystemEntryType.PAT_EASYFORM_OBJECTIVES);
          if (entryToDel == null)
          {
            entryToDel = pact.GetPatientRecordEntryByIdEntryDetail(easyFormId, SystemEntryType.PAT_EASYFORM_EFFECTIVE);
          }
          if (entryToDel != null)
          {
            pact.DeleteEntry(entryToDel.IdEntry);
          }

          // The form itself is deleted after its record entry. If the first delete throws, the
          // form is left in place.
          new DataAccessPatientEasyForm(context).PatientEasyFormDelete(easyFormId);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public PatientFlag PatientFlagToDB(PatientFlag patientFlag)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          // Flag save, read, list and delete go straight through DataAccessPatientFlag, with
          // failures converted to SoapException.
          return new DataAccessPatientFlag(context).PatientFlagToDB(patientFlag);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public PatientFlag PatientFlagFromDB(long patientFlagId)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          return new DataAccessPatientFlag(context).PatientFlagFromDB(patientFlagId);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public PatientFlagResponse PatientFlagGetList(PatientFlagRequest r)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          return new DataAccessPatientFlag(context).PatientFlagGetList(r);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public void PatientFlagDelete(long patientFlagId, String name)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          // Delete receives both the flag ID and a name. How the two are used is decided by the
          // data layer.
          new DataAccessPatientFlag(context).PatientFlagDelete(patientFlagId, name);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public PatientHint PatientHintToDB(PatientHint patientHint)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          // Hint save, read, list and delete go straight through DataAccessPatientHint, with
          // failures converted to SoapException.
          return new DataAccessPatientHint(context).PatientHintToDB(patientHint);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public PatientHint PatientHintFromDB(long id)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          return new DataAccessPatientHint(context).PatientHintFromDB(id);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public PatientHintResponse PatientHintGetList(PatientHintRequest r)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          return new DataAccessPatientHint(context).PatientHintGetList(r);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public void PatientHintDelete(long id)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          new DataAccessPatientHint(context).PatientHintDelete(id);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public XRayBookEntry XRayBookEntryToDB(XRayBookEntry v)
    {
      // Follows the same save-then-record-entry pattern as PatientEasyFormToDB, using the x-ray
      // entry's Date.
      XRayBookEntry result = null;
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // A null entry returns null without touching the data layer, although the context has
        // already been created.
        if (v != null)
        {
          try
          {
            // Update or insert is decided from the input's ID before the save.
            bool updateEntry = v.Id > 0;
            result = new DataAccessXRayBookEntry(context).XRayBookEntryToDB(v);

            if (result != null)
            {
              // Created is filled only when still DateTime.MinValue, and Changed only when the
              // input's ID is positive. Both are set on the returned object.
              if (result.Created.Equals(DateTime.MinValue))
              {
                result.Created = DateTime.Now;
              }

              if (v.Id > 0)
              {
                result.Changed = DateTime.Now;
              }
              

              PatientRecordEntry recordEntry = null;
              PatientRecordEntryDataAccess recordEntryDA = new PatientRecordEntryDataAccess(context);
              if (updateEntry)
              {
                // The existing record entry is looked up by the saved ID and the input's
                // SystemEntryType. It is moved only when the entry date differs from the entry's
                // insert day.
                recordEntry = recordEntryDA.GetPatientRecordEntryByIdEntryDetail(result.Id, v.SystemEntryType);
                // Datum aktualisieren, falls es geändert wurde                                
                if (recordEntry != null && result.Date > DateTime.MinValue)
                {
                  if (recordEntry.TimeInserted.Date != result.Date)
                  {
                    recordEntry.TimeInserted = result.Date;
                    // The x-ray entry held as the record entry's detail is given the same date, so
                    // the two are saved in agreement.
                    if (recordEntry.EntryDetail != null && recordEntry.EntryDetail is XRayBookEntry)
                    {
                      XRayBookEntry ec = (XRayBookEntry)recordEntry.EntryDetail;
                      ec.Date = result.Date;
                    }
                  }
                }
              }
              else
              {
                EntryTypeDataAccess entryTypeDataAccess = new EntryTypeDataAccess(context);
                EntryType easyFormEntryType = entryTypeDataAccess.GetEntryTypeBySystemEntryType(v.SystemEntryType);
                // A new record entry carries the x-ray entry as its detail, with its Date used for
                // both date arguments and the current user's ID.
                recordEntry = new PatientRecordEntry(
                  v.PatientId,
                  easyFormEntryType,
                  v,
                  result.Date,
                  result.Date,
                  World.Instance.CurrentUser.ID,
                  PatientRecordEntry.ColorMarkerDefault,
                  string.Empty,
                  false,
                  PrgExportStatus.NoExport,
                  v.CostCenterId,
                  0,
                  AccountingMode.BillingProfessional);
              }

              //Eintrag bzw. Update des PatientRecordEntry, die Schablone wird hier mit abgearbeitet, PatientEasyForm wird unverändert in den result upgedatet und zurückgegeben
              if (recordEntry != null)
              {
                // The first element of SaveEntry's result is stored as the local entry's ID.
                long id = recordEntryDA.SaveEntry(recordEntry)[0];
                recordEntry.IdEntry = id;
              }
            }

            return result;

          }
          catch (Exception e)
          {
            throw new System.Web.Services.Protocols.SoapException(
              e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
          }
        }
        else
        {
          // Reached only for null input. result is still null here.
          return result;
        }
      }
    }

    public XRayBookEntry XRayBookEntryFromDB(long id)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          // Reading and listing go straight through DataAccessXRayBookEntry, with failures
          // converted to SoapException.
          return new DataAccessXRayBookEntry(context).XRayBookEntryFromDB(id);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public XRayBookEntryResponse XRayBookEntryGetList(XRayBookEntryRequest r)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          return new DataAccessXRayBookEntry(context).XRayBookEntryGetList(r);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public void XRayBookEntryDelete(long id)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          //zugehöriges Verlaufseintrag-Eintrag löschen
          PatientRecordEntryDataAccess pact = new PatientRecordEntryDataAccess(context);
          // Deletion looks up the record entry under the fixed type
          // BILLING_DOCUMENTATION_ROENTGEN, whereas saving uses the entry's own SystemEntryType.
          PatientRecordEntry entryToDel = pact.GetPatientRecordEntryByIdEntryDetail(id, SystemEntryType.BILLING_DOCUMENTATION_ROENTGEN);
          if (entryToDel != null)
          {
            pact.DeleteEntry(entryToDel.IdEntry);
          }

          // The x-ray entry is deleted after its record entry. If the earlier step throws, it is
          // left in place.
          new DataAccessXRayBookEntry(context).XRayBookEntryDelete(id);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public BVBLHMPrescription BVBLHMPrescriptionToDB(BVBLHMPrescription v)
    {
      // Same pattern as XRayBookEntryToDB, but ValidFrom takes the place of Date both for the date
      // check and as the record entry's dates.
      BVBLHMPrescription result = null;
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        if (v != null)
        {
          try
          {
            // Update or insert is decided from the input's ID before the save, and a null
            // prescription returns null.
            bool updateEntry = v.Id > 0;
            result = new DataAccessBVBLHMPrescription(context).BVBLHMPrescriptionToDB(v);

            if (result != null)
            {
              if (result.Created.Equals(DateTime.MinValue))
              {
                result.Created = DateTime.Now;
              }

              if (v.Id > 0)
              {
                result.Changed = DateTime.Now;
              }             

              PatientRecordEntry recordEntry = null;
              PatientRecordEntryDataAccess recordEntryDA = new PatientRecordEntryDataAccess(context);
              if (updateEntry)
              {
                recordEntry = recordEntryDA.GetPatientRecordEntryByIdEntryDetail(result.Id, v.SystemEntryType);
                // Datum aktualisieren, falls es geändert wurde                                
                if (recordEntry != null && result.ValidFrom > DateTime.MinValue)
                {
                  // The record entry is moved to ValidFrom only when ValidFrom is set and differs
                  // from the entry's insert day, and the held prescription detail is given the
                  // same ValidFrom.
                  if (recordEntry.TimeInserted.Date != result.ValidFrom)
                  {
                    recordEntry.TimeInserted = result.ValidFrom;
                    if (recordEntry.EntryDetail != null && recordEntry.EntryDetail is BVBLHMPrescription)
                    {
                      BVBLHMPrescription ec = (BVBLHMPrescription)recordEntry.EntryDetail;
                      ec.ValidFrom = result.ValidFrom;
                    }
                  }
                }
              }
              else
              {
                EntryTypeDataAccess entryTypeDataAccess = new EntryTypeDataAccess(context);
                EntryType easyFormEntryType = entryTypeDataAccess.GetEntryTypeBySystemEntryType(v.SystemEntryType);
                // A new record entry carries the prescription as its detail, dated by ValidFrom,
                // with the current user's ID.
                recordEntry = new PatientRecordEntry(
                  v.PatientId,
                  easyFormEntryType,
                  v,
                  result.ValidFrom,
                  result.ValidFrom,
                  World.Instance.CurrentUser.ID,
                  PatientRecordEntry.ColorMarkerDefault,
                  string.Empty,
                  false,
                  PrgExportStatus.NoExport,
                  v.CostCenterId,
                  0,
                  AccountingMode.BillingProfessional);
              }

              //Eintrag bzw. Update des PatientRecordEntry, die Schablone wird hier mit abgearbeitet, PatientEasyForm wird unverändert in den result upgedatet und zurückgegeben
              if (recordEntry != null)
              {
                // The first element of SaveEntry's result is stored on the local record entry.
                long id = recordEntryDA.SaveEntry(recordEntry)[0];
                recordEntry.IdEntry = id;
              }
            }

            return result;

          }
          catch (Exception e)
          {
            throw new System.Web.Services.Protocols.SoapException(
              e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
          }
        }
        else
        {
          return result;
        }
      }
    }

    public BVBLHMPrescription BVBLHMPrescriptionFromDB(long id)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          return new DataAccessBVBLHMPrescription(context).BVBLHMPrescriptionFromDB(id);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public BVBLHMPrescriptionResponse BVBLHMPrescriptionGetList(BVBLHMPrescriptionRequest r)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          return new DataAccessBVBLHMPrescription(context).BVBLHMPrescriptionGetList(r);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public void BVBLHMPrescriptionDelete(long id)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          //zugehöriges Verlaufseintrag-Eintrag löschen
          PatientRecordEntryDataAccess pact = new PatientRecordEntryDataAccess(context);
          // The record entry is looked up under the fixed type
          // BILLING_DOCUMENTATION_BVBLHM_VERORDNUNG before the prescription itself is deleted.
          PatientRecordEntry entryToDel = pact.GetPatientRecordEntryByIdEntryDetail(id, SystemEntryType.BILLING_DOCUMENTATION_BVBLHM_VERORDNUNG);
          if (entryToDel != null)
          {
            pact.DeleteEntry(entryToDel.IdEntry);
          }

          new DataAccessBVBLHMPrescription(context).BVBLHMPrescriptionDelete(id);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    public Cave GetCave(long patientId)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // The organisation comes from GetOrganisationIdFromCurrentPatient. Without a user or
        // organisation, that helper's plain Exception reaches the caller unconverted, because the
        // Cave methods have no try/catch.
        DataAccessPatient dataAccess = new DataAccessPatient(context, GetOrganisationIdFromCurrentPatient());
        return dataAccess.GetCave(patientId);
      }
    }

    /// <summary>
    /// Löscht Kaveat eines Patienten
    /// </summary>
    public void DeleteCave(long patientID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        DataAccessPatient dataAccess = new DataAccessPatient(context, GetOrganisationIdFromCurrentPatient());
        dataAccess.DeleteCave(patientID);
      }
    }

    /// <summary>
    /// Legt Kaveat eines Patienten an
    /// </summary>
    public long CreateCave(Cave cave)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        DataAccessPatient dataAccess = new DataAccessPatient(context, GetOrganisationIdFromCurrentPatient());
        // Returns the ID the data layer reports for the created cave.
        return dataAccess.CreateCave(cave);
      }
    }

    /// <summary>
    /// Has nothing to release. Every method disposes its own DbContext before returning.
    /// </summary>
    public void Dispose()
    {

    }

    #region EmploymentState

    public EmploymentState SaveEmploymentState(EmploymentState state)
    {
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          DataAccessEmploymentState dap = new DataAccessEmploymentState(context);
          // A positive EmploymentStateId means update, anything else means insert. For example, ID
          // 0 is inserted, and the ID the insert returns (say 15) is written onto the state, which
          // is returned.
          if (state.EmploymentStateId > 0)
          {
            dap.UpdateEmploymentState(state);
          }
          else
          {
            state.EmploymentStateId = dap.InsertEmploymentState(state);
          }
          return state;
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    public EmploymentState GetEmploymentStateOfPatient(long patientId)
    {
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          DataAccessEmploymentState dap = new DataAccessEmploymentState(context);
          // Returns whatever employment state the data layer finds for the patient.
          return dap.GetEmploymentStateOfPatient(patientId);
        }
      }
      catch (Exception e)
      {
        throw new System.Web.Services.Protocols.SoapException(
          e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
      }
    }

    #endregion
    #region Merge
    /// <summary>
    /// Mergt einen Patienten in die Patiententabelle. Tabellen sind im DataAccess "_MergeingTableName".
    /// </summary>
    /// <param name="OldPatientId">Die ID des Patienten, der ersetzt werden soll.</param>
    /// <param name="NewPatientId">Die ID des Patienten, der den alten Patienten ersetzen soll.</param>
    /// <returns>ein Mergestatus</returns>
    public PatientMergeStatus MergePatientTable(long OldPatientId, long NewPatientId)
    {
      // Each merge method reports success or failure through a PatientMergeStatus instead of
      // throwing. Every step is a separate call with its own context, so no transaction spans
      // steps.
      PatientMergeStatus status = new PatientMergeStatus();
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          DataAccessPatient dap = new DataAccessPatient(context);
          dap.MergePatientTable(OldPatientId, NewPatientId);
          // The flag is set only after MergePatientTable returns, so a status with success true
          // means the data-layer call completed without an exception.
          status.MergeWasSuccessful = true;
        }
      }
      catch (Exception e)
      {
        // On failure, the status names the part that failed, carries the exception message and is
        // logged. No exception reaches the caller.
        status.PatientTableWithError = "PatientTable";
        status.ContainedExceptionMessages = e.Message;
        status.MergeWasSuccessful = false;
        Log.Error("Fehler beim Mergen der PatientTable: " + e.Message, e);
      }

      return status;
    }

    /// <summary>
    /// Repariert alle abhängigen patientIDs in den Subtabellen
    /// </summary>
    /// <param name="OldPatientId">Die ID des alten Patienten.</param>
    /// <param name="NewPatientId">Die ID des neuen Patienten.</param>
    public PatientMergeStatus MergeSubtables(long OldPatientId, long NewPatientId)
    {
      PatientMergeStatus status = new PatientMergeStatus();
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          DataAccessPatient dap = new DataAccessPatient(context);
          // Reassigns dependent rows from the old to the new patient ID. A failure is reported
          // with the tag Subtables.
          dap.MergeSubtables(OldPatientId, NewPatientId);
          status.MergeWasSuccessful = true;
        }
      }
      catch (Exception e)
      {
        status.PatientTableWithError = "Subtables";
        status.ContainedExceptionMessages = e.Message;
        status.MergeWasSuccessful = false;
        Log.Error("Fehler beim Mergen der abhängigen Tabellen: " + e.Message, e);
      }

      return status;
    }

    /// <summary>
    /// Repariert alle abhängigen ScheinIDs in den Subtabellen
    /// </summary>
    /// <param name="OldScheinId">Die ID Der alten Behandlung.</param>
    /// <param name="NewScheinId">Die ID der neuen Behandlung.</param>
    public PatientMergeStatus MergeScheine(long OldScheinId, long NewScheinId)
    {
      PatientMergeStatus status = new PatientMergeStatus();
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          DataAccessPatient dap = new DataAccessPatient(context);
          // Reassigns rows from the old to the new Schein ID. A failure is reported with the tag
          // Scheine.
          dap.MergeScheine(OldScheinId, NewScheinId);
          status.MergeWasSuccessful = true;
        }
      }
      catch (Exception e)
      {
        status.PatientTableWithError = "Scheine";
        status.ContainedExceptionMessages = e.Message;
        status.MergeWasSuccessful = false;
        Log.Error("Fehler beim Mergen der Scheine: " + e.Message, e);
      }

      return status;
    }

    /// <summary>
    /// Wirft alle Krankenkassen des Primärkeys raus, der nach unserem Zeitraumstandard enthalten ist.
    /// D.h. hat ein Patient drei Krankenkssen, die alle unterschiedlich sind, und diese stehen in der selben
    /// Kassensammelstelle sollte von den alten Krankenkassen noch die mit der KKL/IK des Sekundärkeys überlebenden,
    /// wobei dann das Gültigkeitsdatum nach Co-op angepasst werden muss.
    /// </summary>
    /// <param name="OldKVKId">Kasse des alten Patienten.</param>
    /// <param name="NewKVKId">Kasse des neuen Patienten.</param>
    /// <param name="BlockDate">Das Blockdatum, bis zu dem eine Krankenkasse für weitere Sammelstellen blockiert werden soll.</param>
    public PatientMergeStatus MergeKVKsDifferentIKs(long OldKVKId, long NewKVKId, DateTime? BlockDate)
    {
      PatientMergeStatus status = new PatientMergeStatus();
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          DataAccessPatient dap = new DataAccessPatient(context);
          // The nullable block date is forwarded as given. A failure is reported with the tag
          // InsuranceCard and logged as the different-IK case.
          dap.MergeKVKsDifferentIKs(OldKVKId, NewKVKId, BlockDate);
          status.MergeWasSuccessful = true;
        }
      }
      catch (Exception e)
      {
        status.PatientTableWithError = "InsuranceCard";
        status.ContainedExceptionMessages = e.Message;
        status.MergeWasSuccessful = false;
        Log.Error("Fehler beim Mergen der Versichertennachweise (untersch. IKs): " + e.Message, e);
      }

      return status;
    }

    /// <summary>
    /// Wirft alle Krankenkassen des Primärkeys raus, der nach unserem Zeitraumstandard enthalten ist.
    /// D.h. hat ein Patient drei Krankenkssen, die alle unterschiedlich sind, und diese stehen in der selben
    /// Kassensammelstelle sollte von den alten Krankenkassen noch die mit der KKL/IK des Sekundärkeys überlebenden,
    /// wobei dann das Gültigkeitsdatum nach Co-op angepasst werden muss.
    /// </summary>
    /// <param name="OldKVKId">Kasse des alten Patienten.</param>
    /// <param name="NewKVKId">Kasse des neuen Patienten.</param>
    /// <param name="ValidUntilDate">Das Gültigkeitsdatum der zu blockierenden Krankenkasse.</param>
    public PatientMergeStatus MergeKVKsSameIK(long OldKVKId, long NewKVKId, DateTime? ValidUntilDate)
    {
      PatientMergeStatus status = new PatientMergeStatus();
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          DataAccessPatient dap = new DataAccessPatient(context);
          // Uses the same InsuranceCard tag as the different-IK merge, so only the log message
          // tells the two cases apart.
          dap.MergeKVKsSameIK(OldKVKId, NewKVKId, ValidUntilDate);
          status.MergeWasSuccessful = true;
        }
      }
      catch (Exception e)
      {
        status.PatientTableWithError = "InsuranceCard";
        status.ContainedExceptionMessages = e.Message;
        status.MergeWasSuccessful = false;
        Log.Error("Fehler beim Mergen der Versichertennachweise (gleiches IK): " + e.Message, e);
      }

      return status;
    }
    #endregion
    #region MoveOtherCostcenter

    /// <summary>
    /// Verschiebt einen Patienten in eine andere Kostenstelle
    /// </summary>
    public bool MovePatientToOtherCostCenter(long CostCenterIdOld, long CostCenterIdNew, long PatientId)
    {
      try
      {
        using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
        {
          DataAccessPatient dap = new DataAccessPatient(context);
          // Returns the data layer's boolean as the move result.
          return dap.MovePatientToOtherCostCenter(CostCenterIdOld, CostCenterIdNew, PatientId);
        }
      }
      catch (Exception ex)
      {
        Log.Error("Fehler beim Verschieben des Patienten: " + ex.Message, ex);
        // Unlike other methods, this one logs the error and throws a SoapHeaderException. It
        // carries the message from GetStackedExceptionMessage, a fault code named after this
        // method and the original exception as inner exception.
        throw (new System.Web.Services.Protocols.SoapHeaderException(ex.GetStackedExceptionMessage(),
                                                                     new System.Xml.XmlQualifiedName("MovePatientToOtherCostCenter"), ex));
      }
    }

    #endregion

    #region Telmatik

    public ConnectorConfiguration GetConnectorConfigurationByID(long ID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // The connector methods pass straight through to TI_DataAccess, with no try/catch. List
        // results are converted to arrays.
        return new TI_DataAccess(context).GetConnectorConfigurationByID(ID);
      }
    }

    public ConnectorConfiguration[] GetAllConnectorConfigurations()
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        return new TI_DataAccess(context).GetAllConnectorConfigurations().ToArray();
      }
    }

    public ConnectorContext GetConnectorContextByID(long ID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        return new TI_DataAccess(context).GetConnectorContextByID(ID);
      }
    }

    public ConnectorContext[] GetAllConnectorContexts()
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        return new TI_DataAccess(context).GetAllConnectorContexts().ToArray();
      }
    }

    public ConnectorConfigProfile GetConnectorConfigurationProfileByID(long ID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        return new TI_DataAccess(context).GetConnectorConfigurationProfileByID(ID);
      }
    }

    public ConnectorConfigProfile[] GetAllConnectorConfigurationProfiles()
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        return new TI_DataAccess(context).GetAllConnectorConfigurationProfiles().ToArray();
      }
    }

    public void DeleteConnectorConfiguration(long ID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // Deletes run without a transaction or exception conversion.
        new TI_DataAccess(context).DeleteConnectorConfiguration(ID);
      }
    }

    public void DeleteConnectorContext(long ID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        new TI_DataAccess(context).DeleteConnectorContext(ID);
      }
    }

    public void DeleteConnectorConfigurationProfile(long ID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        new TI_DataAccess(context).DeleteConnectorConfigurationProfile(ID);
      }
    }

    public long SaveConnectorConfiguration(ConnectorConfiguration config)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        return new TI_DataAccess(context).SaveConnectorConfiguration(config);
      }
    }

    public long SaveConnectorContext(ConnectorContext context)
    {
      // The parameter named context is the connector context being saved, so the database context
      // here is named dbcontext.
      using (Dorrezo.Common.Data.DbContext dbcontext = new Dorrezo.Common.Data.DbContext())
      {
        return new TI_DataAccess(dbcontext).SaveConnectorContext(context);
      }
    }

    public long SaveConnectorConfigurationProfile(ConnectorConfigProfile profile)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        return new TI_DataAccess(context).SaveConnectorConfigurationProfile(profile);
      }
    }

    /// <summary>
    /// Liest alle Prüfungsnachweise zu der angegebenen Versicherten-Nummer zum angegebenen Datum aus
    /// der Datenbank aus.
    /// </summary>
    public eGKVSDMData[] GetPruefungsnachweiseForInsuranceNumber(string MembershipID, DateTime DateInQuarter)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        DataAccessKvk datak = new DataAccessKvk(context);
        // The lookup runs once for the null check and again for the array that is returned. A null
        // result from the data layer gives a null array, not an empty one.
        if (datak.GetPruefungsnachweiseByVNrAndDate(MembershipID, DateInQuarter) != null)
        {
          return datak.GetPruefungsnachweiseByVNrAndDate(MembershipID, DateInQuarter).ToArray();
        }
        return null;
      }
    }

    /// <summary>
    /// Liest alle signierten Dokumente zu den angegebenen Parametern aus der Datenbank aus. Wird ein parameter
    /// nicht angegeben, gelten identität auf diesen Parameter. Wird als Paramater eine 0 angegeben, so gilt
    /// identität auf null.
    /// </summary>
    public List<SignedDocumentDTO> GetSignedDocuments(long signedDocumentId, long? DynFormsRowId = null, long? KIMMailId = null, string DocumentIdentifier = null)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // Parameters left at their default of null, together with signedDocumentId, are forwarded
        // unchanged. The returned List is passed back as is.
        return new TISignedDocumentDataAccess(context).GetSignedDocuments(signedDocumentId, DynFormsRowId, KIMMailId, DocumentIdentifier);
      }
    }

    /// <summary>
    /// Speichert ein zur signatur und verschlüsselung übermitteltes Dokument
    /// </summary>
    public long SaveSignedDocument(SignedDocumentDTO saveDocDTO)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // Returns the ID the data layer reports for the saved document.
        return new TISignedDocumentDataAccess(context).SaveSignedDocument(saveDocDTO);
      }
    }

    public void DeleteSignedDocument(long SignedDocumentId)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        new TISignedDocumentDataAccess(context).DeleteSignedDocument(SignedDocumentId);
      }
    }

    /// <summary>
    /// Methode dient dazu, den KIM-Account für die kartenspezifische Authentifizierung freizuschalten.
    /// Dies ist notwendig, da die KIM-Accounts teilweise in den Systemverträgen fehlen oder bei einem Neuvertrag erst eingefügt werden müssen.
    /// KIM-Account kann auch ein Praxis-Account sein. IsPraxisAccount -> true: Praxis besitzt diesen KIM-Account.
    /// </summary>
    public KIMAccountCardRelation[] Get_AllCardRelations_ForKIMAccount(long KIMAccountID, bool IsPraxisAccount)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // Both arguments are forwarded unchanged, and the relations are returned as an array.
        return new TI_DataAccess(context).Get_AllCardRelations_ForKIMAccount(KIMAccountID, IsPraxisAccount).ToArray();
      }
    }

    /// <summary>
    /// Gibt eine Liste aller Karten bzw. KIMAccounts zurück, die über eine zu übergebende Karte Berechtigungen zu im
    /// Kreis liegende KIM-Postfächer besitzen. Um abzurufen, welche Karten die Berechtigung verleiht, muss einfach nach
    /// Entfernen aller KIMAccountCardRelation-Objekte, deren ICCSN gleich CARDICCSN ist.
    /// </summary>
    public KIMAccountCardRelation[] Get_AllCardRelations_ForCard(String CARDICCSN)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        List<KIMAccountCardRelation> kacrList = new TI_DataAccess(context).Get_AllCardRelations_ForCard(CARDICCSN);

        // When IsNullOrEmpty reports true, the caller receives null instead of an empty array and
        // must handle that case.
        if (kacrList.IsNullOrEmpty())
        {
          return null;
        }

        return kacrList.ToArray();
      }
    }

    public long SaveKIMAccountCardRelation(KIMAccountCardRelation kacRelation)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        return new TI_DataAccess(context).SaveKIMAccountCardRelation(kacRelation);
      }
    }

    public void DeleteKIMAccountCardRelation(long ID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        new TI_DataAccess(context).DeleteKIMAccountCardRelation(ID);
      }
    }

    /// <summary>
    /// Gibt eine Konfiguration für den Komfortsignaturdienst für einen bestimmten HBA an.
    /// </summary>
    public ComfortSignatureConfiguration GetComfortSignatureConfigurationForHBA(string HBA_ICCSN)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // The second lookup argument is always null here. When several configurations come back,
        // only the first is returned, and none gives null.
        List<ComfortSignatureConfiguration> csConfigList = new TI_DataAccess(context).GetComfortSignatureConfigurationForHBA(HBA_ICCSN, null);

        if (csConfigList.IsNullOrEmpty())
        {
          return null;
        }

        return csConfigList[0];
      }
    }

    public long SaveComfortSignatureConfiguration(ComfortSignatureConfiguration config)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        // Returns the ID the data layer reports for the saved configuration.
        return new TI_DataAccess(context).SaveComfortSignatureConfiguration(config);
      }
    }

    public void DeleteComfortSignatureConfiguration(long ID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        new TI_DataAccess(context).DeleteComfortSignatureConfiguration(ID);
      }
    }

    public ComfortSignatureLogEntry[] GetAllComfortSignatureLogEntries()
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        return new TI_DataAccess(context).GetAllComfortSignatureLogEntries().ToArray();
      }
    }

    /// <summary>
    /// All filters are optional. Unset values stay null, and the document type defaults to
    /// SignedDocumentType.Unknown before being forwarded.
    /// </summary>
    public ComfortSignatureLogEntry[] GetComfortSignatureLogEntriesByFilter(long? ComfortSignatureLogID = null, string HBA_ICCSN = null, SignedDocumentType documentType = SignedDocumentType.Unknown)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        return new TI_DataAccess(context).GetComfortSignatureLogEntriesByFilter(ComfortSignatureLogID, HBA_ICCSN, documentType).ToArray();
      }
    }

    public void DeleteComfortSignatureLogEntry(long ID)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        new TI_DataAccess(context).DeleteComfortSignatureLogEntry(ID);
      }
    }
    #endregion

    #region Digmus

    public DigMusResult DigMusGetList(DigMusRequest req)
    {
      using (Dorrezo.Common.Data.DbContext context = new Dorrezo.Common.Data.DbContext())
      {
        try
        {
          // Uses the DataAccessPatient constructor without an organisation ID. Failures are
          // converted to SoapException.
          DataAccessPatient dac = new DataAccessPatient(context);
          return dac.DigMusGetList(req);
        }
        catch (Exception e)
        {
          throw new System.Web.Services.Protocols.SoapException(
            e.Message, new System.Xml.XmlQualifiedName(e.GetType().Name));
        }
      }
    }

    #endregion

  }
}
