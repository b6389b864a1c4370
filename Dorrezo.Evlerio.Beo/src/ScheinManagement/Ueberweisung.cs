using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// Kapsel-Klasse fuer Ueberweisung-Daten
    /// </summary>
    [Serializable]
    public class Ueberweisung : Schein
    {
        #region variables

        private long _UeberweisungId = 0;
        private DateTime? _FK4102;
        private DateTime? _FK4125Von;
        private DateTime? _FK4125Bis;
        private string _FK4126;
        private bool _FK4204;
        private FKXML2STR _FK4205;
        private FKXML2STR _FK4207;
        private FKXML2STR _FK4208;
        private FK4209 _FK4209;
        private string _FK4217;
        private string _FK4218;
        private string _FK4219;
        private string _FK4220;
        private UeberweisungsArt _FK4221;
        private int _FK4222;
        private int _FK4223;
        private string _FK4229;
        private bool _FK4234;
        private BindingList<FK4235> _FK4235;
        private string _FK4241;
        private string _FK4242;
        private string _FK4225;
        private string _FK4226;

        private string _FK4248;
        private string _FK4249;

        #endregion

        #region costructor

        /// <summary>
        /// Leerer Konstruktor
        /// </summary>
        public Ueberweisung()
            : base()
        {
            // The base constructor runs first, so these assignments override whatever defaults
            // Schein sets.
            this.ScheinType = ScheinType.Ueberweisung;

            // FK4209 and FK4235 start non-null so the rule checks can read Length and Count
            // without a null test.
            this.FK4209 = new FK4209();

            this.FK4235 = new BindingList<FK4235>();

            // New referral slips default to the subgroup "MitWeiterbehandlung"; callers that need
            // another subgroup must set FK4239 afterwards.
            FK4239 = ScheinUntergruppe.MitWeiterbehandlung;
        }

        #endregion

        #region properties

        /// <summary>
        /// ID der geoeffenten Ueberweisungs
        /// </summary>
        public long UeberweisungId
        {
            get { return _UeberweisungId; }
            set { _UeberweisungId = value; }
        }

        /// <summary>
        /// Tag der Unterschrift
        /// </summary>
        public DateTime? FK4102
        {
            get { return _FK4102; }
            set { _FK4102 = value; }
        }


        /// <summary>
        /// DIe Gueltigkeitsdauer des Überweisungsscheines "Von"
        /// </summary>
        public DateTime? FK4125Von
        {
            get { return _FK4125Von; }
            set { _FK4125Von = value; }
        }

        /// <summary>
        /// Die Gueltigkeitsdauer des Überweisungsscheines "Bis"
        /// </summary>
        public DateTime? FK4125Bis
        {
            get { return _FK4125Bis; }
            set { _FK4125Bis = value; }
        }

        /// <summary>
        /// Zusatzinformation zur Gültigkeitsdauer
        /// </summary>
        public string FK4126
        {
            get { return _FK4126; }
            set { _FK4126 = value; }
        }

        /// <summary>
        /// Starke Änderung am 01.01.2009 - Die Einträge in diesem Block betreffen fast nur FK4205/FK4209
        /// Vor 2009 hatte der Block wesentlich weniger Einträge
        /// Hier: Das Feld wird im Änderungsdienst 742 nicht angesprochen
        /// </summary>
        public bool FK4204
        {
            get { return _FK4204; }
            set { _FK4204 = value; }
        }

        /// <summary>
        /// Vermerk der Weiterbehandlung durch Überweiser - Feld existiert seit 01.01.2009 nicht mehr
        /// knownissue: wird von ServiceAgent zurückgegeben - Zusatzzeichen (nach letzter Ziffer) wird nicht angenommen
        /// Hier: ÄD 742: Hinweis Scheinuntergruppe Labor: Wird im Feldblock 4204 bei Mitveranlassung von 
        ///           Leistungen im Rahmen eines Quartals, für das der Arzt noch keinen diesbezüglichen Quartalsschein (Muster 6) 
        ///           erhalten hat, auch in diesem Quartal nicht benötigt, zu leeren.
        /// </summary>
        public FKXML2STR FK4205
        {
            get { return _FK4205; }
            set { _FK4205 = value; }
        }

        /// <summary>
        /// Vermerke des Arztes zur Weiterbehandlung - Arzt (Ergänzung/Änderung)
        /// </summary>
        public FKXML2STR FK4207
        {
            get { return _FK4207; }
            set { _FK4207 = value; }
        }

        /// <summary>
        /// Co-Therapeutische Untersuchung / Behandlung
        /// </summary>
        public FKXML2STR FK4208
        {
            get { return _FK4208; }
            set { _FK4208 = value; }
        }

        /// <summary>
        /// Block 4209-4216
        /// </summary>
        public FK4209 FK4209
        {
            get { return _FK4209; }
            set { _FK4209 = value; }
        }

        /// <summary>
        /// BSNR der überweisenden Stelle
        /// </summary>
        public string FK4217
        {
            get { return _FK4217; }
            set { _FK4217 = value; }
        }


        /// <summary>
        /// BSNR der Praxisgebühr (gültig bei Ü-Schein Laborgemeinschaft)
        /// </summary>
        public string FK4218
        {
            get { return _FK4218; }
            set { _FK4218 = value; }
        }

        /// <summary>
        /// Arzt-Nr der zur Behandlung überwiesenden Ärztin/Arztes (Überweisung)
        /// </summary>
        public string FK4219
        {
            get { return _FK4219; }
            set { _FK4219 = value; }
        }

        /// <summary>
        /// Arzt-Nr der überweisenden Ärztin/Arztes
        /// </summary>
        public string FK4220
        {
            get { return _FK4220; }
            set { _FK4220 = value; }
        }

        /// <summary>
        /// Art der Überweisung
        /// </summary>
        public UeberweisungsArt FK4221
        {
            get { return _FK4221; }
            set { _FK4221 = value; }
        }

        /// <summary>
        /// Anzahl der Überweisungen
        /// </summary>
        public int FK4222
        {
            get { return _FK4222; }
            set { _FK4222 = value; }
        }

        /// <summary>
        /// Noch verfügbare Anzahl der Überweisungen
        /// </summary>
        public int FK4223
        {
            get { return _FK4223; }
            set { _FK4223 = value; }
        }

        /// <summary>
        /// Feld FK4225
        /// </summary>
        public string FK4225
        {
            get { return _FK4225; }
            set { _FK4225 = value; }
        }

        /// <summary>
        /// Feld FK4226
        /// </summary>
        public string FK4226
        {
            get { return _FK4226; }
            set { _FK4226 = value; }
        }


        /// <summary>
        /// In diesem Feld wird die Postleitzahl (5-stellig) des Mitglieds eingetragen, falls 
        /// Patient und Mitglied unterschiedliche Postleitzahlen haben.
        /// Wird im Änderungsdienst 742 nicht angesprochen
        /// </summary>
        public string FK4229
        {
            get { return _FK4229; }
            set { _FK4229 = value; }
        }

        /// <summary>
        /// Bei der Befreiung von der Praxisgebühr bitte eine Bescheinigung, Zahlungsquittung oder 
        /// eine Kopie davon anlegen und hier das Kennzeichen X setzen
        /// </summary>
        public bool FK4234
        {
            get { return _FK4234; }
            set { _FK4234 = value; }
        }

        /// <summary>
        /// Angaben zur Befreiung von der Praxisgebühr
        /// </summary>
        public BindingList<FK4235> FK4235
        {
            get { return _FK4235; }
            set { _FK4235 = value; }
        }

        /// <summary>
        /// BSNR des Auftragnehmers bei Scheinuntergruppe 23 - Nicht veraendern!
        /// </summary>
        public string FK4241
        {
            get { return _FK4241; }
            set { _FK4241 = value; }
        }

        /// <summary>
        /// LANR des Auftragnehmers bei der Scheinuntergruppe 23
        /// </summary>
        public string FK4242
        {
            get { return _FK4242; }
            set { _FK4242 = value; }
        }

        /// <summary>
        /// Unfallversicherungskennzeichen
        /// </summary>
        public string FK4248
        {
            get { return _FK4248; }
            set { _FK4248 = value; }
        }

        /// <summary>
        /// Feld FK4249
        /// </summary>
        public string FK4249
        {
            get { return _FK4249; }
            set { _FK4249 = value; }
        }

        #endregion

        #region methodes

        /// <summary>
        /// Liefert den Typ des Scheins zurueck
        /// </summary>
        /// <returns>ScheinType</returns>
        public override ScheinType GetScheinType()
        {
            return ScheinType.Ueberweisung;
        }

        /// <summary>
        /// Liefert die zulaessigen Scheinuntergruppen des Ueberweisungsscheins
        /// </summary>
        /// <returns></returns>
        public override List<ScheinUntergruppe> GetScheinSubGroups()
        {
            // A fresh list is built on every call, so callers may modify it without affecting
            // other callers.
            List<ScheinUntergruppe> groups = new List<ScheinUntergruppe>();
            groups.Add(ScheinUntergruppe.Selbstausstellung);
            groups.Add(ScheinUntergruppe.Auftragsleistungen);
            groups.Add(ScheinUntergruppe.Konsiliaruntersuchung);
            groups.Add(ScheinUntergruppe.MitWeiterbehandlung);
            groups.Add(ScheinUntergruppe.BelegaerztlicheMitbehandlung);
            groups.Add(ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor);
            return groups;
        }


        /// <summary>
        /// Inklusive der Basispruefungen liefert die Methode eine Liste mit Ueberweisung-Pruefmeldungen
        /// </summary>
        /// <param name="fk4109">Vergleichsdatum</param>
        /// <param name="besP">BesonderePersonengruppe</param>
        /// <returns>Liste mit Fehlermeldungen</returns>
        public override System.Collections.Generic.List<ErrorMessage> CheckRules(DateTime? fk4109, BesonderePersonengruppe besP, DMPKennzeichen dmp)
        {
            // Base checks run first and their list is extended in place, so base messages always
            // come before the referral-specific ones.
            List<ErrorMessage> errors = base.CheckRules(fk4109, besP, dmp);

            //FK4234 13.03.2008 #328 => MB
            CheckFK4234Rules(errors);
            //FK4205 13.03.2008 #320 => MA
            CheckFK4205Rules(errors);
            //FK4209 13.03.2008 #00320 und #321 => MA
            CheckFK4209Rules(errors);
            //FK4220 13.03.2008 #357 => MC
            CheckFK4220Rules(errors);
            //FK4218 13.03.2008 #431, #719, #274, #355 => MB
            CheckFK4218Rules(errors);
            //FK4242 13.03.2008 #00320 und #321 => MA
            CheckFK4242Rules(errors);
            //FK4221 13.03.2008 #300, #319 => MB
            CheckFK4221Rules(errors);
            //FK4217 13.03.2008 #300, #319 => MB
            CheckFK4217Rules(errors);
            //FK4241 13.03.2008 #00321 => MB
            CheckFK4241Rules(errors);
            //FK4229 13.03.2008 #00330
            CheckFk4229Rules(errors);

            return errors;
        }

        #region Prüfungen

        /// <summary>
        /// Method for Rule check => MA
        /// Hier: Pruefung FK4205
        /// </summary>
        /// <param name="errors">Zu ergaenzende Fehlerliste</param>
        private void CheckFK4205Rules(List<ErrorMessage> errors)
        {
            // FK4101 picks the billing quarter; the rules below only apply from the second quarter
            // of 2011 onwards.
            Quarter quarter = new Quarter(FK4101);
            Quarter quarterSecond2011 = new Quarter(QuarterIndex.Second, 2011);
            Quarter quarterFourth2011 = new Quarter(QuarterIndex.Fourth, 2011);

            if (quarter.CompareTo(quarterSecond2011) >= 0)
            {
                // For the laboratory billing subgroup, FK4205 is required only after the fourth
                // quarter of 2011, for example from the first quarter of 2012.
                if (quarter.CompareTo(quarterFourth2011) > 0 && FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor)
                {
                    if (FK4205 == null || FK4205.Length == 0)
                        errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4205, SR.Ueberweisung_RuleErrorFK4205_744));
                }
                //F7750: FK4205: In dieser Ziffer müssen Zusatzinformationen + Zusatzzeichen bzw. Regelblut-KZ enthalten sein 
                if (FK4239 == ScheinUntergruppe.Auftragsleistungen)
                {
                    // For Auftragsleistungen, FK4205 is required from the second quarter of 2011
                    // onwards, with no upper bound.
                    if (FK4205 == null || FK4205.Length == 0)
                        errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4205, SR.Ueberweisung_RuleErrorFK4205_744));
                }
            }           
        }

        /// <summary>
        /// Method for Rule check => MA
        /// Hier: Pruefung FK4209
        /// </summary> 
        /// <param name="errors">Zu ergaenzende Fehlerliste</param>
        private void CheckFK4209Rules(List<ErrorMessage> errors)
        {
            Quarter quarter = new Quarter(FK4101);
            Quarter quarterSecond2011 = new Quarter(QuarterIndex.Second, 2011);
            Quarter quarterFourth2011 = new Quarter(QuarterIndex.Fourth, 2011);
          
            // Three quarter ranges each carry their own FK4209 rule: before Q2/2011, Q2 to Q4/2011
            // inclusive, and from Q1/2012 on.
            if (quarter.CompareTo(quarterSecond2011) < 0)
            {
                //F0324 FK4209: ÄD (54 - UScheinSubGroup ?) => 74
                if (FK4239 == ScheinUntergruppe.Auftragsleistungen)
                {
                    if (FK4209.Length == 0)
                        errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4209, SR.Ueberweisung_RuleErrorFK4209));
                }
                //F0325: FK 4209: fFür Ärzte nicht zulässig, wenn Muster 6 im Quartal erfolgt 
                if (FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung)
                {
                    if (FK4209.Length == 0)
                        errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4209, SR.Ueberweisung_RuleErrorFK4209));
                }
            }
            else if (quarter.CompareTo(quarterSecond2011) >= 0 && quarter.CompareTo(quarterFourth2011) <= 0) 
            {
                if(FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor)
                {
                    if(FK4209.Length == 0)
                        errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4209, SR.Ueberweisung_RuleErrorFK4209));
                }
            }
            else  
            {
               if (FK4239 == ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor)
               {
                    // From Q1/2012, FK4209 and FK4205 must not both be filled in on a laboratory
                    // billing slip.
                    if ((FK4209.Length != 0) && FK4205 != null && FK4205.Length != 0)
                        errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4209, SR.Ueberweisung_RuleErrorFK4209_758));
               }
            }

        }

        /// <summary>
        /// Method for Rule Check => MB
        /// Hier: Prüfung FK4217
        /// </summary>
        /// <param name="errors">Zu ergaenzende Fehlerliste</param>
        private void CheckFK4217Rules(List<ErrorMessage> errors)
        {
            // The FK4217 checks apply only to the laboratory billing subgroup.
            if (FK4239 != ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor)
                return;

            //F0319: ÄD (120) => 134
            if (!string.IsNullOrEmpty(_FK4217) && !string.IsNullOrEmpty(_FK4218) && _FK4217 == _FK4218)
                errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4217, SR.Ueberweisung_RuleErrorFK4217_319));

            //F0300: Ungültig - Kollege sollte die BSNR kennen
            if (!string.IsNullOrEmpty(_FK4217) && !BSNRValidator.ValidateBsnr(_FK4217, false))
            {
                // The quarter code appears to be quarter digit followed by year, so 32011 stands
                // for Q3/2011; earlier quarters get the older message text.
                if (new QuarterComparer().Compare(FK4101, 32011) < 0)
                    errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4217, SR.Ueberweisung_RuleErrorFK4217_036));
                else
                    errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4217, SR.Ueberweisung_RuleErrorFK4217_049));
            }
        }

        /// <summary>
        /// Method for Rule check => MB
        /// Hier: Pruefung FK4218
        /// </summary>
        /// <param name="errors">Zu ergaenzende Fehlerliste</param>
        private void CheckFK4218Rules(List<ErrorMessage> errors)
        {
            // With no FK4218, at least one of FK4219 or FK4226 must be set; the subgroup check
            // further down can add a second error for the same field.
            if (string.IsNullOrEmpty(_FK4218))
            {
                //F0118: LST 4000-4003, ÄD (11) => 29
                if (string.IsNullOrEmpty(_FK4219) && string.IsNullOrEmpty(_FK4226))
                {
                    errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4218, SR.Ueberweisung_RuleErrorFK4218_328));
                }
                if (FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung || 
                    FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft)
                {
                    errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4218, SR.Ueberweisung_RuleErrorFK4218_355));
                }
            }
            else
            {
                //F0319: UngültigPruefziffer (ggf.  Fehlermeldung verbessern) 
                if (!BSNRValidator.ValidateBsnr(_FK4218, true))
                    errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4218, SR.Ueberweisung_RuleErrorFK4218_049));

                //F0720: “BSNR: Nur die zugeordn. BSNR kann angegeb.” 
                if (FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft)
                {
                    // The slip's SurgeryId must resolve to a cost center, because the result is
                    // cast and dereferenced with no null check.
                    string strBsnr = ((CostCenterBase)Security.CostCenter.FindByID(this.SurgeryId)).BSNR;
                    // FK4218 is non-empty in this branch, so calling Equals on it cannot throw.
                    if (!FK4218.Equals(strBsnr))
                    {
                        errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4218, SR.Ueberweisung_RuleErrorFK4218_720));
                    }
                }
            }
        }

        /// <summary>
        /// Method for Rule check => MB
        /// Hier: Pruefung FK4220
        /// </summary>
        /// <param name="errors">Zu ergaenzende Fehlerliste</param>
        private void CheckFK4220Rules(List<ErrorMessage> errors)
        {
            // FK4220 is required for every subgroup except the two laboratory ones.
            if ((FK4239 != ScheinUntergruppe.UeberweisungsAbrechnungsScheinLabor) && 
                (FK4239 != ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft))
            {
                if (string.IsNullOrEmpty(_FK4220))
                    errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4220, SR.Ueberweisung_RuleErrorFK4220_320));
            }
        }

        /// <summary>
        /// Method for Rule check => MB
        /// Hier: Pruefung FK4221
        /// </summary>
        /// <param name="errors">Zu ergaenzende Fehlerliste</param>
        private void CheckFK4221Rules(List<ErrorMessage> errors)
        {
            //Pruefung F0754
            if (FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft)
            {
                if (FK4221 == UeberweisungsArt.ESS)
                {
                    errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4221, SR.Ueberweisung_RuleErrorFK4221_754));
                }
            }
           
        }

        /// <summary>
        /// Method for Rule check => MB
        /// Hier: Pruefung FK4234
        /// </summary>
        /// <param name="errors">Zu ergaenzende Fehlerliste</param>
        private void CheckFK4234Rules(List<ErrorMessage> errors)
        {
            //F0328: FK234 wenn der Patient nach § 7 SGB V von der Zahlung der Praxisgebühr befreit ist
            if (this.FK4234 && this.FK4235.Count == 0)
                errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4234, SR.Ueberweisung_RuleErrorFK4234));
        }

        /// <summary>
        /// Method for Rule check => MB
        /// Hier: Pruefung FK4241
        /// </summary>
        /// <param name="errors">Zu ergaenzende Fehlerliste</param>
        private void CheckFK4241Rules(List<ErrorMessage> errors)
        {
            //Pruefung F0401, F0402
            if (!(string.IsNullOrEmpty(_FK4217)))
            {
                // FK4241 is only required when FK4217 is filled in.
                if (string.IsNullOrEmpty(_FK4241))
                {
                    errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4241, SR.Ueberweisung_RuleErrorFK4241));
                }
                else
                {
                    if (!LANRValidator.Validate(_FK4241))
                        errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4241, SR.Ueberweisung_RuleErrorFK4241_050));
                }
            }
        }

        /// <summary>
        /// Method for Rule check => MB
        /// Hier: Pruefung FK4242
        /// </summary>
        /// <param name="errors">Zu ergaenzende Fehlerliste</param>
        private void CheckFK4242Rules(List<ErrorMessage> errors)
        {
            #region F0751 + F0721

            //DV M10: F0751
            if (!(string.IsNullOrEmpty(_FK4218)))
            {
                // An LANR is required whenever FK4218 is filled in; a missing one is an error,
                // while an invalid one below is only a warning.
                if (string.IsNullOrEmpty(_FK4242))
                {
                    errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4242, SR.Ueberweisung_RuleErrorFK4242));
                }
                else
                {
                    
                    if (!LANRValidator.Validate(_FK4242))
                    {
                        errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Warning, 4242, SR.Ueberweisung_RuleErrorFK4242_050));
                    }

                    //DV M10: Nur bei Anforderungsscheinen der Laboruntersuchung Laborgemeinschaft, als Warnung
                    if (FK4239 == ScheinUntergruppe.AnforderungsscheinLaboruntersuchungLaborgemeinschaft)
                    {
                        //Pruefung F0721: F0721 "ÄD(21) - AScheinSubGroup = 21 => "Überweisung/Auftragsleistung: LANR für (S.LANR) nicht zulässig" + vbCrLf + 242
                        CostCenterBase ccb = CostCenter.FindByID(SurgeryId);
                        // LANRs from all care providers at the practice are collected; duplicates
                        // are harmless because only Contains is used.
                        CareProvider[] careProviders = ccb.CareProviders;
                        //Ärzte aus den ermittlen
                        List<string> providerLANRs = new List<string>();
                        foreach (CareProvider cp in careProviders)
                        {
                            providerLANRs.AddRange(cp.CareProviderNumbers.Items.ToArray());
                        }
                        //Diese LANR liegt in keinem Nenner vor
                        if (!providerLANRs.Contains(_FK4242))
                        {
                            errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Warning, 4242, SR.Ueberweisung_RuleErrorFK4242_721));
                        }
                    }
                }
            }
            #endregion F0751 + F0721
        	        
        }

        //DV M10: F0330
        /// <summary>
        /// Prueft die PLZ auf Gueltigkeit
        /// </summary>
        /// <param name="errors"></param>
        private void CheckFk4229Rules(List<ErrorMessage> errors)
        {
            if (string.IsNullOrEmpty(this.FK4229))
                return;
            // The pattern is unanchored, so Match finds the first five digits; comparing that
            // match with the whole value forces exactly five digits, so "123456" or "1234a" fails.
            string sRegex = @"[0-9]{5}";
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(sRegex);
            System.Text.RegularExpressions.Match m = r.Match(this.FK4229);
            if(!m.Value.Equals(this.FK4229))
            {
                errors.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4229, SR.Ueberweisung_RuleErrorFK4229));
            }
        }

        #endregion

        public override Color ScheinColor
        {
            get
            {
                // Background colour used to display referral slips.
                return Color.FromArgb(250, 252, 200);
            }
        }

        #endregion
    }
}
