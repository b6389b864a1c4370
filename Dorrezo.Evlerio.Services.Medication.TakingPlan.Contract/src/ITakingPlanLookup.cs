/*
 * Contract for loading a plan and reading it back, either as Plan or as BMPlan; GetBMP also
 * returns a count through invalidItemsCount.
 */
using Dorrezo.Evlerio.Beo.PatientManagement ;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP ;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    public interface ITakingPlanLookup
    {
        void Load(Plan item);
        void LoadBMP(BMPlan item, object pcnDetails);
        Plan Get() ;
        BMPlan GetBMP(bool printableOnly, bool dropInvalidItems, out int invalidItemsCount) ;

    }
}
