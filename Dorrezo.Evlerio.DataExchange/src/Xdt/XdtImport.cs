using System.Xml.XPath;
using System.Xml;
using Dorrezo.Evlerio.DataExchange.Names;

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
	/// <summary>
	/// Class for import of xdt interface files
	/// </summary>
	internal class XdtImport : Import
	{
		#region members

		private XdtMapper _Mapper;

		#endregion

		#region constructor
		/// <summary>
		/// Constructor set init attributes
		/// </summary>
		/// <param name="source">URL to file</param>
		/// <param name="mappingFile">location of mappingfile</param>
		/// <param name="delete">if URL source has to be delete
		/// if set true and file is empty, the file will be deleted</param>
		internal XdtImport(string source, string mappingFile, bool delete)
		{
			// The mapping file is read before the mapper opens the source, so a bad mapping file
			// fails before the source file is touched.
			MappingDefinition mappingDefinition = new MappingDefinition(mappingFile);
			_Mapper = new XdtMapper(source, mappingDefinition, delete);
		}
		#endregion

		#region ImportBase
		/// <summary>
		/// Executes the Xdt import
		/// </summary>
		public override void Start()
		{
		    // Loops until the mapper returns null and then passes null once to SetNode, which
		    // marks the end of the data for the base class.
		    while (true)
		    {
                StructuredDataCollection sdc = _Mapper.GetNext();
                // get next record
                if (sdc == null)
                {   // end of file
                    SetNode(null);
                    break;
                }
                SetNode(GenerateXml(sdc));
            }
		}

        /// <summary>
        /// Executes the Xdt import
        /// </summary>
        public override IXPathNavigable StartWithReturnValue()
        {
            // Reads one record per call; at end of file it also calls SetNode(null) and returns
            // null.
            StructuredDataCollection sdc = _Mapper.GetNext();
            // get next record
            if (sdc == null)
            {   // end of file
                SetNode(null);
            }
            else
            {
                return (GenerateXml(sdc));
            }
            return null;
        }
        #endregion

		#region private methods

		/// <summary>
		/// Serializing the source data to an xml structure
		/// </summary>
		/// <param name="data">The source data as a tree</param>
		/// <returns>An xml document ready for transformation</returns>
		private static IXPathNavigable GenerateXml(StructuredDataCollection data)
		{
			XmlDocument doc = new XmlDocument();
			AddChild(doc, doc, data);
			return doc;
		}

		/// <summary>
		/// Adding recursively source data childs as xml childs to the xml document
		/// </summary>
		/// <param name="doc">The xml document</param>
		/// <param name="current">the xml parent element respectively node</param>
		/// <param name="data">The source data as a tree</param>
		private static void AddChild(XmlDocument doc, XmlNode current, StructuredDataCollection data)
		{
			if (data == null)
			{
				return;
			}
			// Record names are passed through XmlConvert.EncodeName because xDT names may hold
			// characters that are not allowed in XML element names.
			XmlNode child = doc.CreateNode(XmlNodeType.Element, XmlConvert.EncodeName(data.Name), "");
			// add node with value
			current.AppendChild(child);
			// append node with attribute
			XmlAttributeCollection xmlAttributeCollection = child.Attributes;
			// Every element gets a value and a line-number attribute, even when the value is
			// empty, so later lookups can rely on both being present.
			XmlAttribute valueAttr = doc.CreateAttribute(XmlNames.Value);
			valueAttr.InnerText = data.Value;
			xmlAttributeCollection.Append(valueAttr);

			XmlAttribute lineAttr = doc.CreateAttribute(XmlNames.LineNumber);
			lineAttr.InnerText = data.LineNumber.ToString(System.Globalization.CultureInfo.InvariantCulture);
			xmlAttributeCollection.Append(lineAttr);
			
			foreach (StructuredDataCollection child2 in data.Childs)
			{
				AddChild(doc, child, child2);
			}
		}

		#endregion
	}




}
