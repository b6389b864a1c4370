namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	public partial class string_length_typ : vergleichswert_typ {
		private string data_element_pathField;
		
		private string lengthField;
		
		public string_length_typ() {
			this.lengthField = "0";
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string data_element_path
		{
			get
			{
				return this.data_element_pathField;
			}
			set
			{
				this.data_element_pathField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[System.ComponentModel.DefaultValueAttribute("0")]
		public string length
		{
			get
			{
				return this.lengthField;
			}
			set
			{
				this.lengthField = value;
			}
		}
	}
}
