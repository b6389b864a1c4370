using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Beo.Phr
{
    /// <summary>
    /// Hierüber werden die Parameter komfortabel dem Service SearchPatientRecordEntry_2008_2_beo 
    /// übergeben.
    /// </summary>
    public class PatientRecordEntryRequest
    {
        #region Properties

        /// <summary>
        /// Typ des aufrufenden Clients.
        /// </summary>
        public AppClientType ClientType
        {
            get;
            set;
        }

        /// <summary>
        /// ID des zur Suche verwendeten Patienten.
        /// </summary>
        public long PatientId
        {
            get;
            set;
        }

        /// <summary>
        /// Nachname, Vorname
        /// </summary>
        public String PatientName
        {
            get;
            set;
        }

        /// <summary>
        /// Patienten-Nummer
        /// </summary>
        public String PatientNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Geburtsdatum
        /// </summary>
        public String PatientBirthDate
        {
            get;
            set;
        }

        /// <summary>
        /// Versichertennummer
        /// </summary>
        public String PatientMembershipID
        {
            get;
            set;
        }

        /// <summary>
        /// ID des aktuellen Arbeitsplatzes.
        /// </summary>
        public long CostCenterId
        {
            get;
            set;
        }

        /// <summary>
        /// ID des aktuellen Benutzers.
        /// </summary>
        public long UserId
        {
            get;
            set;
        }

        /// <summary>
        /// Wird als DateCut verwendet
        /// falls > 0. Bestimmt wie viele 
        /// Monate rückwirkend die Daten 
        /// gesucht werden - hier möglich bis 6 Monate stand: 08.11.2011 
        /// </summary>
        public int LastXMonth
        {
            get;
            set;
        }

        /// <summary>
        /// Suche von Datum.
        /// </summary>
        public DateTime? From 
        {
            get;
            set;
        }
        /// <summary>
        /// Suche bis Datum.
        /// </summary>
        public DateTime? Until
        {
            get;
            set;
        }

        /// <summary>
        /// Einzufügende SystemEntryTypes
        /// </summary>
        public List<SystemEntryType> IncludeTypes = new List<SystemEntryType>();

        /// <summary>
        /// Auszuschließende SystemEntryTypes
        /// </summary>
        public List<SystemEntryType> ExcludeTypes = new List<SystemEntryType>();

        /// <summary>
        /// Inklusive-/Exklusiv-Modus für die mitgegebenen Types
        /// </summary>
        public AccountingMode AccountingMode
        {
            get;
            set;
        }

        #endregion

        public PatientRecordEntryRequest()
        { }
    }
}
