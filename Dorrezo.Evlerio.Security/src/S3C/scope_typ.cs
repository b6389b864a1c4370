namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	[System.Xml.Serialization.XmlRootAttribute("scope", Namespace="urn:ehd/001", IsNullable=false)]
	public partial class scope_typ {
		private scope_id_typ[] idField;
		
		private scopetype_cd_typ scopetype_cdField;
		
		private v_string_typ[] scopenmField;
		
		private local_headercontmodel[] local_headerField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("id")]
		public scope_id_typ[] id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("scope.type_cd")]
		public scopetype_cd_typ scopetype_cd
		{
			get
			{
				return this.scopetype_cdField;
			}
			set
			{
				this.scopetype_cdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("scope.nm")]
		public v_string_typ[] scopenm
		{
			get
			{
				return this.scopenmField;
			}
			set
			{
				this.scopenmField = value;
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
