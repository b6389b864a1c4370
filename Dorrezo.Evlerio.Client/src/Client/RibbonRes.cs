/*
 * Holds the keys for ribbon tabs, groups, buttons, popup buttons and entries, galleries, form
 * launchers, combo boxes, a text box, contexts, commands and status bar panels, all as string
 * constants in one static class. The class has no methods and no mutable state. Each value is
 * fixed when the code compiles, so callers can name a key by identifier instead of repeating its
 * literal. Control keys and command keys use several dotted prefixes (ribbon., cmd., General.,
 * Patient. and others). No value is built from another constant, so any pairing between a control
 * and a command has to be read from both literals.
 */
namespace Dorrezo.Evlerio.Client {
/// <summary>
/// Being static, the class cannot be instantiated. Every member is a const, which C# treats as
/// static and copies into each consuming assembly at compile time, so an edited value reaches
/// another already-built assembly only after that assembly is recompiled. The compiler does not
/// check that two constants hold different text; two keys stay distinct only while their literals
/// differ.
/// </summary>
public static class RibbonRes {


    // =========================================================================
    // TABS

    public const string Tab_Main = "ribbon.main";
    /// <summary>
    /// The value is ribbon.administration, so group and button keys under it extend that text
    /// rather than a settings word. For example, ribbon.administration plus .catalogs gives
    /// Group_Settings_Catalogs, and ribbon.administration plus .printermanagement gives
    /// Button_Options_PrinterMmt.
    /// </summary>
    public const string Tab_Settings = "ribbon.administration";
    public const string Tab_Communication = "ribbon.communication";
    /// <summary>
    /// ribbon.karteikarte is the start of Group_Phr_Edit, Group_Phr_ls, Group_Phr_Prg and
    /// Button_Phr_FileImport. However, Group_Phr_PXS and Group_Phr_Options begin with ribbon_phr_,
    /// and Button_Phr_Refresh and its neighbours begin with ribbon.patient.phr. A prefix test on
    /// this value therefore does not collect every Phr key.
    /// </summary>
    public const string Tab_PHR = "ribbon.karteikarte";
    public const string Tab_Patient = "ribbon.patient";
    public const string Tab_Website = "ribbon.website";
    public const string Tab_Billing = "ribbon.billing";
    public const string Tab_FB = "Fachbereich";
    public const string Tab_HP = "ribbon.HausarztPlus";
    /// <summary>
    /// KV Formulare is the first segment of four other literals: Group_KVForms_Kasse,
    /// Group_KV_Forms_Misc, Gallery_Forms and Gallery_MiscForms. Each is typed out in full rather
    /// than built from Tab_KV, so editing this value alone leaves those four on the old text.
    /// </summary>
    public const string Tab_KV = "KV Formulare";
    public const string Tab_OwnForms = "ribbon.ownforms";
    /// <summary>
    /// Sonstige Formulare is likewise repeated as the first segment of Group_Forms_OtherForms,
    /// Gallery_OtherForms and Gallery_PersonalForms. Those are separate literals that do not follow
    /// a change made here.
    /// </summary>
    public const string Tab_OtherForms = "Sonstige Formulare";
    public const string Tab_BGForms = "ribbon.bg";
    public const string Tab_Dmp = "ribbon.tab.dmp";

    public const string Tab_TextEdit = "ribbon.tab.text.edit";

    public const string Tab_KVConnect = "ribbon.kvconnect";



    // =========================================================================
    // GROUPS

    public const string Group_General = "ribbon.defaultgroup";
    public const string Group_CentralPrint = "ribbon.centralprint.edit";
    public const string Group_Options = "ribbon.administration.options";
    public const string Group_Patients = "ribbon.patients";
    public const string Group_Lists = "ribbon.list.group";
    public const string Group_PatientLists = "ribbon.patientlists";
    public const string Group_Information = "ribbon.information";
    public const string Group_Analyses = "ribbon.analyses";
    public const string Group_Appointments = "ribbon.appointments";
    public const string Group_Com_Import = "ribbon.communication.import";
    public const string Group_Com_Export = "ribbon.communication.export";
    public const string Group_Phr_Edit = "ribbon.karteikarte.edit";
    public const string Group_Phr_ls = "ribbon.karteikarte.lifesensor";
    public const string Group_Phr_Prg = "ribbon.karteikarte.prg";
    public const string Group_Patient_SubViewCalls = "ribbon.patient.subviewcalls";
    public const string Group_Patient_GDT = "ribbon.patient.gdt";
    public const string Group_Patient_ImportDevices = "ribbon.patient.importdevices";
    public const string Group_Web_Links = "ribbon.website.links";
    public const string Group_Web_Nav = "ribbon.website.navigation";
    /// <summary>
    /// Tab_Billing's value ribbon.billing plus .kassenbuch gives this key, and the other
    /// Group_Billing_* keys follow the same pattern. Buttons such as Button_Billing_Dale
    /// (ribbon.billing.dale_uv) share that prefix and the same three-segment length. Neither the
    /// prefix nor the segment count separates billing groups from billing buttons.
    /// </summary>
    public const string Group_Billing_KB = "ribbon.billing.kassenbuch";
    public const string Group_Billing_BG = "ribbon.billing.bg";
    public const string Group_Billing_Privat = "ribbon.billing.privat";
    public const string Group_Billing_GKV = "ribbon.billing.gkv";
    public const string Group_Billing_DMP = "ribbon.billing.dmp";
    public const string Group_Billing_Overview = "ribbon.billing.overview";
    public const string Group_Settings_Catalogs = "ribbon.administration.catalogs";
    /// <summary>
    /// ribbon.fachbereich.mp is lower case and carries the ribbon. prefix, while Tab_FB is
    /// Fachbereich with a capital F and no prefix. Ordinal string comparison, which C# == and
    /// switch use, is case-sensitive, so these group values do not start with the tab value.
    /// </summary>
    public const string Group_FB_MP = "ribbon.fachbereich.mp";
    public const string Group_FB_KUH = "ribbon.fachbereich.kuh";
    public const string Group_FB_EM = "ribbon.fachbereich.em";
    /// <summary>
    /// Keys for this family use two spellings: ribbon.hausarztplus. here and in the participation
    /// and integrated care groups, and ribbon.hp. from Group_HP_PatientParticipation on.
    /// Group_HP_ContractsParticipation also ends in a capital P (Participation), and that exact
    /// case must be matched.
    /// </summary>
    public const string Group_HP_Contracts = "ribbon.hausarztplus.contractmanagement";
    public const string Group_HP_ContractsParticipation = "ribbon.hausarztplus.Participation";
    public const string Group_HP_IntegratedCare = "ribbon.hausarztplus.integratedcare";
    /// <summary>
    /// The two S3C group values are the corresponding hausarztplus values with that segment
    /// replaced. For example, ribbon.hausarztplus.integratedcare becomes ribbon.S3C.integratedcare,
    /// and the Participation segment keeps its capital P in both.
    /// </summary>
    public const string Group_S3C_ContractsParticipation = "ribbon.S3C.Participation";
    public const string Group_S3C_IntegratedCare = "ribbon.S3C.integratedcare";
    public const string Group_Billing_HP = "ribbon.billing.hausarztplus";
    public const string Group_Billing_Edit = "ribbon.billing.edit";
    public const string Group_KVForms_Edit = "ribbon.kvformulare.edit";
    public const string Group_KVForms_Receipts = "ribbon.kvformulare.receipts";
    /// <summary>
    /// Traced from the tab: KV Formulare, then a dot, then Kassenformulare gives this value.
    /// Gallery_Forms appends .FormularChart to it, making a three-segment key that contains a
    /// space.
    /// </summary>
    public const string Group_KVForms_Kasse = "KV Formulare.Kassenformulare";
    public const string Group_KV_Forms_Misc = "KV Formulare.Kv More";
    public const string Group_Forms_OwnForms = "ribbon.forms.ownforms";
    public const string Group_Forms_OtherForms = "Sonstige Formulare.Formulare";
    public const string Group_BGForms_OwnForms = "ribbon.forms.bgforms.ownforms";
    /// <summary>
    /// This value and Group_Phr_Options use underscores and no dot. Splitting on dots yields a
    /// single segment, and a test for the ribbon. prefix does not match either of them.
    /// </summary>
    public const string Group_Phr_PXS = "ribbon_phr_pxs";
    public const string Group_Phr_Options = "ribbon_phr_options";
    public const string Group_Laboratory = "ribbon.laboratory";
    public const string Group_Dmp_Edit = "ribbon.dmp.edit";
    /// <summary>
    /// A StartsWith test on ribbon.hp. matches nine keys: the six Group_HP_* values from here to
    /// Group_HP_Documentation, plus Popup_HP_C1 to Popup_HP_C3. Popup_Website_AMR
    /// (ribbon.website.hp.amr) contains hp but does not start with it.
    /// </summary>
    public const string Group_HP_PatientParticipation = "ribbon.hp.patientparticipation";

    public const string Group_HP_AMR = "ribbon.hp.amr";
    public const string Group_HP_Forms = "ribbon.hp.formulare";
    public const string Group_HP_Policies = "ribbon.hp.policies";
    public const string Group_HP_Statistic = "ribbon.hp.statistic";
    public const string Group_HP_Documentation = "ribbon.hp.documentation";
    /// <summary>
    /// The ribbon.group. segment keeps these four keys apart from the buttons. For example,
    /// ribbon.group.akr differs from Button_Akr (ribbon.button.akr) and Cmd_Akr (cmd.akr) only in
    /// the segment before akr.
    /// </summary>
    public const string Group_AKR = "ribbon.group.akr";
    public const string Group_KVConnect_Mailhandling = "ribbon.group.kvconnect.mailhandling";
    public const string Group_PTV = "ribbon.group.ptv";
    public const string Group_ePA = "ribbon.group.epa";

    // =========================================================================
    // BUTTONS

