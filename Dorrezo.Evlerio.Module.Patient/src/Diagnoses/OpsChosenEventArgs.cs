using System;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
	/// <summary>
	/// Carries the key of the chosen tree node to handlers of an Ops selection.
	/// </summary>
	public class OpsChosenEventArgs : EventArgs
	{
        #region Properties
		/// <summary>
		/// Set only in the constructor, so the key never changes after the args are created.
		/// </summary>
		private string _OpsKey;
		/// <summary>
		/// Retrieves the key of the selected TreeNode with an HierarchyStructure
		/// item. The key kan be: the Ops "ClaussKey" or, if the item is not
		/// of InstanceType Ops, a virtual key (_OpsOrtKey, _OpsKoerperregionKey).
		/// </summary>
		public string OpsKey
		{
			get
			{
				return _OpsKey;
			}
		}
		#endregion

        #region Construction
        public OpsChosenEventArgs(string opsKey)
		{
			_OpsKey = opsKey;
		} 
        #endregion
	}
}
