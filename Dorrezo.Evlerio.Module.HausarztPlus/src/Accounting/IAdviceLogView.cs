namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Services.Legacy.Contract;
    using Dorrezo.Evlerio.Security.Wrapper;
    using Dorrezo.Evlerio.Beo.Accounting;

    /// <summary>
    /// Ausgabeoptionen auf der AdviceView
    /// </summary>
    public enum AdviceFilter
    {
        /// <summary>
        /// Nur Diagnose-Hinweise anzeigen
        /// </summary>
        ShowOnlyDiagnoses,

        /// <summary>
        /// Nur Verordnungs-Hinweise anzeigen
        /// </summary>
        ShowOnlyPrescriptions,

        /// <summary>
        /// Nur Diagnose-Hinweise anzeigen, die nachträglich erstellt wurden.
        /// </summary>
        ShowOnlyDiagnosesAfter,

        /// <summary>
        /// Nur Fallvereinigungshinweise anzeigen
        /// </summary>
        ShowOnlyDoctorPatientContacts,
        
        /// <summary>
        /// Nur HIB-Hinweise anzeigen
        /// </summary>
        ShowOnlyHIBDiagnosisP3s,

        /// <summary>
        /// Nur Markierungs-Hinweise anzeigen
        /// </summary>
        ShowOnlyPatientFlags,

        /// <summary>
        /// Alle Hinweise anzeigen
        /// </summary>
        ShowAll
    }

    /// <summary>
    /// Schnittstellenklasse zur Verarbeitung von Hinweislogs.
    /// </summary>
    public interface IAdviceLogView
    {
        #region Properties

        /// <summary>
        /// Liste der Hinweise auf Fallvereinigungen welche angezeigt werden sollen.
        /// </summary>
        List<AccountingDoctorPatientContactAdvice> DoctorPatientContactAdvices { get; set; }

        /// <summary>
        /// Liste der Hinweise auf HIB-Zuordnungen welche angezeigt werden sollen.
        /// </summary>
        List<AccountingHIBDiagnosisP3Advice> HIBDiagnosisP3Advices { get; set; }

        /// <summary>
        /// Liste von Markierungs-Hinweisen, welche angezeigt werden sollen.
        /// </summary>
        List<AccountingPatientFlagAdvice> PatientFlagAdvices { get; set; }

        /// <summary>
        /// Aktuell eingestellt Anzeige-Option.
        /// </summary>
        AdviceFilter AdviceViewFilter { get; }

        /// <summary>
        /// Gets or sets the DataSource.
        /// </summary>
        DataTable DataSource { set; }

        /// <summary>
        /// Gets or sets CreatorName.
        /// </summary>
        string CreatorName { set; }

        /// <summary>
        /// Gets or sets CreatedFor.
        /// </summary>
        string CreatedFor { set; }

        /// <summary>
        /// Gets or sets CreatorMemberId.
        /// </summary>
        string CreatorMemberId { set; }

        /// <summary>
        /// Gets or sets CreationDate.
        /// </summary>
        string CreationDate { set; }

        /// <summary>
        /// Gets or sets CreationTime.
        /// </summary>
        string CreationTime { set; }

        /// <summary>
        /// Gets or sets TimePostfixVisibility.
        /// </summary>
        bool TimePostfixVisibility { set; }

        /// <summary>
        /// Gets or sets CostCenterId.
        /// </summary>
        long CostCenterId { get; set; }

        /// <summary>
        /// Gets or sets CareProviderId.
        /// </summary>
        long CareProviderId { get; set; }

        /// <summary>
        /// Gets or sets LogDate.
        /// </summary>
        DateTime LogDate { get; set; }

        /// <summary>
        /// Care provider IDs, readable and writable, unlike the set-only display members above.
        /// </summary>
        List<long> LoggedCareProvider { get; set; }
        /// <summary>
        /// Read-only, so callers cannot replace the document through this interface.
        /// </summary>
        Document AccountingDocument { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Blendet die Menüeinträge ein oder aus.
        /// </summary>
        /// <param name="visible">Einblenden = true, Ausblenden = false.</param>
        void ShowABRD940(bool visible); // AL48713p3

        /// <summary>
        /// Blendet die Menüeinträge ein oder aus.
        /// </summary>
        /// <param name="visible">Einblenden = true, Ausblenden = false.</param>
        void ShowABRD456ABRD1449(bool visible); // AL49756p3

        /// <summary>
        /// Blendet die Menüeinträge ein oder aus.
        /// </summary>
        /// <param name="visible">Einblenden = true, Ausblenden = false.</param>
        void ShowPatientFlags(bool visible); // #5371
        #endregion
    }

    #region CentralPrint

    /// <summary>
    /// Dokument ID für den Zentraldruck 
    /// </summary>
    public enum CentralPrintAccountingType
    {
        /// <summary>
        /// Unbekannt
        /// </summary>
        None,

        /// <summary>
        /// Abrechnungsverlauf
        /// </summary>
        History,

        /// <summary>
        /// Versendung
        /// </summary>
        Shipping,

        /// <summary>
        /// Trefferliste
        /// </summary>
        MultiMorbi,
        HAUSARZTPLUS_PDF_BQ01,
        HAUSARZTPLUS_PDF_BQ02
    }
    #endregion
}
