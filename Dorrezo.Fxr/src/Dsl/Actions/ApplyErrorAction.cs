/*
 * Builds an action that adds an error notification to each form element matched by type and by the
 * given ids. The constructors capture a fixed message and an optional display label, and point
 * ActionCode at AddError, which does the work for each component.
 */
namespace Dorrezo.Fxr.Dsl.Actions {
    using Dorrezo.Common;
    using Dorrezo.Common.Validation;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    /// <summary>
    /// Defines an action that applies an error message to the <see cref="StatefulFormElement{T}"/> component.
    /// </summary>
    [System.Serializable]
    public class ApplyErrorAction : Dsl.ComponentAction {
        public ApplyErrorAction(string message, params string[] idsOfElements) : this(message, string.Empty, idsOfElements) {
        }

        /// <summary>
        /// The alias may be empty, and then AddError labels the notification with the element's id
        /// instead.
        /// </summary>
        public ApplyErrorAction(string message, string alias, params string[] idsOfElements) {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfElements, "idsOfElements");
            Guard.ArgumentNotNullOrEmptyString(message, "message");
            Specification = new ComponentTypeSpecification<StatefulFormElement<string>>().And(new ComponentIdsSpecification(idsOfElements));
            ActionCode = AddError;
            _Alias = alias;
            _Message = message;
        }

        private void AddError(Component component)
        {
            var formElement = component as FormElement;
            if (formElement.IsNotNull())
            {
                // For example, an empty alias on element "dob" gives the label "dob", while the
                // alias "Birth date" gives "Birth date".
                var label = string.IsNullOrEmpty(_Alias) ? formElement.Id : _Alias;
                formElement.AddError(new Notification(formElement.Id, label, _Message, NotificationType.Error));
            }

        }
        private readonly string _Message;
        private readonly string _Alias;
    }
}
