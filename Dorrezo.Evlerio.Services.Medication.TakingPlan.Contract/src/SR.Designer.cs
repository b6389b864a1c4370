using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode, CompilerGenerated]
    internal class SR
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal SR()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }
        internal static string For => ResourceManager.GetString("For", resourceCulture);
        internal static string MAP_Date => ResourceManager.GetString("MAP_Date", resourceCulture);
        internal static string MAP_Friday => ResourceManager.GetString("MAP_Friday", resourceCulture);
        internal static string MAP_FromDate => ResourceManager.GetString("MAP_FromDate", resourceCulture);
        internal static string MAP_INR => ResourceManager.GetString("MAP_INR", resourceCulture);
        internal static string MAP_Monday => ResourceManager.GetString("MAP_Monday", resourceCulture);
        internal static string MAP_Notes => ResourceManager.GetString("MAP_Notes", resourceCulture);
        internal static string MAP_Quick => ResourceManager.GetString("MAP_Quick", resourceCulture);
        internal static string MAP_Saturday => ResourceManager.GetString("MAP_Saturday", resourceCulture);
        internal static string MAP_Sum => ResourceManager.GetString("MAP_Sum", resourceCulture);
        internal static string MAP_Sunday => ResourceManager.GetString("MAP_Sunday", resourceCulture);
        internal static string MAP_Thursday => ResourceManager.GetString("MAP_Thursday", resourceCulture);
        internal static string MAP_Title => ResourceManager.GetString("MAP_Title", resourceCulture);
        internal static string MAP_Tuesday => ResourceManager.GetString("MAP_Tuesday", resourceCulture);
        internal static string MAP_Wednesday => ResourceManager.GetString("MAP_Wednesday", resourceCulture);
        internal static string MEP_CM => ResourceManager.GetString("MEP_CM", resourceCulture);
        internal static string MEP_Comment => ResourceManager.GetString("MEP_Comment", resourceCulture);
        internal static string MEP_Company => ResourceManager.GetString("MEP_Company", resourceCulture);
        internal static string MEP_Drug => ResourceManager.GetString("MEP_Drug", resourceCulture);
        internal static string MEP_EL => ResourceManager.GetString("MEP_EL", resourceCulture);
        internal static string MEP_EnoughUntil => ResourceManager.GetString("MEP_EnoughUntil", resourceCulture);
        internal static string MEP_Evening => ResourceManager.GetString("MEP_Evening", resourceCulture);
        internal static string MEP_FromDate => ResourceManager.GetString("MEP_FromDate", resourceCulture);
        internal static string MEP_G => ResourceManager.GetString("MEP_G", resourceCulture);
        internal static string MEP_IE => ResourceManager.GetString("MEP_IE", resourceCulture);
        internal static string MEP_KG => ResourceManager.GetString("MEP_KG", resourceCulture);
        internal static string MEP_L => ResourceManager.GetString("MEP_L", resourceCulture);
        internal static string MEP_M => ResourceManager.GetString("MEP_M", resourceCulture);
        internal static string MEP_MG => ResourceManager.GetString("MEP_MG", resourceCulture);
        internal static string MEP_ML => ResourceManager.GetString("MEP_ML", resourceCulture);
        internal static string MEP_Morning => ResourceManager.GetString("MEP_Morning", resourceCulture);
        internal static string MEP_Night => ResourceManager.GetString("MEP_Night", resourceCulture);
        internal static string MEP_None => ResourceManager.GetString("MEP_None", resourceCulture);
        internal static string MEP_Noon => ResourceManager.GetString("MEP_Noon", resourceCulture);
        internal static string MEP_Notes => ResourceManager.GetString("MEP_Notes", resourceCulture);
        internal static string MEP_P => ResourceManager.GetString("MEP_P", resourceCulture);
        internal static string MEP_Page => ResourceManager.GetString("MEP_Page", resourceCulture);
        internal static string MEP_ST => ResourceManager.GetString("MEP_ST", resourceCulture);
        internal static string MEP_Title => ResourceManager.GetString("MEP_Title", resourceCulture);
        internal static string MEP_UG => ResourceManager.GetString("MEP_UG", resourceCulture);
        internal static string MEP_Unit => ResourceManager.GetString("MEP_Unit", resourceCulture);
        internal static string MEP_WhenNecessary => ResourceManager.GetString("MEP_WhenNecessary", resourceCulture);
        internal static string Repetition2ndDay => ResourceManager.GetString("Repetition2ndDay", resourceCulture);
        internal static string Repetition3rdDay => ResourceManager.GetString("Repetition3rdDay", resourceCulture);
        internal static string Repetition4thDay => ResourceManager.GetString("Repetition4thDay", resourceCulture);
        internal static string Repetition5thDay => ResourceManager.GetString("Repetition5thDay", resourceCulture);
        internal static string Repetition6thDay => ResourceManager.GetString("Repetition6thDay", resourceCulture);
        internal static string RepetitionDaily => ResourceManager.GetString("RepetitionDaily", resourceCulture);
        internal static string RepetitionEmpty => ResourceManager.GetString("RepetitionEmpty", resourceCulture);
        internal static string RepetitionEvery2ndWeek => ResourceManager.GetString("RepetitionEvery2ndWeek", resourceCulture);
        internal static string RepetitionEvery3rdWeek => ResourceManager.GetString("RepetitionEvery3rdWeek", resourceCulture);
        internal static string RepetitionEvery4thWeek => ResourceManager.GetString("RepetitionEvery4thWeek", resourceCulture);
        internal static string RepetitionWeekly => ResourceManager.GetString("RepetitionWeekly", resourceCulture);
        internal static string RepetitionWhenNecessary => ResourceManager.GetString("RepetitionWhenNecessary", resourceCulture);
        internal static string TakingPlanView_MealAfter => ResourceManager.GetString("TakingPlanView_MealAfter", resourceCulture);
        internal static string TakingPlanView_MealAfter_Print => ResourceManager.GetString("TakingPlanView_MealAfter_Print", resourceCulture);
        internal static string TakingPlanView_MealBefore => ResourceManager.GetString("TakingPlanView_MealBefore", resourceCulture);
        internal static string TakingPlanView_MealBefore_Print => ResourceManager.GetString("TakingPlanView_MealBefore_Print", resourceCulture);
        internal static string TakingPlanView_MealEmpty => ResourceManager.GetString("TakingPlanView_MealEmpty", resourceCulture);
        internal static string TakingPlanView_MealEmpty_Print => ResourceManager.GetString("TakingPlanView_MealEmpty_Print", resourceCulture);
        internal static string TakingPlanView_MealInBetween => ResourceManager.GetString("TakingPlanView_MealInBetween", resourceCulture);
        internal static string TakingPlanView_MealInBetween_Print => ResourceManager.GetString("TakingPlanView_MealInBetween_Print", resourceCulture);
    }
}
