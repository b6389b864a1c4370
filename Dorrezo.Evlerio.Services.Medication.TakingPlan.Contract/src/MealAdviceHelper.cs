/*
 * Maps a meal advice text to its print wording by exact, case-sensitive comparison against the
 * three SR view strings; any other input, including null, returns an empty string.
 */
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract {
    public class MealAdviceHelper {
        public static string ParseMealAdviceForPrint(string mealAdvice) {

            string returnValue = string.Empty;

            if (mealAdvice == SR.TakingPlanView_MealBefore) {
                returnValue = SR.TakingPlanView_MealBefore_Print;
            } else if (mealAdvice == SR.TakingPlanView_MealInBetween) {
                returnValue = SR.TakingPlanView_MealInBetween_Print;
            } else if (mealAdvice == SR.TakingPlanView_MealAfter) {
                returnValue = SR.TakingPlanView_MealAfter_Print;
            }
            return returnValue;
        }
    }
}
