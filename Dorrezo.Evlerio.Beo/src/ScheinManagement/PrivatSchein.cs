using Dorrezo.Common.DataContainer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
	/// <summary>
	/// Model class of a PrivatSchein
	/// </summary>
	public class PrivatSchein : Schein
	{
		/// <summary>
		/// Private-patient case. ScheinType may be Privat or Kostenerstattung, and each has its own
		/// colour.
		/// </summary>
		private long _PrivatScheinId;
		private VertragsartPrivat _Vertragsart;
		private double _SteigerungsfaktorAerztlich;
		private double _SteigerungsfaktorTechnisch;
		private double _SteigerungsfaktorLabor;
		private bool _Ostabschlag;
		private float _MwstSatz;
		private PrivatTextKennzeichen _Textkennzeichen;
		private PrivatAbzugKennzeichen _Abzugskennzeichen;
		private DateTime? _AufnahmeDatum;
		private DateTime? _EntlassungsDatum;
		private int _Aufenthaltstage;
		private PrivatKlasse _Klasse;
		private RechnungsStellung _RechnungsStellung;
		private long _InsuranceHolderId;
		private long _CareProviderId;
		private DateTime? _PostponedDate;
		private string _AccountingInformation;
		private bool _LaboratoryAccounting;

		#region Properties

		/// <summary>
		/// Gets or sets the id of the schein privat
		/// </summary>
		public long PrivatScheinId
		{
			get { return _PrivatScheinId; }
			set { _PrivatScheinId = value; }
		}

		/// <summary>
		/// Gets or sets the Vertragsart of an Schein Privat
		/// </summary>
		public VertragsartPrivat Vertragsart
		{
			get { return _Vertragsart; }
			set { _Vertragsart = value; }
		}

		/// <summary>
		/// Gets or sets the multiplying factor for the ärztlich participation
		/// </summary>
		public double SteigerungsfaktorAerztlich
		{
			// Rounded to two decimals, midpoint away from zero, on both set and get. For example,
			// 3.505 becomes 3.51. Casting to decimal throws OverflowException for NaN, infinity or
			// values too large for decimal.
			get { return (double)Math.Round((decimal)_SteigerungsfaktorAerztlich, 2, MidpointRounding.AwayFromZero); }
			set { _SteigerungsfaktorAerztlich = (double)Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// Gets or sets the multiplying factor for the technisch participation
		/// </summary>
		public double SteigerungsfaktorTechnisch
		{
			// Same rounding rule as the medical factor. For example, 1.005 becomes 1.01.
			get { return (double)Math.Round((decimal)_SteigerungsfaktorTechnisch, 2, MidpointRounding.AwayFromZero); }
			set { _SteigerungsfaktorTechnisch = (double)Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// Gets or sets the multiplying factor for the labor participation
		/// </summary>
		public double SteigerungsfaktorLabor
		{
			// Same rounding rule as the other factors. For example, 1.155 becomes 1.16.
			get { return (double)Math.Round((decimal)_SteigerungsfaktorLabor, 2, MidpointRounding.AwayFromZero); }
			set { _SteigerungsfaktorLabor = (double)Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero); }
		}

		/// <summary>
		/// Gets or sets whether an Ostabschlag was performed
		/// </summary>
		public bool Ostabschlag
		{
			get { return _Ostabschlag; }
			set { _Ostabschlag = value; }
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
		/// Gets or sets the text kennzeichen
		/// </summary>
		public PrivatTextKennzeichen Textkennzeichen
		{
			get { return _Textkennzeichen; }
			set { _Textkennzeichen = value; }
		}

		/// <summary>
		/// Gets or sets the Abzugskennzeichen that indicates that the participant performs the services instead of the physician himself
		/// </summary>
		public PrivatAbzugKennzeichen Abzugskennzeichen
		{
			get { return _Abzugskennzeichen; }
			set { _Abzugskennzeichen = value; }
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
		/// Gets or sets the KVDT Wert of the class the participation was performed in
		/// </summary>
		public PrivatKlasse Klasse
		{
			get { return _Klasse; }
			set { _Klasse = value; }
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

		public override Color ScheinColor
		{
			get
			{
				// Privat and Kostenerstattung have distinct colours. Prefix and storno cases
				// deliberately have none. Any other type is logged in debug builds only and also
				// gets Color.Empty.
				switch (ScheinType)
				{
					case ScheinType.Privat:
						return Color.FromArgb(190, 214, 248);
					case ScheinType.Kostenerstattung:
						return Color.FromArgb(223, 240, 249);
					case ScheinType.PraefixSchein:
					case ScheinType.StornoSchein:
						return Color.Empty;
					default:
						Debug.WriteLine("The color for Schein Type {0} hasn't been defined in this model class.", ScheinType);
						return Color.Empty;
				}
			}
		}

		public bool LaboratoryAccounting
		{
			get { return _LaboratoryAccounting; }
			set { _LaboratoryAccounting = value; }
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PrivatSchein"/> class.
		/// </summary>
		public PrivatSchein()
		{
			// ScheinType keeps its default here. Use the overload to give the case a type that has
			// a colour.
			FK4239 = ScheinUntergruppe.PrivatSchein;
			// New cases are billed by invoice unless changed.
			RechnungsStellung = RechnungsStellung.Rechnung;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PrivatSchein"/> class.
		/// </summary>
		/// <param name="scheinType">Type of the schein.</param>
		public PrivatSchein(ScheinType scheinType)
		{
			// The given type decides the colour and the value that GetScheinType returns.
			ScheinType = scheinType;
			FK4239 = ScheinUntergruppe.PrivatSchein;
			RechnungsStellung = RechnungsStellung.Rechnung;
		}
		#endregion

		#region Overridden Implementations

		public override ScheinType GetScheinType()
		{
			// Returns the stored type, so one class serves both private and reimbursement cases.
			return ScheinType;
		}

		public override List<ScheinUntergruppe> GetScheinSubGroups()
		{
			var result = new List<ScheinUntergruppe>();
			// The subgroup returned here is Privat, while FK4239 is set to PrivatSchein.
			result.Add(ScheinUntergruppe.Privat); //SUPrivat  
			return result;
		}

		#endregion
	}
}
