namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	public partial class vp_darreichungsform_pzn_typ : vergleichswert_typ {
		private darreichungsform darreichungsformField;

		private string pznField;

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
		public string pzn
		{
			get
			{
				return this.pznField;
			}
			set
			{
				this.pznField = value;
			}
		}
	}
}
