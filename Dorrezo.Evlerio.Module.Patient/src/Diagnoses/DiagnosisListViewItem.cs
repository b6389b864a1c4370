using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
	/// <summary>
	///  ListViewItem item containing
	///  a diagnosis.
	/// </summary>
	public class DiagnosisListViewItem : ListViewItem 
	{
		#region Fields
		/// <summary>
		/// Holds additive objects.
		/// </summary>
		private object _Additive;
		#endregion

		/// <summary>
		/// If this diagnosis diagnosis is the current schein diagnosis with it's ammended
		/// characteristics.
		/// </summary>
		private bool _IsCurrentScheinDiagnosis;

		#region  Constructor
		/// <summary>
		/// Initializes the base ListViewItem with the text parameter.
		/// </summary>
		/// <param name="text"> The text of the diagnosis.</param>
		public DiagnosisListViewItem(string text) : base(text)
		{
		}
		#endregion

		#region Properties 


		/// <summary>
		/// Stellt dem die Beo zugrunde liegende Additiv zur Verfügung.
		/// </summary>
		public object Additive
		{
			get
			{
				// Untyped and kept apart from ListViewItem.Tag. Holders must cast it back to
				// whatever they stored.
				return _Additive;
			}
			set
			{
				// Setting it does not change the item's text or columns.
				_Additive = value;
			}
		}
		#endregion
	  
		/// <summary>
		/// Gets or sets if this diagnosis diagnosis is the current schein diagnosis with it's ammended
		/// characteristics.
		/// </summary>
		public bool IsCurrentScheinDiagnosis
		{
			// A plain flag with no side effects, false until a caller sets it.
			get { return _IsCurrentScheinDiagnosis; }
			set { _IsCurrentScheinDiagnosis = value; }
		}

	}
}
