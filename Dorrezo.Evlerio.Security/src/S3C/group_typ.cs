namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	[System.Xml.Serialization.XmlRootAttribute("group", Namespace="urn:ehd/001", IsNullable=false)]
	public partial class group_typ : v_s_string_typ {
		private v_s_string_typ grouptype_cdField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("group.type_cd")]
		public v_s_string_typ grouptype_cd
		{
			get
			{
				return this.grouptype_cdField;
			}
			set
			{
				this.grouptype_cdField = value;
			}
		}
	}
}
