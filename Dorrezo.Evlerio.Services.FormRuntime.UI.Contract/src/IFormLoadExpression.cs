namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// Fluent options for loading an existing form. Each method returns the same instance for
        /// chaining into IFormFactoryService.LoadForm.
        /// </summary>
        public interface IFormLoadExpression : IFormExpression {

                /// <summary>
                /// Prevents the current form being loaded.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormLoadExpression PreventFromLoad();

                /// <summary>
                /// Indicates that a form view should be displayed later as a dialog by a view container.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormLoadExpression DisplayedAsDialog();

                /// <summary>
                /// Indicates that a form view should be displayed later as a sub view by a view container.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormLoadExpression DisplayedAsSubView();

                /// <summary>
                /// Indicates that a form view should be displayed as child window in the actual instantiating window.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormLoadExpression DisplayedAsChildWindow();

                /// <summary>
                /// Defines an owner object for the belonging form instance.
                /// </summary>
                /// <param name="owner">The instance which owns the form in general.</param>
                /// <returns>The same request expression instance.</returns>
                IFormLoadExpression OwnedBy(object owner);
        }
}
