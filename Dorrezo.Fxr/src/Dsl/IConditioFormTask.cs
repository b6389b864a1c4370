/*
 * A form task guarded by a condition: True and False receive the task for each outcome, and
 * AndCondition or OrCondition extend that condition.
 */
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Dsl
{
    public interface IConditioFormTask : IFormTask
    {
        ICondition<IForm> Condition { get; }
        bool IsConditionComplied(IForm form);
        void True(IFormTask task);
        void False(IFormTask task);
        void OrCondition(ComponentCondition condition);
        void AndCondition(ComponentCondition condition);
    }
}
