namespace Dorrezo.Evlerio.Security.S3C
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
	public partial class data_element_compare_ref_typ : vergleichswert_typ {
		private string data_element_path_1Field;
		
		private string data_element_path_2Field;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string data_element_path_1
		{
			get
			{
				return this.data_element_path_1Field;
			}
			set
			{
				this.data_element_path_1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string data_element_path_2
		{
			get
			{
				return this.data_element_path_2Field;
			}
			set
			{
				this.data_element_path_2Field = value;
			}
		}
	}
}