    public const string Button_AM_Help = "am.help";
    public const string Button_AM_Dmp_Help = "am.dmphelp";
    public const string Button_AM_HplusHelp = "am.HplusHelp";
    public const string Button_Am_Exit = "am.exit";
    public const string Button_Am_Request = "am.request";
    /// <summary>
    /// The value is am.feedback. With cmd. in front it equals Cmd_Am_Request's value,
    /// cmd.am.feedback, not Cmd_Am_Exception's value, cmd.am.exception. Button_Am_Request's own
    /// value is am.request.
    /// </summary>
    public const string Button_Am_Exception = "am.feedback";
    public const string Button_Am_eDmpOrderForm = "am.edmporderform";
    public const string Button_Am_NetViewer = "am.NetViewer";
    public const string Button_Am_UpdateCheck = "am.update";
    public const string Button_Am_LogOff = "am.logoff";
    /// <summary>
    /// am.licMan with cmd. in front is cmd.am.licMan, but Cmd_Am_ShowLicenseManager holds
    /// cmd.am.LicMan. The two match only under a case-insensitive comparer such as
    /// StringComparer.OrdinalIgnoreCase, not under ==.
    /// </summary>
    public const string Button_Am_ShowLicenseManager = "am.licMan";
    public const string Button_Am_ShowReleasenotes = "am.ReleaseNotes";
    public const string Button_Am_UpdateGALRAVIO = "am.UpdateGALRAVIO";
    public const string Button_General_search = "ribbon.search";
    public const string Button_General_save = "ribbon.save";
    public const string Button_General_centralprint = "ribbon.print.centralprint";
    public const string Button_General_cancel = "ribbon.cancel";
    public const string Button_General_showPatient = "ribbon.centralprint.showpatient";
    /// <summary>
    /// This value (ribbon.patient.search.deletefilter) and Cmd_OnDeleteFilterButton
    /// (ribbon.patient.deleteFilter) differ both in segments and in letter case. Neither is a
    /// prefix of the other, so one cannot be derived from the other.
    /// </summary>
    public const string Button_General_deleteFilter = "ribbon.patient.search.deletefilter";
    public const string Button_Edit_ShowDoc = "ribbon.centralprint.showdocument";
    public const string Button_Edit_RemoveDoc = "ribbon.centralprint.removedocument";
    /// <summary>
    /// The ribbon.edit. prefix is shared with three DMP buttons (ribbon.edit.export,
    /// ribbon.edit.checking and ribbon.edit.delete). A prefix test on it therefore matches six
    /// keys: new, activate, deactivate and those three.
    /// </summary>
    public const string Button_Edit_New = "ribbon.edit.new";
    public const string Button_Edit_Activate = "ribbon.edit.activate";
    public const string Button_Edit_Deactivate = "ribbon.edit.deactivate";
    /// <summary>
    /// Swapping ribbon. for cmd. gives Cmd_Options_Open (cmd.optionsbutton), and the swap also
    /// holds for the import-printer-settings and printer-assistant keys. For
    /// Button_Options_PrinterMmt it gives cmd.administration.printermanagement, whereas
    /// Cmd_Options_PrintSettings is cmd.administration.printersettings.
    /// </summary>
    public const string Button_Options_Options = "ribbon.optionsbutton";
    public const string Button_Options_PrinterMmt = "ribbon.administration.printermanagement";
    public const string Button_Options_ImportPrintSettings = "ribbon.administration.importprintersettings";
    public const string Button_Options_PrinterAssistant = "ribbon.administration.printerassistant";
    public const string Button_Options_Medication = "ribbon.administration.medication";
    public const string Button_Patient_MedSearch = "ribbon.medication.search";
    public const string Button_Patient_AidSearch = "ribbon.aid.search";
    /// <summary>
    /// General.Diagnoses.Search has no ribbon. prefix. It differs from Cmd_DiagSearch
    /// (General.Diagnosis.Search) by one word form, so exact-match comparison treats the two as
    /// unrelated keys.
    /// </summary>
    public const string Button_Patient_DiagSearch = "General.Diagnoses.Search";
    public const string Button_Patient_SearchDelete = "Patient.Search.Delete";
    public const string Button_Patient_OpsSearch = "ribbon.ops.search";
    /// <summary>
    /// The five new-patient buttons end in .1, .2, .4, .bmp and .costcenter. Their command values
    /// are built on a different stem, which is traced at Popup_Patient_NewPatient.
    /// </summary>
    public const string Button_Patient_New1 = "ribbon.patient.new.1";
    public const string Button_Patient_New2 = "ribbon.patient.new.2";
    public const string Button_Patient_New4 = "ribbon.patient.new.4";
    public const string Button_Patient_NewBmp = "ribbon.patient.new.bmp";
    public const string Button_Patient_NewFromCostCenter = "ribbon.patient.new.costcenter";
    /// <summary>
    /// Dropping ribbon. from this value gives Cmd_Patient_PatientData (patient.patientdata). The
    /// same holds for hacontract, adddata, socialanamn, phrdata, patientschein and the three
    /// velABRG/verahVSST keys. It fails for the easyForms button: patient.easyForms is not
    /// Cmd_Patient_EasyForms, which is Patient.EasyForms.Open.
    /// </summary>
    public const string Button_Patient_PatientData = "ribbon.patient.patientdata";
    public const string Button_Patient_HAContract = "ribbon.patient.hacontract";
    public const string Button_Patient_AddData = "ribbon.patient.adddata";
    public const string Button_Patient_SocialAnamnesis = "ribbon.patient.socialanamn";
    public const string Button_Patient_PhrData = "ribbon.patient.phrdata";
    public const string Button_Patient_PatientSchein = "ribbon.patient.patientschein";
    public const string Button_Patient_ShowDiagnosisAR = "ribbon.patient.diagnosisAR";
    public const string Button_Patient_VELABRG958 = "ribbon.patient.velABRG958";
    public const string Button_Patient_VELABRG1013 = "ribbon.patient.velABRG1013";
    public const string Button_Patient_VERAHVSST1556 = "ribbon.patient.verahVSST1556";
    /// <summary>
    /// Both this key and Cmd_Patient_Search contain the words patient, search and button. The
    /// button adds ribbon. and is all lower case, while the command starts Patient. with capitals.
    /// The waiting-room pair differs in the same way.
    /// </summary>
    public const string Button_Patient_Search = "ribbon.patient.search.button";
    public const string Button_Patient_WR = "ribbon.waitingroom.search.button";
    /// <summary>
    /// ribbon.centralprint is the start of five keys: this one, Group_CentralPrint,
    /// Button_General_showPatient, Button_Edit_ShowDoc and Button_Edit_RemoveDoc.
    /// Button_General_centralprint (ribbon.print.centralprint) and Cmd_CentralPrint
    /// (General.CentralPrint) are separate keys that share none of that prefix.
    /// </summary>
    public const string Button_Centralprint = "ribbon.centralprint";
    public const string Button_Phr_NewEntry = "ribbon.Patient.PHR.NewEntry";
    public const string Button_Phr_FileImport = "ribbon.karteikarte.edit.fileimport";
    /// <summary>
    /// Both image keys here are ribbon. followed by the value of the matching Cmd_Imaging_*
    /// constant. For example, ribbon. plus Imaging.AcquireImage gives this key. Mixed case is kept
    /// throughout.
    /// </summary>
    public const string Button_Phr_Aquire = "ribbon.Imaging.AcquireImage";
    public const string Button_Phr_AquireSettings = "ribbon.Imaging.AcquireImageSettings";
    public const string Button_Phr_EditET = "ribbon.patient.phr.editentrytypes";
    public const string Button_Phr_Search = "ribbon.patient.phr.serach";
    public const string Button_Phr_Refresh = "ribbon.patient.phr.refresh";
    public const string Button_Patient_Schedule = "ribbon.patient.schedule";
    public const string Button_Chat = "ribbon.patient.chat";
    public const string Button_Patient_Arriba = "ribbon.patient.arriba";
    public const string Button_Patient_SendArribaData = "ribbon.patient.sendarribadata";
    public const string Button_Patient_PracMan = "ribbon.patient.pracman";
    public const string Button_Patient_FormularSearch = "ribbon.patient.formularsearch";
    public const string Button_Patient_EasyForms = "ribbon.patient.easyForms";
    public const string Button_Patient_MarcumarPlan = "ribbon.patient.marcumarplan";
    public const string Button_Patient_XRayBookEntry = "ribbon.patient.xraybookentry";
    public const string Button_Patient_VaccinationPlan = "ribbon.patient.vaccinationplan";
    public const string Button_Patient_FENMETRO = "ribbon.patient.fenmetro";
    /// <summary>
    /// Three keys carry textsearch: this button, Popup_Patient_TextSearch
    /// (ribbon.patient.group.textsearch) and Cmd_Patient_TextSearch (cmd.patient.textsearch).
    /// Swapping ribbon. for cmd. turns this button value into the command value.
    /// </summary>
    public const string Button_Patient_TextSearch = "ribbon.patient.textsearch";
    /// <summary>
    /// Swapping ribbon. for cmd. turns this value into Cmd_Adt_Import's cmd.adt.import. The same
    /// swap holds for the two bdt keys and for Button_Participant_Import.
    /// </summary>
    public const string Button_Adt_Import = "ribbon.adt.import";
    public const string Button_Bdt_Import = "ribbon.bdt.import";
    public const string Button_Bdt_Export = "ribbon.bdt.export";
    public const string Button_Settings_Lifesensor = "ribbon.administration.lifesensor";
    public const string Button_Settings_Connector = "ribbon.administration.connector";
    public const string Button_Participant_Import = "ribbon.participant.import";
    public const string Button_Nav_Back = "ribbon.links.back";
    public const string Button_Nav_Forward = "ribbon.links.forward";
    public const string Button_Nav_Home = "ribbon.links.home";
    public const string Button_Nav_Refresh = "ribbon.links.refresh";
    /// <summary>
    /// ribbon.bdt.import2 differs from Button_Bdt_Import's ribbon.bdt.import only by the trailing
    /// 2. The two are therefore distinct under equality, but a StartsWith test on the shorter value
    /// matches both.
    /// </summary>
    public const string Button_Billing_Bdt = "ribbon.bdt.import2";
    public const string Button_Billing_Dale = "ribbon.billing.dale_uv";
    public const string Button_Billing_Rechnungsverwaltung = "ribbon.billing.rechnungsverwaltung";
    public const string Button_Billing_PrivatAbrechnung = "ribbon.billing.privatabrechnung";
    public const string Button_Billing_PrivatStatistic = "ribbon.billing.privatstatistic";
    /// <summary>
    /// This value is ribbon. followed by Cmd_Accounting_Stats's value in lower case:
    /// General.Statistics.DailyStatistic becomes general.statistics.dailystatistic.
    /// Button_Billing_KVDT follows the same rule. The next statistics button does not, because its
    /// last segment differs from its command's.
    /// </summary>
    public const string Button_Billing_Stats = "ribbon.general.statistics.dailystatistic";
    public const string Button_Billing_WeldelorStats = "ribbon.general.statistics.haevgstatistic";
    /// <summary>
    /// Two command keys sit near this button: Cmd_Accounting_RM
    /// (General.Accounting.ReceiptManagement) and Cmd_RM_OpenReceiptManagement
    /// (ReceiptManagement.OpenReceiptManagement). This value is lower case under ribbon.accounting.
    /// </summary>
    public const string Button_Billing_Receipt = "ribbon.accounting.receiptmanagement";
    public const string Button_Billing_KVDT = "ribbon.general.accounting.kvdt";
    public const string Button_Billing_PracticeFeeStatus = "ribbon.billing.practicefeestatus";
    public const string Button_Billing_CodingRules = "ribbon.billing.codingrules";
    public const string Button_Billing_PLStart = "ribbon.billing.plstart";
    public const string Button_Billing_PLDunningStart = "ribbon.billing.dunningstart";
    /// <summary>
    /// Recall buttons use two prefixes: ribbon.recall. here and for Button_Recall_Finished, and
    /// ribbon.button. for Button_Recall_List. Their command values start with Patient.Recall. or
    /// cmd.recall.
    /// </summary>
    public const string Button_Recall_Reminder = "ribbon.recall.reminder";
    public const string Button_Recall_Finished = "ribbon.recall.finished";
    public const string Button_OBVINOR_SendPrint = "ribbon.obvinor.sendprint";
    //Adminstration/UserAndRights
    public const string Button_UM_PraxisMM = "ribbon.administration.BtnPraxisManagement";
    public const string Button_UM_AppointmentManagement = "ribbon.administration.AppointmentManagement";
    /// <summary>
    /// Button values end in Ebm, Goae, UvGoae, LeiKette, KRW and a sixth segment. The matching
    /// Cmd_CatalogueMgmt_* values use General.CatalogueManagement. with the same words, except that
    /// UvGoae and the sixth segment differ in letter case there, which matters under ordinal
    /// comparison.
    /// </summary>
    public const string Button_CatalogueMgmt_Ebm = "ribbon.administration.CatalogueManagment.Ebm";
    public const string Button_CatalogueMgmt_Goae = "ribbon.administration.CatalogueManagment.Goae";
    public const string Button_CatalogueMgmt_UvGoae = "ribbon.administration.CatalogueManagment.UvGoae";
    public const string Button_CatalogueMgmt_LeiKette = "ribbon.administration.CatalogueManagment.LeiKette";
    public const string Button_CatalogueMgmt_Weldelor = "ribbon.administration.CatalogueManagment.Weldelor";
    public const string Button_CatalogueMgmt_KRW = "ribbon.administration.CatalogueManagment.KRW";
    public const string Button_CatalogueMgmtRu_Benefit = "ribbon.administration.CatalogueManagment.Benefit";

