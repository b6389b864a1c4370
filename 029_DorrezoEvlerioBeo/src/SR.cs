// Texts of the Beo business objects (rule messages, finding kinds, status words) that the first
// commit names as SR but does not hold, written out in their plainest form.
namespace Dorrezo.Evlerio.Beo
{
    internal class SR
    {
        internal static string AdditionalFinding { get { return "Additional Finding"; } }
        internal static string AdditionalFindingShort { get { return "Additional Finding Short"; } }
        internal static string Anforderungen { get { return "Anforderungen"; } }
        internal static string AnforderungsIdent { get { return "Anforderungs-Ident"; } }
        internal static string ArchivalFinding { get { return "Archival Finding"; } }
        internal static string ArchivalFindingShort { get { return "Archival Finding Short"; } }
        internal static string Attribute_Fasting { get { return "nüchtern"; } }
        internal static string Attribute_NoFasting { get { return "nicht nüchtern"; } }
        internal static string Attribute_NoFinding { get { return "ohne Befund"; } }
        internal static string Attribute_Path { get { return "pathologisch"; } }
        internal static string Attribute_Yes { get { return "ja"; } }
        internal static string Befundart { get { return "Befundart"; } }
        internal static string Berichtsdatum { get { return "Berichtsdatum"; } }
        internal static string Comment_To_Long { get { return "Der Kommentar ist zu lang."; } }
        internal static string ContainerTools_XmlSerializationFailedException { get { return "Container Tools Xml Serialization Failed Exception {0}"; } }
        internal static string DDShort { get { return "DDShort {0}"; } }
        internal static string DateCheck_Future { get { return "Das Datum darf nicht in der Zukunft liegen."; } }
        internal static string DateCheck_Past { get { return "Das Datum darf nicht in der Vergangenheit liegen."; } }
        internal static string DiaFail { get { return "Dia Fail"; } }
        internal static string DiaShort { get { return "Dia Short {0}"; } }
        internal static string Diagnoses { get { return "Diagnosen"; } }
        internal static string DiagnosesErrorShort { get { return "Diagnoses Error Short"; } }
        internal static string DiagnosisRules_AkrInformation { get { return "Diagnosis Rules Akr Information {0}"; } }
        internal static string DiagnosisRules_AkrInformations { get { return "Diagnosis Rules Akr Informations {0}"; } }
        internal static string DiagnosisRules_Days { get { return "Diagnosis Rules Days"; } }
        internal static string DiagnosisRules_ErrorFK6103 { get { return "Diagnosis Rules Error FK6103"; } }
        internal static string DiagnosisRules_ErrorFK6131 { get { return "Diagnosis Rules Error FK6131"; } }
        internal static string DiagnosisRules_NoAccountableDiagnosis { get { return "Diagnosis Rules No Accountable Diagnosis"; } }
        internal static string DiagnosisRules_Under { get { return "Diagnosis Rules Under"; } }
        internal static string DiagnosisRules_WarningFK6126MK { get { return "Diagnosis Rules Warning FK6126 MK"; } }
        internal static string DiagnosisRules_WarningFK6126MM { get { return "Diagnosis Rules Warning FK6126 MM"; } }
        internal static string DiagnosisRules_WarningFK6126WK { get { return "Diagnosis Rules Warning FK6126 WK"; } }
        internal static string DiagnosisRules_WarningFK6126WM { get { return "Diagnosis Rules Warning FK6126 WM"; } }
        internal static string DiagnosisRules_WarningFK6129 { get { return "Diagnosis Rules Warning FK6129 {0} {1}"; } }
        internal static string DiagnosisRules_WarningFK6129Lower { get { return "Diagnosis Rules Warning FK6129 Lower {0}"; } }
        internal static string DiagnosisRules_WarningFK6129LowerM { get { return "Diagnosis Rules Warning FK6129 Lower M {0}"; } }
        internal static string DiagnosisRules_WarningFK6129M { get { return "Diagnosis Rules Warning FK6129 M {0} {1}"; } }
        internal static string DiagnosisRules_WarningFK6130 { get { return "Diagnosis Rules Warning FK6130"; } }
        internal static string DiagnosisRules_WarningFK6132 { get { return "Diagnosis Rules Warning FK6132"; } }
        internal static string DiagnosisRules_WarningFK6133 { get { return "Diagnosis Rules Warning FK6133"; } }
        internal static string DiagnosisRules_WarningHzvRuleABRD1035 { get { return "Diagnosis Rules Warning Hzv Rule ABRD1035"; } }
        internal static string DiagnosisRules_WarningHzvRuleABRD612 { get { return "Diagnosis Rules Warning Hzv Rule ABRD612"; } }
        internal static string DiagnosisRules_WarningInappropriatePermanent { get { return "Diagnosis Rules Warning Inappropriate Permanent"; } }
        internal static string DiagnosisRules_WarningSameFK6127AndFK6128 { get { return "Diagnosis Rules Warning Same FK6127 And FK6128 {0}"; } }
        internal static string DiagnosisRules_WarningSameFK6127AndFK6128M { get { return "Diagnosis Rules Warning Same FK6127 And FK6128 M {0}"; } }
        internal static string DiagnosisRules_Years { get { return "Diagnosis Rules Years"; } }
        internal static string Eingangsdatum { get { return "Eingangsdatum"; } }
        internal static string Einheit { get { return "Einheit"; } }
        internal static string EmploymentState_Employed { get { return "Erwerbstätig"; } }
        internal static string EmploymentState_EmployedAs { get { return ", tätig als {0}"; } }
        internal static string EmploymentState_NoData { get { return "Keine Angaben"; } }
        internal static string EmploymentState_NotEmployed { get { return "Nicht erwerbstätig"; } }
        internal static string EmploymentState_Type { get { return ", Tätigkeit überwiegend {0} und {1}"; } }
        internal static string EmploymentState_WeeklyHours { get { return ", {0} Stunden in der Woche"; } }
        internal static string EmploymentType_Physical { get { return "körperlich"; } }
        internal static string EmploymentType_Standing { get { return "stehend"; } }
        internal static string Employmenttype_Mental { get { return "geistig"; } }
        internal static string Employmenttype_Sitting { get { return "sitzend"; } }
        internal static string ErrorDescriptionRule378 { get { return "Error Description Rule378"; } }
        internal static string ErrorDescriptionRule384 { get { return "Error Description Rule384"; } }
        internal static string ErrorDescriptionRule387 { get { return "Error Description Rule387"; } }
        internal static string ErrorDescriptionRule391 { get { return "Error Description Rule391"; } }
        internal static string ErrorDescriptionRule401 { get { return "Error Description Rule401"; } }
        internal static string ErrorDescriptionRule409 { get { return "Error Description Rule409"; } }
        internal static string ErrorStatusDelimiterAnd { get { return " und "; } }
        internal static string ErrorStatusDelimiterKomma { get { return ", "; } }
        internal static string ErrorStatusEnd { get { return "."; } }
        internal static string ErrorStatusMissingScheinData { get { return "Error Status Missing Schein Data"; } }
        internal static string ErrorStatusPrefix { get { return "Error Status Prefix"; } }
        internal static string FinalFinding { get { return "Final Finding"; } }
        internal static string FinalFindingShort { get { return "Final Finding Short"; } }
        internal static string FindingContextRuleError { get { return "Finding Context Rule Error {0} {1} {2} {3}"; } }
        internal static string FormularTools_TypeIsNoEnumException { get { return "Formular Tools Type Is No Enum Exception"; } }
        internal static string GR1 { get { return "GR1"; } }
        internal static string GR2 { get { return "GR2"; } }
        internal static string GR3 { get { return "GR3"; } }
        internal static string Gebuehrennummer { get { return "Gebührennummer"; } }
        internal static string GeneralWithGreetings { get { return "General With Greetings"; } }
        internal static string HaErrorStatusPrefix { get { return "Ha Error Status Prefix"; } }
        internal static string IVSchein_RuleErrorRefererBSNR_05 { get { return "Die BSNR des Überweisers ist ungültig."; } }
        internal static string IVSchein_RuleErrorRefererLANR_05 { get { return "Die LANR des Überweisers ist ungültig."; } }
        internal static string InsuranceErrorLong { get { return "Insurance Error Long"; } }
        internal static string InsuranceErrorShort { get { return "Insurance Error Short"; } }
        internal static string IvSchein { get { return "IV-Schein"; } }
        internal static string Kvk_Expired { get { return "Die Versichertenkarte ist nur bis {0:d} gültig."; } }
        internal static string Kvk_InvalidDateOfBirth { get { return "Das Geburtsdatum der Versichertenkarte ist ungültig."; } }
        internal static string Kvk_InvalidIK { get { return "Das Institutionskennzeichen (IK) muss 7 oder 9 Ziffern haben."; } }
        internal static string Kvk_InvalidMembershipID { get { return "Die Prüfziffer der Versichertennummer ist falsch."; } }
        internal static string Kvk_InvalidVKNR { get { return "Die VKNR muss 5 Ziffern haben."; } }
        internal static string Kvk_NotReadInQuarter { get { return "Die Versichertenkarte wurde in diesem Quartal nicht eingelesen."; } }
        internal static string Kvk_NotYetValid { get { return "Die Versichertenkarte ist erst ab {0:d} gültig."; } }
        internal static string LeiFail { get { return "Lei Fail"; } }
        internal static string LeiShort { get { return "Lei Short {0}"; } }
        internal static string LeistungErrorShort { get { return "Leistung Error Short"; } }
        internal static string Leistungen { get { return "Leistungen"; } }
        internal static string MandatoryFieldError { get { return "Mandatory Field Error {0} {1}"; } }
        internal static string Missing { get { return "fehlt"; } }
        internal static string MissingEntries { get { return "Missing Entries {0}"; } }
        internal static string NewKinderUHeftCreated { get { return "Kinder-Untersuchungsheft angelegt"; } }
        internal static string NewPatient { get { return "New Patient"; } }
        internal static string NewPatientLong { get { return "New Patient Long"; } }
        internal static string NewSchein { get { return "New Schein"; } }
        internal static string NewScheinLong { get { return "New Schein Long"; } }
        internal static string NoDD { get { return "No DD"; } }
        internal static string NoDia { get { return "No Dia"; } }
        internal static string NoDiaError { get { return "No Dia Error"; } }
        internal static string NoLei { get { return "No Lei"; } }
        internal static string NoLeiError { get { return "No Lei Error"; } }
        internal static string NoScheinErrors { get { return "No Schein Errors"; } }
        internal static string NoTokenForZusatzangabeException { get { return "No Token For Zusatzangabe Exception {0}"; } }
        internal static string NotfallSchein_RuleErrorFK4243 { get { return "Das Feld „Nachbehandelnder Arzt“ (FK 4243) ist leer."; } }
        internal static string OpsShort { get { return "Ops Short {0}"; } }
        internal static string OtherCheck_Missing { get { return "Die Angabe fehlt."; } }
        internal static string OtherShort { get { return "Other Short {0}"; } }
        internal static string PartialFinding { get { return "Partial Finding"; } }
        internal static string PartialFindingShort { get { return "Partial Finding Short"; } }
        internal static string Patient { get { return "Patient"; } }
        internal static string PatientDataFormatString { get { return "Patient Data Format String {0} {1} {2} {3}"; } }
        internal static string PatientWriting_ChangedInBackground { get { return "Patient Writing Changed In Background {0}"; } }
        internal static string PatientWriting_DeletedInBackground { get { return "Patient Writing Deleted In Background {0}"; } }
        internal static string PatientWriting_ErrorChangedDeleted { get { return "Patient Writing Error Changed Deleted"; } }
        internal static string PermanentDiagnoses { get { return "Dauerdiagnosen"; } }
        internal static string PreliminaryFinding { get { return "Preliminary Finding"; } }
        internal static string PreliminaryFindingShort { get { return "Preliminary Finding Short"; } }
        internal static string RangeCheck_FirstExam { get { return "Der Wert FirstExam liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Flow { get { return "Der Wert Flow liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Pregnancies { get { return "Der Wert Pregnancies liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_RrBlutdruckDiastolisch { get { return "Der Wert RrBlutdruckDiastolisch liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_RrBlutdruckSystolisch { get { return "Der Wert RrBlutdruckSystolisch liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_SSHcg { get { return "Der Wert SSHcg liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Bpd { get { return "Der Wert Screening 1: Bpd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Bpd_Cm { get { return "Der Wert Screening 1: Bpd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Fs { get { return "Der Wert Screening 1: Fs liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Fs_Cm { get { return "Der Wert Screening 1: Fs (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Ssl { get { return "Der Wert Screening 1: Ssl liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Ssl_Cm { get { return "Der Wert Screening 1: Ssl (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1SswKorrigiert { get { return "Der Wert Screening 1: SswKorrigiert liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Apd { get { return "Der Wert Screening 2: Apd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Apd_Cm { get { return "Der Wert Screening 2: Apd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Atd { get { return "Der Wert Screening 2: Atd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Atd_Cm { get { return "Der Wert Screening 2: Atd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Au { get { return "Der Wert Screening 2: Au liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Au_Cm { get { return "Der Wert Screening 2: Au (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Bpd { get { return "Der Wert Screening 2: Bpd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Bpd_Cm { get { return "Der Wert Screening 2: Bpd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Fl { get { return "Der Wert Screening 2: Fl liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Fl_Cm { get { return "Der Wert Screening 2: Fl (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Fod { get { return "Der Wert Screening 2: Fod liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Fod_Cm { get { return "Der Wert Screening 2: Fod (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Hl { get { return "Der Wert Screening 2: Hl liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Hl_Cm { get { return "Der Wert Screening 2: Hl (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Ku { get { return "Der Wert Screening 2: Ku liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Ku_Cm { get { return "Der Wert Screening 2: Ku (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2SswKorrigiert { get { return "Der Wert Screening 2: SswKorrigiert liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Apd { get { return "Der Wert Screening 3: Apd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Apd_Cm { get { return "Der Wert Screening 3: Apd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Atd { get { return "Der Wert Screening 3: Atd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Atd_Cm { get { return "Der Wert Screening 3: Atd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Au { get { return "Der Wert Screening 3: Au liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Au_Cm { get { return "Der Wert Screening 3: Au (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Bpd { get { return "Der Wert Screening 3: Bpd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Bpd_Cm { get { return "Der Wert Screening 3: Bpd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Fl { get { return "Der Wert Screening 3: Fl liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Fl_Cm { get { return "Der Wert Screening 3: Fl (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Fod { get { return "Der Wert Screening 3: Fod liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Fod_Cm { get { return "Der Wert Screening 3: Fod (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Hl { get { return "Der Wert Screening 3: Hl liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Hl_Cm { get { return "Der Wert Screening 3: Hl (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Ku { get { return "Der Wert Screening 3: Ku liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Ku_Cm { get { return "Der Wert Screening 3: Ku (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_SwDays { get { return "Die Tage der Schwangerschaftswoche müssen zwischen 0 und 6 liegen."; } }
        internal static string RangeCheck_ZyklusBlutung { get { return "Der Wert ZyklusBlutung liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_ZyklusDauer { get { return "Der Wert ZyklusDauer liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RecordLength { get { return "Satzlänge"; } }
        internal static string Result_Negativ { get { return "negativ"; } }
        internal static string Result_Positiv { get { return "positiv"; } }
        internal static string RuleErrorShort { get { return "Rule Error Short"; } }
        internal static string ScheinErrorShort { get { return "Schein Error Short"; } }
        internal static string ScheinErrors { get { return "Schein Errors"; } }
        internal static string ScheinTypeFormatString { get { return "Schein Type Format String {0} {1}"; } }
        internal static string StatusDelimiter { get { return ", "; } }
        internal static string StatusFormatString { get { return "Status Format String {0} {1}"; } }
        internal static string Tab { get { return "\t"; } }
        internal static string TestContextRuleError { get { return "Test Context Rule Error {0} {1} {2} {3}"; } }
        internal static string TestIdent { get { return "Test-Ident"; } }
        internal static string Ueberweisung_RuleErrorFK4205_744 { get { return "Das Feld „Auftrag“ (FK 4205) muss angegeben werden."; } }
        internal static string Ueberweisung_RuleErrorFK4209 { get { return "Das Feld „Erläuternder Text zur Überweisung“ (FK 4209) muss angegeben werden."; } }
        internal static string Ueberweisung_RuleErrorFK4209_758 { get { return "Auf einem Laborschein dürfen „Auftrag“ (FK 4205) und „Erläuternder Text zur Überweisung“ (FK 4209) nicht beide angegeben sein."; } }
        internal static string Ueberweisung_RuleErrorFK4217_036 { get { return "Die BSNR des Erstveranlassers (FK 4217) ist ungültig."; } }
        internal static string Ueberweisung_RuleErrorFK4217_049 { get { return "Die (N)BSNR des Erstveranlassers (FK 4217) ist ungültig."; } }
        internal static string Ueberweisung_RuleErrorFK4217_319 { get { return "Die (N)BSNR des Erstveranlassers (FK 4217) darf nicht die (N)BSNR des Überweisers (FK 4218) sein."; } }
        internal static string Ueberweisung_RuleErrorFK4218_049 { get { return "Die (N)BSNR des Überweisers (FK 4218) ist ungültig."; } }
        internal static string Ueberweisung_RuleErrorFK4218_328 { get { return "Ohne (N)BSNR des Überweisers (FK 4218) muss ein anderer Überweiser (FK 4219) oder die Pseudo-LANR des Überweisers (FK 4226) angegeben werden."; } }
        internal static string Ueberweisung_RuleErrorFK4218_355 { get { return "Für diese Scheinuntergruppe muss die (N)BSNR des Überweisers (FK 4218) angegeben werden."; } }
        internal static string Ueberweisung_RuleErrorFK4218_720 { get { return "Auf einem Anforderungsschein für die Laborgemeinschaft muss die (N)BSNR des Überweisers (FK 4218) die BSNR der eigenen Praxis sein."; } }
        internal static string Ueberweisung_RuleErrorFK4220_320 { get { return "Das Feld „Überweisung an“ (FK 4220) muss angegeben werden."; } }
        internal static string Ueberweisung_RuleErrorFK4221_754 { get { return "Auf einem Anforderungsschein für die Laborgemeinschaft ist die Behandlungsart ESS (FK 4221) nicht zulässig."; } }
        internal static string Ueberweisung_RuleErrorFK4229 { get { return "Die Ausnahmeindikation (FK 4229) muss aus fünf Ziffern bestehen."; } }
        internal static string Ueberweisung_RuleErrorFK4234 { get { return "Bei anerkannter Psychotherapie (FK 4234) muss das Datum des Anerkennungsbescheides (FK 4235) angegeben werden."; } }
        internal static string Ueberweisung_RuleErrorFK4241 { get { return "Ist die (N)BSNR des Erstveranlassers (FK 4217) angegeben, muss auch seine LANR (FK 4241) angegeben werden."; } }
        internal static string Ueberweisung_RuleErrorFK4241_050 { get { return "Die LANR des Erstveranlassers (FK 4241) ist ungültig."; } }
        internal static string Ueberweisung_RuleErrorFK4242 { get { return "Ist die (N)BSNR des Überweisers (FK 4218) angegeben, muss auch seine LANR (FK 4242) angegeben werden."; } }
        internal static string Ueberweisung_RuleErrorFK4242_050 { get { return "Die LANR des Überweisers (FK 4242) ist ungültig."; } }
        internal static string Ueberweisung_RuleErrorFK4242_721 { get { return "Auf einem Anforderungsschein für die Laborgemeinschaft muss die LANR des Überweisers (FK 4242) die eines Arztes der Praxis sein."; } }
        internal static string UnknownFinding { get { return "Unknown Finding"; } }
        internal static string UnknownFindingShort { get { return "Unknown Finding Short"; } }
        internal static string VerifierGroupPosMsg { get { return "Verifier Group Pos Msg {0}"; } }
        internal static string VerifierOccurenceKrebsMsg { get { return "Verifier Occurence Krebs Msg"; } }
        internal static string VerifierOccurenceMsg { get { return "Verifier Occurence Msg {0}"; } }
        internal static string VerifierOccurenceOpsSeite { get { return "Verifier Occurence Ops Seite"; } }
        internal static string VerifierOccurenceSachkostenMsg { get { return "Verifier Occurence Sachkosten Msg"; } }
        internal static string Zusatz5020ValueNo { get { return "0"; } }
        internal static string Zusatz5020ValueYes { get { return "1"; } }
        internal static string Zusatz5043ValueMg { get { return "mg"; } }
        internal static string Zusatz5043ValueMl { get { return "ml"; } }
        internal static string Zusatz5043Valueug { get { return "µg"; } }
    }
}
