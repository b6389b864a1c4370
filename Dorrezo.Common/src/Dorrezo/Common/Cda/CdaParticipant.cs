/*
 * Two entry types, CdaParticipant and CdaPerformer, turn the data held by CdaEntryBase plus their
 * own lists into CDA XML, each in two forms. One form is a string built with an XmlTextWriter, in
 * which nested parts are written raw; the other is a fragment of nodes created by a given
 * XmlDocument. The parameterless overloads pass EntryNodeName and EntryTypeCode, set by the
 * constructors, on to the overloads that take an explicit element name and type code. The
 * participant nests ids and code under participantRole. The performer nests code, status, ids,
 * addresses, telecoms, the person's name and an organisation under assignedEntity.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;
using System.Collections.Generic;
namespace Dorrezo.Common.Cda
{
	/// <summary>
	/// Summary description for CdaParticipant.
	/// </summary>
	public class CdaParticipant : CdaEntryBase
	{

		private List<InstanceIdentifier> _ids = new List<InstanceIdentifier>();

		/// <summary>
		/// Defaults to a "participant" element with typeCode COV. The overloads taking a name and
		/// type code can write the same data under other values.
		/// </summary>
		public CdaParticipant()
		{
			this.IDs = new List<InstanceIdentifier>();
			this.EntryNodeName = "participant";
			this.EntryTypeCode = "COV";
		}




		#region CdaEntryBase Members

		public override string GetXmlFragment()
		{
			return GetXmlFragment(this.EntryNodeName,this.EntryTypeCode);
		}

		/// <summary>
		/// Output shape: the named element with an optional typeCode, then templateId, an optional
		/// time range, and participantRole holding the ids and code.
		/// </summary>
		public override string GetXmlFragment(string nodeName,string typeCode)
		{
			using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				System.Xml.XmlTextWriter xtw = new System.Xml.XmlTextWriter(ms,System.Text.Encoding.UTF8);
				xtw.WriteStartElement(nodeName);
				// An empty or null typeCode leaves the attribute out instead of writing an empty
				// one.
				if(!String.IsNullOrEmpty(typeCode))
					xtw.WriteAttributeString("typeCode",typeCode);
				if(this.TemplateId != null)
				{
					string templateidStr = TemplateId.GetXmlFragment();
					if(!String.IsNullOrEmpty(templateidStr))
						xtw.WriteRaw(templateidStr);
				}
				// time is written only if at least one bound is set. The yyyyMMdd format drops the
				// time of day.
				if(EffectiveDateLow.HasValue || EffectiveDateHigh.HasValue)
				{
					xtw.WriteStartElement("time");
					if(EffectiveDateLow.HasValue)
					{
						xtw.WriteStartElement("low");
						xtw.WriteAttributeString("value",EffectiveDateLow.Value.ToString("yyyyMMdd"));
						xtw.WriteEndElement();
					}
					if(EffectiveDateHigh.HasValue)
					{
						xtw.WriteStartElement("high");
						xtw.WriteAttributeString("value",EffectiveDateHigh.Value.ToString("yyyyMMdd"));
						xtw.WriteEndElement();
					}
					xtw.WriteEndElement();
				}
				xtw.WriteStartElement("participantRole");

				if((this.IDs != null) && (this.IDs.Count > 0))
					foreach (InstanceIdentifier id in this.IDs)
					{
						// An id with no node name is renamed "id" on the caller's own object. The
						// change remains after this call.
						if(String.IsNullOrEmpty(id.NodeName))
							id.NodeName = "id";
						string idStr = id.GetXmlFragment();
						if(!String.IsNullOrEmpty(idStr))
							xtw.WriteRaw(idStr);
					}
				if(this.Code != null)
				{
					string codeStr = Code.GetXmlFragment();
					if(!String.IsNullOrEmpty(codeStr))
						xtw.WriteRaw(codeStr);
				}


				// Closes participantRole first, then the outer element.
				xtw.WriteEndElement();
				xtw.WriteEndElement();
				// Flush is needed before rewinding, or the writer's buffered output would be
				// missing from the string.
				xtw.Flush();
				ms.Seek(0,SeekOrigin.Begin);
				StreamReader sr = new StreamReader(ms);
				return sr.ReadToEnd();
			}
		}
		public override XmlNode CreateXmlFragment(XmlDocument doc)
		{
			return CreateXmlFragment(doc,this.EntryNodeName,this.EntryTypeCode);
		}
		public override XmlNode CreateXmlFragment(XmlDocument doc, string nodeName,string typeCode)
		{
			XmlDocumentFragment xdoc = doc.CreateDocumentFragment();
			XmlElement el = null;
			XmlNode nfrag = null;

			// All content hangs under this element, which is the fragment's only child.
			XmlElement list = doc.CreateElement(nodeName);
			if(!String.IsNullOrEmpty(typeCode))
				list.SetAttribute("typeCode",typeCode);
			xdoc.AppendChild(list);

			if(TemplateId != null)
			{
				nfrag = TemplateId.CreateXmlFragment(doc);
				if(nfrag != null)
					list.AppendChild(nfrag);
			}
			// Here a single EffectiveTime is also written as "effectiveTime", while the string
			// form leaves EffectiveTime out; the range below is written as "time", as in the
			// string form.
			if(EffectiveTime.HasValue)
			{
				el = doc.CreateElement("effectiveTime");
				if(el != null)
				{
					el.SetAttribute("value",EffectiveTime.Value.ToString("yyyyMMdd"));
					list.AppendChild(el);
				}
			}
			if(EffectiveDateLow.HasValue || EffectiveDateHigh.HasValue)
			{
				el = doc.CreateElement("time");
				XmlElement el2 = null;
				if(EffectiveDateLow.HasValue)
				{
					el2 = doc.CreateElement("low");
					el2.SetAttribute("value",EffectiveDateLow.Value.ToString("yyyyMMdd"));
					el.AppendChild(el2);
				}
				if(EffectiveDateHigh.HasValue)
				{
					el2 = doc.CreateElement("high");
					el2.SetAttribute("value",EffectiveDateHigh.Value.ToString("yyyyMMdd"));
					el.AppendChild(el2);
				}
				list.AppendChild(el);
			}
			// participantRole is appended even when there are no ids and no code, giving an empty
			// element.
			XmlElement performer = doc.CreateElement("participantRole");
			list.AppendChild(performer);
			if((this.IDs != null) && (this.IDs.Count > 0))
				foreach(InstanceIdentifier id in IDs)
				{
					if(String.IsNullOrEmpty(id.NodeName))
						id.NodeName = "id";
					XmlNode idNode = id.CreateXmlFragment(doc);
					if(idNode != null)
						performer.AppendChild(idNode);
				}
			if(Code != null)
			{
				nfrag  =Code.CreateXmlFragment(doc);
				if(nfrag != null)
					performer.AppendChild(nfrag);
			}
			// Returns the fragment itself; inserting it into doc moves the participant element
			// into place.
			return xdoc;
		}

		#endregion	
	}
	/// <summary>
	/// Summary description for CdaPerformer.
	/// </summary>
	public class CdaPerformer : CdaEntryBase
	{
		
		private List<InstanceIdentifier> _ids = new List<InstanceIdentifier>();

        /// <summary>
        /// Defaults to a "performer" element with typeCode PRF, and starts with empty telecom and
        /// address lists.
        /// </summary>
        public CdaPerformer()
		{
			this.IDs = new List<InstanceIdentifier>();
            Telecoms = new List<CdaTelecom>();
            Addresses = new List<CdaAddress>();
            this.EntryNodeName = "performer";
			this.EntryTypeCode = "PRF";
		}

		public List<CdaTelecom> Telecoms { get; set; }

		public List<CdaAddress> Addresses { get; set; }

		public CdaPerson Person { get; set; }

		public CdaOrganisation AdditionalOrganisation { get; set; }
        #region CdaEntryBase Members

		public override string GetXmlFragment()
		{
			return GetXmlFragment(this.EntryNodeName,this.EntryTypeCode);
		}

		/// <summary>
		/// Output shape: performer with an optional typeCode, time, effectiveTime range, text,
		/// templateId, then assignedEntity holding code, statusCode, ids, addresses, telecoms, the
		/// person's name and an organisation.
		/// </summary>
		public override string GetXmlFragment(string nodeName,string typeCode)
		{
			using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				System.Xml.XmlTextWriter xtw = new System.Xml.XmlTextWriter(ms,System.Text.Encoding.UTF8);
				xtw.WriteStartElement(nodeName);
				if(!String.IsNullOrEmpty(typeCode))
					xtw.WriteAttributeString("typeCode",typeCode);

				// In this string form a single EffectiveTime becomes a "time" element, while the
				// low/high range below goes into "effectiveTime".
				if(EffectiveTime.HasValue)
				{
					xtw.WriteStartElement("time");
					xtw.WriteAttributeString("value",EffectiveTime.Value.ToString("yyyyMMdd"));
					xtw.WriteEndElement();

				}
				if(EffectiveDateLow.HasValue || EffectiveDateHigh.HasValue)
				{
					xtw.WriteStartElement("effectiveTime");
					if(EffectiveDateLow.HasValue)
					{
						xtw.WriteStartElement("low");
						xtw.WriteAttributeString("value",EffectiveDateLow.Value.ToString("yyyyMMdd"));
						xtw.WriteEndElement();

					}
					if(EffectiveDateHigh.HasValue)
					{
						xtw.WriteStartElement("high");
						xtw.WriteAttributeString("value",EffectiveDateHigh.Value.ToString("yyyyMMdd"));
						xtw.WriteEndElement();
					}
					xtw.WriteEndElement();
				}
				// WriteElementString escapes the text; it is omitted when null or empty.
				if(!String.IsNullOrEmpty(Text))
				{
					xtw.WriteElementString("text",Text);
				}
				if(this.TemplateId != null)
				{
					string templateidStr = TemplateId.GetXmlFragment();
					if(!String.IsNullOrEmpty(templateidStr))
						xtw.WriteRaw(templateidStr);
				}
				// Everything up to the matching WriteEndElement near the end belongs inside
				// assignedEntity.
				xtw.WriteStartElement("assignedEntity");
						
				if(this.Code != null)
				{
					string codeStr = Code.GetXmlFragment();
					if(!String.IsNullOrEmpty(codeStr))
						xtw.WriteRaw(codeStr);
				}

                // statusCode is passed as the element name, so the status element's own default
                // name is not used.
                if(this.StatusCode != null)
                {
                    string statusStr = this.StatusCode.GetXmlFragment("statusCode");
                    if (!String.IsNullOrEmpty(statusStr))
                        xtw.WriteRaw(statusStr);
                }

                // Ids are written first, then addresses, then telecoms; this order is the child
                // order inside assignedEntity.
                if((this.IDs != null) && (this.IDs.Count > 0))
						foreach (InstanceIdentifier id in this.IDs)
						{
							if(String.IsNullOrEmpty(id.NodeName))
								id.NodeName = "id";
							string idStr = id.GetXmlFragment();
							if(!String.IsNullOrEmpty(idStr))
								xtw.WriteRaw(idStr);
						}

					if((this.Addresses != null) && (this.Addresses.Count > 0))
						foreach (CdaAddress a in this.Addresses)
						{
							string aStr = a.GetXmlFragment();
							if(!String.IsNullOrEmpty(aStr))
								xtw.WriteRaw(aStr);
						}

				if((this.Telecoms != null) && (this.Telecoms.Count > 0))
						foreach (CdaTelecom t in this.Telecoms)
						{
							string tStr = t.GetXmlFragment();
							if(!String.IsNullOrEmpty(tStr))
								xtw.WriteRaw(tStr);
						}

				// assignedPerson and name are written only when Person is set. If both names are
				// empty, an empty name element still appears.
				if(this.Person != null)
				{
					xtw.WriteStartElement("assignedPerson");
					xtw.WriteStartElement("name");
					if(!String.IsNullOrEmpty(Person.FirstName))
					{
						xtw.WriteElementString("given",Person.FirstName);
					}
					if(!String.IsNullOrEmpty(Person.Name))
					{
						xtw.WriteElementString("family",Person.Name);
					}
					xtw.WriteEndElement();
					xtw.WriteEndElement();
				}
				// The organisation's parameterless string form decides its element name, whereas
				// the node form passes "representedOrganization".
				if(this.AdditionalOrganisation!=null)
				{
					string addStr = this.AdditionalOrganisation.GetXmlFragment();
					if(!String.IsNullOrEmpty(addStr))
						xtw.WriteRaw(addStr);
				}

				
				// Closes assignedEntity first, then the outer performer element.
				xtw.WriteEndElement();
				xtw.WriteEndElement();
				xtw.Flush();
				ms.Seek(0,SeekOrigin.Begin);
				StreamReader sr = new StreamReader(ms);
				return sr.ReadToEnd();
			}
		}
		public override XmlNode CreateXmlFragment(XmlDocument doc)
		{
			// Uses the node name and type code set in EntryNodeName and EntryTypeCode, as the
			// string form does.
			return CreateXmlFragment(doc,this.EntryNodeName,this.EntryTypeCode);
		}
		public override XmlNode CreateXmlFragment(XmlDocument doc, string nodeName,string typeCode)
		{
			XmlDocumentFragment xdoc = doc.CreateDocumentFragment();
			XmlElement el = null;
			XmlNode nfrag = null;

			XmlElement list = doc.CreateElement(nodeName);
			if(!String.IsNullOrEmpty(typeCode))
				list.SetAttribute("typeCode",typeCode);
			xdoc.AppendChild(list);

			// In the node form a single EffectiveTime is written as "effectiveTime". When a range
			// is also set, two effectiveTime elements follow one another.
			if(this.EffectiveTime.HasValue)
			{
				el = doc.CreateElement("effectiveTime");
				if(el != null)
				{
					el.SetAttribute("value",EffectiveTime.Value.ToString("yyyyMMdd"));
					list.AppendChild(el);
				}
			}
			if(EffectiveDateLow.HasValue || EffectiveDateHigh.HasValue)
			{
				el = doc.CreateElement("effectiveTime");
				XmlElement el2 = null;
				if(EffectiveDateLow.HasValue)
				{
					el2 = doc.CreateElement("low");
					el2.SetAttribute("value",EffectiveDateLow.Value.ToString("yyyyMMdd"));
					el.AppendChild(el2);
				}
				if(EffectiveDateHigh.HasValue)
				{
					el2 = doc.CreateElement("high");
					el2.SetAttribute("value",EffectiveDateHigh.Value.ToString("yyyyMMdd"));
					el.AppendChild(el2);
				}
				list.AppendChild(el);
			}
			if(!String.IsNullOrEmpty(Text))
			{
				el = doc.CreateElement("text");
				if(el != null)
				{
					el.InnerText = Text;
					list.AppendChild(el);
				}
			}	
			if(TemplateId != null)
			{
				nfrag = TemplateId.CreateXmlFragment(doc);
				if(nfrag != null)
					list.AppendChild(nfrag);
			}

			// assignedEntity is attached before it is filled; later appends go straight into the
			// fragment.
			XmlElement performer = doc.CreateElement("assignedEntity");

			list.AppendChild(performer);
			if(Code != null)
			{
				nfrag  =Code.CreateXmlFragment(doc);
				if(nfrag != null)
					performer.AppendChild(nfrag);
			}
			// The node form also names the status element statusCode, matching the string form.
			if(StatusCode != null)
			{
				nfrag = StatusCode.CreateXmlFragment(doc,"statusCode");
				if(nfrag != null)
					performer.AppendChild(nfrag);
			}
            // The same renaming applies as in the string form: an id with no node name becomes
            // "id" on the caller's object.
            if((this.IDs != null) && (this.IDs.Count > 0))
				foreach(InstanceIdentifier id in IDs)
				{
					if(String.IsNullOrEmpty(id.NodeName))
						id.NodeName = "id";
					XmlNode idNode = id.CreateXmlFragment(doc);
					if(idNode != null)
						performer.AppendChild(idNode);
				}
            if ((this.Addresses != null) && (this.Addresses.Count > 0))
                foreach (CdaAddress address in Addresses)
                {
                    XmlNode anode = address.GetXmlFragment(doc);
                    if (anode != null)
                        performer.AppendChild(anode);
                }
            if((this.Telecoms != null) && (this.Telecoms.Count > 0))
				foreach (CdaTelecom telecom in Telecoms)
				{
					XmlNode tNode = telecom.GetXmlFragment(doc);
					if(tNode != null)
						performer.AppendChild(tNode);
					}
            
			// In this node form assignedPerson is always appended, and it stays empty when Person
			// is null.
			XmlNode assignedPerson = doc.CreateElement("assignedPerson");
			performer.AppendChild(assignedPerson);

			// The name holds given before family, and each part is added only if it is non-empty.
			if(Person != null)
			{
				el = doc.CreateElement("name");
				if(el != null)
				{
					if(!String.IsNullOrEmpty(Person.FirstName))
					{
						XmlNode given = doc.CreateElement("given");
						given.InnerText = Person.FirstName;
						el.AppendChild(given);
					}
					if(!String.IsNullOrEmpty(Person.Name))
					{
						XmlNode family = doc.CreateElement("family");
						family.InnerText = Person.Name;
						el.AppendChild(family);
					}
					assignedPerson.AppendChild(el);
				}
			}
			// Here the organisation is written under the element name "representedOrganization".
			if(AdditionalOrganisation != null)
			{
				nfrag = AdditionalOrganisation.CreateXmlFragment(doc,"representedOrganization");
				if(nfrag != null)
					performer.AppendChild(nfrag);
			}
			// The returned fragment's single child is the element named by nodeName.
			return xdoc;
		}

		#endregion	
	}
}