    /// <summary>
    /// Replacing ribbon. with KT. turns this value into Cmd_KT_ShowFlyOut's value,
    /// KT.ShowSearchFlyWindow.
    /// </summary>
    public const string Button_ShowFlyout = "ribbon.ShowSearchFlyWindow";
    public const string Button_Forms_Emergency = "ribbon.emergency.openemergencyview";
    public const string Button_EM_Print = "ribbon.emergency.print";

    // Reports Hausarztplus
    public const string Button_HP_Accounting = "ribbon.billing.hausarztplus.accounting";
    /// <summary>
    /// This value is Group_HP_Contracts's ribbon.hausarztplus.contractmanagement plus
    /// .integratedcare. Button_S3C_CM_IC uses the same ending under ribbon.S3C.
    /// </summary>
    public const string Button_HP_CM_IC = "ribbon.hausarztplus.contractmanagement.integratedcare";
    public const string Button_HP_Accounting_Ship = "ribbon.billing.hausarztplus.shipping";
    public const string Button_HP_Accounting_TestShip = "ribbon.billing.hausarztplus.testshipping";
    public const string Button_HP_Accounting_PrintProtocol = "ribbon.billing.hausarztplus.printshippingprotocol";
    public const string Button_HP_Accounting_Cancelation = "ribbon.billing.hausarztplus.cancelation";

    /// <summary>
    /// Dropping ribbon. from these three values gives the Cmd_HP_Edit_* values, for example
    /// HP.ApplyCareProviderContractParticipation. The S3C buttons below follow the same rule with
    /// S3C. The DMP pair follows it with dmp.contractmanagement.
    /// </summary>
    public const string Button_HP_Edit_ApplyCareProviderContractParticipation = "ribbon.HP.ApplyCareProviderContractParticipation";
    public const string Button_HP_Edit_ActivateCareProviderContractParticipation = "ribbon.HP.ActivateCareProviderContractParticipation";
    public const string Button_HP_Edit_DeactivateCareProviderContractParticipation = "ribbon.HP.DeactivateCareProviderContractParticipation";

    /// <summary>
    /// The value has no ribbon. prefix and starts with HausarztPlus., which is also the prefix of
    /// several Cmd_HP_* values. That prefix does not tell this button apart from those commands.
    /// </summary>
    public const string Button_HP_ShowAllIV = "HausarztPlus.ShowAllIV";
    public const string Button_HP_OpenMedicationStatistics= "ribbon.HP.OpenMedicationStatistics";
    public const string Button_HP_OpenMedicationTakingPlan= "ribbon.HP.OpenMedicationTakingPlan";

    public const string Button_HP_ShowPatientContractParticipation = "ribbon.hausarztplus.ShowPatientContractParticipation";
    /// <summary>
    /// The button values end in ActivatePatientParticipations and DeclinePatientParticipations,
    /// with a trailing s. The Cmd_HP_* values end without it, so removing the prefix alone does not
    /// give the command key.
    /// </summary>
    public const string Button_HP_ActivatePatientParticipation = "ribbon.hausarztplus.ActivatePatientParticipations";
    public const string Button_HP_DeclinePatientParticipation = "ribbon.hausarztplus.DeclinePatientParticipations";
    public const string Button_HP_RefreshParticipationStatus = "ribbon.hausarztplus.RefreshParticipationStatus";
    public const string Button_HP_SurgeryHandOver = "ribbon.hausarztplus.SurgeryHandOver";
    public const string Button_HP_OnlineParticipationCheck = "ribbon.hausarztplus.OnlineParticipationCheck";
    public const string Button_HP_OnlineFapParticipationCheck = "ribbon.hausarztplus.OnlineFapParticipationCheck";
    public const string Button_HP_SendContractParticipation = "ribbon.hausarztplus.SendContractParticipation";
    //Form-Buttons
    public const string Button_HP_BkkForm = "ribbon.hausarztplus.BkkForm";
    public const string Button_HP_eAB = "ribbon.hausarztplus.eAB";
    public const string Button_HP_Einweisung = "ribbon.hausarztplus.Einweisung";
    public const string Button_HP_eCR = "ribbon.hausarztplus.eCR";
    public const string Button_HP_eABGet = "ribbon.hausarztplus.eABGet";
    public const string Button_HP_eABGetAutomatic = "ribbon.hausarztplus.eABGetAutomatic";

    // Reports S3C
    public const string Button_S3C_CM_IC = "ribbon.S3C.contractmanagement.integratedcare";

    public const string Button_S3C_Edit_ApplyCareProviderContractParticipation = "ribbon.S3C.ApplyCareProviderContractParticipation";
    public const string Button_S3C_Edit_ActivateCareProviderContractParticipation = "ribbon.S3C.ActivateCareProviderContractParticipation";
    public const string Button_S3C_Edit_DeactivateCareProviderContractParticipation = "ribbon.S3C.DeactivateCareProviderContractParticipation";

    //Reports BG
    public const string Button_BG_BG_Management = "ribbon.bg.management";
    //Reports DMP
    public const string Button_Dmp_Documentation = "ribbon.dmp.documentation";
    /// <summary>
    /// Several DMP button values do not contain dmp at all: ribbon.billing.export,
    /// ribbon.edit.export, ribbon.edit.checking and ribbon.edit.delete. Searching values for dmp
    /// misses them.
    /// </summary>
    public const string Button_DMP_DmpExport = "ribbon.billing.export";
    public const string Button_DMP_DocExport = "ribbon.edit.export";
    public const string Button_DMP_DocChecking = "ribbon.edit.checking";
    public const string Button_DMP_DocDelete = "ribbon.edit.delete";
    public const string Button_DMP_Patientdocs = "ribbon.dmp.patient.documentations";
    /// <summary>
    /// Dropping ribbon. gives the command value for this key, for its activate and deactivate
    /// variants, and for the documentation and patient documentation buttons. For the last button
    /// in the run, ribbon.da.management gives da.management, but Cmd_DMP_DA_Management is
    /// dmp.DA.management.
    /// </summary>
    public const string Button_DMP_CM = "ribbon.dmp.contractmanagement";
    public const string Button_DMP_CM_ActivateCareProviderContractParticipation = "ribbon.dmp.contractmanagement.ActivateCareProviderContractParticipation";
    public const string Button_DMP_CM_DeactivateCareProviderContractParticipation = "ribbon.dmp.contractmanagement.DeactivateCareProviderContractParticipation";
    public const string Button_DMP_DA_Management = "ribbon.da.management";

    //Reports HKS
    public const string Button_Hks_Documentation = "ribbon.hks.documentation";
    public const string Button_HKS_HksExport = "ribbon.hksbilling.export";

    //Reports PD
    public const string Button_PD_Management = "ribbon.pd.management";
    public const string Button_PD_StartDocumentation = "ribbon.pd.startdocumentation";

    /// <summary>
    /// The button values are lower case under ribbon.cpv. and end in printpreview, printsettings,
    /// refresh and autorefresh. The command values are CPV.Preview, CPV.Settings,
    /// CPV.Refresh.Refresh and CPV.Refresh.AutoRefresh, so segment counts differ as well.
    /// </summary>
    public const string Button_CPV_Preview = "ribbon.cpv.printpreview";
    public const string Button_CPV_Settings = "ribbon.cpv.printsettings";
    public const string Button_CPV_Refresh = "ribbon.cpv.refresh";
    public const string Button_CPV_AutoRefresh = "ribbon.cpv.autorefresh";

