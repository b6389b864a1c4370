namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	public partial class vp_heilmittel_typ : vergleichswert_typ {
		private string heilmittelField;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string heilmittel
		{
			get
			{
				return this.heilmittelField;
			}
			set
			{
				this.heilmittelField = value;
			}
		}
	}
}
