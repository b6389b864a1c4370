namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	[System.Xml.Serialization.XmlRootAttribute("patient", Namespace="urn:ehd/001", IsNullable=false)]
	public partial class patient_typ {
		private v_s_string_typ patienttype_cdField;

		private person_typ personField;
		
		private v_date_typ birth_dttmField;
		
		private v_s_string_typ administrative_gender_cdField;
		
		private local_headercontmodel local_headerField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("patient.type_cd")]
		public v_s_string_typ patienttype_cd
		{
			get
			{
				return this.patienttype_cdField;
			}
			set
			{
				this.patienttype_cdField = value;
			}
		}
		
		/// <remarks/>
		public person_typ person
		{
			get
			{
				return this.personField;
			}
			set
			{
				this.personField = value;
			}
		}
		
		/// <remarks/>
		public v_date_typ birth_dttm
		{
			get
			{
				return this.birth_dttmField;
			}
			set
			{
				this.birth_dttmField = value;
			}
		}
		
		/// <remarks/>
		public v_s_string_typ administrative_gender_cd
		{
			get
			{
				return this.administrative_gender_cdField;
			}
			set
			{
				this.administrative_gender_cdField = value;
			}
		}
		
		/// <remarks/>
		public local_headercontmodel local_header
		{
			get
			{
				return this.local_headerField;
			}
			set
			{
				this.local_headerField = value;
			}
		}
	}
}