    /// <summary>
    /// There are two entry-type button keys: ribbon.phr.entrytypes here and Button_Phr_EditET's
    /// ribbon.patient.phr.editentrytypes. They share no prefix beyond ribbon.
    /// </summary>
    public const string Button_PHR_PrintForm = "ribbon.patient.phr.printformular";
    public const string Button_Phr_Entrytypes = "ribbon.phr.entrytypes";

    /// <summary>
    /// Print keys use ribbon.formular., while the zoom keys below join words with an underscore
    /// (ribbon.dynforms_zoomin), so a dot split gives two parts. The Cmd_Forms_Zoom* values are
    /// Forms.ZoomIn and its siblings, and the separate Cmd_PHR_Zoom* values begin with Patient.Phr.
    /// </summary>
    public const string Button_Forms_Print = "ribbon.formular.print";
    public const string Button_Forms_PrintPreview = "ribbon.formular.printpreview";
    public const string Button_Forms_PrintSettings = "ribbon.formular.printsettings";
    public const string Button_Forms_ZoomIn = "ribbon.dynforms_zoomin";
    public const string Button_Forms_ZoomOut = "ribbon.dynforms_zoomout";
    public const string Button_Forms_ZoomFit = "ribbon.dynforms_zoomfit";
    public const string Button_Forms_ZoomRestore = "ribbon.dynforms_zoomrestore";
    public const string Button_Forms_Mutterpass = "ribbon.formular.mutterpass";
    public const string Button_Forms_KinderUHeft = "ribbon.formular.kinderuheft";

    /// <summary>
    /// These two sit under the buttons heading but carry the Cmd_ prefix. The headings are comments
    /// only and the class is one flat list, so where a constant sits has no effect on its value or
    /// use.
    /// </summary>
    public const string Cmd_Imaging_Aquire = "Imaging.AcquireImage";
    public const string Cmd_Imaging_Aquire_Settings = "Imaging.AcquireImageSettings";

    public const string Button_PRG_SendToMxs = "ribbon.karteikarte.befundung.sendtomxs";
    /// <summary>
    /// Both website buttons start with Tab_Website's ribbon.website. That prefix also matches
    /// Group_Web_Links, Group_Web_Nav, Popup_Website_AMR, Popup_Website_Policies and
    /// Popup_Website_PTV.
    /// </summary>
    public const string Button_WebSite_HilfsmittelRichtlinie = "ribbon.website.aidpolicy";
    public const string Button_WebSite_HkpRichtlinie = "ribbon.website.hkppolicy";

    /// <summary>
    /// Appending .new, .edit or .remove to this value gives three Cmd_LabManagement_* values. Save
    /// and Cancel instead start with ribbon.LabManagement., so the lab management commands use two
    /// prefixes.
    /// </summary>
    public const string Button_Lab_Management = "ribbon.administration.laboratory";
    public const string Button_Lab_Journal = "ribbon.lab.journal";
    public const string Button_LDT_Import = "ribbon.lab.import";
    public const string Button_ToDo_List = "ribbon.lab.todolist";
    /// <summary>
    /// ribbon.lab.labslip and Cmd_Lab_LabSlip's ribbon.Lab.LabSlip differ only in letter case, as
    /// do the internal lab order pair. They are distinct under == and switch, but in a Dictionary
    /// built with StringComparer.OrdinalIgnoreCase, adding the second of a pair with Add throws
    /// ArgumentException.
    /// </summary>
    public const string Button_Lab_LabSlip = "ribbon.lab.labslip";
    public const string Button_Lab_InternalLabOrder = "ribbon.lab.InternalLabOrder";
    public const string Button_Lab_ImportProtocol = "ribbon.lab.importprotocol";
    /// <summary>
    /// akr appears in three keys, separated only by the segment in front: ribbon.button.akr here,
    /// ribbon.group.akr in Group_AKR and cmd.akr in Cmd_Akr.
    /// </summary>
    public const string Button_Akr = "ribbon.button.akr";
    public const string Button_Information_Problems = "ribbon.button.InformationProblems";
    public const string Button_Information_BDTImportLog = "ribbon.button.InformationBDTImportLog";
    public const string Button_Surgery_DailyList = "ribbon.button.dailylist";
    
    /// <summary>
    /// There are two keys ending in eABGet: this one (ribbon.button.Analyses.eABGet) and
    /// Button_HP_eABGet (ribbon.hausarztplus.eABGet). Their commands are cmd.analyses.eABGet and
    /// HP.eABGet respectively.
    /// </summary>
    public const string Button_Analyses_eABGet = "ribbon.button.Analyses.eABGet";
    
    
    /// <summary>
    /// There are nine text buttons here but only four Cmd_TextFormat_* values (font, fontstyle,
    /// fields and fields.position). Nothing in this class pairs a button with one of those
    /// commands.
    /// </summary>
    public const string Button_TextFormat_Bold = "ribbon.button.text.format.bold";
    public const string Button_TextFormat_Italic = "ribbon.button.text.format.italic";
    public const string Button_TextFormat_Underline = "ribbon.button.text.format.underline";
    public const string Button_TextFormat_JustifyL = "ribbon.button.text.format.justifyl";
    public const string Button_TextFormat_JustifyR= "ribbon.button.text.format.justifyr";
    public const string Button_TextFormat_JustifyC = "ribbon.button.text.format.justifyc";
    public const string Button_TextFormat_JustifyB = "ribbon.button.text.format.justifyb";
    /// <summary>
    /// The two field buttons use ribbon.button.text.field. rather than text.format. A prefix test
    /// on ribbon.button.text.format. therefore matches seven of the nine buttons in this run: bold,
    /// italic, underline and the four justify keys.
    /// </summary>
    public const string Button_TextFormat_FieldLeft = "ribbon.button.text.field.left";
    public const string Button_TextFormat_FieldRight = "ribbon.button.text.field.right";

    public const string Button_Recall_List= "ribbon.button.recalllist";
    public const string Button_Appointment_PrintAppointment = "ribbon.button.printappointment";
    /// <summary>
    /// The mailbox button values pack their detail into one segment of underscore-joined words.
    /// Their command values spread it over dotted segments ending in Mailbox.GetAll, Mailbox.GetKIM
    /// and so on, so neither form can be turned into the other by a prefix swap.
    /// </summary>
    public const string Button_KVConnect_Mailbox = "ribbon.button.kvconnect_mailbox";
    public const string Button_KVConnect_Mb_GetNew = "ribbon.button.kvconnect_mb_getallmails";
    public const string Button_KVConnect_Mb_GetNewKVC = "ribbon.button.kvconnect_mb_getmails_kvc";
    public const string Button_KVConnect_Mb_GetNewKIM = "ribbon.button.kvconnect_mb_getmails_kim";
    public const string Button_KIM_Mb_SendMsg = "ribbon.button.kim_mb_sendmsg";
    public const string Button_KVConnect_Mb_Addressbook = "ribbon.button.kvconnect_mb_addressbook";
    public const string Button_KVConnect_Mb_BindToPatient = "ribbon.button.kvconnect_mb_bindtopatient";
    public const string Button_KVConnect_Send_eArztbrief = "ribbon.button.kvconnect_send_earztbrief";
    public const string Button_KVConnect_Send_eErsatzbescheinigung = "ribbon.button.kvconnect_send_eersatzbescheinigung";
    public const string Button_TI_ComfortSignatureConfiguration = "ribbon.button.ComfortSignature";
    public const string Button_TI_DigMus = "ribbon.button.DigMus";
    /// <summary>
    /// Swapping ribbon. for cmd. turns each of these five values into the matching Cmd_EPA_* value.
    /// For example, ribbon.epa.upload becomes cmd.epa.upload.
    /// </summary>
    public const string Button_EPA_Show = "ribbon.epa.show";
    public const string Button_EPA_Add = "ribbon.epa.add";
    public const string Button_EPA_Delete = "ribbon.epa.delete";
    public const string Button_EPA_Download = "ribbon.epa.download";
    public const string Button_EPA_Upload = "ribbon.epa.upload";


    // =========================================================================
    // POPUP BUTTONS

    public const string Popup_General_print = "ribbon.print";
    public const string Popup_Settings_Printsettings = "ribbon.administration.printsettings";
    public const string Popup_Patient_EasyForms = "ribbon.patient.group.easyforms";
    /// <summary>
    /// Patient.Search.WR_Menu.List mixes an underscore word into a dotted key.
    /// Popup_Patient_SearchList (ribbon.search_menu.list) does the same under a different prefix,
    /// so the two search menus share no leading text.
    /// </summary>
    public const string Popup_Patient_Search = "Patient.Search.WR_Menu.List";
    public const string Popup_Patient_TextSearch = "ribbon.patient.group.textsearch";
    /// <summary>
    /// Appending .a1, .a2, .a4, .bmp or .costcenter to this value gives the five Cmd_NewPatient*
    /// values. For example, ribbon.general.file.newpatient.list plus .a1 gives Cmd_NewPatient1. The
    /// matching buttons end in .1, .2 and .4 on a different stem.
    /// </summary>
    public const string Popup_Patient_NewPatient = "ribbon.general.file.newpatient.list";
    public const string Popup_Patient_PhrFilters = "ribbon.patient.phr.filters";
    public const string Popup_Patient_PhrImports = "ribbon.patient.phr.imports";
    public const string Popup_Patient_PhrExports = "ribbon.patient.phr.exports";
    /// <summary>
    /// Dropping ribbon. from the two GDT popups gives Cmd_Patient_GDT_NewExamination and
    /// Cmd_Patient_GDT_ShowExamination. For the import-device popup the same step gives
    /// patient.importdevices.newimport, while Cmd_Patient_ImportDevice_NewImport is
    /// patient.gdt.newimport.
    /// </summary>
    public const string Popup_Patient_GdtNewExamination = "ribbon.patient.gdt.newexamination";
    public const string Popup_Patient_GdtShowExamination = "ribbon.patient.gdt.showexamination";
    public const string Popup_Patient_ImportDeviceNewImport = "ribbon.patient.importdevices.newimport";
    public const string Popup_Patient_SearchList = "ribbon.search_menu.list";
    public const string Popup_Patient_HAEVGe = "ribbon.patient.group.haevge";
    /// <summary>
    /// A StartsWith test on Links. matches six keys: the two popups here and the four Cmd_Links_*
    /// navigation commands. Cmd_Links_List does not match, because its value is
    /// ribbon.links.Select.
    /// </summary>
    public const string Popup_Links_Main = "Links.CommunicationLinks.List";
    public const string Popup_Links_Knowledge = "Links.KnowledgeLinks.List";
    /// <summary>
    /// The three contract popups differ only by the trailing digit, 1 to 3. Gallery_HP_Contracts is
    /// separate and uses ribbon.hausarztplus.contracts.gallery.
    /// </summary>
    public const string Popup_HP_C1           = "ribbon.hp.contract1";
    public const string Popup_HP_C2           = "ribbon.hp.contract2";
    public const string Popup_HP_C3           = "ribbon.hp.contract3";
    public const string Popup_CentralPrint_Refresh = "ribbon.print.refresh";
    public const string Popup_Patient_Forms = "ribbon.patient.forms";
    public const string Popup_Patient_DocAssitant = "ribbon.patient.docassistant";
    public const string Popup_Patient_PrivatRezepte = "ribbon.patient.privatrezepte";
    public const string Popup_Lifesensor_List = "Patient.LifeSensor.List";
    public const string Popup_PHR_ePrescription = "ribbon.patient.connector.list";
    public const string Popup_Patient_Phr_Prg = "ribbon.patient.phr.prg";
    public const string Popup_Website_AMR = "ribbon.website.hp.amr";
    public const string Popup_Website_Policies = "ribbon.website.hp.policies";
    public const string Popup_Patient_ExternalPrograms = "ribbon.patient.group.externalprograms";
    public const string Popup_Website_PTV = "ribbon.website.ptv";


