using System.Xml.Serialization;
using System.Diagnostics;
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Hält einen Softwaresatz mit zusätzlichen Zeiten für Gültigkeit und Funktionalität ok/nok zu einem Kostenträger/IK.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("SoftwareContractFunction -> Id: {Id}, Description: {Description}, IkGroup: {IkGroup}, MainIk: {MainIk}, KvRegions: {KvRegions.Count}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}")]
	public class SoftwareContractFunction : SoftwareFunction
	{
		/// <summary>
		/// Wann ist dieser Satz  gültig
		/// </summary>
		public DateTime ValidFrom { get; set; }

		/// <summary>
		/// Wann ist dieser Satz nicht mehr gültig.
		/// </summary>
		public DateTime ValidUntil { get; set; }

		/// <summary>
		/// Die Bedingungen für den Anwender zu diesem Attachment.
		/// </summary>
		public ConditionContainer Conditions { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public SoftwareContractFunction()
		{
			// Conditions start empty so Exists can read the Has* flags without a null check.
			this.Conditions = new ConditionContainer();
		}

		/// <summary>
		/// Prüft ob die Funktion für die KC/CD gilt.
		/// </summary>
		/// <param name="functionNumber">Funktionsnummer</param>
		/// <param name="mhi">MainHealthInsurance Object des KTs</param>
		/// <param name="kvRegion">KV-Region des Arztes</param>
		/// <param name="date">Datum der Gültigkeit</param>
		/// <returns>True wenn die Funktion in der Liste enthalten ist</returns>
		public bool Exists(string functionNumber, MainHealthInsurance mhi, long kvRegion, DateTime date)
		{
			// Rethrowing as a plain Exception keeps only the message; the original type and stack
			// trace are lost.
			try
			{
				// The function's own validity dates are checked for every entry, with or without
				// IK group, main IK or region conditions.
				return  (this.Id.Equals(functionNumber) &&
						(ValidFrom <= date && (ValidUntil.Equals(DateTime.MinValue) || ValidUntil >= date)) &&
						(!Conditions.HasIKGroups(date) || mhi == null || Conditions.IKGroupConditions.Exists(p => mhi.MatchesIkGroup(kvRegion, p.IKGroup, date))) &&
						(!Conditions.HasMainIks || mhi == null || Conditions.ExistsMainIK(mhi.MainInsurance.Ik, date)) &&
						(!Conditions.HasKVRegions || Conditions.ExistsKVRegion(kvRegion, date)));
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Prüft ob die Funktion für die KC/CD gilt.
		/// </summary>
		/// <param name="functionNumber">Funktionsnummer</param>
		/// <param name="kvRegion">KV-Region des Arztes</param>
		/// <param name="date">Datum der Gültigkeit</param>
		/// <returns></returns>
		public bool Exists(string functionNumber, long kvRegion, DateTime date)
		{
			// The validity dates are checked for every entry, with or without region conditions.
			return this.Id.Equals(functionNumber) && (ValidFrom <= date && (ValidUntil.Equals(DateTime.MinValue) || ValidUntil >= date)) && (!Conditions.HasKVRegions || Conditions.ExistsKVRegion(kvRegion, date));
		}

	}

	/// <summary>
	/// Speicherung der Softwaresätze mit zusätzlichen Zeiten und Funktionalität ok/nok zu einer Kostenträger/IK.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("SoftwareContractFunctionContainer: Count = {SoftwareContractFunctions.Count}")]
	public class SoftwareContractFunctionContainer
	{
		/// <summary>
		/// Die List der Funktionen.
		/// </summary>
		public List<SoftwareContractFunction> SoftwareContractFunctions { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public SoftwareContractFunctionContainer()
		{
			// Each function id is stored at most once; see Add.
			this.SoftwareContractFunctions = new List<SoftwareContractFunction>();
		}

		/// <summary>
		/// Prüft ob eine bestimmte Funktionsnummer enthalten ist.
		/// </summary>
		/// <param name="Id">zu suchende Funktionsnummer</param>
		/// <returns>wenn vorhanden: true</returns>
		public bool Exists(string Id)
		{
			return SoftwareContractFunctions.Exists((p) => { return p.Id.Equals(Id); });
		}

		/// <summary>
		/// Prüfung, ob eine Funktion für die KC/CD ist.
		/// </summary>
		/// <param name="mhi">MainHealthInsurance Object des KTs</param>
		/// <param name="functionNumber">Funktionsnummer</param>
		/// <param name="kvRegion">KV-Region des Arztes</param>
		/// <param name="date">Datum der Gültigkeit</param>
		/// <returns></returns>
		public bool Exists(MainHealthInsurance mhi, string functionNumber, long kvRegion, DateTime date)
		{
			try
			{
				// True if any entry with this id passes for the insurer, region and date; several
				// entries may share an id only if added directly to the list.
				return SoftwareContractFunctions.Exists((p) => {
					return p.Exists(functionNumber, mhi, kvRegion, date);
				});
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}

		}

		/// <summary>
		/// Prüfung, ob eine Funktion für die KC/CD ist.
		/// </summary>
		/// <param name="functionNumber">Funktionsnummer</param>
		/// <param name="kvRegion">KV-Region des Arztes</param>
		/// <param name="date">Datum der Gültigkeit</param>
		/// <returns></returns>
		public bool Exists(string functionNumber, long kvRegion, DateTime date)
		{
			return SoftwareContractFunctions.Exists((p) => {
				return p.Exists(functionNumber, kvRegion, date);
			});
		}

		/// <summary>
		/// Liefert die Funktionsnummer eines bestimmten Softwaresatzes.
		/// </summary>
		/// <param name="Id">zu suchende Funktionsnummer</param>
		/// <returns>SoftwareContractFunction oder null</returns>
		public SoftwareContractFunction FindById(string Id)
		{
			// Returns the first entry with this id regardless of dates or conditions.
			return SoftwareContractFunctions.Find((p) => { return p.Id.Equals(Id); });
		}

		/// <summary>
		/// Hinzufügen der Softwaresätze für die KC/CD
		/// </summary>
		/// <param name="dt">die Funktion für die KC/CD Abfrage</param>
		public void Add(SoftwareContractFunction dt)
		{
			// Duplicates are detected by id alone, so a second period or condition set for the
			// same function id is silently dropped.
			if (this.SoftwareContractFunctions.Find((p) => { return p.Id.Equals(dt.Id); }) == null)
			{
				this.SoftwareContractFunctions.Add(dt);
			}
		}
	}
}
