using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.IO;

namespace Dorrezo.Common.Cda
{
	/// <summary>
	/// The body of the eAU Document.
	/// </summary>
	public class CdaBody_eAU
	{
		private const string CdaTypeIdRoot = "2.16.840.1.113883.1.3";

		private ObjectIdentifier _installatationOid;
		private List<CdaComponent> _Components;
		private InstanceIdentifier _templateId = new InstanceIdentifier("","1.2.276.0.76.10.1025","templateId");

		/// <summary>
		/// Default constructor for the CDA Body.
		/// </summary>
		public CdaBody_eAU()
		{
			_Components = new List<CdaComponent>();
		}

		/// <summary>
		/// Constructor for the CDA Body with an explicit object identifier (OID).
		/// </summary>
		public CdaBody_eAU(ObjectIdentifier InstallatationOid)
			:this()
		{
			this._installatationOid = InstallatationOid;
		}


		/// <summary>
		/// The body template to which this eAU document conforms .
		/// </summary>
		public InstanceIdentifier TemplateId
		{
			get
			{
				return _templateId;
			}
		}

		/// <summary>
		/// The narrative components of the body.
		/// </summary>
		public List<CdaComponent> Components
		{
			get
			{
				return _Components;
			}
		}

		/// <summary>
		/// Serialize the data contained in the CDA eAU Body into an XML fragment string.
		/// </summary>
		/// <returns>An XML String containing the serialized data.</returns>
		public string GetXmlFragment()
		{
			using(MemoryStream ms = new MemoryStream())
			{
				XmlTextWriter xtw = new XmlTextWriter(ms,System.Text.Encoding.UTF8);
				xtw.WriteStartElement("component");
				xtw.WriteAttributeString("contextConductionInd","true");

				xtw.WriteStartElement("structuredBody");
				xtw.WriteAttributeString("classCode","DOCBODY");
				xtw.WriteAttributeString("moodCode","EVN");

				if ((this.Components != null) && (this.Components.Count > 0))
					foreach (CdaComponent c in this.Components)
					{
						string cstr = c.GetXmlFragment();
						if(!String.IsNullOrEmpty(cstr))
							xtw.WriteRaw(cstr);
					}


				xtw.WriteEndElement();

				xtw.WriteEndElement();
				xtw.Flush();
				ms.Seek(0,SeekOrigin.Begin);
				StreamReader sr = new StreamReader(ms);
				return sr.ReadToEnd();
			}
		}

		/// <summary>
		/// Returns an empty XML fragment.
		/// </summary>
		/// <param name="doc">An empty XmlDocument</param>
		/// <returns>An empty XmlDocumentFragment.</returns>
		public XmlNode GetXmlFragment(XmlDocument doc)
		{
			XmlDocumentFragment xdoc = doc.CreateDocumentFragment();
			return xdoc;
		}
	}
}
