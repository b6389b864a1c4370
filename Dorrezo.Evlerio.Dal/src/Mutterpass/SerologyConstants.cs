namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// The codes, code systems and texts the serology writer puts into the Mutterpass CDA. The
    /// observation codes are the ones the Mutterpass reader looks for; the code systems are those
    /// the other writers name for the same kinds of values.
    /// </summary>
    internal static class SerologyConstants
    {
        // Section and organizer
        internal const string CONST_MUTTERPASS_SECTION_CODE = "SEREXM";
        internal const string CONST_MUTTERPASS_SECTION_CODE_SYSTEM = "2.16.840.1.113883.3.37.1.9.10.3.1";
        internal const string CONST_SERO_SECTION_CODE_DOCUMENT_SECTION = "DocumentSection";
        internal const string CONST_SERO_SECTION_DISPLAY_NAME = "Serologische Untersuchungen";
        internal const string CONST_SERO_SECTION_TITLE = "Serologische Untersuchungen";
        internal const string CONST_SERO_OBSERVATION_ORGANIZER = "BLTPRL";
        internal const string CONST_SERO_OBSERVATION_ORGANIZER_SYSTEM = "2.16.840.1.113883.3.37.1.9.13.1.1";
        internal const string CONST_SERO_OBSERVATION_ORGANIZER_CODE_SYSTEM_NAME = "OrganizerCodeMP";
        internal const string CONST_ORGANIZER_CONCATINATION_TYPE = "entry";

        // Where a node goes (wrapper elements) and what it follows
        internal const string CONST_REFER_TYPE_ENTRY = "entry";
        internal const string CONST_REFER_TYPE_ENTRY_RELATIONSHIP = "entryRelationship";
        internal const string CONST_REFER_TYPE_COMPONENT = "component";
        internal const string CONST_REFER_TYPE_OBSERVATION = "observation";
        internal const string CONT_STAT_CODE = "statusCode";

        // Code systems: observation codes, and the value codes of qualitative results, blood groups and the Rhesus factor
        internal const string CONST_TYPE_BLUT_CODE_SYSTEM = "2.16.840.1.113883.3.37.1.9.11.9.1";
        internal const string CONST_TYPE_BLUT_CODE_SYSTEM_NAME = "ObservationCodeMP";
        internal const string CONST_TYPE_BLUT_CODE_SYSTEM_SUBANSWER = "2.16.840.1.113883.3.37.1.9.11.16.1";
        internal const string CONST_TYPE_BLUT_CODE_SYSTEM_NAME_SUBANSWER = "ObsValueBloodGroup";
        internal const string CONST_RHESUS_FACT_CODE_SYSTEM_SUBANSWER = "2.16.840.1.113883.3.37.1.9.11.18.1";
        internal const string CONST_RHESUS_FACT_CODE_SYSTEM_NAME_SUBANSWER = "ObsValueRhesusFactor";
        internal const string CONST_ANTIBODY_TEST_CODE_SYSTEM_SUBANSWER = "2.16.840.1.113883.3.37.1.9.11.32.1";
        internal const string CONST_ANTIBODY_TEST_CODE_SYSTEM_NAME_SUBANSWER = "ObsValueQualFinding";

        // Observation codes (as the Mutterpass reader looks for them)
        internal const string CONST_TYPE_BLUT_CODE = "BLDTYP";
        internal const string CONST_RHESUS_FACT_CODE = "BLDRHD";
        internal const string CONST_RHESUS_FORM_CODE = "RHEFOR";
        internal const string CONST_KELL_CODE = "BLDKEL";
        internal const string CONST_ANTIBODY_TEST_CODE = "ABDSET";
        internal const string CONST_TITEX_CODE = "TITER";
        internal const string CONST_RUBELLA_TEST_CODE = "RUBTST";
        internal const string CONST_IMMUNE_CODE = "IMMUYN";
        internal const string CONST_I_GG_CODE = "IGGABD";
        internal const string CONST_I_GM_CODE = "IGMABD";
        internal const string CONST_I_GA_CODE = "IGAABD";
        internal const string CONST_CHLAMYDIA_CODE = "CLATST";
        internal const string CONST_CHLAM_METH_CODE = "LABMTH";
        internal const string CONST_LSR_CODE = "LSRTST";
        internal const string CONST_H_PATITIS_CODE = "HPBTST";
        internal const string CONST_HIV_CODE = "HIVACC";
        internal const string CONST_STREP_STREPT_CODE = "STBVAG";
        internal const string CONST_TOXO_CODE = "TXPTST";
        internal const string CONST_MCY_ID_CODE = "CMVTST";
        internal const string CONST_VZV_ID_CODE = "VCZTST";
        internal const string CONST_PAR_ID_CODE = "B19TST";
        internal const string CONST_OGT_TLB_CODE = "OGTTLB";
        internal const string CONST_OGT_METHOD_CODE = "OGTTME";
        internal const string CONST_C_PEPTID_CODE = "CPEPTID";
        internal const string CONST_GLUCOSE_CODE = "GLUANTI";
        internal const string CONST_INSULIN_CODE = "INSULIN";
        internal const string CONST_OGTT_2_H_CODE = "OGTT2H";
        internal const string CONST_H_BA_1_C_CODE = "HBA1C";
        internal const string CONST_TRIPLED_CODE = "TRIDIA";
        internal const string CONST_BETA_HCG_CODE = "BHCG";
        internal const string CONST_BETA_HCG_C_MOM = "BHCGM";
        internal const string CONST_PAPP_A_CODE = "PAPPA";
        internal const string CONST_PAPP_A_C_MOM = "PAPPAM";
        internal const string CONST_AFP_CODE = "AFP";
        internal const string CONST_AFP_M_CODE = "AFPM";
        internal const string CONST_NACK_TRA_CODE = "NT";
        internal const string CONST_NACK_TRA_M_CODE = "NTM";
        internal const string CONST_CLC_RSK_CODE = "CLCRSK";
        internal const string CONST_REMARK_CODE = "REMARK";

        // Display names of the observations
        internal const string CONST_TYPE_BLUT_CODE_DISPLAY_NAME = "Blutgruppe";
        internal const string CONST_RHESUS_FACT_CODE_DISPLAY_NAME = "Rh-Faktor";
        internal const string CONST_RHESUS_FORM_CODE_DISPLAY_NAME = "Rhesusformel";
        internal const string CONST_KELL_CODE_DISPLAY_NAME = "Kell-System";
        internal const string CONST_SERO_AK_SUS_CODE_DISN = "Antikoerper-Suchtest";
        internal const string CONST_TITER_CODE_DISPLAY_NAME = "Titer";
        internal const string CONST_TITER_DISPLAY_NAME = "Titer";
        internal const string CONST_ROET_TEST_CODE_DISN = "Roeteln-HAH-Test";
        internal const string CONST_IMMUNE_CODE_DISNAME = "Immunitaet anzunehmen";
        internal const string CONST_IGG_DISP_NAME = "IgG-Antikoerper";
        internal const string CONST_IGM_DISP_NAME = "IgM-Antikoerper";
        internal const string CONST_IGG_SERO_NAME = "IgG-Antikoerper";
        internal const string CONST_IGM_SERO_NAME = "IgM-Antikoerper";
        internal const string CONST_LGG_CODE_DISP = "IgG-Antikoerper";
        internal const string CONST_LGM_CODE_DISP = "IgM-Antikoerper";
        internal const string CONST_LGM_NAME = "IgM-Antikoerper";
        internal const string CONST_IGM_CODE_DISPLAY_NAME = "IgM-Antikoerper";
        internal const string CONST_IGA_CODE_DISPLAY_NAME = "IgA-Antikoerper";
        internal const string CONST_CHLAMYDIA_TEST_CODE_NAME = "Chlamydia trachomatis-Antigen";
        internal const string CONST_CHLAM_METH_CODE_DISPLAY_NAME = "Methode";
        internal const string CONS_LSR_TEST_DISPLAY_NAME = "Lues-Suchreaktion";
        internal const string CONST_HEP_TEST_DISPLAY_NAME = "HBs-Antigen";
        internal const string CONST_STREP_TEST_DISPLAY_NAME = "Streptokokken B";
        internal const string CONST_CAPTION_TOXOPLASMOSE_TEST_SER = "Toxoplasmose-Test";
        internal const string CONST_CYTOME_SERO = "Zytomegalie-Serologie";
        internal const string CONST_VARIZEL_SERO = "Varizella-Zoster-Serologie";
        internal const string CONST_PARVOVIRUS_B_19_SER = "Parvovirus B19-Serologie";
        internal const string CONST_OGTT_NAME = "oGTT";
        internal const string CONST_OGTT_METHOD = "Methode";
        internal const string CONS_C_PEPDIS = "C-Peptid i. S.";
        internal const string CONST_GLUCONUE_NAME = "Glukose nuechtern";
        internal const string CONST_INSULIN_NAME = "Insulin";
        internal const string CONST_OGTT_1H_NAME = "oGTT nach 1 h";
        internal const string CONST_OGT_2_HN = "oGTT nach 2 h";
        internal const string CONST_HBA1C_NAME = "HbA1c";
        internal const string CONST_TRIPLE_DIAGNOSTIC_PERF = "Ersttrimester-Screening durchgefuehrt";
        internal const string CONST_BETA_HCG_NAME = "freies Beta-HCG";
        internal const string CONST_HCG_DISP_NAME = "freies Beta-HCG MoM";
        internal const string CONST_PAPP_A_NAME = "PAPP-A";
        internal const string CONST_PAPP_A_M_DISP_NAME = "PAPP-A MoM";
        internal const string CONST_AFP_NAME = "AFP";
        internal const string CONST_AFP_M_DISP_NAME = "AFP MoM";
        internal const string CONST_NACK_TRA_NAME = "Nackentransparenz";
        internal const string CONST_NACK_TRA_M = "Nackentransparenz MoM";
        internal const string CONST_CLC_RSK_NAME = "berechnetes Risiko";
        internal const string CONST_REMARK_NAME = "Bemerkung";

        // Captions of the readable tables
        internal const string CONST_CAPTION_B_GROUP_LE = "Blutgruppenzugehoerigkeit";
        internal const string CONST_CAPTION_BLOOD_TYPE = "Blutgruppe";
        internal const string CONST_CAPTION_RHESUS_D_FACTOR = "Rh-Faktor D";
        internal const string CONST_CAPTION_RHESUS_FORMULA = "Rhesusformel";
        internal const string CONST_CAPTION_KELL_SYSTEM = "Kell-System";
        internal const string CONST_CAPTION_AB_TEST = "Antikoerper-Suchtest";
        internal const string CONST_CAPTION_DATE_EXAMINATION = "Untersuchungsdatum";
        internal const string CONST_CAPTION_PROTOKNR_LABOR = "Protokoll-Nr. Labor";
        internal const string CONST_CAPTION_RESULT = "Ergebnis";
        internal const string CONST_CAPTION_TITER = "Titer";
        internal const string CONST_CAPTION_COMMENT = "Kommentar";
        internal const string CONST_CAPTION_COMMENT_TITER = "Kommentar Titer";
        internal const string CONST_CAPTION_RUBELLA_HAEM = "Roeteln-HAH-Test";
        internal const string CONST_CAPTION_OVERALL_RESULT_HAH = "Gesamtergebnis HAH";
        internal const string CONST_CAPTION_TITER_HAH = "Titer HAH";
        internal const string CONST_CAPTION_RHAHT_COMMENT = "Kommentar Roeteln-HAH-Test";
        internal const string CONST_CAPTION_IMMUNE_TO_BE_ASSUMED = "Immunitaet anzunehmen";
        internal const string CONST_CAPTION_IGG_ANTIBODIES = "IgG-Antikoerper";
        internal const string CONST_CAPTION_IGM_ANTIBODIES = "IgM-Antikoerper";
        internal const string CONST_CAPTION_IG_A = "IgA";
        internal const string CONST_CAPTION_IG_G = "IgG";
        internal const string CONST_CAPTION_IG_M = "IgM";
        internal const string CONST_CAPTION_COMMENT_IG_A = "Kommentar IgA";
        internal const string CONST_CAPTION_COMMENT_IG_G = "Kommentar IgG";
        internal const string CONST_CAPTION_COMMENT_IG_M = "Kommentar IgM";
        internal const string CONST_CAPTION_CHLAMYDIA_ANTIGEN = "Chlamydia trachomatis-Antigen";
        internal const string CONST_CAPTION_RESULT_CHLAMYDIA = "Ergebnis Chlamydien";
        internal const string CONST_CAPTION_METHOD = "Methode";
        internal const string CONST_CAPTION_INSPECTION = "Untersuchung";
        internal const string CONST_CAPTION_LSR = "Lues-Suchreaktion";
        internal const string CONST_CAPTION_HBS_ANTIGEN = "HBs-Antigen";
        internal const string CONST_CAPTION_HBS_AG_RESULT = "Ergebnis HBsAg";
        internal const string CONST_CAPTION_HIV_SERO_HEML = "HIV-Test";
        internal const string CONST_CAPTION_HIV_PERFORMED = "HIV-Test durchgefuehrt";
        internal const string CONST_CAPTION_STREPTOKOKKEN_B = "Streptokokken B";
        internal const string CONST_CAPTION_TOXOPLASMOSE_SERO_HEML = "Toxoplasmose";
        internal const string CONST_CAPTION_RESULT_TOXOPLAMOSE = "Ergebnis Toxoplasmose";
        internal const string CONST_CAPTION_CYTOMEGALIE_VIRUS_SERO_HEML = "Zytomegalie";
        internal const string CONST_CAPTION_CVS_RESULT = "Ergebnis Zytomegalie";
        internal const string CONST_CAPTION_VARICELLAZOSTER = "Varizella-Zoster";
        internal const string CONST_CAPTION_VZV_RESULT = "Ergebnis Varizella-Zoster";
        internal const string CONST_CAPTION_PARVOVIRUS = "Parvovirus B19";
        internal const string CONST_CAPTION_PARVOVIRUS_RESULT = "Ergebnis Parvovirus B19";
        internal const string CONST_CAPTION_OGTT = "oGTT";
        internal const string CONST_CAPTION_OGTT_RESULT = "Ergebnis oGTT";
        internal const string CONST_CAPTION_DAY_EXAM_NL = "Untersuchungsdatum";
        internal const string CONST_CAPTION_PROT_NO_NL = "Protokoll-Nr. Labor";
        internal const string CONST_CAPTION_GLUCOSE_NL = "Glukose nuechtern";
        internal const string CONST_CAPTION_C_PEPTIDE = "C-Peptid i. S.";
        internal const string CONST_CAPTION_INSULIN = "Insulin";
        internal const string CONST_CAPTION_OGTT_1H = "oGTT nach 1 h";
        internal const string CONST_CAPTION_OGTT_2H = "oGTT nach 2 h";
        internal const string CONST_CAPTION_HBA1C = "HbA1c";
        internal const string CONST_CAPTION_TRIPLE_DIAGNOSTIC = "Ersttrimester-Screening";
        internal const string CONST_TRIPLE_DATE_L = "Untersuchungsdatum";
        internal const string CONST_TRIPLE_PROTO_L = "Protokoll-Nr. Labor";
        internal const string CONST_TRIPLE_BETAHCG = "freies Beta-HCG";
        internal const string CONST_TRIPLE_BETAHCGMOML = "freies Beta-HCG MoM";
        internal const string CONST_TRIPLE_PAPPA = "PAPP-A";
        internal const string CONST_TRIPLE_PAPPAMOML = "PAPP-A MoM";
        internal const string CONST_TRIPLE_AFP = "AFP";
        internal const string CONST_TRIPLE_AFPMOML = "AFP MoM";
        internal const string CONST_TRIPLE_NACKENTRANSPARENZ = "Nackentransparenz";
        internal const string CONST_TRIPLE_NACKENTRANSPARENZML = "Nackentransparenz MoM";
        internal const string CONST_TRIPLE_NTSCREENINGDATE = "Datum NT-Screening";
        internal const string CONST_TRIPLE_BERECHNETESRISIKO = "berechnetes Risiko";

        // Units, results and cell texts
        internal const string CONST_MEASUREMENT_MG_DL = "mg/dl";
        internal const string CONST_MEASUREMENT_MM = "mm";
        internal const string CONST_MEASUREMENT_MY_M_L = "\u00b5U/ml";
        internal const string CONST_MEASUREMENT_NMOL_L = "nmol/l";
        internal const string CONST_MEASUREMENT_PERCENT = "%";
        internal const string CONST_MEASUREMENT_U_L = "U/l";
        internal const string CONST_RESULT_POSITIVE = "positiv";
        internal const string CONST_RESULT_NEGATIVE = "negativ";
        internal const string CONST_INFO_UNKNOWN = "unbekannt";
        internal const string CONST_EMPTY_STRING = "";
    }
}
