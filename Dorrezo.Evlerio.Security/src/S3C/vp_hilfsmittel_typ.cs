namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	public partial class vp_hilfsmittel_typ : vergleichswert_typ {
		private string hilfsmittelField;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
		public string hilfsmittel
		{
			get
			{
				return this.hilfsmittelField;
			}
			set
			{
				this.hilfsmittelField = value;
			}
		}
	}
}
