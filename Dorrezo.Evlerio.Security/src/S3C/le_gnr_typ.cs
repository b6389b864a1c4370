namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	public partial class le_gnr_typ : vergleichswert_typ {
		private string vField;

		/// <remarks/>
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
	}
}
