namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	public partial class vp_darreichungsform_atc5_typ : vergleichswert_typ {
		private darreichungsform darreichungsformField;

		private string atc5Field;

		public darreichungsform darreichungsform
		{
			get
			{
				return this.darreichungsformField;
			}
			set
			{
				this.darreichungsformField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string atc5
		{
			get
			{
				return this.atc5Field;
			}
			set
			{
				this.atc5Field = value;
			}
		}
	}
}
