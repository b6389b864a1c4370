/*
 * Pairs a contract's identifying name with its contract name; ContractCollection looks contracts
 * up by the identifying name.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	[DebuggerDisplay("{this.IdentifyingName} {this.ContractName}")]
	public class Contract
	{
		private string _IdentifyingName;

		private string _ContractName;

		public string IdentifyingName
		{
			get{
				return _IdentifyingName;
			}
			set{
				_IdentifyingName = value;
			}
}

		public string ContractName
		{
			get{
				return _ContractName;
			}
			set{
				_ContractName = value;
			}
}

		public Contract()
		{
		}
	}
}
