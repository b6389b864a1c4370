namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    /// <summary>
    /// Name strings for XPM and XSD modules, grouped by program. Some XSD groups add a suffixed
    /// variant, such as XSD_AB_10a next to XSD_AB. Every value repeats its field name, except
    /// XPM_BRT. The members are static fields, so they are read through the class name, and the
    /// instance constructor adds nothing.
    /// </summary>
    public class KBVSoftwareNames
    {
        public KBVSoftwareNames() { }

        // XPM Versionen
        public static string XPM_AB = "XPM_AB";

        /// <summary>
        /// The value is "XPM_BK", not the field name, so a comparison against the string "XPM_BRT"
        /// does not match this field.
        /// </summary>
        public static string XPM_BRT = "XPM_BK";

        public static string XPM_COPD = "XPM_COPD";

        public static string XPM_DM1 = "XPM_DM1";

        public static string XPM_DM2 = "XPM_DM2";

        public static string XPM_EAB = "XPM_EAB";

        public static string XPM_ECOPD = "XPM_ECOPD";

        public static string XPM_EDM1 = "XPM_EDM1";

        public static string XPM_EDM2 = "XPM_EDM2";

        public static string XPM_EHKS = "XPM_EHKS";

        public static string XPM_EKHK = "XPM_EKHK";

        public static string XPM_EOST = "XPM_EOST";

        public static string XPM_KHK = "XPM_KHK";

        public static string XPM_M38 = "XPM_M38";


        //XSD-Versionen
        //AB
        public static string XSD_AB = "XSD_AB";

        /// <summary>
        /// The suffixed entries hold their own distinct strings, so the plain and the suffixed name
        /// never compare equal.
        /// </summary>
        public static string XSD_AB_10a = "XSD_AB_10a";

        //BK
        public static string XSD_BK = "XSD_BK";

        public static string XSD_BK_4a = "XSD_BK_4a";

        //BRT
        public static string XSD_BRT = "XSD_BRT";

        //COPD
        public static string XSD_COPD = "XSD_COPD";
        public static string XSD_COPD_12a = "XSD_COPD_12a";

        //DM1
        public static string XSD_DM1 = "XSD_DM1";
        public static string XSD_DM1_8a = "XSD_DM1_8a";

        //DM2
        public static string XSD_DM2 = "XSD_DM2";
        public static string XSD_DM2_2a = "XSD_DM2_2a";

        //EAB
        public static string XSD_EAB = "XSD_EAB";

        //ECOPD
        public static string XSD_ECOPD = "XSD_ECOPD";

        //EDM1
        public static string XSD_EDM1 = "XSD_EDM1";

        //EDM2
        public static string XSD_EDM2 = "XSD_EDM2";

        //EHKS
        public static string XSD_EHKS = "XSD_EHKS";

        //EKHK
        public static string XSD_EKHK = "XSD_EKHK";

        //EOST
        public static string XSD_EOST = "XSD_EOST";

        //KHK
        public static string XSD_KHK = "XSD_KHK";
        public static string XSD_KHK_6a = "XSD_KHK_6a";

        //M38
        public static string XSD_M38 = "XSD_M38";
    }
}
