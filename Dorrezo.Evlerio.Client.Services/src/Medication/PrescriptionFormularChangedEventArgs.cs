using System;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: PrescriptionFormularChanged
	/// </summary>
	public class PrescriptionFormularChangedEventArgs : EventArgs
	{
		#region public properties

		/// <summary>
		/// ID of the formular that changed.
		/// </summary>
		public string PrescriptionFormularID { get; internal set; }

		/// <summary>
		/// Stays null when the instance was built from an ID alone.
		/// </summary>
		public PrescriptionFormular Formular { get; set; }

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a new Instance of this class by setting the ID of the changed formular.
		/// </summary>
		/// <param name="formularID">
		/// The ID of the formular.
		/// </param>
		public PrescriptionFormularChangedEventArgs(string formularID)
		{
			// The ID is taken as given, with no null check.
			this.PrescriptionFormularID = formularID;
		}

		/// <summary>
		/// Creates a new Instance of this class by setting the changed formular.
		/// </summary>
		/// <param name="formular">
		/// The formular containing the ID.
		/// </param>
		public PrescriptionFormularChangedEventArgs(PrescriptionFormular formular)
		{
			// Throws on null before the ID is read from the formular.
			Dorrezo.Common.Guard.ArgumentNotNull(formular, "formular");

			this.Formular = formular;
			// The ID is copied once, so later changes to formular.ID are not reflected here.
			this.PrescriptionFormularID = formular.ID;
		}

		#endregion
	}
}
