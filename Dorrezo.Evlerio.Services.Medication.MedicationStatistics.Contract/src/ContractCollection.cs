/*
 * Holds contracts, hands itself to a contract control, and finds a contract by identifying name.
 * The string indexer and ContainsIdentifyingName both rely on one linear search.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	[DebuggerDisplay("{this.Items.Length} items")]
	public class ContractCollection
	{
		private Contract[] _Items;

		public Contract[] Items
		{
			get
			{
				if (_Items == null)
				{
					_Items = new Contract[0];
				}
				return _Items;
			}
			set{
				_Items = value;
			}
}

		/// <summary>
		/// Returns null rather than throwing when no contract has the name.
		/// </summary>
		public Contract this[string identifyingName]
		{
			get
			{
				return GetContractByIdentifyingName(identifyingName);
			}
		}

		public ContractCollection()
		{
		}

		public void BintTo(IContractsControl control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			control.Load(this);
		}

		public bool ContainsIdentifyingName(string identifyingName)
		{
			return GetContractByIdentifyingName(identifyingName) != null;
		}

		/// <summary>
		/// Uses string equality, so the match is case-sensitive, a null name matches a contract
		/// whose identifying name is null, and the first of several duplicates wins.
		/// </summary>
		private Contract GetContractByIdentifyingName(string identifyingName)
		{
			if (_Items == null || _Items.Length <= 0)
			{
				return null;
			}

			foreach(Contract contract in _Items)
			{
                if (contract.IdentifyingName == identifyingName)
                {
                    return contract;
                }
			}
			return null;
		}
	}
}
