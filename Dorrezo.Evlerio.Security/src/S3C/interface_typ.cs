namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	[System.Xml.Serialization.XmlRootAttribute("interface", Namespace="urn:ehd/001", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(bq_interface_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(arv_interface_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vd_interface_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(krit_interface_typ))]
	public partial class interface_typ {
		private interface_id_typ idField;
		
		private interface_nm_typ interfacenmField;
		
		private interface_version_typ versionField;
		
		private originator_typ[] originatorField;
		
		private description_typ descriptionField;
		
		private local_headercontmodel[] local_headerField;

		/// <remarks/>
		public interface_id_typ id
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
		[System.Xml.Serialization.XmlElementAttribute("interface.nm")]
		public interface_nm_typ interfacenm
		{
			get
			{
				return this.interfacenmField;
			}
			set
			{
				this.interfacenmField = value;
			}
		}
		
		/// <remarks/>
		public interface_version_typ version
		{
			get
			{
				return this.versionField;
			}
			set
			{
				this.versionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("originator")]
		public originator_typ[] originator
		{
			get
			{
				return this.originatorField;
			}
			set
			{
				this.originatorField = value;
			}
		}
		
		/// <remarks/>
		public description_typ description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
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
