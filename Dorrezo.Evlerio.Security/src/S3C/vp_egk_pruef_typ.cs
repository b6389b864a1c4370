namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	public partial class vp_egk_pruef_typ : vergleichswert_typ {
		private enum_egk_pruef_ergebnis_typ egk_pruef_ergebnisField;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public enum_egk_pruef_ergebnis_typ egk_pruef_ergebnis
		{
			get
			{
				return this.egk_pruef_ergebnisField;
			}
			set
			{
				this.egk_pruef_ergebnisField = value;
			}
		}
	}
}
