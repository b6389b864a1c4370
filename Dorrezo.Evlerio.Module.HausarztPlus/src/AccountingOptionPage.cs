/*
 * Edits the accounting server URL kept in the HausarztPlus property container. InitializePage
 * loads the saved value into the text box, and ApplyChanges writes the text box back and saves the
 * container. Both methods open the container at the same path, so the value round-trips between
 * them.
 */
#region Using directives

using System;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;


#endregion

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    public partial class AccountingOptionPage : OptionPage
    {
        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        public AccountingOptionPage()
        {
            InitializeComponent();
        }

        #endregion

        #region overrides

        protected override void ApplyChanges()
        {
            base.ApplyChanges();

			// The text is stored exactly as typed, so an empty box stores an empty string.
			string accountingURL = this._txtAccountingURL.Text;         

			IPropertyContainer hausarztPlusPropContainer = AppRuntime.PropertyService.GetPropertyContainer
				(
					0,
					UncPathHelper.BuildDbsUncPath(SystemHausarztPlusConstants.PropertyHausarztPlusPath),
					true 
				);
			hausarztPlusPropContainer.SetProperty(SystemHausarztPlusConstants.AccountingServerUrl, accountingURL);

            AppRuntime.PropertyService.SaveProperties(hausarztPlusPropContainer);
						
        }

        protected override void InitializePage()
        {
            base.InitializePage();

			IPropertyContainer hausarztPlusPropContainer = AppRuntime.PropertyService.GetPropertyContainer
					(
						0,
						UncPathHelper.BuildDbsUncPath(SystemHausarztPlusConstants.PropertyHausarztPlusPath),
						true);				

			// Falls back to an empty string when no URL has been saved yet, so the box starts
			// blank.
			string accountingURL = hausarztPlusPropContainer.GetString(SystemHausarztPlusConstants.AccountingServerUrl, string.Empty);
            _txtAccountingURL.Text = accountingURL;            
        }

        /// <summary>
        /// Both activation overrides only forward to the base class.
        /// </summary>
        protected override void OnActivate(EventArgs e)
        {
            base.OnActivate(e);
        }

        protected override void OnDeactivate(System.ComponentModel.CancelEventArgs e)
        {
            base.OnDeactivate(e);
        }

        #endregion        
        
    }
}
