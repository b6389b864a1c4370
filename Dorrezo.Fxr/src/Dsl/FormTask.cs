/*
 * Runs one component action against every form component that action selects. Execute rejects a
 * null form, asks the form for all components matching the action's IsSatisfiedBy, and applies the
 * action to each one in turn.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Dsl
{
    /// <summary>
    /// default task definittion that executes a given action
    /// </summary>
    [Serializable]
    public class FormTask : IFormTask
    {
        private readonly IComponentAction _Action;

        public FormTask(IComponentAction action) 
        {
            _Action = action;
        }

        public void Execute(IForm form) 
        {
            Guard.ArgumentNotNull(form, "form");

            foreach (var component in FindComponents(form))
                _Action.Execute(component);
        }

        protected IEnumerable<Component> FindComponents(IForm form)
        {
        	// FindComponents is an iterator, so the search and null checks run only when Execute
        	// starts its foreach. The whole array is checked before the first yield, so any
        	// UntraceableComponentException comes before any action runs.
        	var components = form.FindAll(_Action.IsSatisfiedBy);
            ThrowOnUntraceableComponents(components);
            foreach (var component in components)
            {
                yield return component;
            }
        }

        private static void ThrowOnUntraceableComponent(Component component)
        {
            if (component.IsNull())
                throw new UntraceableComponentException(SR.CannotFindComponent);
        }

        private static void ThrowOnUntraceableComponents(Component[] components)
        {
            if (components.IsNull())
                throw new UntraceableComponentException(SR.CannotFindComponent);

            foreach (var component in components)
                ThrowOnUntraceableComponent(component);
        }
    }
}