    // =========================================================================
    // POPUP ENTRIES

    public const string PopupEntry_ePrescription = "Entry.ePrescription";
    public const string PopupEntry_GreenPrescription = "Entry.GreenPrescription";
    public const string PopupEntry_PrivatePrescription = "Entry.PrivatePrescription";
    public const string PopupEntry_BtmPrescription = "Entry.BtmPrescription";
    public const string PopupEntry_PrivateBTM = "Entry.PrivateBTM";
    public const string PopupEntry_KvPrescription = "Entry.KvPrescription";
    public const string PopupEntry_SSBPrescription = "Entry.SSBPrescription";
    public const string PopupEntry_KvClassicPrescription = "Entry.KvClassicPrescription";
    public const string PopupEntry_Search_Ebm = "Entry.SearchEbm";
    /// <summary>
    /// popupentry. plus Cmd_Prg_AdmitPatient's prg.registerpatient gives this value. The download
    /// and upload entries are built the same way from their Cmd_Prg_* values.
    /// </summary>
    public const string PopupEntry_Prg_AdmitPatient = "popupentry.prg.registerpatient";
    public const string PopupEntry_Prg_DownloadDocs = "popupentry.prg.downloaddocs";
    public const string PopupEntry_Prg_UploadDoc = "popupentry.prg.uploaddoc";


    // =========================================================================
    // GALLERYS

    public const string Gallery_HP_Contracts = "ribbon.hausarztplus.contracts.gallery";
    /// <summary>
    /// Group_KVForms_Kasse's KV Formulare.Kassenformulare plus .FormularChart gives this value.
    /// That makes three dotted segments, the first containing a space.
    /// </summary>
    public const string Gallery_Forms = "KV Formulare.Kassenformulare.FormularChart";
    /// <summary>
    /// Group_Forms_OtherForms's value plus .Formulare gives Sonstige Formulare.Formulare.Formulare,
    /// so the last two segments repeat. Code that removes duplicate segments would shorten this
    /// key.
    /// </summary>
    public const string Gallery_OtherForms = "Sonstige Formulare.Formulare.Formulare";
    public const string Gallery_BGForms_OwnForms = "ribbon.forms.bgforms.gallery.ownforms";
    /// <summary>
    /// The middle segment, Personalienfeld, belongs to no group value in this class. This gallery's
    /// key does not start with any Group_* value.
    /// </summary>
    public const string Gallery_PersonalForms = "Sonstige Formulare.Personalienfeld.Formulare";
    /// <summary>
    /// Group_KV_Forms_Misc's KV Formulare.Kv More plus .Misc gives this value. The second segment
    /// also contains a space.
    /// </summary>
    public const string Gallery_MiscForms = "KV Formulare.Kv More.Misc";

    // Ribbon Forms - HP
    public const string Gallery_BKK_Forms = "ribbon.hausarztplus.forms.bkk";
    public const string Gallery_AWH_Forms = "ribbon.hausarztplus.forms.awh";
    public const string Gallery_NPPP_Forms = "ribbon.hausarztplus.forms.nppp";

    #region Own also comparable forms
    // FenmetroInformation
    // Patient Information

    public const string GI_Ueberweisung_New = "Formular.Ueberweisung.New";
    public const string GI_Krankenhaus_New = "Formular.Krankenhauseinweisung.New";
    public const string GI_Wounddoc_New = "Formular.NewWoundDocumentation";
    public const string GI_Hypertonia_New = "Formular.NewHypertoniaDocumentation";
    public const string GI_Blankokopf_New = "Formular.Blankopatientenkopf.New";

    /// <summary>
    /// For eight codes, from A13 to F6122, replacing Formular. with Forms.BG. gives the
    /// Cmd_Forms_BG_* value; for example, Formular.A13 becomes Forms.BG.A13. No Forms.BG. value
    /// here uses UEARZT.
    /// </summary>
    public const string BG_A13 = "Formular.A13";
    public const string BG_F1050 = "Formular.F1050";
    public const string BG_F1100 = "Formular.F1100";
    public const string BG_F6000 = "Formular.F6000";
    public const string BG_F6050 = "Formular.F6050";
    public const string BG_F6052 = "Formular.F6052";
    public const string BG_F6120 = "Formular.F6120";
    public const string BG_F6122 = "Formular.F6122";
    public const string BG_UE_ARZT = "Formular.UEARZT";

    #endregion


    // =========================================================================
    // COMBS

    public const string ComboBox_General_CostCenter = "ribbon.CostCenterCombo";
    public const string ComboBox_TextFormat_Font = "ribbon.combo.textformat.font";
    public const string ComboBox_TextFormat_FontSize = "ribbon.combo.textformat.fontsize";
    public const string ComboBox_TextFormat_Fields = "ribbon.combo.text.fields";


    // =========================================================================
    // TEXT BOXES

    public const string TextBox_Patient_Search = "patient.search.textbox";
    /// <summary>
    /// Placed under the text box heading, this is a plain string constant like every other member.
    /// Its value, ribbon.about, is in the control-key style.
    /// </summary>
    public const string Cmd_Group_About = "ribbon.about";


    // =========================================================================
    // COMMANDS

    public const string Ctx_Patient = "context.patient";
    public const string Ctx_KVConnect = "context.kvconnect";

    /// <summary>
    /// Some command values start with ribbon., just as buttons do (ribbon.patient.searchBtn,
    /// ribbon.patient.delete, ribbon.CatalogueManagement.new). That prefix therefore does not tell
    /// commands from controls.
    /// </summary>
    public const string Cmd_OnPatientSearchTextBox = "ribbon.patient.searchTB";
    public const string Cmd_OnSearchButton = "ribbon.patient.searchBtn";
    public const string Cmd_OnDeletePatient = "ribbon.patient.delete";
    public const string Cmd_OnDeleteFilterButton = "ribbon.patient.deleteFilter";
    /// <summary>
    /// This value is General.Ops.Search, while Button_Patient_OpsSearch is ribbon.ops.search. They
    /// share only the last two words, in different case.
    /// </summary>
    public const string Cmd_OpsSearch = "General.Ops.Search";
    public const string Cmd_NewPatient1 = "ribbon.general.file.newpatient.list.a1";
    public const string Cmd_NewPatient2 = "ribbon.general.file.newpatient.list.a2";
    public const string Cmd_NewPatient4 = "ribbon.general.file.newpatient.list.a4";
    public const string Cmd_NewPatientBmp = "ribbon.general.file.newpatient.list.bmp";
    public const string Cmd_NewPatientFromCostCenter = "ribbon.general.file.newpatient.list.costcenter";
    /// <summary>
    /// There are three separate central-print commands: General.CentralPrint, Forms.CentralPrint
    /// and dmp.centralprint. They differ in both prefix and case.
    /// </summary>
    public const string Cmd_CentralPrint = "General.CentralPrint";
    public const string Cmd_WR_Search = "WaitingRoom.Search.Button";
    public const string Cmd_Patient_Search = "Patient.Search.Button";
    public const string Cmd_Patient_PatientData = "patient.patientdata";
    public const string Cmd_Patient_HAContract = "patient.hacontract";
    public const string Cmd_Patient_AddData = "patient.adddata";
    public const string Cmd_Patient_SocialAnamnesis = "patient.socialanamn";
    public const string Cmd_Patient_NFDMDPE = "patient.ndfmdpe";
    public const string Cmd_Patient_VELABRG958 = "patient.velABRG958";
    public const string Cmd_Patient_VELABRG1013 = "patient.velABRG1013";
    public const string Cmd_Patient_VERAHVSST1556 = "patient.verahVSST1556";
    public const string Cmd_Patient_PhrData = "patient.phrdata";
    public const string Cmd_Patient_PatientSchein = "patient.patientschein";
    public const string Cmd_Patient_OpenSchein = "patient.openschein";
    public const string Cmd_Patient_GDT_NewExamination = "patient.gdt.newexamination";
    public const string Cmd_Patient_GDT_ShowExamination = "patient.gdt.showexamination";
    public const string Cmd_Patient_ImportDevice_NewImport = "patient.gdt.newimport";
    public const string Cmd_Patient_Arriba = "patient.arriba";
    public const string Cmd_Patient_PracMan = "patient.pracman";
    public const string Cmd_Patient_GMGPaDok = "patient.gmcpadok";
    public const string Cmd_Patient_LabSlip = "patient.labslip";

