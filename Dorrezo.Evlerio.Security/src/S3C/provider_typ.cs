namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	[System.Xml.Serialization.XmlRootAttribute("provider", Namespace="urn:ehd/001", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(bq_provider_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(arv_provider_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vd_provider_typ))]
	public partial class provider_typ {
		private providertype_cd_typ providertype_cdField;
		
		private function_cd_typ function_cdField;

		private v_zeitraum_typ participation_tmrField;
		
		private person_typ[] personField;

		private organization_typ[] organizationField;

		private local_headercontmodel[] local_headerField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("provider.type_cd")]
		public providertype_cd_typ providertype_cd
		{
			get
			{
				return this.providertype_cdField;
			}
			set
			{
				this.providertype_cdField = value;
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
