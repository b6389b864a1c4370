/*
 * Decides whether a record entry of a given system entry type may be created. A static switch
 * returns true for each type it names. The X-ray book entry type is allowed only when IsInLicense
 * is true. Any type the switch does not name falls through to false.
 */
namespace Dorrezo.Evlerio.Beo.PD
{
    /// <summary>
    /// Stateless helper, so it can be called from anywhere without setup.
    /// </summary>
    public static class PDHelper
    {

        //Neue Option hier eingfgen:
        public static bool IsCreatableEntryType(Dorrezo.Evlerio.Beo.Phr.SystemEntryType systemEntryType, bool hasHzvContext = false, bool IsInLicense = false)
        {
            // Falls es systemEntriesType gibt die, sich von anderen unterscheiden und
            // die auch anders auizulegen sind muss hier noch einmal extra darauf geschaut werden.
            switch(systemEntryType)
            {
                // Every case from here down to OperationProcedureKey returns true with no
                // condition, so a new unconditional type only needs another case of the same form.
                case Beo.Phr.SystemEntryType.Anamnesis:
                    return true;
                case Beo.Phr.SystemEntryType.Finding:
                    return true;
                case Beo.Phr.SystemEntryType.Diagnosis:
                    return true;
                case Beo.Phr.SystemEntryType.Leistung:
                    return true;
                case Beo.Phr.SystemEntryType.Other:
                    return true;
                case Beo.Phr.SystemEntryType.Referral:
                    return true;
                case Beo.Phr.SystemEntryType.PermanentDiagnosis:
                    return true;
                case Beo.Phr.SystemEntryType.ContinuousMedication:
                    return true;
                case Beo.Phr.SystemEntryType.DynFormLue:
                    return true;
                case Beo.Phr.SystemEntryType.DynFormHs:
                    return true;
                case Beo.Phr.SystemEntryType.DynFormHe:
                    return true;
                case Beo.Phr.SystemEntryType.DynFormHp:
                    return true; 
                case Beo.Phr.SystemEntryType.Allergy:
                    return true; 
                case Beo.Phr.SystemEntryType.Vaccination:
                    return true; 
                case Beo.Phr.SystemEntryType.DynFormAnf:
                    return true;
                case Beo.Phr.SystemEntryType.DynFormAKO:
                    return true; 
                case Beo.Phr.SystemEntryType.PD:
                    return true; 
                case Beo.Phr.SystemEntryType.DynFormHo:
                    return true;
                case Beo.Phr.SystemEntryType.BVBLHMPrescription:
                    return true;
                case Beo.Phr.SystemEntryType.DynFormHV:
                    return true;
                    
                case Beo.Phr.SystemEntryType.DynFormAnfCov:
                    return true;
                case Beo.Phr.SystemEntryType.DynFormOEGD:
                    return true;
                case Beo.Phr.SystemEntryType.DynFormEEEP:
                    return true;
                case Beo.Phr.SystemEntryType.DynFormAKI:
                    return true;
                case Beo.Phr.SystemEntryType.DynFormBBM:
                    return true;
                case Beo.Phr.SystemEntryType.eRezept:
                    return true;

                case Beo.Phr.SystemEntryType.OperationProcedureKey:
                    return true;
                
                // The only conditional case: the result follows IsInLicense. That parameter
                // defaults to false, so a caller that omits it gets false for this type.
                case Beo.Phr.SystemEntryType.XRayBookEntry:
                    if (IsInLicense)
                       return true;
                    else
                        return false;
            }
            // Reached by every enum value not listed above. New SystemEntryType members therefore
            // count as not creatable until a case is added here.
            return false;
        }
        
    }
}