    public const string Cmd_Patient_DropDownDummy = "patient.dummy";
    //Patient Actions
    public const string Cmd_Patient_SendArribaData = "patient.sendarribadata";
    public const string Cmd_Patient_MedSearch = "Patient.Search.Medication";
    public const string Cmd_Patient_ShowDiagnosisAR = "Patient.ShowDiagnosisAR";
    /// <summary>
    /// Patient.SearchContextMenu.Common is a prefix of Cmd_Patient_SearchContext2's value
    /// (…Common2), so StartsWith on the first matches both. Cmd_Patient_SearchContextSWR has no
    /// dots at all.
    /// </summary>
    public const string Cmd_Patient_SearchContext = "Patient.SearchContextMenu.Common";
    public const string Cmd_Patient_AidSearch = "Patient.SearchContextMenu.Aid";
    public const string Cmd_Patient_SearchContext2 = "Patient.SearchContextMenu.Common2";
    public const string Cmd_Patient_SearchMain = "Patient.Search.Main";
    public const string Cmd_Patient_SearchContextSWR = "OnSearchContextMenuSingleWR";
    public const string Cmd_Patient_EasyForms = "Patient.EasyForms.Open";
    public const string Cmd_Patient_MarcumarPlan = "Patient.MarcumarPlan.Open";
    public const string Cmd_Patient_XRayBookEntry = "Patient.XRayBookEntry.Open";
    public const string Cmd_Patient_VaccinationPlan = "Patient.VaccinationPlan.Open";
    public const string Cmd_Adt_Import = "cmd.adt.import";
    public const string Cmd_Participant_Import = "cmd.participant.import";
    public const string Cmd_Bdt_Import = "cmd.bdt.import";
    public const string Cmd_Bdt_Export = "cmd.bdt.export";
    /// <summary>
    /// The RootData pair is Save and Cancel under Patient.RootData. The Cmd_UM_* values under
    /// UserManagement.RootData. end in Save and Discard.
    /// </summary>
    public const string Cmd_Search_Refresh = "Patient.Search.Refresh";
    public const string Cmd_RootData_Save = "Patient.RootData.Save";
    public const string Cmd_RootData_Cancel = "Patient.RootData.Cancel";
    /// <summary>
    /// ribbon.links.Select shares the ribbon.links. prefix with the four Button_Nav_* keys. A
    /// prefix test on ribbon.links. returns those four buttons plus this command.
    /// </summary>
    public const string Cmd_Links_List = "ribbon.links.Select";
    public const string Cmd_Accounting_KVDT = "General.Accounting.KVDT";
    public const string Cmd_Accounting_Private = "General.Accounting.Private";
    public const string Cmd_Accounting_Invoicing = "General.Accounting.PVS";
    /// <summary>
    /// The value is General.Accounting.Dunning. Cmd_PLDunningStart and its siblings start
    /// General.Accounting.PLDunning, so StartsWith(General.Accounting.Dunning) does not match them,
    /// and this value does not start with PL.
    /// </summary>
    public const string Cmd_Accounting_PrivateStatistic = "General.Accounting.Dunning";
    /// <summary>
    /// Nine of the PL commands start with General.Accounting.PL. Cmd_PLRefresh is
    /// General.Accounting.Refresh, which that prefix test misses.
    /// </summary>
    public const string Cmd_PLAccounting_Start = "General.Accounting.PLAccounting_Start";
    public const string Cmd_PLNewPayment = "General.Accounting.PLNewPayment";
    public const string Cmd_PLEditPayment = "General.Accounting.PLEditPayment";
    public const string Cmd_PLDeletePayment = "General.Accounting.PLDeletePayment";
    public const string Cmd_PLNewPaymentFI = "General.Accounting.PLNewPaymentFI";
    public const string Cmd_PLDeleteInvoice = "General.Accounting.PLDeleteInvoice";
    public const string Cmd_PLDunningStart = "General.Accounting.PLDunningStart";
    public const string Cmd_PLDunningNew = "General.Accounting.PLDunningNew";
    public const string Cmd_PLDunningRemove = "General.Accounting.PLDunningRemove";
    public const string Cmd_PLRefresh = "General.Accounting.Refresh";
    public const string Cmd_Accounting_Stats = "General.Statistics.DailyStatistic";
    public const string Cmd_Accounting_WeldelorStats = "General.Statistics.WeldelorStatistic";
    public const string Cmd_Accounting_RM = "General.Accounting.ReceiptManagement";
    public const string Cmd_Accounting_PracticeFeeOverview = "General.Accounting.PracticeFeeStatus";
    public const string Cmd_Accounting_CodingRules = "General.Accounting.CodingRules";
    public const string Cmd_General_UserRights = "General.Edit.BtnUserAndRights";
    public const string Cmd_Leistung_Search = "General.Leistungsvergabe.Search";
    public const string Cmd_Leistung_ContextSearch = "General.Leistungsvergabe.MainContextMenu.Search";
    public const string Cmd_CatalogueMgmt_Ebm = "General.CatalogueManagement.Ebm";
    public const string Cmd_CatalogueMgmt_Goae = "General.CatalogueManagement.Goae";
    public const string Cmd_CatalogueMgmt_UvGoae = "General.CatalogueManagement.UVGoae";
    public const string Cmd_CatalogueMgmt_Weldelor = "General.CatalogueManagement.WELDELOR";
    public const string Cmd_CatalogueMgmt_LeiKette = "General.CatalogueManagement.LeiKette";
    public const string Cmd_CatalogueMgmt_KRW = "General.CatalogueManagement.KRW";
    public const string Cmd_KT_ShowFlyOut = "KT.ShowSearchFlyWindow";
    /// <summary>
    /// There are three medication search keys: ribbon.medication.search (button),
    /// Patient.Search.Medication and General.Medication.Search. No two share a prefix.
    /// </summary>
    public const string Cmd_MedSearch = "General.Medication.Search";
    public const string Cmd_Formular_Search = "General.Formular.Search";
    public const string Cmd_Text_Search = "General.Text.Search";
    /// <summary>
    /// General.Diagnosis.Search is a prefix of Cmd_DiagSearchPure's General.Diagnosis.SearchPure. A
    /// StartsWith check on the shorter value matches both, while == keeps them apart.
    /// </summary>
    public const string Cmd_DiagSearch = "General.Diagnosis.Search";
    public const string Cmd_DiagSearchPure = "General.Diagnosis.SearchPure";
    public const string Cmd_EM_Open = "Emergency.Open";
    public const string Cmd_EM_Save = "Emergency.Save";
    public const string Cmd_EM_Close = "Emergency.Close";
    /// <summary>
    /// StartsWith(Forms.) matches the generic form commands here as well as Forms.Ueberweisung.New,
    /// Forms.Krankenhaus.New, Forms.Wounddoc.New, Forms.Hypertonia.New and every Forms.BG. value.
    /// </summary>
    public const string Cmd_Forms_Save = "Forms.Save";
    public const string Cmd_Forms_Close = "Forms.Close";
    public const string Cmd_Forms_ZoomIn = "Forms.ZoomIn";
    public const string Cmd_Forms_ZoomOut = "Forms.ZoomOut";
    public const string Cmd_Forms_ZoomFit = "Forms.ZoomFit";
    public const string Cmd_Forms_ZommRestore = "Forms.ZoomRestore";
    public const string Cmd_Forms_CentralPrint = "Forms.CentralPrint";
    public const string Cmd_RM_OpenReceiptManagement = "ReceiptManagement.OpenReceiptManagement";
    public const string Cmd_Options_Open = "cmd.optionsbutton";
    public const string Cmd_Options_PrintSettings = "cmd.administration.printersettings";
    public const string Cmd_Options_ImportPrintSettings = "cmd.administration.importprintersettings";
    public const string Cmd_Options_PrinterAssistant = "cmd.administration.printerassistant";
    public const string Cmd_Links_Back = "Links.Back";
    public const string Cmd_Links_Forward = "Links.Forward";
    public const string Cmd_Links_Home = "Links.Home";
    public const string Cmd_Links_Refresh = "Links.Refresh";
    /// <summary>
    /// Two CPV commands share CPV.Refresh. and four share CPV.Edit. Print, Preview and Settings
    /// have two segments.
    /// </summary>
    public const string Cmd_CPV_Print = "CPV.Print";
    public const string Cmd_CPV_Preview = "CPV.Preview";
    public const string Cmd_CPV_Settings = "CPV.Settings";
    public const string Cmd_CPV_Refresh = "CPV.Refresh.Refresh";
    public const string Cmd_CPV_AutoRefresh = "CPV.Refresh.AutoRefresh";
    public const string Cmd_CPV_ShowDoc = "CPV.Edit.ShowDocument";
    public const string Cmd_CPV_Delete = "CPV.Edit.Delete";
    public const string Cmd_CPV_New = "CPV.Edit.New";
    public const string Cmd_CPV_ShowPatient = "CPV.Edit.ShowPatient";
    /// <summary>
    /// This is Patient.AdditionalData.Save, while Cmd_Patient_AddData is patient.adddata. The two
    /// share no prefix in ordinal comparison.
    /// </summary>
    public const string Cmd_Patient_AddData_Save = "Patient.AdditionalData.Save";
    /// <summary>
    /// The Activate and Deactivate values further down start with ribbon.CatalogueManagement.,
    /// which is the same prefix as these three. The other Ru constants use
    /// ribbon.CatalogueManagementRu.
    /// </summary>
    public const string Cmd_CatalogueMgmt_New = "ribbon.CatalogueManagement.new";
    public const string Cmd_CatalogueMgmt_Edit = "ribbon.CatalogueManagement.edit";
    public const string Cmd_CatalogueMgmt_Remove = "ribbon.CatalogueManagement.remove";
    public const string Cmd_CatalogueMgmtRu_New = "ribbon.CatalogueManagementRu.new";
    public const string Cmd_CatalogueMgmtRu_Remove = "ribbon.CatalogueManagementRu.remove";
    public const string Cmd_CatalogueMgmtBenRu_Edit = "ribbon.CatalogueManagementBenefit.edit";
    public const string Cmd_CatalogueMgmtBenRu_Remove = "ribbon.CatalogueManagementBenefit.remove";
    public const string Cmd_CatalogueMgmtRu_Save = "ribbon.CatalogueManagementRu.save";
    public const string Cmd_CatalogueMgmtRu_Activate = "ribbon.CatalogueManagement.activate";
    public const string Cmd_CatalogueMgmtRu_Deactivate = "ribbon.CatalogueManagement.deactivate";
    public const string Cmd_CatalogueMgmtRu_Benefit = "ribbon.CatalogueManagementRu.benefit";
    public const string Cmd_Patient_Rezepte = "Patient.Recipes";
    public const string Cmd_Patient_ShowKV = "Patient.ShowKV";
    public const string Cmd_Patient_PrivateRezepte = "Patient.Private";
    public const string Cmd_MedicationOptions_Open = "ribbon.medicationoptions.open";
    public const string Cmd_MedicationOptions_Save = "ribbon.medicationoptions.save";
    public const string Cmd_MedicationOptions_Abort = "ribbon.medicationoptions.abort";
    public const string Cmd_MedicationTakingPlan_Print = "ribbon.medicationtakingplan.print";
    public const string Cmd_PS_New = "PS.Edit.New";
    public const string Cmd_PS_Edit = "PS.Edit.Edit";
    public const string Cmd_PS_Remove = "PS.Edit.Remove";

