/*
 * Reads and writes lists of GdtProcedureType as XML: a GdtProcedures root holding one Procedure
 * element per entry, each with a load attribute and IndentName, DisplayName, ValidFrom and Type
 * children. The public ReadXml overloads open an XmlTextReader over a path or a stream and pass it
 * to the private streaming ReadXml. The GetGdtProcedureType overloads instead load a whole
 * XmlDocument and build a single procedure through LoadProcedureType, chosen by its Type text.
 * WriteXml writes the same element names in the same order and puts Type last, because the
 * streaming reader adds a procedure to its list only when it reaches Type.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Client.Services.Gdt
{
    /// <summary>
    /// Static helper class for serializing a list of <see cref="GdtProcedureType"/> to xml.
	/// </summary>
	public static class SerializeGdtProcedureType
    {
        #region Public

        /// <summary>
        /// Serialises a xml file to <see cref="GdtProcedureType"/>
        /// </summary>
        /// <param name="url">path to xml file</param>
        /// <returns></returns>
        public static List<GdtProcedureType> ReadXml(string url)
        {
            XmlTextReader reader = new XmlTextReader(url);
            try
            {
                // The private reader already wraps its errors in Exception, so the catch-all below
                // wraps them again; the original error is the InnerException of the
                // InnerException.
                return ReadXml(reader);
            }
            catch (XmlException exc)
            {
                throw new Exception(exc.Message, exc);
            }
            catch (FileNotFoundException exc)
            {
                throw new Exception(exc.Message, exc);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message, exc);
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Reads a xml from a stream
        /// </summary>
        /// <param name="input">Stream containing the xml data</param>
        /// <returns></returns>
        public static List<GdtProcedureType> ReadXml(Stream input)
        {
            XmlTextReader reader = new XmlTextReader(input);
            try
            {
                return ReadXml(reader);
            }
            catch (XmlException exc)
            {
                throw new Exception(exc.Message, exc);
            }
            catch (FileNotFoundException exc)
            {
                throw new Exception(exc.Message, exc);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message, exc);
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Writes a list of gdt procedures to file
        /// </summary>
        /// <param name="path"></param>
        /// <param name="procedures"></param>
        public static void WriteXml(string path, List<GdtProcedureType> procedures)
        {
            // This creates or overwrites the file at path, as UTF-8 with indentation; it runs
            // before the try, so a failure to open propagates unwrapped and there is nothing to
            // close.
            XmlTextWriter writer = new XmlTextWriter(path, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            try
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("GdtProcedures");

                foreach (GdtProcedureType proc in procedures)
                {
                    writer.WriteStartElement("Procedure");
                    // Only isDynamic is written as "dynamic"; every other Load value is written as
                    // "static".
                    writer.WriteAttributeString("load", proc.Load == GdtProcedureType.LoadAttribute.isDynamic ? "dynamic" : "static");
                    // The element is spelled IndentName while the property is IdentName; both
                    // readers match this exact spelling, so renaming it here alone would stop
                    // IdentName being read back.
                    writer.WriteElementString("IndentName", proc.IdentName);
                    writer.WriteElementString("DisplayName", proc.DisplayName);
                    // ToShortDateString uses the current culture and drops the time of day, and
                    // the readers parse with Convert.ToDateTime, also current culture, so a value
                    // read back lands at midnight and a file written under one culture may not
                    // parse under another.
                    writer.WriteElementString("ValidFrom", proc.ValidFrom.ToShortDateString());
                    // Type goes last because the streaming reader adds the entry to its result
                    // when it meets Type.
                    writer.WriteElementString("Type", proc.Type);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            finally
            {
                writer.Close();
            }
        }

        /// <summary>
        /// Returns the gdt procedureType for a given type value
        /// </summary>
        /// <param name="type">GDT_318, GDT_202, GDT_212 ...</param>
        /// <param name="url">Path to GDT Procedure Specs</param>
        /// <returns></returns>
        public static GdtProcedureType GetGdtProcedureType(string type, string url)
        {
            XmlDocument doc = new XmlDocument();
            // The whole document is loaded into memory, and nothing on this path wraps errors, so
            // XmlException, I/O and date-format exceptions reach the caller unchanged.
            doc.Load(url);

            return GetGdtProcedureType(type, doc);
        }

        /// <summary>
        /// Returns the gdt procedureType for a given type value
        /// </summary>
        /// <param name="type">GDT_318, GDT_202, GDT_212 ...</param>
        /// <param name="input">Stream that contains the xml of the gdtprocedures</param>
        /// <returns></returns>
        public static GdtProcedureType GetGdtProcedureType(string type, Stream input)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(input);

            return GetGdtProcedureType(type, doc);
        }
        #endregion

        #region Private

        /// <summary>
        /// Helperfunction for Reading Xml with XmlReader
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private static GdtProcedureType LoadProcedureType(XmlNode node)
        {
            GdtProcedureType result = new GdtProcedureType();
            if (node.HasChildNodes)
            {
                // Only the four known child names are used; any other child element is ignored by
                // the switch.
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    switch (childNode.LocalName)
                    {
                        case "IndentName":
                            result.IdentName = childNode.InnerText;
                            break;
                        case "DisplayName":
                            result.DisplayName = childNode.InnerText;
                            break;
                        case "ValidFrom":
                            result.ValidFrom = Convert.ToDateTime(childNode.InnerText);
                            // This reader sets Load when ValidFrom is present, honouring a "load"
                            // attribute of "static" and otherwise treating the procedure as
                            // isDynamic.
                            XmlAttribute loadAttr = node.Attributes != null ? node.Attributes["load"] : null;
                            result.Load = loadAttr != null && loadAttr.Value == "static"
                                ? GdtProcedureType.LoadAttribute.isStatic
                                : GdtProcedureType.LoadAttribute.isDynamic;
                            break;
                        case "Type":
                            result.Type = childNode.InnerText;
                            break;
                    }
                }
            }
            else
            {
                throw new Exception("Ungültiges XML Format");
            }
            return result;
        }

        /// <summary>
        /// Helperfunction for Reading Xml with XmlTextReader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private static List<GdtProcedureType> ReadXml(XmlTextReader reader)
        {
            // A DOCTYPE in the input makes Read throw XmlException, which is rethrown below
            // wrapped in Exception.
            reader.DtdProcessing = DtdProcessing.Prohibit;
            List<GdtProcedureType> procedures = new List<GdtProcedureType>();
            // This holds the Procedure being filled and stays null until the first Procedure
            // element, so a field element before it throws NullReferenceException, which is
            // rethrown wrapped.
            GdtProcedureType type = null;
            try
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        switch (reader.LocalName)
                        {
                            case "Procedure":
                                type = new GdtProcedureType();
                                // If the load attribute is missing or is neither "static" nor
                                // "dynamic", Load keeps the value GdtProcedureType starts with;
                                // LoadProcedureType instead falls back to isDynamic when ValidFrom
                                // is present.
                                if (reader.GetAttribute("load") == "static")
                                    type.Load = GdtProcedureType.LoadAttribute.isStatic;
                                else if (reader.GetAttribute("load") == "dynamic")
                                    type.Load = GdtProcedureType.LoadAttribute.isDynamic;
                                break;
                            case "IndentName":
                                type.IdentName = reader.ReadString();
                                break;
                            case "DisplayName":
                                type.DisplayName = reader.ReadString();
                                break;
                            case "ValidFrom":
                                type.ValidFrom = Convert.ToDateTime(reader.ReadString());
                                break;
                            case "Type":
                                type.Type = reader.ReadString();
                                // Adding here means a Procedure with two Type children appears
                                // twice in the list as the same object.
                                procedures.Add(type);
                                break;
                        }
                    }
                }
            }
            catch (XmlException exc)
            {
                throw new Exception(exc.Message, exc);
            }
            catch (FileNotFoundException exc)
            {
                throw new Exception(exc.Message, exc);
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message, exc);
            }
            // A document with no Procedure entries gives an empty list, not null.
            return procedures;
        }

        /// <summary>
        /// Helperfunction to convert node to GdtProcedureType
        /// </summary>
        /// <param name="type"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        private static GdtProcedureType GetGdtProcedureType(string type, XmlDocument doc)
        {
            Gdt.GdtProcedureType gdtProcedureType = null;
            // GetElementsByTagName finds Type elements at any depth, not only under Procedure, so
            // the parent passed on is whatever element encloses the match.
            XmlNodeList nodes = doc.GetElementsByTagName("Type");

            foreach (XmlNode node in nodes)
            {
                // The match is exact and case-sensitive, surrounding whitespace included, and the
                // loop does not stop at a hit; when several procedures share a type the last in
                // document order is returned, and null is returned when none match.
                if (node.InnerText == type)
                {
                    gdtProcedureType = SerializeGdtProcedureType.LoadProcedureType(node.ParentNode);
                }
            }

            return gdtProcedureType;
        }
        #endregion
    }
}
