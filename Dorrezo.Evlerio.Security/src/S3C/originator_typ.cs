namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	[System.Xml.Serialization.XmlRootAttribute("originator", Namespace="urn:ehd/001", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(bq_originator_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(arv_originator_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vd_originator_typ))]
	public partial class originator_typ {
		private originatortype_cd_typ originatortype_cdField;

		private function_cd_typ function_cdField;

		private v_zeitraum_typ participation_tmrField;
		
		private person_typ[] personField;

		private organization_typ[] organizationField;

		private local_headercontmodel[] local_headerField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("originator.type_cd")]
		public originatortype_cd_typ originatortype_cd
		{
			get
			{
				return this.originatortype_cdField;
			}
			set
			{
				this.originatortype_cdField = value;
			}
		}
		
		/// <remarks/>
		public function_cd_typ function_cd
		{
			get
			{
				return this.function_cdField;
			}
			set
			{
				this.function_cdField = value;
			}
		}
		
		/// <remarks/>
		public v_zeitraum_typ participation_tmr
		{
			get
			{
				return this.participation_tmrField;
			}
			set
			{
				this.participation_tmrField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("person")]
		public person_typ[] person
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
		[System.Xml.Serialization.XmlElementAttribute("organization")]
		public organization_typ[] organization
		{
			get
			{
				return this.organizationField;
			}
			set
			{
				this.organizationField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("local_header")]
		public local_headercontmodel[] local_header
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