    public const string Cmd_S3C_Edit_ApplyCareProviderContractParticipation = "S3C.ApplyCareProviderContractParticipation";
    public const string Cmd_S3C_Edit_ActivateCareProviderContractParticipation = "S3C.ActivateCareProviderContractParticipation";
    public const string Cmd_S3C_Edit_DeactivateCareProviderContractParticipation = "S3C.DeactivateCareProviderContractParticipation";
    public const string Cmd_S3C_CM_IC = "S3C.ContractManagement.IntegratedCare";

    /// <summary>
    /// The value starts Hausarztplus. with a lower-case p, while the commands below start
    /// HausarztPlus. An ordinal StartsWith(HausarztPlus.) does not match this one.
    /// </summary>
    public const string Cmd_HP_CM_IC = "Hausarztplus.ContractManagement.IntegratedCare";
    public const string Cmd_HP_ShowAccounting = "HausarztPlus.Accounting.ShowAccounting";
    public const string Cmd_HP_OpenMedicationStatistics = "HausarztPlus.Accounting.Statistics";
    public const string Cmd_HP_OpenMedicationTakingPlan = "HausarztPlus.Medication.TakingPlan";
    public const string Cmd_HP_Accounting_Shipping = "HausarztPlus.Accounting.Shipping";
    public const string Cmd_HP_Accounting_TestShipping = "HausarztPlus.Accounting.TestShipping";
    public const string Cmd_HP_Contract = "HausarztPlus.Contracts.ShowContract";
    public const string Cmd_HP_ErrorLogRefresh = "HausarztPlus.Accounting.ErrorLogRefresh";
    public const string Cmd_HP_History_PrintProtocol = "HausartztPlus.Accounting.PrintShippingProtocol";

    //Particiapation
    public const string Cmd_HP_Edit_ApplyCareProviderContractParticipation = "HP.ApplyCareProviderContractParticipation";
    public const string Cmd_HP_Edit_ActivateCareProviderContractParticipation = "HP.ActivateCareProviderContractParticipation";
    public const string Cmd_HP_Edit_DeactivateCareProviderContractParticipation = "HP.DeactivateCareProviderContractParticipation";
    public const string Cmd_HP_ShowPatientContractParticipation = "HP.ShowPatientContractParticipation";
    public const string Cmd_HP_ActivatePatientParticipation = "HP.ActivatePatientParticipation";
    public const string Cmd_HP_DeclinePatientParticipation = "HP.DeclinePatientParticipation";
    public const string Cmd_HP_RefreshParticipationStatus = "HP.RefreshParticipationStatus";
    public const string Cmd_HP_DeleteProcess = "HP.DeleteProcess";
    public const string Cmd_HP_SurgeryHandOver = "HP.SurgeryHandOver";
    public const string Cmd_HP_OnlineParticipationCheck = "HP.OnlineParticipationCheck";
    public const string Cmd_HP_OnlineFapParticipationCheck = "HP.OnlineFapParticipationCheck";
    public const string Cmd_HP_SendContractParticipation = "HP.SendContractParticipation";
    /// <summary>
    /// Two values share HausarztPlus.Statistic. Cmd_HP_OpenMedicationStatistics is
    /// HausarztPlus.Accounting.Statistics and falls outside that prefix.
    /// </summary>
    public const string Cmd_HP_OpenBkkForm = "HausarztPlus.OpenBkkForm";
    public const string Cmd_HP_OpenRemedyStatistic = "HausarztPlus.Statistic.Remedy";
    public const string Cmd_HP_OpenMultiMorbiStatistic= "HausarztPlus.Statistic.MultiMorbi";
    public const string Cmd_HP_OpenDocumentationPCL = "HausarztPlus.Documentation.PCL";
    
    
    public const string Cmd_HP_eAB = "HP.eAB";
    public const string Cmd_HP_Einweisung = "HP.Einweisung";
    public const string Cmd_HP_eCR = "HP.eCR";
    public const string Cmd_HP_eABGet = "HP.eABGet";
    public const string Cmd_HP_eABGetAutomatic = "HP.eABGetAutomatic";
    public const string Cmd_UM_Save = "UserManagement.RootData.Save";
    public const string Cmd_UM_Cancel = "UserManagement.RootData.Discard";
    public const string Cmd_UM_New = "UserManagement.RootData.New";
    public const string Cmd_UM_CostCenter = "UserManagement.RootData.CostCenter";
    public const string Cmd_LifeSensor_Refresh = "telematics.lifesensor.refresh";
    public const string Cmd_LifeSensor_Save = "telematics.lifesensor.save";
    public const string Cmd_LifeSensor_Cancel = "telematics.lifesensor.cancel";
    public const string Cmd_LifeSensor_New = "telematics.lifesensor.new";
    public const string Cmd_LifeSensor_Edit = "telematics.lifesensor.edit";
    public const string Cmd_LifeSensor_Delete = "telematics.lifesensor.delete";
    /// <summary>
    /// Four values share scheinmanagement.; this identifier holds the .close variant.
    /// Cmd_Patient_OpenSchein (patient.openschein) uses a different prefix.
    /// </summary>
    public const string Cmd_Scheinmanagement = "scheinmanagement.close";
    public const string Cmd_ScheinManagement_New = "scheinmanagement.new";
    public const string Cmd_ScheinManagement_Edit = "scheinmanagement.edit";
    public const string Cmd_ScheinManagement_Delete = "scheinmanagement.delete";
    public const string Cmd_PHR_NewEntry = "Patient.Phr.NewEntry";
    public const string Cmd_PHR_EntryTypes = "Patient.Phr.EditEntryTypes";
    public const string Cmd_PHR_Import = "Patient.Phr.Import";
    public const string Cmd_PHR_Export = "Patient.Phr.Export";
    public const string Cmd_PHR_Filter = "Patient.Phr.Filter";
    public const string Cmd_PHR_Print = "Patient.Phr.Print";
    public const string Cmd_PHR_ZoomOut = "Patient.Phr.ZoomOut";
    /// <summary>
    /// Patient.Phr.Zoom is a prefix of both Patient.Phr.ZoomOut and Patient.Phr.ZoomIn. A
    /// StartsWith check on it matches all three, while == keeps them distinct.
    /// </summary>
    public const string Cmd_PHR_Zoom = "Patient.Phr.Zoom";
    public const string Cmd_PHR_ZoomIn = "Patient.Phr.ZoomIn";
    public const string Cmd_PHR_SendToMxs = "Patient.Phr.SendToMxs";
    public const string Cmd_PHR_DeleteEntries = "Patient.Phr.DeleteEntries";
    public const string Cmd_Patient_PHRsearch = "Patient.Phr.Search";
    public const string Cmd_PHR_Refresh = "Patient.Phr.Refresh";
    public const string Cmd_RemedyStatistic = "Patient.ReS.close";
    public const string Cmd_ReS_Refresh = "Patient.ReS.Refresh";
    // Ribbon Forms - OWN FORMS
    public const string Cmd_Forms_Ueberweisung_New = "Forms.Ueberweisung.New";
    public const string Cmd_Forms_Krankenhaus_New = "Forms.Krankenhaus.New";
    public const string Cmd_Forms_Wounddoc_New = "Forms.Wounddoc.New";
    public const string Cmd_Forms_Hypertonia_New = "Forms.Hypertonia.New";
    public const string Cmd_Forms_Blankokopf_New = "cmd.Blankopatientenkopf.New";
    public const string Cmd_Forms_BG_A13 = "Forms.BG.A13";
    public const string Cmd_Forms_BG_F1050 = "Forms.BG.F1050";
    public const string Cmd_Forms_BG_F1100 = "Forms.BG.F1100";
    public const string Cmd_Forms_BG_F6000 = "Forms.BG.F6000";
    public const string Cmd_Forms_BG_F6050 = "Forms.BG.F6050";
    public const string Cmd_Forms_BG_F6052 = "Forms.BG.F6052";
    public const string Cmd_Forms_BG_F6120 = "Forms.BG.F6120";
    public const string Cmd_Forms_BG_F6122 = "Forms.BG.F6122";
    public const string Cmd_LifeSensor_List = "Com.Lifesensor.List";
    /// <summary>
    /// The value is the previous line's value plus .F12, and the next line adds .SF12. A StartsWith
    /// check on the shortest of the three matches all of them.
    /// </summary>
    public const string Cmd_LifeSensor_List_F12 = "Com.Lifesensor.List.F12";
    public const string Cmd_LifeSensor_List_SF12 = "Com.Lifesensor.List.SF12";
    public const string Cmd_Connector_List = "Com.Connector.List";
    public const string Cmd_ePrescriptionForm = "Com.eGK.Form";
    /// <summary>
    /// StartsWith(Appointment.) matches all eight appointment commands.
    /// Cmd_Appointment_PrintAppointment is cmd.appointments.printappointment and does not match.
    /// </summary>
    public const string Cmd_Appointment_ShowDoc = "Appointment.ShowDocument";
    public const string Cmd_Appointment_RefreshDoc = "Appointment.RefreshDocument";
    public const string Cmd_AppointmentManagement_ShowDoc = "Appointment.Management.ShowDocument";
    public const string Cmd_AppointmentManagement_Save = "Appointment.Management.Save";
    public const string Cmd_AppointmentManagement_Cancel = "Appointment.Management.Cancel";
    public const string Cmd_AppointmentManagement_Edit = "Appointment.Management.Edit";
    public const string Cmd_AppointmentManagement_New = "Appointment.Management.New";
    public const string Cmd_AppointmentManagement_Delete = "Appointment.Management.Delete";
    public const string Cmd_WoundDoc_Save = "Formular.WoundDocumentation.Save";
    /// <summary>
    /// The first segment, Fachbereich, equals Tab_FB's whole value, whereas the Group_FB_* values
    /// use lower-case fachbereich under ribbon. Under ordinal comparison these commands match the
    /// tab text and not the group text.
    /// </summary>
    public const string Cmd_Fachbereich_MPShow = "Fachbereich.MP.Show";
    public const string Cmd_Fachbereich_MPClose = "Fachbereich.MP.Close";
    public const string Cmd_Fachbereich_MPSave = "Fachbereich.MP.Save";
    public const string Cmd_Fachbereich_MPDeleteDetailRows = "Fachbereich.MP.DeleteDetailRows";
    public const string Cmd_Fachbereich_KUH_Show = "Fachbereich.KUH.Show";
    public const string Cmd_Fachbereich_KUH_Close = "Fachbereich.KUH.Close";
    public const string Cmd_Fachbereich_KUH_Save = "Fachbereich.KUH.Save";
    public const string Cmd_Prg_AdmitPatient = "prg.registerpatient";
    public const string Cmd_Prg_DownloadDocs = "prg.downloaddocs";
    public const string Cmd_Prg_UploadDoc = "prg.uploaddoc";
    public const string Cmd_Prg_PXS = "prg.pxsPopup";
    /// <summary>
    /// The DMP commands start with dmp., as do Cmd_DMP_CentralPrint and Cmd_DMP_Search_CaseNumber.
    /// dmp.docexport and dmp.export are separate keys.
    /// </summary>
    public const string Cmd_Dmp_Documentation = "dmp.documentation";
    public const string Cmd_DMP_DmpExport = "dmp.export";
    public const string Cmd_DMP_DocExport = "dmp.docexport";
    public const string Cmd_DMP_DocDelete = "dmp.delete";
    public const string Cmd_DMP_DocChecking = "dmp.docchecking";
    public const string Cmd_DMP_CM = "dmp.contractmanagement";
    public const string Cmd_DMP_Patientdocs = "dmp.patient.documentations";
    public const string Cmd_DMP_CM_ActivateCareProviderContractParticipation = "dmp.contractmanagement.ActivateCareProviderContractParticipation";
    public const string Cmd_DMP_CM_DeactivateCareProviderContractParticipation = "dmp.contractmanagement.DeactivateCareProviderContractParticipation";
    public const string Cmd_DMP_DA_Management = "dmp.DA.management";
    public const string Cmd_DMP_CentralPrint = "dmp.centralprint";
    public const string Cmd_DMP_Search_CaseNumber = "dmp.search.casenumber";

