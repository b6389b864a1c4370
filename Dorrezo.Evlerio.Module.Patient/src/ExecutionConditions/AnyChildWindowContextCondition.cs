using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Patient.ExecutionConditions
{
    /// <summary>
    /// Holds while a child window (a patient, a search, a list) is open and active: the main
    /// menu's searches act in it.
    /// </summary>
    public class AnyChildWindowContextCondition : IExecutionCondition
    {
        public bool Evaluate(IExecutionContext context)
        {
            return AppRuntime.LayoutManager != null && AppRuntime.LayoutManager.ActiveChildWindow != null;
        }
    }
}
