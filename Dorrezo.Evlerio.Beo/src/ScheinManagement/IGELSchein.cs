using Dorrezo.Common.DataContainer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
	/// <summary>
	/// Model class of an IGELSchein
	/// </summary>
	public class IGELSchein : Schein
	{
		/// <summary>
		/// Fields hold the raw values. The factor fields are rounded again on read.
		/// </summary>
		private long _IGELScheinId;
		private double _SteigerungsfaktorAerztlich;
		private double _SteigerungsfaktorTechnisch;
		private double _SteigerungsfaktorLabor;
		private float _MwstSatz;
		private DateTime? _AufnahmeDatum;
		private DateTime? _EntlassungsDatum;
		private int _Aufenthaltstage;
		private RechnungsStellung _RechnungsStellung;
		private long _InsuranceHolderId;
		private long _CareProviderId;
		private DateTime? _PostponedDate;
		private string _AccountingInformation;

		#region Properties

		/// <summary>
		/// Gets or sets the id of the IGELSchein
		/// </summary>
		public long IGELScheinId
		{
			get { return _IGELScheinId; }
			set { _IGELScheinId = value; }
		}

		/// <summary>
		/// Gets or sets the multiplying factor for the ärztlich participation
		/// </summary>
		public double SteigerungsfaktorAerztlich
		{
			// Stored and returned at two decimals, with midpoints rounded away from zero, e.g.
			// 2.345 becomes 2.35. Converting through decimal throws OverflowException for NaN,
			// infinity or values outside the decimal range.
			get { return (double)Math.Round((decimal)_SteigerungsfaktorAerztlich, 2, MidpointRounding.AwayFromZero); }
			set { _SteigerungsfaktorAerztlich = (double)Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// Gets or sets the multiplying factor for the technisch participation
		/// </summary>
		public double SteigerungsfaktorTechnisch
		{
			// Same two-decimal rounding as the medical factor. For example, 1.805 becomes 1.81.
			get { return (double)Math.Round((decimal)_SteigerungsfaktorTechnisch, 2, MidpointRounding.AwayFromZero); }
			set { _SteigerungsfaktorTechnisch = (double)Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// Gets or sets the multiplying factor for the labor participation
		/// </summary>
		public double SteigerungsfaktorLabor
		{
			// Same two-decimal rounding as the other factors. For example, 1.155 becomes 1.16.
			get { return (double)Math.Round((decimal)_SteigerungsfaktorLabor, 2, MidpointRounding.AwayFromZero); }
			set { _SteigerungsfaktorLabor = (double)Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// Gets or sets the mwst-satz entered for a private participation
		/// </summary>
		public float MwstSatz
		{
			get { return _MwstSatz; }
			set { _MwstSatz = value; }
		}

		/// <summary>
		/// Gets or sets the date the patient was admitted while performing the participation
		/// </summary>
		public DateTime? AufnahmeDatum
		{
			get { return _AufnahmeDatum; }
			set { _AufnahmeDatum = value; }
		}

		/// <summary>
		/// Gets or sets the date the patient was dismissed while performing the participation
		/// </summary>
		public DateTime? EntlassungsDatum
		{
			get { return _EntlassungsDatum; }
			set { _EntlassungsDatum = value; }
		}

		/// <summary>
		/// Gets or sets the number of days the patient spent at the hospital while performing the participation
		/// </summary>
		public int Aufenthaltstage
		{
			get { return _Aufenthaltstage; }
			set { _Aufenthaltstage = value; }
		}

		/// <summary>
		/// Gets or sets how the bill should be created
		/// </summary>
		public RechnungsStellung RechnungsStellung
		{
			get { return _RechnungsStellung; }
			set { _RechnungsStellung = value; }
		}

		/// <summary>
		/// Gets or sets the InsuranceHolder Id
		/// </summary>
		public long InsuranceHolderId
		{
			get { return _InsuranceHolderId; }
			set { _InsuranceHolderId = value; }
		}

		/// <summary>
		/// Gets or sets the CareProviderId
		/// </summary>
		public long CareProviderId
		{
			get { return _CareProviderId; }
			set { _CareProviderId = value; }
		}

		/// <summary>
		/// Gets or sets the date the patient has deferred the possible private treatments
		/// </summary>
		public DateTime? PostponedDate
		{
			get { return _PostponedDate; }
			set { _PostponedDate = value; }
		}

		/// <summary>
		/// Gets or sets any particularities regarding the account
		/// </summary>
		public string AccountingInformation
		{
			get { return _AccountingInformation; }
			set { _AccountingInformation = value; }
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="IGELSchein"/> class.
		/// </summary>
		public IGELSchein()
		{
			// The parameterless constructor leaves ScheinType at its default. ScheinColor then
			// reaches the default branch unless the type is set later.
			FK4239 = ScheinUntergruppe.IGELSchein;
			// New cases are billed by invoice unless changed.
			RechnungsStellung = RechnungsStellung.Rechnung;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IGELSchein"/> class.
		/// </summary>
		/// <param name="scheinType">Type of the schein.</param>
		public IGELSchein(ScheinType scheinType)
		{
			// The given type drives ScheinColor and is what GetScheinType returns.
			ScheinType = scheinType;
			FK4239 = ScheinUntergruppe.IGELSchein;
			RechnungsStellung = RechnungsStellung.Rechnung;
		}
		#endregion

		#region Overridden Implementations
		public override Color ScheinColor
		{
			get
			{
				// Only IGel has a colour. Storno and prefix cases deliberately show no colour. Any
				// other type logs a debug note and also returns Color.Empty.
				switch (ScheinType)
				{
					case ScheinType.IGel:
						return Color.FromArgb(210, 232, 236);
					//LG-38893: Colour codes for testscheins not required. 
					case ScheinType.StornoSchein:
					case ScheinType.PraefixSchein:
						return Color.Empty;
					default:
						Debug.WriteLine(
							"The color for Schein Type {0} hasn't been defined in this model class.",
							ScheinType);
						return Color.Empty;
				}
			}
		}

		public override ScheinType GetScheinType()
		{
			// Returns the stored type, unlike the fixed-type classes.
			return ScheinType;
		}

		public override List<ScheinUntergruppe> GetScheinSubGroups()
		{
			var result = new List<ScheinUntergruppe>();
			// The subgroup list uses Igel, while FK4239 is set to IGELSchein in the constructors.
			result.Add(ScheinUntergruppe.Igel);
			return result;
		}

		#endregion
	}
}
