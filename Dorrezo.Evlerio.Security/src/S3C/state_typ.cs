namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	[System.Xml.Serialization.XmlRootAttribute("state", Namespace="urn:ehd/001", IsNullable=false)]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(bq_state_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(arv_state_typ))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(vd_state_typ))]
	public partial class state_typ : v_s_string_typ {
	}
}
