namespace Dorrezo.Fxr.WinForms
{
    using System;
    using Dorrezo.Common;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Common.Extensions;

    /// <summary>Represents a CheckBox widget which acts as a generator of CheckBox widgets that
    /// provide implementations for the associated check boxes.</summary>
    internal sealed class CheckBoxWidgetFactory : IWidgetFactory
    {
        /// <summary>The singleton type of this factory class.</summary>
        private static readonly Type _CheckBoxType = typeof(Dorrezo.Fxr.Elements.CheckBox);

        /// <summary>Builds a CheckBox widget of the appropriate type, given a model element of type CheckBox.</summary>
        /// <param name="notificationProvider"> Takes care of and determines how notifications are handled for the widget.
        ///     </param>
        /// <param name="modelElement">The model element the factory will use to build a widget of a particular type.</param>
        /// <returns>Returns a newly built IWidget instance based on the type of model element passed in.</returns>
        public IWidget BuildWidget(INotificationProvider notificationProvider, Foundation.Component modelElement)
        {
            // Both arguments are required; a null throws before any widget is created.
            Guard.ArgumentNotNull(notificationProvider, "notificationProvider");
            Guard.ArgumentNotNull(modelElement, "modelElement");

            var checkBoxElement = modelElement as Dorrezo.Fxr.Elements.CheckBox;
            // Any model that is not a check box is rejected, so this factory only serves the type
            // given by TargetedModelType.
            if (checkBoxElement == null)
            {
                throw new NotSupportedException(SR.UnSupportedComponentType);
            }

            IWidget widget = null;
            // A transparent model gets an XCheckBox and every other model gets the CheckBox above;
            // both are initialized the same way.
            if (checkBoxElement.IsTransparent)
            {
                widget = new XCheckBox();
            }
            else
            {
                widget = new CheckBox();
            }

            // The element has already passed the type test, so the downcast in Initialize gets a
            // check box model.
            widget.Initialize(notificationProvider, checkBoxElement);
            return widget;
        }

        /// <inheritdoc/>
        public Type TargetedModelType
        {
            get { return _CheckBoxType; }
        }
    }
}
