using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
	/// <summary>
	///  TreeNode item containing
	///  a diagnosis.
	/// </summary>
	public class DiagnosisTreeNode : TreeNode 
	{
		#region Fields
		/// <summary>
		/// Holds additive objects.
		/// </summary>
		private object _Additive;
		#endregion

		#region  Constructor
		/// <summary>
		/// Initializes the base TreeNode with the key parameter.
		/// </summary>
		/// <param name="key"> The key that identifies this node.</param>
		public DiagnosisTreeNode(string key) : base(key)
		{
		}

		/// <summary>
		/// The string constructor passes its key to TreeNode(string), so the key becomes the
		/// displayed Text rather than Name. This one leaves Text empty.
		/// </summary>
		public DiagnosisTreeNode()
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
				// Untyped and separate from TreeNode.Tag, so callers cast it to the object they
				// stored.
				return _Additive;
			}
			set
			{
				_Additive = value;
			}
		}

	   
		#endregion

	}
}
