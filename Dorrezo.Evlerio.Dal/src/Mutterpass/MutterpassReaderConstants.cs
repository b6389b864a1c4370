using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// The template ids of the Mutterpass CDA that the reader looks for; the writers set the same
    /// ids on what they create (sections, organizers, observations).
    /// </summary>
    internal static class GlobalValues
    {
        internal static class TemplateIdRoots
        {
            /// <summary>The template of a document section (e.g. Gravidogramm, CTG findings).</summary>
            internal const string cCareProvision = "2.16.840.1.113883.3.37.1.9.10.3.1";
            /// <summary>The template of an examination organizer (e.g. ultrasound, CTG examination).</summary>
            internal const string cUltrasound1DResult = "2.16.840.1.113883.3.37.1.9.13.1.1";
            /// <summary>The template of an observation in an organizer.</summary>
            internal const string cGenericObservation = "2.16.840.1.113883.3.37.1.9.11.9.1";
        }
    }

    /// <summary>The CDA element and attribute names, author keys and codes the Mutterpass reader uses.</summary>
    internal static class Konstanten
    {
        internal const string cELEMENT_ENTRY_RELATIONSHIP = "entryRelationship";
        internal const string cELEMENT_ORGANIZER = "organizer";
        internal const string cElEMENT_AUTHOR = "author";
        internal const string cELEMENT_EFFECTIVE_TIME = "effectiveTime";
        internal const string cELEMENT_VALUE = "value";
        internal const string cELEMENT_TEXT = "text";
        internal const string ATTRIBUTE_VALUE = "value";
        internal const string cATTRIBUTE_CODE = "code";

        // The keys of the author and organization values (CDAReaderHelper.GetAuthorNodeValue).
        internal const string cATTRIBUTE_AUTHOR_ID_ROOT = CDAConstants.AUTHOR_ID_ROOT;
        internal const string cATTRIBUTE_AUTHOR_ID_EXT = CDAConstants.AUTHOR_ID_EXT;
        internal const string cELEMENTNAME_TITLE = CDAConstants.AUTHOR_TITLE;
        internal const string cELEMENTNAME_FIRST_NAME = CDAConstants.AUTHOR_FIRSTNAME;
        internal const string cELEMENTNAME_LAST_NAME = CDAConstants.AUTHOR_LASTNAME;
        internal const string cELEMENTNAME_ADRESS = CDAConstants.AUTHOR_ADDRESS;
        internal const string cELEMENTNAME_POSTAL_CODE = CDAConstants.AUTHOR_POSTCODE;
        internal const string cELEMENTNAME_CITY = CDAConstants.AUTHOR_CITY;
        internal const string cELEMENTNAME_PHONE = CDAConstants.AUTHOR_PHONE;
        internal const string cATTRIBUTE_ORG_ID_ROOT = CDAConstants.ORG_ID_ROOT;
        internal const string cATTRIBUTE_ORG_ID_EXT = CDAConstants.ORG_ID_EXT;
        internal const string cELEMENTNAME_ORG_NAME = CDAConstants.ORG_NAME;
        internal const string cELEMENTNAME_ORG_ADRESS = CDAConstants.ORG_ADDRESS;
        internal const string cELEMENTNAME_ORG_POSTAL_CODE = CDAConstants.ORG_POSTCODE;
        internal const string cELEMENTNAME_ORG_CITY = CDAConstants.ORG_CITY;
        internal const string cELEMENTNAME_ORG_PHONE = CDAConstants.ORG_PHONE;

        // CTG: the examination organizer, the contractions observation, the "other" indication code.
        internal const string cELEMENTNAME_CTGEXM = "CTGEXM";
        internal const string cELEMENTNAME_CNTRCTN = "CNTRCTN";
        internal const string cVALUE_OTHER = "OTH";
    }
}
