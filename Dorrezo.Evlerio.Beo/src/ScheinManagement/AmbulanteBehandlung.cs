using System;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
	/// <summary>
	/// Outpatient treatment schein (KVDT Abrechnungsschein). Holds the fields the data layer
	/// stores on its own row: accident/service date (4102), the expected stay (4125), the
	/// remark (4126), the psychotherapy approvals (4234/4235) and the 4236 mark.
	/// </summary>
	[Serializable]
	public class AmbulanteBehandlung : Schein
	{
		public AmbulanteBehandlung()
		{
			ScheinType = ScheinType.AmbulanteBehandlung;
		}

		public long AmbulanteBehandlungId { get; set; }
		public DateTime? FK4102 { get; set; }
		public DateTime? FK4125Von { get; set; }
		public DateTime? FK4125Bis { get; set; }
		public string FK4126 { get; set; }
		public bool FK4234 { get; set; }
		public BindingList<FK4235> FK4235 { get; set; } = new BindingList<FK4235>();
		public bool FK4236 { get; set; }

		public override ScheinType GetScheinType()
		{
			return ScheinType.AmbulanteBehandlung;
		}
	}

	/// <summary>
	/// Schein of an attending physician's (Belegarzt) inpatient treatment, with its own row of
	/// fields: 4102, 4126, the lists 4205/4207/4208/4209, 4218, 4233 (stays) and 4242.
	/// </summary>
	[Serializable]
	public class BelegaerztlicheBehandlung : Schein
	{
		public BelegaerztlicheBehandlung()
		{
			ScheinType = ScheinType.BelegaerztlicheBehandlung;
		}

		public long BelegaerztlicheBehandlungId { get; set; }
		public DateTime? FK4102 { get; set; }
		public string FK4126 { get; set; }
		public FKXML2STR FK4205 { get; set; } = new FKXML2STR();
		public FKXML2STR FK4207 { get; set; } = new FKXML2STR();
		public FKXML2STR FK4208 { get; set; } = new FKXML2STR();
		public Dorrezo.Evlerio.Beo.Common.FK4209 FK4209 { get; set; } = new Dorrezo.Evlerio.Beo.Common.FK4209();
		public string FK4218 { get; set; }
		public BindingList<FK4233> FK4233 { get; set; } = new BindingList<FK4233>();
		public string FK4242 { get; set; }

		public override ScheinType GetScheinType()
		{
			return ScheinType.BelegaerztlicheBehandlung;
		}
	}

	/// <summary>
	/// Level of the errors the last accounting run found on a schein (stored as an int).
	/// </summary>
	public enum ErrorLevel
	{
		None = 0,
		Warning = 1,
		Error = 2
	}

	/// <summary>
	/// Kind of treatment of a BG case; -1 is "not set" and is left out of the choice lists.
	/// </summary>
	public enum BehandlungsArt
	{
		NotSet = -1,
		Konsultation = 0
	}
}
