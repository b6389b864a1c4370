namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// Fluent builder: each method returns the same instance, so options accumulate in a chain
        /// before IFormFactoryService.CreateForm.
        /// </summary>
        public interface IFormCreationExpression : IFormExpression {

                /// <summary>
                /// Prevents the current form from print operations. By default the form prints at save operations.
                /// </summary>
                /// <returns></returns>
                IFormCreationExpression PreventSaveAfterPrint();

                /// <summary>
                /// Prevents the current form being loaded.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression PreventFromCreation();

                /// <summary>
                /// Prevents the current form from print operations ov save operations.
                /// </summary>
                /// <returns></returns>
                IFormCreationExpression PreventFromSave();

                /// <summary>
                /// Forces the belonging form model to be initialized by a non-null defined instance of the same type as the form model.
                /// </summary>
                /// <typeparam name="T">The instance type as the form model expects.</typeparam>
                /// <param name="instance">The instance which initializes the form model.</param>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression WithBinding<T>(T instance);

                /// <summary>
                /// Forces the belonging form model to be initialized by a defined instance of the same type as the form model. Fallback: If the defined is null, a new instance of the model will be used.
                /// </summary>
                /// <typeparam name="T">The instance type as the form model expects.</typeparam>
                /// <param name="instance">The instance which initializes the form model.</param>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression WithOptionalBinding<T>(T instance)
                        where T : class;

                /// <summary>
                /// Forces the belonging form to be pre-filled by a given form data context.
                /// </summary>
                /// <param name="data">The data to be shown by the form or applied in a preceding step.</param>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression WithPrefilledData(Dorrezo.Fxr.Foundation.DataContext data);

                /// <summary>
                /// Forces the belonging form view to be displayed by a given view container instead of a default one.
                /// </summary>
                /// <typeparam name="T">The view container type to use.</typeparam>
                /// <param name="viewContainer">The instance of the view container.</param>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression WithViewContainer<T>(T viewContainer)
                        where T : Dorrezo.Evlerio.Services.FormRuntime.UI.Common.IViewContainer;

                /// <summary>
                /// Defines an owner object for the belonging form instance.
                /// </summary>
                /// <param name="owner">The instance which owns the form in general.</param>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression OwnedBy(object owner);

                /// <summary>
                /// Indicates that a form view should be displayed later as a dialog by a view container.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression DisplayedAsDialog();

                /// <summary>
                /// Indicates that a form view should be displayed later as a dialog by a view container.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression DisplayedAsDialog(bool maximized);
                                
                /// <summary>
                /// Indicates that a form view should be displayed later as a sub view by a view container.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression DisplayedAsSubView();

                /// <summary>
                /// Indicates that a form is loaded from menu.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression IsLoadedFromMenu();
                
                /// <summary>
                /// Indicates that a form view should be displayed as child window in the actual instantiating window.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression DisplayedAsChildWindow();

                /// <summary>
                /// Indicates that an e.g. PHR entry should be created whenever saving the belonging form instance.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression WhenSavedCreatesPhrEntry();

                /// <summary>
                /// Indicates that an e.g. PHR entry should be created whenever saving the belonging form instance.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression WhenSavedCreatesReferenceRecord();

                /// <summary>
                /// Disables the consistency checks of unsafed form fields by the data protection service. INFO: Helps for invisible forms when you don't like to set all UsedInPdf properties.
                /// </summary>
                /// <returns>The same request expression instance.</returns>
                IFormCreationExpression WithDisabledUnsafedDataProtection();
        }
}
