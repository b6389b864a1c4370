/*
 * Supplies fixed lookup lists that pair diagnosis enum values with display names for addenda,
 * diagnosis types and localizations, and finds the pair for a given enum value. The three static
 * lists are built once, when the class is first used. The Get methods hand out those lists. Each
 * Find method passes its matching list, together with the value sought, to
 * InternalFindCodeFromEnum from the CodeFactory base class.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Diagnosis
{
    public class DiagnosisCodeFactory : CodeFactory
    {
        public DiagnosisCodeFactory()
            : base()
        {

        }

        /// <summary>
        /// Four addendum entries, each with Code holding a DiagnosisAddendum value and Name taken
        /// from the matching SR member; callers receive them in this order.
        /// </summary>
        private static List<CodeNamePair> DiagnosisAddendums = new List<CodeNamePair>()
	    {
			new CodeNamePair()
			    {
			        Code = DiagnosisAddendum.Certain,
			        Name = SR.AddendumCertain
			    },
			new CodeNamePair()
			    {
			        Code = DiagnosisAddendum.Exclusion,
			        Name =SR.AddendumExclusion
			    },
			new CodeNamePair()
			    {
			        Code = DiagnosisAddendum.Condition,
			        Name = SR.AddendumCondition
			    },
			new CodeNamePair()
			    {
			        Code = DiagnosisAddendum.Suspected,
			        Name = SR.AddendumSuspected
			    },
	    };

        /// <summary>
        /// Five diagnosis type entries, built the same way from DiagnosisType values.
        /// </summary>
        private static List<CodeNamePair> DiagnosisTypes = new List<CodeNamePair>()
	    {
			new CodeNamePair()
			    {
			        Code = DiagnosisType.ADMDX,
			        Name = SR.DiagnoseTypeADMDX
			    },
			new CodeNamePair()
			    {
			        Code = DiagnosisType.DISDX,
			        Name = SR.DiagnoseTypeDISDX
			    },
			new CodeNamePair()
			    {
			        Code = DiagnosisType.FRGDX,
			        Name = SR.DiagnoseTypeFRGDX
			    },
			new CodeNamePair()
			    {
			        Code = DiagnosisType.INTDX,
			        Name = SR.DiagnoseTypeINTDX
			    },
			new CodeNamePair()
			    {
			        Code = DiagnosisType.ORDDX,
			        Name = SR.DiagnoseTypeORDDX
			    },
	    };

        /// <summary>
        /// Three entries for the DiagnosisLocalization values Both, Left and Right.
        /// </summary>
        private static List<CodeNamePair> DiagnosisLocalizations = new List<CodeNamePair>()
	    {
			new CodeNamePair()
			    {
			        Code = DiagnosisLocalization.Both,
			        Name = SR.DiagnoseLocalizationBoth
			    },
			new CodeNamePair()
			    {
			        Code = DiagnosisLocalization.Left,
			        Name = SR.DiagnoseLocalizationLeft
			    },
			new CodeNamePair()
			    {
			        Code = DiagnosisLocalization.Right,
			        Name = SR.DiagnoseLocalizationRight
			    }
	    };
        /// <summary>
        /// Returns the shared static list itself, not a copy, so an entry a caller adds or removes
        /// is seen by every later caller of this class.
        /// </summary>
        public static List<CodeNamePair> GetDiagnosisAddendumCodes()
        {
            return DiagnosisAddendums;
        }

        public static List<CodeNamePair> GetDiagnosisTypeCodes()
        {
            return DiagnosisTypes;
        }

        public static List<CodeNamePair> GetDiagnosisLocalizationCodes()
        {
            return DiagnosisLocalizations;
        }

        /// <summary>
        /// The parameter accepts any Enum, but only the addendum list is passed on, so the result
        /// depends only on what InternalFindCodeFromEnum finds in that list.
        /// </summary>
        public static CodeNamePair FindAddendumFromEnum(Enum toFind)
        {
            return InternalFindCodeFromEnum(DiagnosisAddendums, toFind);
        }

        public static CodeNamePair FindTypeFromEnum(Enum toFind)
        {
            return InternalFindCodeFromEnum(DiagnosisTypes, toFind);
        }

        public static CodeNamePair FindLocalizationFromEnum(Enum toFind)
        {
            return InternalFindCodeFromEnum(DiagnosisLocalizations, toFind);
        }
    }
}
