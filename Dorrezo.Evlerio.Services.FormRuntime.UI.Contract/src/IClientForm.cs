using System;
using System.Drawing;
using System.Collections.ObjectModel;
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// A live form instance. Because it is IDisposable, whoever creates or loads it decides
        /// when it is released. IsDisposed reports that state after a view close, a finished
        /// wizard, or an explicit Dispose.
        /// </summary>
        public interface IClientForm : System.IDisposable, Dorrezo.Fxr.Foundation.IComponentQueryable {

                /// <summary>
                /// The unique identity of all records of the type detail.
                /// </summary>
                ReferenceRecord Identity { get; }

                /// <summary>
                /// The unique id of the belonging runtime form instance.
                /// </summary>
                string InstanceId { get; }

                /// <summary>
                /// Indicates, wether this forms is already initialized by a model or not.
                /// </summary>
                bool HasLoadedModel { get; }

                /// <summary>
                /// The runtime form creation time stamp.
                /// </summary>
                DateTime DateCreated { get; }

                /// <summary>
                /// Indicates wether this form instance has been disposed or not. This takes place when the form view is closed,
                /// the wizard finished (when part of a wizard) or the the form is disposed otherwise.
                /// </summary>
                bool IsDisposed { get; }

                /// <summary>
                /// The ower object of this form instance.
                /// </summary>
                object Owner { get; }

                /// <summary>
                /// The count of pages this form includes.
                /// </summary>
                int PagesTotal { get; }

                /// <summary>
                /// The unique name of the form definition (version-depended) in the form registry.
                /// </summary>
                string UniqueName { get; }

                /// <summary>
                /// The display name of the form in the application.
                /// </summary>
                string DisplayName { get; }

                /// <summary>
                /// The alternative display name of the form in the application.
                /// </summary>
                string AlternativeDisplayName { get; }

                /// <summary>
                /// The description of the form in the application.
                /// </summary>
                string Description { get; }

                /// <summary>
                /// The validity begin date of the form.
                /// </summary>
                DateTime ValidFrom { get; }

                /// <summary>
                /// The validity end date of the form.
                /// </summary>
                DateTime ValidTo { get; }

                /// <summary>
                /// The form version.
                /// </summary>
                Version Version { get; }

                /// <summary>
                /// The name of the person that designed this form.
                /// </summary>
                string Author { get; }

                /// <summary>
                /// The publication state, namely e.g. new, original, ...
                /// </summary>
                string PublicationState { get; }

                /// <summary>
                /// The completition state, namely e.g. active or inactive.
                /// </summary>
                string CompletionState { get; }

                /// <summary>
                /// Indicates wether this form is stored in a db yet or not.
                /// </summary>
                bool IsNew { get; }

                /// <summary>
                /// Indicates wether this form is in read-only-mode (no data modification allowed).
                /// </summary>
                bool IsReadOnly { get; }

                /// <summary>
                /// Indicates wether this form is loaded from menu or not.
                /// </summary>
                bool IsLoadedFromMenu { get; }

                /// <summary>
                /// Indicates wether this form instance currently belongs to any currently displayed view or not.
                /// </summary>
                bool ViewIsDisplayed { get; }

                /// <summary>
                /// Indicates wether this form instance belongs to the currently activated view or not.
                /// </summary>
                bool ViewIsActive { get; }

                /// <summary>
                /// Activates the belonging form view in the applied view host.
                /// </summary>
                void ActivateView();

                /// <summary>
                /// Indicates wether this form is dirty or not (unsaved data).
                /// </summary>
                /// <returns>True if the data state is not saved, false otherwise.</returns>
                bool IsDirty();

                /// <summary>
                /// Saves the internal model and sets the form to not dirty.
                /// </summary>
                /// <returns>The save result, tells you wether it SUCCEEDED, stopped, etc.</returns>              
                Dorrezo.Fxr.Elements.SaveResult<ReferenceRecord> Save();

                /// <summary>
                /// Tries to print the top page of the form. Indicates a failure only, if any printing algo failed. Thus also releasing any pre-ran print queries as e.g. IClientProperty.PrintValue.
                /// </summary>
                bool TryPrint();

                /// <summary>
                /// Tries to print the top page of the form. Indicates a failure only, if any printing algo failed. Thus also releasing any pre-ran print queries as e.g. IClientProperty.PrintValue.
                /// </summary>
                bool TryPrintViaPrintPreview();

                /// <summary>
                /// Creates a print document from this form definition to e.g. print or approximate its layout.
                /// </summary>
                /// <returns>The print document (nothing to do with any .net print services).</returns>
                Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects.FormularPrintDocument ToPrintDocument();

                /// <summary>
                /// Creates an immutable in-memory image collection of the form definition without any data.
                /// </summary>
                /// <returns>The image collection representing the runtime form.</returns>              
                ReadOnlyCollection<Image> ToImage();

                /// <summary>
                /// Informs the view host to show this form instance as the currently displayed one.
                /// </summary>
                void ShowView();

                /// <summary>
                /// Informs the view host to close the view of this form instance.
                /// </summary>
                void CloseView();

                /// <summary>
                /// Prevents the current form from print operations. ATTENTION: Only public for have some dirty workaroununds possible, shouldn't be used in consumer code.
                /// </summary>
                bool PreventFromPrint { get; set; }

                /// <summary>
                /// Prevents the current form from print operations but not from save operations. ATTENTION: Only public for have some dirty workaroununds possible, shouldn't be used in consumer code.
                /// </summary>
                bool PreventFromPrintButSave { get; set; }

                /// <summary>
                /// Indicates wether the belonging form is prevented from print or not.
                /// </summary>
                bool IsPreventedFromPrint { get; }

                /// <summary>
                /// Indicates wether the belonging form is prevented from print but not from save or not.
                /// </summary>
                bool IsPreventedFromPrintButSave { get; }

                /// <summary>
                /// Enables all view elements.
                /// </summary>
                void EnableAllViewElements();

                /// <summary>
                /// Disables all enabled view elements.
                /// </summary>
                void DisableAllViewElements();
        }
}
