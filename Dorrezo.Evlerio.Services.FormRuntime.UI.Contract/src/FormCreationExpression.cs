/*
 * Builds a form configuration through chained calls. The constructor creates one FormConfiguration
 * from the unique name and the validity start. Each fluent method writes one or two of its
 * settings and returns the same expression, and ToConfig hands back that configuration. Calls can
 * come in any order, but when two calls set the same setting the later one wins, so
 * DisplayedAsDialog() followed by DisplayedAsSubView() ends with SubView.
 */
using System;

using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
  
    /// <summary>
    /// The original implementation of the <see cref="IFormCreationExpression"/> interface.
    /// </summary>
    internal class FormCreationExpression : IFormCreationExpression
    {
        /// <summary>
        /// Created once in the constructor; every method writes to this same object, so the
        /// expression keeps its state across a whole call chain.
        /// </summary>
        readonly FormConfiguration _Configuration;

        public FormCreationExpression(string uniqueName, System.DateTime validFrom)
        {
            _Configuration = new FormConfiguration(uniqueName, validFrom);
        }

        public FormResolutionKey Key
        {
            get { return _Configuration.Key; }
            set
            {
                _Configuration.Key = value;
            }
        }

        public IFormCreationExpression PreventSaveAfterPrint()
        {
            _Configuration.SaveAfterPrint = false;
            return this;
        }

        public IFormCreationExpression PreventFromCreation()
        {
            _Configuration.IsPreventFromCreation = true;
            return this;
        }

        public IFormCreationExpression PreventFromSave()
        {
            _Configuration.IsPreventFromSave = true;
            return this;
        }

        /// <summary>
        /// Skips null silently, so an absent optional object adds no binding; WithBinding, by
        /// contrast, passes null on unchecked.
        /// </summary>
        public IFormCreationExpression WithOptionalBinding<T>(T instance) where T : class
        {
            if (instance != null)
            {
                _Configuration.AddBinding<T>(instance);
            }

            return this;
        }

        public IFormCreationExpression WithPrefilledData(DataContext data)
        {
            _Configuration.PrefilledData = data;
            return this;
        }

        public IFormCreationExpression WithBinding<T>(T instance)
        {
            _Configuration.AddBinding<T>(instance);
            return this;
        }

        public IFormCreationExpression WithViewContainer<T>(T viewContainer) where T : IViewContainer
        {
            _Configuration.CustomViewContainer = viewContainer;
            return this;
        }

        public IFormCreationExpression OwnedBy(object owner)
        {
            _Configuration.Owner = owner;
            return this;
        }

        /// <summary>
        /// Passes false, so this overload also clears a Maximized flag set by an earlier
        /// DisplayedAsDialog(true).
        /// </summary>
        public IFormCreationExpression DisplayedAsDialog()
        {
            return DisplayedAsDialog(false);
        }

        public IFormCreationExpression DisplayedAsDialog(bool maximized)
        {
            _Configuration.DisplayAs = DisplayContext.Dialog;
            _Configuration.Maximized = maximized;
            return this;
        }

        public IFormCreationExpression IsLoadedFromMenu()
        {
            _Configuration.IsLoadedFromMenu = true;

            return this;
        }

        public IFormCreationExpression DisplayedAsSubView()
        {
            // Only DisplayAs changes here; a Maximized value left by an earlier dialog call stays
            // in the configuration.
            _Configuration.DisplayAs = DisplayContext.SubView;
            return this;
        }

        public IFormCreationExpression DisplayedAsChildWindow()
        {
            _Configuration.DisplayAs = DisplayContext.ChildWindow;
            return this;
        }

        public IFormCreationExpression WhenSavedCreatesPhrEntry()
        {
            _Configuration.RegistryType = RegistryType.Phr;
            return this;
        }

        /// <summary>
        /// Shares RegistryType with WhenSavedCreatesPhrEntry, so whichever of the two runs last
        /// decides it.
        /// </summary>
        public IFormCreationExpression WhenSavedCreatesReferenceRecord()
        {
            _Configuration.RegistryType = RegistryType.DefaultReferenceRecord;
            return this;
        }

        public IFormCreationExpression WithDisabledUnsafedDataProtection()
        {
            _Configuration.DataProtectionIsDisabled = true;
            return this;
        }

        /// <summary>
        /// Returns the held instance rather than a copy, so builder calls made after this still
        /// change the returned configuration.
        /// </summary>
        public FormConfiguration ToConfig()
        {
            return _Configuration;
        }
    }
}
