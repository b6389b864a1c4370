/*
 * Keeps the patient names given to Load and, in Show, puts them into a yes/no question, returning
 * true only for a Yes answer.
 */
namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
	using System;
	using SR = Dorrezo.Evlerio.Module.Medication.SR;
	using System.Windows.Forms;

	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Client.UI;

	/// <summary>
	/// <see cref="ClinicPackageCheckView"/> is a view, which asks, if a clinic package size should be prescribed.
	/// </summary>
	internal class ClinicPackageCheckView : IClinicPackageCheckView, IDisposable
	{
		private string _FirstName;
		private string _LastName;

		#region View

		public void Load(string patientFirstName, string patientLastName)
		{
			this._FirstName = patientFirstName;
			this._LastName = patientLastName;
		}

		public bool Show()
		{
			// When no main window exists, a temporary Form owns the dialog and is disposed
			// afterwards, while a null using target disposes nothing; the last name fills format
			// slot 0 and the first name slot 1.
			using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
				return MessageDialog.YesNo(AppRuntime.MainWindow ?? tempOwner,
			                           String.Format(SR.MedicationSearch_PrescribeASizePackageQuestion,
			                                         this._LastName, this._FirstName),
			                           MessageBoxDefaultButton.Button2) == DialogResult.Yes;
		}

		#endregion

		public void Dispose()
		{
		}
	}
}
