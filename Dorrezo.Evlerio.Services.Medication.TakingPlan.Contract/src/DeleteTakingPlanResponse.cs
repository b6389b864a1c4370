/*
 * Response to a delete; it adds nothing to what TakingPlanResponse carries.
 */
namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract {
    public class DeleteTakingPlanResponse : TakingPlanResponse {
        public DeleteTakingPlanResponse() {
        }
    }
}
