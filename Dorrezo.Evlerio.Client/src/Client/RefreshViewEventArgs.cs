/*
 * Carries a patient id and a refresh view type as event data; both are set once in the constructor
 * and only read afterwards through the getters.
 */
using System;

namespace Dorrezo.Evlerio.Client {

	#region RefreshViewEventArgs, patientId(long), 20042710
	public class RefreshViewEventArgs : EventArgs {
		public RefreshViewEventArgs(long patientId, RefreshViewType rvt) {
			this._PatientId = patientId;
			this._RefreshViewType = rvt;			
		}

		private long _PatientId;
		public RefreshViewType RefreshViewType {
			get { return this._RefreshViewType; }
		}
		private RefreshViewType _RefreshViewType;

		public long PatientId {
			get { return this._PatientId; }
		}
	}
	#endregion
}
