/*
 * Request carrying only the id of a taking plan to delete; without the constructor argument the id
 * stays zero.
 */
namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract {
    public class DeleteTakingPlanRequest {
        public DeleteTakingPlanRequest() {
        }
        public DeleteTakingPlanRequest(long takingPlanId) {
            this.TakingPlanId = takingPlanId;
        }
        public long TakingPlanId {
            get;
            set;
        }
    }
}
