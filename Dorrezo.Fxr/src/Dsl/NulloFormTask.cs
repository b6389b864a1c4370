/*
 * A do-nothing form task whose condition never complies. Its branch, condition and Execute methods
 * only guard their arguments and do nothing else, so it can be held in place of null, and
 * FormTaskCollection.Add recognises it and drops it.
 */
namespace Dorrezo.Fxr.Dsl {
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Common.Util;
    using Dorrezo.Fxr.Elements;

    /// <summary>
    /// A place holder inplementation of <see cref="IFormTask"/> that corresponds 
    /// to the Null pattern.
    /// </summary>
    [System.Serializable]
    public class NulloFormTask : IConditioFormTask {
        public ICondition<IForm> Condition
        {
            get
            {
                return _Condition;
            }
        }

        /// <see cref="IConditioFormTask.IsConditionComplied"/>
        public bool IsConditionComplied(IForm form) {
            // The result is false for every form.
            return false;
        }

        /// <see cref="IConditioFormTask.True"/>
        public void True(IFormTask task) {
            // The task is checked but never stored, so a branch added here is never run.
            Guard.ArgumentNotNull(task, "task");
        }

        /// <see cref="IConditioFormTask.False"/>
        public void False(IFormTask task) {
            Guard.ArgumentNotNull(task, "task");
        }

        /// <see cref="IConditioFormTask.OrCondition"/>
        public void OrCondition(ComponentCondition condition) {
            Guard.ArgumentNotNull(condition, "condition");
        }

        /// <see cref="IConditioFormTask.AndCondition"/>
        public void AndCondition(ComponentCondition condition) {
            Guard.ArgumentNotNull(condition, "condition");
        }

        /// <see cref="IFormTask.Execute"/>
        public void Execute(IForm form) {
            Guard.ArgumentNotNull(form, "form");
        }

        /// <summary>
        /// This condition is created once per instance, and the Condition property returns the same
        /// object each time.
        /// </summary>
        private readonly ICondition<IForm> _Condition = new NullFormCondition();

        /// <summary>
        /// The class is marked serializable so that the field above can be serialized together with
        /// the serializable outer task.
        /// </summary>
        [System.Serializable]
        private class NullFormCondition : FormCondition {
            public NullFormCondition() {}
        }
    }
}
