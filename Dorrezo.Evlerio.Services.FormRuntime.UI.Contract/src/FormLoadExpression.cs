/*
 * Builds the load settings for a form by recording each fluent call into one FormConfiguration
 * created from the registry type and supplied id. Each method returns the same expression so calls
 * can be chained, and the three display methods overwrite one another, so the last one called
 * wins. ToConfig hands back that same configuration object, so changes made after it is taken
 * still show in it.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
    using Dorrezo.Fxr;

    internal class FormLoadExpression : IFormLoadExpression
    {
        private FormConfiguration _Configuration;

        #region Construction
        public FormLoadExpression(RegistryType registryType, long suppliedId)
        {
            _Configuration = new FormConfiguration(registryType, suppliedId);
        }
        #endregion

        #region Configuration
        public FormResolutionKey Key
        {
            get { return _Configuration.Key; }
            set { _Configuration.Key = value; }
        }

        /// <summary>
        /// Only sets the flag; acting on it is left to whoever reads the configuration.
        /// </summary>
        public IFormLoadExpression PreventFromLoad()
        {
            _Configuration.IsPreventFromLoad = true;
            return this;
        }

        public IFormLoadExpression DisplayedAsDialog()
        {
            _Configuration.DisplayAs = DisplayContext.Dialog;
            return this;
        }

        public IFormLoadExpression DisplayedAsSubView()
        {
            _Configuration.DisplayAs = DisplayContext.SubView;
            return this;
        }

        public IFormLoadExpression DisplayedAsChildWindow()
        {
            _Configuration.DisplayAs = DisplayContext.ChildWindow;
            return this;
        }

        public IFormLoadExpression OwnedBy(object owner)
        {
            _Configuration.Owner = owner;
            return this;
        }
        #endregion

        #region Internal Commands
        public FormConfiguration ToConfig()
        {
            return _Configuration;
        }
        #endregion
    }
}
