namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	public partial class vp_scheinart_typ : vergleichswert_typ {
		private enum_scheinart scheinartField;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public enum_scheinart scheinart
		{
			get
			{
				return this.scheinartField;
			}
			set
			{
				this.scheinartField = value;
			}
		}
	}
}
