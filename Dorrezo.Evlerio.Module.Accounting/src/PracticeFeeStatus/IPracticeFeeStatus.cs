using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// Interface of the Practice Fee Status
    /// </summary>
    interface IPracticeFeeStatus
    {        
        /// <summary>
        /// Methods to inform the sub controls, that the search for 
        /// practice fees is valid and possible.
        /// last method to call, if result search should not get through
        /// </summary>
        /// <param name="facade">Reference to the facade</param>
        void SetServiceFacade(PracticeFeeStatusServiceFacade facade);
        /// <summary>
        /// Selects the patients of the cost center with this id on its own, without a user choice.
        /// </summary>
        void AutoSelectPatientsForCostCenter(long costCenterId);
    }    
}
