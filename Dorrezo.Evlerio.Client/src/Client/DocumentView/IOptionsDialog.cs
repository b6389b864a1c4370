/*
 * Options dialog whose pages are registered by category and subcategory as types, then shown
 * modally, optionally opened at a given page.
 */
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.DocumentView
{
	public interface IOptionsDialog
	{
		void RegisterOptionPage(string category, string subCategory, Type type);

		DialogResult ShowDialog(IWin32Window owner);

		DialogResult ShowDialog(IWin32Window owner, string initalCategory, string initialSubCategory);
	}
}
