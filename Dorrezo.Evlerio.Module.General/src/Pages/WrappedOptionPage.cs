/*
 * Derived from OptionPage, this class only forwards each override to the base class and adds
 * internal virtual hooks with empty bodies that subclasses may override; nothing in this class
 * calls those hooks.
 */
using System;
using System.ComponentModel;

using Dorrezo.Common;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.General.Pages
{
	/// <summary>
	/// Idea to provide a Basic Wrapped Options Page
	/// </summary>
	[ToolboxItem(false)]
	public class WrappedOptionPage : OptionPage
	{
		public WrappedOptionPage()
		{
		}

		protected override void ApplyChanges()
		{
			base.ApplyChanges();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		protected override void InitializePage()
		{
			base.InitializePage();
		}

		protected override void OnActivate(EventArgs e)
		{
			base.OnActivate(e);
		}

		protected override void OnDeactivate(CancelEventArgs e)
		{
			base.OnDeactivate(e);
		}

		/// <summary>
		/// Each hook below does nothing here, so a subclass that doesn't override one gets no
		/// behavior from it.
		/// </summary>
		internal virtual void InititializeWrappedPage(object SecurityBusinessObject)
		{
		}

		internal virtual void ApplyChangesWrapped(CancelEventArgs e)
		{
		}

		internal virtual void ApplyChangesWrapped(CancelEventArgs e, long id)
		{
		}

		internal virtual void OnActivateWrapped(EventArgs e)
		{
		}

		internal virtual void OnDeactivateWrapped(CancelEventArgs e)
		{
		}
	}
}
