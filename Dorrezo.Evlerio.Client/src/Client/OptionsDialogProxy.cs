/*
 * Collects option page registrations in a list kept sorted by category, then subcategory, then
 * type name. Each ShowDialog call shows them in a new modal ApplicationOptionsDialog. Registration
 * rejects a second page with the same category and subcategory pair, compared case-sensitively.
 * OptionsDialogClosed fires only when the dialog returns OK, and only after the dialog has been
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client
{
	internal class OptionsDialogProxy : IOptionsDialog
	{
		#region Private Declarations
		private List<OptionPageInfo> _Pages = new List<OptionPageInfo>();
		#endregion

		#region Internal Constructor
		public OptionsDialogProxy()
		{
		}
		#endregion

		#region IOptionsDialog Members

		public void RegisterOptionPage(string category, string subCategory, Type optionPageType)
		{
			// Building the info first checks the arguments and the page type, so invalid input
			// throws before the duplicate check runs.
			OptionPageInfo optionPageInfo = new OptionPageInfo(category, subCategory, optionPageType);

			//Loop collection and verify this category does not already exist ...
			foreach(OptionPageInfo existingItem in this._Pages)
			{
				if(String.Compare(existingItem.Category, optionPageInfo.Category, false, AppRuntime.AppCulture) == 0
					&& String.Compare(existingItem.SubCategory , optionPageInfo.SubCategory, false, AppRuntime.AppCulture) == 0)
				{
					throw new ArgumentException(SR.ExcOptionPageAlreadyExists);
				}
			}

			//Add and sort on category ...
			this._Pages.Add(optionPageInfo);
			// The sort uses OptionPageInfo.CompareTo, so pages registered as (General, Fonts) and
			// then (General, Colors) end up with Colors first.
			this._Pages.Sort();
		}

		public event EventHandler OptionsDialogClosed;

		public DialogResult ShowDialog(IWin32Window owner)
		{
			DialogResult res;

			using (ApplicationOptionsDialog dialog = new ApplicationOptionsDialog(owner, this._Pages))
			{
				res = dialog.ShowDialog(owner);
			}

			if (res == DialogResult.OK)
			{
				if (this.OptionsDialogClosed != null)
					this.OptionsDialogClosed(this, new EventArgs());
			}

			return res;
		}

		public DialogResult ShowDialog(IWin32Window owner, string initalCategory, string initialSubCategory)
		{
			if (String.IsNullOrEmpty(initalCategory))
				throw new ArgumentNullException("initalCategory");
			if (String.IsNullOrEmpty(initialSubCategory))
				throw new ArgumentNullException("initialSubCategory");

			DialogResult res;

			using (ApplicationOptionsDialog dialog = new ApplicationOptionsDialog(owner, this._Pages))
			{
				// Selects the starting page before the modal loop begins.
				dialog.ShowOptionPage(initalCategory, initialSubCategory);
				res = dialog.ShowDialog(owner);
			}

			if (res == DialogResult.OK)
			{
				if (this.OptionsDialogClosed != null)
					this.OptionsDialogClosed(this, new EventArgs());
			}

			return res;
		}

		#endregion
	}
}
