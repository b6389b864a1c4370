using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
	[System.Diagnostics.DebuggerDisplay("Patient-> PatientId: {PatientId}, PatientNumber: {PatientNumber}, Name: {Name}, FirstName: {FirstName}, BirthDate: {BirthDate}, Drugs: {Drugs.Count}, Remedies: {Remedies.Count}, Scheine: {Scheine.Count}")]
	public class RGVStatisticPatient : Patient
	{
		private List<PrescriptionStatisticRow> _Drugs;
		private List<Remedy.RemedyPatientInfo> _Remedies;
		private List<Schein> _Scheine;
		private List<RGVStatisticCareProviderRGV> _CareProviderRGVDrugValue;
		private List<RGVStatisticCareProviderRGV> _CareProviderRGVRemedyValue;

		public RGVStatisticPatient()
			: base()
		{
			_Drugs = new List<PrescriptionStatisticRow>();
			_Remedies = new List<Remedy.RemedyPatientInfo>();
			_Scheine = new List<Schein>();

			_CareProviderRGVDrugValue = new List<RGVStatisticCareProviderRGV>();
			_CareProviderRGVRemedyValue = new List<RGVStatisticCareProviderRGV>();
		}
		
		public List<PrescriptionStatisticRow> Drugs
		{
			set { _Drugs = value; }
			get { return _Drugs; }
		}

		public string Key { get; set; }

		public List<Remedy.RemedyPatientInfo> Remedies
		{
			set { _Remedies = value; }
			get { return _Remedies; }
		}

		public List<Schein> Scheine
		{
			set { _Scheine = value; }
			get { return _Scheine; }
		}

		public List<RGVStatisticCareProviderRGV> CareProviderRGVDrugValue
		{
			set { _CareProviderRGVDrugValue = value; }
			get { return _CareProviderRGVDrugValue; }
		}

		public List<RGVStatisticCareProviderRGV> CareProviderRGVRemedyValue
		{
			set { _CareProviderRGVRemedyValue = value; }
			get { return _CareProviderRGVRemedyValue; }
		}

		public List<long> CareProviders
		{
			get
			{
				List<long> careProviders = new List<long>();

				foreach (PrescriptionStatisticRow drug in Drugs)
				{
					if (!careProviders.Contains(drug.CareProviderId)) careProviders.Add(drug.CareProviderId);
				}

				foreach (var remedy in Remedies)
				{
					if (!careProviders.Contains(remedy.CareProviderId)) careProviders.Add(remedy.CareProviderId);
				}

				foreach (Schein schein in Scheine)
				{
					if (schein.CareProviderId > 0 && !careProviders.Contains(schein.CareProviderId)) careProviders.Add(schein.CareProviderId);
				}

				return careProviders;
			}
		}

		public List<KeyValuePair<long, string>> CareProviderNumbers
		{
			get
			{
				List<KeyValuePair<long, string>> cpn = new List<KeyValuePair<long, string>>();

				foreach (Schein schein in Scheine)
				{
					if (!cpn.Exists(
							delegate(KeyValuePair<long, string> p)
							{
								return (p.Key.Equals(schein.CareProviderId) && p.Value.Equals(schein.CareProviderNumber));
							}))
					{
						cpn.Add(new KeyValuePair<long, string>(schein.CareProviderId, schein.CareProviderNumber));
					}
				}

				return cpn;
			}
		}

		public string CareProviderNumber(long cpId)
		{
			if (CareProviderNumbers.Exists(
					delegate(KeyValuePair<long, string> p)
					{
						return p.Key.Equals(cpId);
					}))
			{
				return (CareProviderNumbers.Find(
								delegate(KeyValuePair<long, string> p)
								{
									return
										p.Key.Equals(cpId);
								})).Value;
			}
			else
			{
				return string.Empty;
			}
		}

		public RGVStatisticPatient Clone()
		{
			RGVStatisticPatient clone = new RGVStatisticPatient();
			clone.BirthDate = this.BirthDate;

			clone.CareProviders.AddRange(this.CareProviders.ToArray());

			clone.Deceased = this.Deceased;
			clone.Drugs = new List<PrescriptionStatisticRow>(this.Drugs.ToArray());
			clone.FirstName = this.FirstName;
			clone.Key = this.Key;
			clone.Name = this.Name;
			clone.NameAffix = this.NameAffix;
			clone.Opened = this.Opened;

			clone.PatientId = this.PatientId;
			clone.PatientColor = this.PatientColor;
			clone.PatientNumber = this.PatientNumber;
			clone.PhoneNumber = this.PhoneNumber;
			clone.Remedies = new List<Remedy.RemedyPatientInfo>(this.Remedies.ToArray());
			clone.Scheine = new List<Schein>(this.Scheine.ToArray());
			clone.Title = this.Title;
			clone.VorsatzWort = this.VorsatzWort;
			clone.Tag = this.Tag;

			return clone;
		}

		public Schein getScheinByScheinId(long scheinId)
		{
			return Scheine.Find(
					delegate(Schein d)
					{return d.ScheinId.Equals(scheinId);});
		}

		public bool HasDataForCareProvider(long cpId)
		{
			return CareProviders.Contains(cpId);
		}

		public decimal SumDrugPrize(long cpId)
		{
			decimal sum = 0;
			foreach (PrescriptionStatisticRow d in
					Drugs.FindAll(delegate(PrescriptionStatisticRow p) { return p.CareProviderId.Equals(cpId);}))
			{
				sum += (decimal) d.Price;
			}
			return sum;
		}

		public decimal SumRemedyPrize(long cpId)
		{
			decimal sum = 0;
			foreach (Remedy.RemedyPatientInfo d in
					Remedies.FindAll(delegate(Remedy.RemedyPatientInfo p) { return p.CareProviderId.Equals(cpId);}))
			{
				sum += d.Costs*d.Quantity;
			}
			return sum;
		}

		public decimal SumRGVDrug(long cpId)
		{
			decimal sum = 0;
			if (
				_CareProviderRGVDrugValue.Exists(
					delegate(RGVStatisticCareProviderRGV p) { return p.CareProviderId.Equals(cpId); }))
			{
				foreach (Schein schein in Scheine)
				{
					if (!schein.CareProviderId.Equals(cpId)) continue;
					if (
						_CareProviderRGVDrugValue.Exists(
							delegate(RGVStatisticCareProviderRGV p) { return p.CareProviderId.Equals(cpId) && p.InsurantType.Equals(schein.KVK.InsurantType); }))
					{
						sum += (
								       _CareProviderRGVDrugValue.Find(
									       delegate(RGVStatisticCareProviderRGV p)
									       {
										       return p.CareProviderId.Equals(cpId) && p.InsurantType.Equals(schein.KVK.InsurantType);
									       })).Value;
					}
					else
					{
						sum += (
								       _CareProviderRGVDrugValue.Find(
									       delegate(RGVStatisticCareProviderRGV p) { return p.CareProviderId.Equals(cpId); })).Value;
					}
				}
			}
			return sum;
		}

		public decimal SumRGVRemedy(long cpId)
		{
			decimal sum = 0;
			if (
				_CareProviderRGVRemedyValue.Exists(
					delegate(RGVStatisticCareProviderRGV p) { return p.CareProviderId.Equals(cpId); }))
			{
				foreach (Schein schein in Scheine)
				{
					if (!schein.CareProviderId.Equals(cpId)) continue;
					if (
						_CareProviderRGVRemedyValue.Exists(
							delegate(RGVStatisticCareProviderRGV p) { return p.CareProviderId.Equals(cpId) && p.InsurantType.Equals(schein.KVK.InsurantType); }))
					{
						sum += (
								       _CareProviderRGVRemedyValue.Find(
									       delegate(RGVStatisticCareProviderRGV p)
									       {
										       return p.CareProviderId.Equals(cpId) && p.InsurantType.Equals(schein.KVK.InsurantType);
									       })).Value;
					}
					else
					{
						sum += (
								       _CareProviderRGVRemedyValue.Find(
									       delegate(RGVStatisticCareProviderRGV p) { return p.CareProviderId.Equals(cpId); })).Value;
					}
				}
			}
			return sum;
		}

		public decimal SumRGV(long cpId)
		{
			return SumRGVDrug(cpId) + SumRGVRemedy(cpId);
		}
	}

	public class PatientList
	{
		private List<Patient> _Patients;

		public PatientList()
		{
			_Patients = new List<Patient>();
		}

		[XmlIgnore()]
		public long Count
		{
			get { return Patients.Count; }
		}

		public List<Patient> Patients
		{
			set { _Patients = value; }
			get { return _Patients; }
		}

		public bool Add(Patient pat)
		{
			bool addPat = false;
			if (!Patients.Exists(
					delegate(Patient p) { return p.PatientId.Equals(pat.PatientId); }))
			{
				Patients.Add(pat);
				addPat = true;
			}
			return addPat;
		}

		public Patient getPatient(long patientId)
		{
			return Patients.Find(delegate(Patient p) { return p.PatientId.Equals(patientId);});
		}
	}

	#region Prescriptions
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ehd/rgv/001")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "urn:ehd/rgv/001", IsNullable = false)]
	public class kv_bereich
	{
		private kv_bereichKt_gruppe[] kt_gruppen_listeField;

		private fa_gr_typeFa_gruppe[] fa_gruppen_listeField;

		private kv_bereichVerordnung[] verordnungsartenField;

		private kv_bereichScheinuntergruppe[] fallzahlberechnungField;

		private kv_bereichWarngrenze[] ueberschreitungField;

		private string vField;

		private string sField;

		public kv_bereich()
		{
			this.sField = "1.2.276.0.76.5.233";
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("kt_gruppe", IsNullable = false)]
		public kv_bereichKt_gruppe[] kt_gruppen_liste
		{
			get
			{
				return this.kt_gruppen_listeField;
			}
			set
			{
				this.kt_gruppen_listeField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("fa_gruppe", IsNullable = false)]
		public fa_gr_typeFa_gruppe[] fa_gruppen_liste
		{
			get
			{
				return this.fa_gruppen_listeField;
			}
			set
			{
				this.fa_gruppen_listeField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("verordnung", IsNullable = false)]
		public kv_bereichVerordnung[] verordnungsarten
		{
			get
			{
				return this.verordnungsartenField;
			}
			set
			{
				this.verordnungsartenField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("scheinuntergruppe", IsNullable = false)]
		public kv_bereichScheinuntergruppe[] fallzahlberechnung
		{
			get
			{
				return this.fallzahlberechnungField;
			}
			set
			{
				this.fallzahlberechnungField = value;
			}
		}

		[System.Xml.Serialization.XmlArrayItemAttribute("warngrenze", IsNullable = false)]
		public kv_bereichWarngrenze[] ueberschreitung
		{
			get
			{
				return this.ueberschreitungField;
			}
			set
			{
				this.ueberschreitungField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ehd/rgv/001")]
	public class kv_bereichKt_gruppe
	{
		private kv_bereichKt_gruppeBw_kennung bw_kennungField;

		private kv_bereichKt_gruppeKv_bereich[] kv_bereichField;

		private string vField;

		private string sField;

		public kv_bereichKt_gruppe()
		{
			this.sField = "1.2.276.0.76.5.240";
		}

		public kv_bereichKt_gruppeBw_kennung bw_kennung
		{
			get
			{
				return this.bw_kennungField;
			}
			set
			{
				this.bw_kennungField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("kv_bereich")]
		public kv_bereichKt_gruppeKv_bereich[] kv_bereich
		{
			get
			{
				return this.kv_bereichField;
			}
			set
			{
				this.kv_bereichField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ehd/rgv/001")]
	public class fa_gr_typeFa_gruppe
	{
		private object[] itemsField;

		private string vField;

		private string sField;

		public fa_gr_typeFa_gruppe()
		{
			this.sField = "1.2.276.0.76.3.1.1.5.2.7";
		}

		[System.Xml.Serialization.XmlElementAttribute("fa_untergruppe", typeof(fa_gr_typeFa_gruppeFa_untergruppe))]
		[System.Xml.Serialization.XmlElementAttribute("hf_kennzeichen", typeof(fa_gr_typeFa_gruppeHf_kennzeichen))]
		public object[] Items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ehd/rgv/001")]
	public class fa_gr_typeFa_gruppeFa_untergruppe
	{
		private fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichen[] hf_kennzeichenField;

		private string vField;

		private string sField;

		[System.Xml.Serialization.XmlElementAttribute("hf_kennzeichen")]
		public fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichen[] hf_kennzeichen
		{
			get
			{
				return this.hf_kennzeichenField;
			}
			set
			{
				this.hf_kennzeichenField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute(DataType = "positiveInteger")]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ehd/rgv/001")]
	public class fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichen
	{
		private fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichenAlter_015 alter_015Field;

		private fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichenAlter_1649 alter_1649Field;

		private fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichenAlter_5064 alter_5064Field;

		private fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichenAlter_ab65 alter_ab65Field;

		private string vField;

		private string sField;

		public fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichen()
		{
			this.sField = "1.2.276.0.76.5.237";
		}

		[System.Xml.Serialization.XmlElementAttribute("alter_0-15")]
		public fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichenAlter_015 alter_015
		{
			get
			{
				return this.alter_015Field;
			}
			set
			{
				this.alter_015Field = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("alter_16-49")]
		public fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichenAlter_1649 alter_1649
		{
			get
			{
				return this.alter_1649Field;
			}
			set
			{
				this.alter_1649Field = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("alter_50-64")]
		public fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichenAlter_5064 alter_5064
		{
			get
			{
				return this.alter_5064Field;
			}
			set
			{
				this.alter_5064Field = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("alter_ab-65")]
		public fa_gr_typeFa_gruppeFa_untergruppeHf_kennzeichenAlter_ab65 alter_ab65
		{
			get
			{
				return this.alter_ab65Field;
			}
			set
			{
				this.alter_ab65Field = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "urn:ehd/rgv/001")]
	public class fa_gr_typeFa_gruppeHf_kennzeichen
	{
		private fa_gr_typeFa_gruppeHf_kennzeichenAlter_015 alter_015Field;

		private fa_gr_typeFa_gruppeHf_kennzeichenAlter_1649 alter_1649Field;

		private fa_gr_typeFa_gruppeHf_kennzeichenAlter_5064 alter_5064Field;

		private fa_gr_typeFa_gruppeHf_kennzeichenAlter_ab65 alter_ab65Field;

		private string vField;

		private string sField;

		public fa_gr_typeFa_gruppeHf_kennzeichen()
		{
			this.sField = "1.2.276.0.76.5.237";
		}

		[System.Xml.Serialization.XmlElementAttribute("alter_0-15")]
		public fa_gr_typeFa_gruppeHf_kennzeichenAlter_015 alter_015
		{
			get
			{
				return this.alter_015Field;
			}
			set
			{
				this.alter_015Field = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("alter_16-49")]
		public fa_gr_typeFa_gruppeHf_kennzeichenAlter_1649 alter_1649
		{
			get
			{
				return this.alter_1649Field;
			}
			set
			{
				this.alter_1649Field = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("alter_50-64")]
		public fa_gr_typeFa_gruppeHf_kennzeichenAlter_5064 alter_5064
		{
			get
			{
				return this.alter_5064Field;
			}
			set
			{
				this.alter_5064Field = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("alter_ab-65")]
		public fa_gr_typeFa_gruppeHf_kennzeichenAlter_ab65 alter_ab65
		{
			get
			{
				return this.alter_ab65Field;
			}
			set
			{
				this.alter_ab65Field = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string V
		{
			get
			{
				return this.vField;
			}
			set
			{
				this.vField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string S
		{
			get
			{
				return this.sField;
			}
			set
			{
				this.sField = value;
			}
		}
	}

	#endregion
}