    //HKS
    public const string Cmd_HKS_Documentation = "hks.documentation";
    public const string Cmd_HKS_HksExport = "hks.export";
    public const string Cmd_HKS_Patientdocs = "hks.patient.documentations";

    public const string Cmd_AM_Help = "cmd.am.help";
    public const string Cmd_AM_Dmp_Help = "cmd.am.dmphelp";
    public const string Cmd_C_Aid_Flyout = "cmd.c.aid";
    public const string Cmd_AM_HP_Help = "cmd.am.HausartztPlus.help";
    public const string Cmd_Am_Exit = "cmd.am.exit";
    public const string Cmd_Am_Request = "cmd.am.feedback";
    public const string Cmd_Am_Exception = "cmd.am.exception";
    public const string Cmd_Am_eDmpOrderForm = "cmd.am.edmporderform";

    public const string Cmd_Am_UpdateCheck = "cmd.am.updatecheck";
    public const string Cmd_Am_NetViewerRun = "cmd.am.NetViewerRun";
    public const string Cmd_Am_LogOff = "cmd.am.logoff";
    public const string Cmd_Am_ShowLicenseManager = "cmd.am.LicMan";
    public const string Cmd_Am_ShowReleasenotes = "cmd.am.ReleaseNotes";
    public const string Cmd_Am_UpdateGALRAVIO = "cmd.am.UpdateGALRAVIO";
    /// <summary>
    /// Five lab commands use General.; the management and journal edit commands use
    /// ribbon.LabManagement., ribbon.administration.laboratory. or ribbon.LabJournal.; and the slip
    /// and order commands use ribbon.Lab.
    /// </summary>
    public const string Cmd_Lab_Management = "General.LabManagement";
    public const string Cmd_Lab_Journal = "General.LabJournal";
    public const string Cmd_LDT_Import = "General.LDTImport";
    public const string Cmd_ToDo_List = "General.ToDoList";
    public const string Cmd_Lab_ImportProtocol = "General.ImportProtocol";
    public const string Cmd_LabManagement_Save = "ribbon.LabManagement.save";
    public const string Cmd_LabManagement_New = "ribbon.administration.laboratory.new";
    public const string Cmd_LabManagement_Edit = "ribbon.administration.laboratory.edit";
    public const string Cmd_LabManagement_Remove = "ribbon.administration.laboratory.remove";
    public const string Cmd_LabManagement_Cancel = "ribbon.LabManagement.cancel";
    public const string Cmd_LabJournal_Save = "ribbon.LabJournal.save";
    public const string Cmd_LabJournal_New = "ribbon.LabJournal.new";
    public const string Cmd_LabJournal_Edit = "ribbon.LabJournal.edit";
    public const string Cmd_LabJournal_Remove = "ribbon.LabJournal.remove";
    public const string Cmd_LabJournal_Cancel = "ribbon.LabJournal.cancel";
    public const string Cmd_ToDoList_Remove = "ribbon.ToDoList.remove";
    public const string Cmd_Lab_LabSlip = "ribbon.Lab.LabSlip";
    public const string Cmd_Lab_InternalLabOrder = "ribbon.Lab.InternalLabOrder";

    public const string Cmd_Nav_PHR = "cmd.nav.phr";
    public const string Cmd_Nav_Search = "cmd.nav.search";
    public const string Cmd_Websites_Links = "cmd.web.links";
    public const string Cmd_Websites_AMR= "cmd.web.amr";
    public const string Cmd_Websites_Policies = "cmd.web.policies";
    public const string FormLauncher_AU_16_10_2006 = "FormLauncher_AU_16.10.2006";
    public const string Cmd_Akr = "cmd.akr";
    public const string Cmd_Ptv = "cmd.ptv";
    public const string Cmd_Information_Problems = "cmd.information.problems";
    public const string Cmd_Information_BDTImportLog = "cmd.information.BDTImportLog";
    /// <summary>
    /// Two analyses commands start with cmd.analyses. Cmd_Analyses_Refresh is
    /// General.Analyses.Refresh.
    /// </summary>
    public const string Cmd_Analyses_DailyList = "cmd.analyses.dailylist";
    public const string Cmd_Analyses_Refresh = "General.Analyses.Refresh";
    public const string Cmd_Analyses_eABGet = "cmd.analyses.eABGet";
    public const string Cmd_Appointment_PrintAppointment = "cmd.appointments.printappointment";
    public const string Cmd_TextFormat_Font = "cmd.textformat.font";
    public const string Cmd_TextFormat_FontStyle = "cmd.textformat.fontstyle";
    public const string Cmd_TextFormat_Fields = "cmd.text.fields";
    public const string Cmd_TextFormat_FieldPositionMark = "cmd.text.fields.position";
    public const string Cmd_Patient_TextSearch = "cmd.patient.textsearch";
    public const string Cmd_BG_BG_Management = "BG.BG.management";
    public const string Cmd_BG_Refresh = "General.BG.Refresh";
    /// <summary>
    /// Five recall commands share Patient.Recall. Cmd_RecallRemove's value ends in Delete.
    /// </summary>
    public const string Cmd_RecallChange = "Patient.Recall.Change";
    public const string Cmd_RecallNew = "Patient.Recall.New";
    public const string Cmd_RecallRemove = "Patient.Recall.Delete";
    public const string Cmd_RecallReminder = "Patient.Recall.Reminder";
    public const string Cmd_RecallFinished = "Patient.Recall.Finished";
    public const string Cmd_Recall_RecallList = "cmd.recall.recalllist";
    public const string Cmd_Recall_Refresh = "cmd.recall.Refresh";
    public const string Cmd_OBVINOR_SendPrint = "OBVINOR.SendPrint";
    public const string Cmd_PD_Management = "PD.Management";
    public const string Cmd_PD_StartDocumentation = "PD.StartDocumentation";

    public const string Cmd_Show_EE = "cmd.show.ee";

    public const string Cmd_Tab_Close = "cmd.tab.close";

    /// <summary>
    /// The mailbox fetch commands share the same first two segments, and Cmd_KIM_Mb_SendMSg's value
    /// uses that prefix too, though its identifier begins differently.
    /// </summary>
    public const string Cmd_KVConnect_Mailbox = "KVConnect.Mailbox.Show";
    public const string Cmd_KVConnect_Mb_GetAll = "KVConnect.Mailbox.GetAll";
    public const string Cmd_KVConnect_Mb_GetKIM = "KVConnect.Mailbox.GetKIM";
    public const string Cmd_KVConnect_Mb_GetKVC = "KVConnect.Mailbox.GetKVC";

    public const string Cmd_KIM_Mb_SendMSg = "KVConnect.Mailbox.SendMsg";
    public const string Cmd_KVConnect_Mb_SearchUser = "KVConnect.Mailbox.SearchUser";
    public const string Cmd_KVConnect_Mb_BindToPatient = "KVConnect.Mailbox.BindToPatient";
    public const string Cmd_KVConnect_Send_eArztBrief = "KVConnect.eArztbrief.Send";
    public const string Cmd_KVConnect_Send_eErsatzbescheinigung = "KVConnect.eErsatzbescheinigung.Send";

    public const string Cmd_TI_ComfortSignatureConfiguration = "TI.ComfortSignatureConfiguration.Show";
    public const string Cmd_TI_DigMus = "TI.DigMus.Show";

    /// <summary>
    /// The identifier begins with a lower-case c. C# identifiers are case-sensitive, so code must
    /// write cmd_Chat_Dialog. The value, General.Chat, shares nothing with Button_Chat's
    /// ribbon.patient.chat.
    /// </summary>
    public const string cmd_Chat_Dialog = "General.Chat";

    public const string Cmd_EPA_Show = "cmd.epa.show";
    public const string Cmd_EPA_Add = "cmd.epa.add";
    public const string Cmd_EPA_Delete = "cmd.epa.delete";
    public const string Cmd_EPA_Download = "cmd.epa.download";
    public const string Cmd_EPA_Upload = "cmd.epa.upload";

    // =========================================================================
    // STATUS BAR PANELS

    public const string StatusBar_UserIDField = "statusbar.username";
    public const string StatusBar_StatusInformationField = "statusbar.StatusInformation";
}


} // namespace
