using System;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
	/// <summary>
	/// Billing kind of a BG (Berufsgenossenschaft) case: general (AHB) or special (BHB)
	/// treatment. The callers name the same two kinds as cases and as outpatient/inpatient.
	/// </summary>
	public enum AbrechnungsArt
	{
		AHB = 1,
		BHB = 2,
		AHB_CASE = AHB,
		BHB_CASE = BHB,
		Ambulant = AHB,
		Stationaer = BHB,
		// The BG schein editor's (025) billing kinds for a private and a selective-contract case.
		Privat = 3,
		Selektiv = 4
	}

	/// <summary>
	/// Model class of a BG schein (work accident case billed to a Berufsgenossenschaft).
	/// </summary>
	[Serializable]
	public class BGSchein : Schein
	{
		/// <summary>A new BG schein is of the kind BG (025's CreateNewSchein leaves it to the class).</summary>
		public BGSchein()
		{
			ScheinType = ScheinType.BG;
		}

		/// <summary>The display text of the schein's kind (the BG schein editor's title).</summary>
		public string GetScheinTypeText
		{
			get { return Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(ScheinType); }
		}

		/// <summary>
		/// Gets or sets the id of the BG schein.
		/// </summary>
		public long BGScheinId { get; set; }

		/// <summary>
		/// Gets or sets the contact id of the Berufsgenossenschaft; negative when none is set.
		/// </summary>
		public long BG_ID { get; set; } = -1;

		/// <summary>
		/// Gets or sets whether the case is billed as general or special treatment.
		/// </summary>
		public AbrechnungsArt Abrechnungsart { get; set; } = AbrechnungsArt.AHB;

		public BehandlungsArt Behandlungsart { get; set; } = BehandlungsArt.NotSet;
		public long EmployerId { get; set; }
		public DateTime? EmployedSince { get; set; }
		public string EmployedAs { get; set; }
		public string Nationality { get; set; }
		public DateTime? DayOfAccident { get; set; }
		public DateTime? TimeOfAccident { get; set; }
		public DateTime? DayArrivedOn { get; set; }
		public DateTime? TimeArrivedOn { get; set; }
		public DateTime? StartWorkingTime { get; set; }
		public DateTime? StopWorkingTime { get; set; }
		public string PlaceOfAccident { get; set; }
		public bool StaffAccident { get; set; }
		public string ReferenceNumber { get; set; }
		public long CareProviderId { get; set; } = -1;
		public RechnungsStellung RechnungsStellung { get; set; } = RechnungsStellung.Rechnung;
		public string AccountingInformation { get; set; }

		public override ScheinType GetScheinType()
		{
			return ScheinType.BGSchein;
		}
	}
}
