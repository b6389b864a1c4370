/*
 * Answers yes/no questions about the enrollment dates and the enrollment reason stored in a
 * DmpDocumentationBrustkrebs. The Field10PD to Field13PD properties wrap four partial dates and
 * put a new PartialDate in place of a missing one. This lets the IsStdCheck methods test
 * IsDefined, HasUnknownParts and DateTime without null checks. FdIsStdCheck1 reads only
 * EEW_EinschreibungWegen.
 */
namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    using System;
    using Dorrezo.Evlerio.Services.Dmp.Contract;
    using Dorrezo.Common;

    public class DmpValidationHelper
    {
        private readonly DmpDocumentationBrustkrebs _Doc;

        public DmpValidationHelper(DmpDocumentationBrustkrebs dmpDocumentation)
        {
            _Doc = dmpDocumentation;
        }

        //##################################################################
        #region StdCheck_Methods
        public bool IsStdCheck1()
        {
            // True when field 10 or field 11 is defined with no unknown parts, and neither field
            // 12 nor field 13 is defined. For example, a complete field 10 together with a defined
            // field 12 gives false.
            if ((Field10PD.IsDefined && !Field10PD.HasUnknownParts) || (Field11PD.IsDefined && !Field11PD.HasUnknownParts))
                if (!Field12PD.IsDefined && !Field13PD.IsDefined)
                return true;
            return false;
        }
        public bool IsStdCheck2()
        {
            // The date test compares field 10 with field 12 and field 11 with field 12, no matter
            // which of 10 or 11 passed the completeness test above.
            if (((Field10PD.IsDefined && !Field10PD.HasUnknownParts) || (Field11PD.IsDefined && !Field11PD.HasUnknownParts)) && (Field12PD.IsDefined && !Field12PD.HasUnknownParts))
                if((Field10PD.DateTime == Field12PD.DateTime) || (Field11PD.DateTime > Field12PD.DateTime))
                return true;
            return false;
        }
        public bool IsStdCheck3()
        {
            // Field 13 has to be defined without unknown parts, in addition to a complete field 10
            // or 11.
            if (((Field10PD.IsDefined && !Field10PD.HasUnknownParts) || (Field11PD.IsDefined && !Field11PD.HasUnknownParts)) && (Field13PD.IsDefined && !Field13PD.HasUnknownParts))
                return true;
            return false;
        }
        public bool IsStdCheck4()
        {
            // Only IsDefined is tested here, so a field 12 with unknown parts still counts, as
            // long as fields 10, 11 and 13 are all undefined.
            if (!Field10PD.IsDefined && !Field11PD.IsDefined && !Field13PD.IsDefined && Field12PD.IsDefined)
                return true;
            return false;
        }
        public bool IsStdCheck5()
        {
            // True whenever fields 12 and 13 are both defined, whether or not their parts are
            // known.
            if (Field12PD.IsDefined && Field13PD.IsDefined)
                return true;
            return false;
        }
        #endregion StdCheck_Methods



        //##################################################################
        #region FdStdCheck_Methods
        public bool FdIsStdCheck1()
        {
            // False when no reason is set, or when the reason is LokoregionaerenRezidivs or
            // Fernmetastasen.
            if (_Doc.EEW_EinschreibungWegen.HasValue)
            {
                if(_Doc.EEW_EinschreibungWegen == DmpBK_EEW_EinschreibungWegen.Primärtumors || _Doc.EEW_EinschreibungWegen == DmpBK_EEW_EinschreibungWegen.KontralateralenBrustkrebses)
                    return true;
            }
            return false;
        }
        #endregion FdStdCheck_Methods



        //##################################################################
        #region Body

        public string Field10Str { get { return _Doc.Ein_ErstmanPrimaerTumorStr; } }
        /// <summary>
        /// The ?? means callers always get an instance, even when the document holds none for this
        /// field. The Str properties pass the stored strings through unchanged.
        /// </summary>
        public PartialDate Field10PD { get { return _Doc.Ein_ErstmanPrimaerTumorPD ?? new PartialDate() ; } }

        public string Field11Str { get { return _Doc.Ein_ManifestKolatBrustkrebsStr; } }
        public PartialDate Field11PD { get { return _Doc.Ein_ManifestKolatBrustkrebsPD ?? new PartialDate() ; } }

        public string Field12Str { get { return _Doc.Ein_LokoregionaeresRezidivStr; } }
        public PartialDate Field12PD { get { return _Doc.Ein_LokoregionaeresRezidivPD ?? new PartialDate() ; } }

        public string Field13Str { get { return _Doc.Ein_FernmetastErstGesichertStr; } }
        public PartialDate Field13PD { get { return _Doc.Ein_FernmetastErstGesichertPD ?? new PartialDate() ; } }

        #endregion Body



        //##################################################################
        #region Signatures

        public DateTime FieldSignature { get { return _Doc.SignatureDate ?? DateTime.MinValue; } }

        #endregion Signatures
    }
}
