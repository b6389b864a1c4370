// Texts of the Beo business objects (rule messages, finding kinds, status words) that the first
// commit names as SR but does not hold, written out in their plainest form.
namespace Dorrezo.Evlerio.Beo
{
    internal class SR
    {
        internal static string AdditionalFinding { get { return "Nachforderung"; } }
        internal static string AdditionalFindingShort { get { return "Nachf."; } }
        internal static string Anforderungen { get { return "Anforderungen"; } }
        internal static string AnforderungsIdent { get { return "Anforderungs-Ident"; } }
        internal static string ArchivalFinding { get { return "Archivbefund"; } }
        internal static string ArchivalFindingShort { get { return "Archiv"; } }
        internal static string Attribute_Fasting { get { return "nüchtern"; } }
        internal static string Attribute_NoFasting { get { return "nicht nüchtern"; } }
        internal static string Attribute_NoFinding { get { return "ohne Befund"; } }
        internal static string Attribute_Path { get { return "pathologisch"; } }
        internal static string Attribute_Yes { get { return "ja"; } }
        internal static string Befundart { get { return "Befundart"; } }
        internal static string Berichtsdatum { get { return "Berichtsdatum"; } }
        internal static string Comment_To_Long { get { return "Der Kommentar ist zu lang."; } }
        internal static string ContainerTools_XmlSerializationFailedException { get { return "Das Objekt konnte nicht in XML umgewandelt werden: {0}"; } }
        internal static string DDShort { get { return "DD"; } }
        internal static string DateCheck_Future { get { return "Das Datum darf nicht in der Zukunft liegen."; } }
        internal static string DateCheck_Past { get { return "Das Datum darf nicht in der Vergangenheit liegen."; } }
        internal static string DiaFail { get { return "Diagnosen"; } }
        internal static string DiaShort { get { return "Dia"; } }
        internal static string Diagnoses { get { return "Diagnosen"; } }
        internal static string DiagnosesErrorShort { get { return "Dia"; } }
        internal static string DiagnosisRules_AkrInformation { get { return "Hinweis der Ambulanten Kodierrichtlinien: {0}"; } }
        internal static string DiagnosisRules_AkrInformations { get { return "Hinweise der Ambulanten Kodierrichtlinien: {0}"; } }
        internal static string DiagnosisRules_Days { get { return "Tagen"; } }
        internal static string DiagnosisRules_ErrorFK6103 { get { return "Der ICD-Code (FK 6001) ist ein Sekundärcode (* oder !) und darf nur zusammen mit einem Primärcode angegeben werden."; } }
        internal static string DiagnosisRules_ErrorFK6131 { get { return "Der ICD-Code (FK 6001) ist nicht mit Inhalt belegt und kann nicht abgerechnet werden."; } }
        internal static string DiagnosisRules_NoAccountableDiagnosis { get { return "Der ICD-Code (FK 6001) ist nicht abrechenbar."; } }
        internal static string DiagnosisRules_Under { get { return "unter"; } }
        internal static string DiagnosisRules_WarningFK6126MK { get { return "Die Diagnose kommt in der Regel nur bei männlichen Patienten vor."; } }
        internal static string DiagnosisRules_WarningFK6126MM { get { return "Die Diagnose ist nur für männliche Patienten zulässig."; } }
        internal static string DiagnosisRules_WarningFK6126WK { get { return "Die Diagnose kommt in der Regel nur bei weiblichen Patienten vor."; } }
        internal static string DiagnosisRules_WarningFK6126WM { get { return "Die Diagnose ist nur für weibliche Patienten zulässig."; } }
        internal static string DiagnosisRules_WarningFK6129 { get { return "Die Diagnose kommt in der Regel nur im Alter von {0} bis {1} vor."; } }
        internal static string DiagnosisRules_WarningFK6129Lower { get { return "Die Diagnose kommt in der Regel erst ab einem Alter von {0} vor."; } }
        internal static string DiagnosisRules_WarningFK6129LowerM { get { return "Die Diagnose ist erst ab einem Alter von {0} zulässig."; } }
        internal static string DiagnosisRules_WarningFK6129M { get { return "Die Diagnose ist nur im Alter von {0} bis {1} zulässig."; } }
        internal static string DiagnosisRules_WarningFK6130 { get { return "Die Diagnose ist eine seltene Erkrankung. Bitte prüfen Sie den ICD-Code (FK 6001)."; } }
        internal static string DiagnosisRules_WarningFK6132 { get { return "Die Diagnose ist nach dem Infektionsschutzgesetz meldepflichtig."; } }
        internal static string DiagnosisRules_WarningFK6133 { get { return "Für die Diagnose gilt eine Abrechnungsbesonderheit nach dem Infektionsschutzgesetz (IfSG)."; } }
        internal static string DiagnosisRules_WarningHzvRuleABRD1035 { get { return "Der ICD-Code (FK 6001) ist nicht endständig. Der HZV-Vertrag verlangt endständig kodierte Diagnosen (ABRD1035)."; } }
        internal static string DiagnosisRules_WarningHzvRuleABRD612 { get { return "Der ICD-Code (FK 6001) ist nicht endständig. Der HZV-Vertrag verlangt endständig kodierte Diagnosen (ABRD612)."; } }
        internal static string DiagnosisRules_WarningInappropriatePermanent { get { return "Die Diagnose ist als Dauerdiagnose nicht geeignet."; } }
        internal static string DiagnosisRules_WarningSameFK6127AndFK6128 { get { return "Die Diagnose kommt in der Regel nur im Alter von {0} vor."; } }
        internal static string DiagnosisRules_WarningSameFK6127AndFK6128M { get { return "Die Diagnose ist nur im Alter von {0} zulässig."; } }
        internal static string DiagnosisRules_Years { get { return "Jahren"; } }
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
        internal static string ErrorDescriptionRule378 { get { return "Zu einem Ergebniswert muss die Einheit angegeben sein."; } }
        internal static string ErrorDescriptionRule384 { get { return "Zu einer Gebührennummer aus Kapitel 32 muss bei Kassenabrechnung der Betrag in Cent angegeben sein."; } }
        internal static string ErrorDescriptionRule387 { get { return "Zu einer Gebührennummer müssen Abrechnungstyp und Gebührenordnung angegeben sein."; } }
        internal static string ErrorDescriptionRule391 { get { return "Gebührennummern sind nur in einem Endbefund oder einer Nachforderung zulässig."; } }
        internal static string ErrorDescriptionRule401 { get { return "Der Befund muss Ergebnisse enthalten, jedes mit Test-Ident oder Anforderung."; } }
        internal static string ErrorDescriptionRule409 { get { return "Der Befund muss über den Anforderungs-Ident oder über Name, Vorname und Geburtsdatum des Patienten zuzuordnen sein."; } }
        internal static string ErrorStatusDelimiterAnd { get { return " und "; } }
        internal static string ErrorStatusDelimiterKomma { get { return ", "; } }
        internal static string ErrorStatusEnd { get { return "."; } }
        internal static string ErrorStatusMissingScheinData { get { return "Scheindaten unvollständig"; } }
        internal static string ErrorStatusPrefix { get { return "Fehler: "; } }
        internal static string FinalFinding { get { return "Endbefund"; } }
        internal static string FinalFindingShort { get { return "End"; } }
        internal static string FindingContextRuleError { get { return "{0} (Anforderungs-Ident {1}), Regel {2}: {3}"; } }
        internal static string FormularTools_TypeIsNoEnumException { get { return "Der Typ ist kein Aufzählungstyp (Enum)."; } }
        internal static string GR1 { get { return "GR1"; } }
        internal static string GR2 { get { return "GR2"; } }
        internal static string GR3 { get { return "GR3"; } }
        internal static string Gebuehrennummer { get { return "Gebührennummer"; } }
        internal static string GeneralWithGreetings { get { return "Mit freundlichen Grüßen"; } }
        internal static string HaErrorStatusPrefix { get { return "HZV-Fehler: "; } }
        internal static string IVSchein_RuleErrorRefererBSNR_05 { get { return "Die BSNR des Überweisers ist ungültig."; } }
        internal static string IVSchein_RuleErrorRefererLANR_05 { get { return "Die LANR des Überweisers ist ungültig."; } }
        internal static string InsuranceErrorLong { get { return "Versichertenkarte nicht bestätigt"; } }
        internal static string InsuranceErrorShort { get { return "KVK"; } }
        internal static string IvSchein { get { return "IV-Schein"; } }
        internal static string Kvk_Expired { get { return "Die Versichertenkarte ist nur bis {0:d} gültig."; } }
        internal static string Kvk_InvalidDateOfBirth { get { return "Das Geburtsdatum der Versichertenkarte ist ungültig."; } }
        internal static string Kvk_InvalidIK { get { return "Das Institutionskennzeichen (IK) muss 7 oder 9 Ziffern haben."; } }
        internal static string Kvk_InvalidMembershipID { get { return "Die Prüfziffer der Versichertennummer ist falsch."; } }
        internal static string Kvk_InvalidVKNR { get { return "Die VKNR muss 5 Ziffern haben."; } }
        internal static string Kvk_NotReadInQuarter { get { return "Die Versichertenkarte wurde in diesem Quartal nicht eingelesen."; } }
        internal static string Kvk_NotYetValid { get { return "Die Versichertenkarte ist erst ab {0:d} gültig."; } }
        internal static string LeiFail { get { return "Leistungen"; } }
        internal static string LeiShort { get { return "Lei"; } }
        internal static string LeistungErrorShort { get { return "Lei"; } }
        internal static string Leistungen { get { return "Leistungen"; } }
        internal static string MandatoryFieldError { get { return "Das Pflichtfeld „{0}“ fehlt (Anforderungs-Ident {1})."; } }
        internal static string Missing { get { return " fehlen"; } }
        internal static string MissingEntries { get { return "Es fehlen Einträge: {0}"; } }
        internal static string NewKinderUHeftCreated { get { return "Kinder-Untersuchungsheft angelegt"; } }
        internal static string NewPatient { get { return "Neupat."; } }
        internal static string NewPatientLong { get { return "Neuer Patient"; } }
        internal static string NewSchein { get { return "Neuschein"; } }
        internal static string NewScheinLong { get { return "Neuer Schein"; } }
        internal static string NoDD { get { return "keine Dauerdiagnosen"; } }
        internal static string NoDia { get { return "keine Diagnosen"; } }
        internal static string NoDiaError { get { return "Keine Diagnosen erfasst"; } }
        internal static string NoLei { get { return "keine Leistungen"; } }
        internal static string NoLeiError { get { return "Keine Leistungen erfasst"; } }
        internal static string NoScheinErrors { get { return "Keine Scheinfehler"; } }
        internal static string NoTokenForZusatzangabeException { get { return "Für die Zusatzangabe {0} ist kein Kürzel festgelegt."; } }
        internal static string NotfallSchein_RuleErrorFK4243 { get { return "Das Feld „Nachbehandelnder Arzt“ (FK 4243) ist leer."; } }
        internal static string OpsShort { get { return "OPS"; } }
        internal static string OtherCheck_Missing { get { return "Die Angabe fehlt."; } }
        internal static string OtherShort { get { return "Sonst."; } }
        internal static string PartialFinding { get { return "Teilbefund"; } }
        internal static string PartialFindingShort { get { return "Teil"; } }
        internal static string Patient { get { return "Patient"; } }
        internal static string PatientDataFormatString { get { return "{0}, {1}, geb. {2}, Patienten-ID {3}"; } }
        internal static string PatientWriting_ChangedInBackground { get { return "Von einem anderen Benutzer geändert {0}"; } }
        internal static string PatientWriting_DeletedInBackground { get { return "Von einem anderen Benutzer gelöscht {0}"; } }
        internal static string PatientWriting_ErrorChangedDeleted { get { return "von einem anderen Benutzer geändert oder gelöscht"; } }
        internal static string PermanentDiagnoses { get { return "Dauerdiagnosen"; } }
        internal static string PreliminaryFinding { get { return "Vorbefund"; } }
        internal static string PreliminaryFindingShort { get { return "Vor"; } }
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
        internal static string RuleErrorShort { get { return "Regel"; } }
        internal static string ScheinErrorShort { get { return "Schein"; } }
        internal static string ScheinErrors { get { return "Scheinfehler"; } }
        internal static string ScheinTypeFormatString { get { return "{0} ({1})"; } }
        internal static string StatusDelimiter { get { return ", "; } }
        internal static string StatusFormatString { get { return "{0}: {1}"; } }
        internal static string Tab { get { return "\t"; } }
        internal static string TestContextRuleError { get { return "{0} (Test-Ident {1}), Regel {2}: {3}"; } }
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
        internal static string UnknownFinding { get { return "Unbekannte Befundart"; } }
        internal static string UnknownFindingShort { get { return "Unbek."; } }
        internal static string VerifierGroupPosMsg { get { return "Die Zusatzangabe {0} ist mehrfach angegeben, ihre Positionen sind aber nicht fortlaufend."; } }
        internal static string VerifierOccurenceKrebsMsg { get { return "Zum Jahr der letzten Krebsfrüherkennungsuntersuchung muss die Wiederholungsuntersuchung angegeben werden."; } }
        internal static string VerifierOccurenceMsg { get { return "Die Zusatzangabe {0} darf nur einmal angegeben werden."; } }
        internal static string VerifierOccurenceOpsSeite { get { return "Jede Seitenlokalisation muss genau einem OPS-Schlüssel zugeordnet sein."; } }
        internal static string VerifierOccurenceSachkostenMsg { get { return "Zu jeder Sachkostenbezeichnung muss ein Betrag angegeben werden."; } }
        internal static string Zusatz5020ValueNo { get { return "0"; } }
        internal static string Zusatz5020ValueYes { get { return "1"; } }
        internal static string Zusatz5043ValueMg { get { return "mg"; } }
        internal static string Zusatz5043ValueMl { get { return "ml"; } }
        internal static string Zusatz5043Valueug { get { return "µg"; } }
    }
}
