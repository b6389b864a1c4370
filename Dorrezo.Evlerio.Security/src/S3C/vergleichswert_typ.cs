namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	[System.Xml.Serialization.XmlRootAttribute("rhs", Namespace="urn:ehd/001", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_scheinunterart_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_scheinart_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_heilmittel_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_hilfsmittel_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_ebm_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_darreichungsform_atc5_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_darreichungsform_atc4_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_darreichungsform_pzn_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(le_gnr_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_egk_pruef_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(data_element_compare_ref_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(string_length_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(date_compare_offset_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(date_compare_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_leistungsziffer_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_adt_gekid_meldeanlass_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_vertragsteilnahme))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_ik_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(date_diff_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(form_element_ref_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_pflegestatus_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_au_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(kl_vertragskennzeichen_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(le_fachgruppen_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_tag_leistungserbringung_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_ik_erstbehandlung_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_verordnungs_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_ops_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_icd_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_icd_count_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_atc_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_dmp_kennzeichnung_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_besondere_personengruppe_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_versichertenart_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(le_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_zuzahlungs_befreit_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_chronische_behandlung_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_raucherstatus_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_geschlecht_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vp_alter_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(personen_vergleichswert_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(plz_bereich_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(plz_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(wohnsitz_land_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(bereich_typ))]
	public abstract partial class vergleichswert_typ {
		private vergleichswert_typZeitraum zeitraumField;

		/// <remarks/>
		public vergleichswert_typZeitraum zeitraum
		{
			get
			{
				return this.zeitraumField;
			}
			set
			{
				this.zeitraumField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
	public partial class vergleichswert_typZeitraum {
		private string vonField;
		
		private string bisField;
		
		private zeit_einheit_typ unitField;
		
		private bezug_typ bezugField;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
		public string von
		{
			get
			{
				return this.vonField;
			}
			set
			{
				this.vonField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
		public string bis
		{
			get
			{
				return this.bisField;
			}
			set
			{
				this.bisField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public zeit_einheit_typ unit
		{
			get
			{
				return this.unitField;
			}
			set
			{
				this.unitField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bezug_typ bezug
		{
			get
			{
				return this.bezugField;
			}
			set
			{
				this.bezugField = value;
			}
		}
	}
}
