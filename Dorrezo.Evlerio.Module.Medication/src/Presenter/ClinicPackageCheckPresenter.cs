/*
 * Fills the view with the context's current patient names, then shows it and returns its answer,
 * so Load must run before Show.
 */
namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
	using Dorrezo.Common;

	internal class ClinicPackageCheckPresenter
	{
		private readonly IMedicationServiceContext _Context;
		private readonly IClinicPackageCheckView _View;

		internal ClinicPackageCheckPresenter(IClinicPackageCheckView view, IMedicationServiceContext context)
		{
			Guard.ArgumentNotNull(view, "view");
			Guard.ArgumentNotNull(context, "context");
			this._View = view;
			this._Context = context;
		}

		internal bool DoCheck()
		{
			// With no patient selected, both names passed to the view are null.
			this._View.Load(this._Context.Patient?.FirstName, this._Context.Patient?.Name);
			return this._View.Show();
		}
	}
}
