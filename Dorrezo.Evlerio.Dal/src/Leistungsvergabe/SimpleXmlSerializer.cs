/*
 * Turns lists of business objects, or arrays of plain values, into XML strings. Every method
 * writes the same shape: one root element holding one child element per item, with the item's
 * values as attributes. Each method runs on its own XmlWriter over a fresh StringBuilder, so no
 * state is shared between calls. With default writer settings the string begins with an XML
 * declaration that names utf-16. A null list or array throws in the foreach, and an empty one
 * gives a bare root such as <AdditionList />.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;

namespace Dorrezo.Evlerio.Dal.Leistungsvergabe
{
	/// <summary>
	/// A very simple xml serializer for very simple structures.
	/// </summary>
	static class SimpleXmlSerializer
	{
		public static string Serialize
			(IList<LeistungsZusatz> list)
		{
			var
				builder = new StringBuilder();
			// The using block disposes the writer before the builder is read, so all output is
			// complete when ToString runs.
			using (var
				xml = XmlWriter.Create(builder))
			{
				xml.WriteStartElement("AdditionList");
				foreach (LeistungsZusatz
					item in list)
				{
					xml.WriteStartElement("Addition");
					xml.WriteAttributeString("position", item.GroupPosition.ToString());
					// The cast writes the enum's numeric value, not its member name.
					xml.WriteAttributeString("key", ((int)item.Zusatzangabe).ToString());
					xml.WriteAttributeString("value", item.Zusatztext);
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
				xml.Flush();
			}
			return builder.ToString();
		}


		/// <summary>
		/// Writes the chain of services: each entry gives its gnr, its count and its zusatz.
		/// </summary>
		public static string Serialize
			(IList<LeistungsketteEintrag> list)
		{
			var
				builder = new StringBuilder();
			using (var
				xml = XmlWriter.Create(builder))
			{
				xml.WriteStartElement("Leistungskette");
				foreach (LeistungsketteEintrag
					item in list)
				{
					xml.WriteStartElement("Leistung");
					xml.WriteAttributeString("gnr", item.FK5001);
					xml.WriteAttributeString("count", item.Quantity.ToString());
					xml.WriteAttributeString("zusatz", item.Zusatzangabe);
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
				xml.Flush();
			}
			return builder.ToString();
		}


		public static string SerializeAsAttribute
			(string[] items, string rootName, string nodeName, string attrName)
		{
			// An empty name is rejected as well as null, since an element or attribute needs a
			// non-empty name; items itself is not checked.
			if (String.IsNullOrEmpty(rootName)) throw new ArgumentNullException("rootName"); if (String.IsNullOrEmpty(nodeName)) throw new ArgumentNullException("nodeName"); if (String.IsNullOrEmpty(attrName)) throw new ArgumentNullException("attrName");
			var
				builder = new StringBuilder();
			using (var
				xml = XmlWriter.Create(builder))
			{
				xml.WriteStartElement(rootName);
				foreach (string
					item in items)
				{
					xml.WriteStartElement(nodeName);
					// Each string becomes its own element, so the array {"a","b"} with names R, N,
					// A gives <R><N A="a" /><N A="b" /></R>.
					xml.WriteAttributeString(attrName, item);
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
				xml.Flush();
			}
			return builder.ToString();
		}


		public static string SerializeAsAttribute
			(long[] items, string rootName, string nodeName, string attrName)
		{
			if (String.IsNullOrEmpty(rootName)) throw new ArgumentNullException("rootName"); if (String.IsNullOrEmpty(nodeName)) throw new ArgumentNullException("nodeName"); if (String.IsNullOrEmpty(attrName)) throw new ArgumentNullException("attrName");
			var
				builder = new StringBuilder();
			using (var
				xml = XmlWriter.Create(builder))
			{
				xml.WriteStartElement(rootName);
				foreach (long
					item in items)
				{
					xml.WriteStartElement(nodeName);
					// The long goes through ToString with the current culture.
					xml.WriteAttributeString(attrName, item.ToString());
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
				xml.Flush();
			}
			return builder.ToString();
		}


		public static string Serialize
			(IList<Leistung> list)
		{
			var
				builder = new StringBuilder();
			using (var
				xml = XmlWriter.Create(builder))
			{
				xml.WriteStartElement("Leistungen");
				foreach (Leistung
					item in list)
				{
					xml.WriteStartElement("Leistung");
					xml.WriteAttributeString("LeistungId", item.LeistungId.ToString());
					xml.WriteAttributeString("ScheinId", item.ScheinId.ToString());
					xml.WriteAttributeString("PatientVisitId", item.PatientVisitId.ToString());
					xml.WriteAttributeString("CareProviderId", item.CareProviderId.ToString());
					// The invariant culture keeps the layout fixed on any locale: eight digits of
					// year, month and day, a space, then 24-hour time.
					xml.WriteAttributeString("VergabeDatum", (item.Date.ToString("yyyyMMdd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo)));
					// Written as the enum's numeric value.
					xml.WriteAttributeString("FK4121", ((int)item.FK4121).ToString());
					xml.WriteAttributeString("FK5001", item.FK5001);
					xml.WriteAttributeString("Anzahl", item.Quantity.ToString());
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
				xml.Flush();
			}
			return builder.ToString();
		}


		public static string Serialize
			(IList<RegelZiffer> list, Guid regelId)
		{
			var
				builder = new StringBuilder();
			using (var
				xml = XmlWriter.Create(builder))
			{
				xml.WriteStartElement("Regel");
				foreach (RegelZiffer
					item in list)
				{
					xml.WriteStartElement("Ziffer");
					xml.WriteAttributeString("Id", item.Id.ToString());
					// The same regelId is repeated on every child, so each row carries its parent
					// rule.
					xml.WriteAttributeString("RegelId", regelId.ToString());
					xml.WriteAttributeString("GebuehrennummerId", item.GebuehrenzifferId.ToString());
					// Bool.ToString writes "True" or "False", with a capital first letter.
					xml.WriteAttributeString("Delete", item.Deleted.ToString());
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
				xml.Flush();
			}
			return builder.ToString();
		}


		public static string Serialize
			(IList<PflichtZusatzangabe> list, Guid parentId)
		{
			var
				builder = new StringBuilder();
			using (var
				xml = XmlWriter.Create(builder))
			{
				xml.WriteStartElement("Zusaetze");
				foreach (PflichtZusatzangabe
					item in list)
				{
					xml.WriteStartElement("Zusatz");
					xml.WriteAttributeString("Id", item.Id.ToString());
					// As in the rule list, parentId is copied onto every child element.
					xml.WriteAttributeString("ParentId", parentId.ToString());
					xml.WriteAttributeString("ZusatzangabeId", item.ZusatzangabeId.ToString());
					xml.WriteAttributeString("Delete", item.Deleted.ToString());
					xml.WriteEndElement();
				}
				xml.WriteEndElement();
				xml.Flush();
			}
			return builder.ToString();
		}
	}
}
