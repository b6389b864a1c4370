/*
 * Static helpers that read and write System.Xml DOM nodes. Lookups scan only direct element
 * children and compare each child's qualified Name exactly; the first match wins unless a method
 * collects all matches. Reads fall back to "", 0, false, null or DateTime.MinValue instead of
 * throwing when a child or attribute is missing. Many helpers read the attribute "V" by default.
 * Value matching normalizes both sides with NormalizeValue and lets a trailing '*' turn equality
 * into a substring test; the CheckElementForExValue overloads gather children's values through
 * GetListOfElementValues and test each with CheckValues.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Common.Cda
{
    public sealed class XmlUtil
    {
        /// <summary>
        /// Updates the attribute if the node already has it, otherwise creates it through doc and
        /// appends it; either way the returned attribute is the one now on the node. doc should be
        /// the document that owns node.
        /// </summary>
        public static XmlAttribute SetXmlAttribute(XmlDocument doc, XmlNode node, string name, string val)
        {
            if (node.Attributes[name] == null)
            {
                XmlAttribute attr = doc.CreateAttribute(name);
                attr.Value = val;
                node.Attributes.Append(attr);

                return attr;
            }
            else
            {
                node.Attributes[name].Value = val;
                return node.Attributes[name];
            }
        }

        /// <summary>
        /// Writes each namespace node found to the debug log; errors from the query or the loop are
        /// caught and logged at debug level, not rethrown.
        /// </summary>
        public static void DumpXmlNamespaces(ILog ilog, XmlDocument doc)
        {
            try
            {
                // Keeps only namespace nodes whose value is not already in scope on the parent
                // element, so each namespace is logged where it is first declared rather than once
                // for every descendant.
                XmlNodeList namespaceNodes =
                    doc.SelectNodes("//namespace::*[not(. = ../../namespace::*)]");

                foreach (XmlNode node in namespaceNodes)
                {
                    ilog.Debug("DumpXmlNamespaces():" + node.InnerXml);
                }
            }
            catch (Exception ex)
            {
                ilog.Debug("Could not dump XmlNamespaces", ex);
            }
        }

        /// <summary>
        /// Normalizes both sides with special symbols removed, then compares them, so argument
        /// order matters: only the second argument acts as a pattern. A null on either side throws
        /// in NormalizeValue.
        /// </summary>
        public static bool CheckValues(string v,string v1)
        {
            bool ret = false;
            v = NormalizeValue(v);
            v1 = NormalizeValue(v1);

            // Every '*' is removed, not only the last one, and the rest may occur anywhere in v: v
            // "Ibu-Profen 400" and v1 "ibuprofen*" give "ibuprofen400" and "ibuprofen", a match.
            if (v1.EndsWith("*"))
            {
                ret = v.Contains(v1.Replace("*", ""));
            }
            else
            {
                ret = v.Equals(v1);
            }

            return ret;
        }

        /// <summary>
        /// Returns the first direct child whose qualified name matches, or null. Only element
        /// children are read, so text and comment children are skipped.
        /// </summary>
        public static XmlElement GetElement(XmlElement Element, string ElementName)
        {
            XmlElement ret = null;

            if (Element != null)
                if (Element.HasChildNodes)
                {
                    foreach (XmlElement cnElement in Element.SelectNodes("*"))
                    {
                        if (cnElement.Name == ElementName)
                        {
                            ret = cnElement;
                            break;
                        }
                    }
                }

            return ret;
        }

        /// <summary>
        /// The element's stored value is the second argument to CheckValues, so a stored value
        /// ending in '*' matches any SearchValue containing its stem. A null Element throws,
        /// because GetListOfElementValues does not check for null.
        /// </summary>
        public static bool CheckElementForExValue(XmlElement Element, string ElementName, string SearchValue)
        {
            bool ret = false;

            List<string> liValues = GetListOfElementValues(Element, ElementName);

            if (liValues.Count > 0)
            {
                foreach (string val in liValues)
                {
                    ret = XmlUtil.CheckValues(SearchValue, val);
                    if (ret)
                    {
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The outer loop runs over the search terms and the inner loop over the element's values;
        /// the first hit ends both loops. An empty search list gives false.
        /// </summary>
        public static bool CheckElementForExValue(XmlElement Element, string ElementName, List<string> SearchValue)
        {
            bool ret = false;

            List<string> liValues = GetListOfElementValues(Element, ElementName);

            if (liValues.Count > 0)
            {
                foreach (string sSearch in SearchValue)
                {
                    foreach (string val in liValues)
                    {
                        ret = XmlUtil.CheckValues(sSearch, val);
                        if (ret)
                        {
                            break;
                        }
                    }
                    if (ret)
                    {
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Works like the list overload and also reports which search term matched. When no term
        /// matches, MatchingValue is "". When several terms match, the one earliest in the list is
        /// reported.
        /// </summary>
        public static bool CheckElementForExValue(XmlElement Element, string ElementName, List<string> SearchValue, out string MatchingValue)
        {
            bool ret = false;
            string retVal = string.Empty;

            List<string> liValues = GetListOfElementValues(Element, ElementName);

            if (liValues.Count > 0)
            {
                foreach (string sSearch in SearchValue)
                {
                    foreach (string val in liValues)
                    {
                        ret = XmlUtil.CheckValues(sSearch, val);
                        if (ret)
                        {
                            // This stores the caller's term as given, not its normalized form.
                            retVal = sSearch;
                            break;
                        }
                    }
                    if (ret)
                    {
                        break;
                    }
                }
            }

            MatchingValue = retVal;

            return ret;
        }

        /// <summary>
        /// Uses the same scan as GetElement, so the result equals GetElement(...) != null; a null
        /// Element gives false.
        /// </summary>
        public static bool ExistsElement(XmlElement Element, string ElementName)
        {
            bool ret = false;

            if (Element != null)
            {
                if (Element.HasChildNodes)
                {
                    foreach (XmlElement cnElement in Element.SelectNodes("*"))
                    {
                        if (cnElement.Name == ElementName)
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Only the first child with that name is checked; a later sibling with the same name that
        /// carries the attribute still gives false.
        /// </summary>
        public static bool ExistElementAttribute(XmlElement Element, string ElementName, string AttributeName)
        {
            bool ret = false;

            XmlElement e = null;
            if (Element != null)
                e = GetElement(Element, ElementName);

            if (e != null)
                ret = e.HasAttribute(AttributeName);

            return ret;
        }

        /// <summary>
        /// Tests the default attribute "V".
        /// </summary>
        public static bool ExistElementAttribute(XmlElement Element, string ElementName)
        {
            bool ret = false;

            XmlElement e = null;
            if (Element != null)
                e = GetElement(Element, ElementName);

            if (e != null)
                ret = e.HasAttribute("V");

            return ret;
        }

        /// <summary>
        /// Returns "" rather than null when the element is null or the attribute is absent, so
        /// callers can test Length directly. An attribute that is present but empty also gives "".
        /// </summary>
        public static string GetAttribute(XmlElement Element, string AttributeName)
        {
            string ret = string.Empty;

            if (Element != null)
                if (Element.HasAttributes)
                    if (Element.HasAttribute(AttributeName))
                        ret = Element.GetAttribute(AttributeName);

            return ret;
        }

        /// <summary>
        /// bool.TryParse accepts only "true" or "false", ignoring case; anything else, such as "1"
        /// or "", gives false.
        /// </summary>
        public static bool GetAttributeBool(XmlElement Element, string AttributeName)
        {
            bool ret = false;
            bool.TryParse(XmlUtil.GetAttribute(Element,AttributeName), out ret);
            return ret;
        }

        /// <summary>
        /// A missing or unparsable attribute gives DateTime.MinValue (see ParseDate).
        /// </summary>
        public static DateTime GetAttributeDateTime(XmlElement Element, string AttributeName)
        {
            return ParseDate(XmlUtil.GetAttribute(Element, AttributeName));
        }

        /// <summary>
        /// Thousands separators are not handled: "1.234,5" becomes "1.234.5", which fails to parse
        /// and gives 0.
        /// </summary>
        public static double GetAttributeDouble(XmlElement Element, string AttributeName)
        {
            double ret = 0;
            // Commas become dots before parsing with the invariant culture, so "1.5" and "1,5"
            // both read as 1.5 under any culture. Unparsable input gives 0.
            double.TryParse(XmlUtil.GetAttribute(Element, AttributeName).Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out ret);
            return ret;
        }

        /// <summary>
        /// Parses with the current culture; a missing attribute, a decimal such as "1.5" or a value
        /// beyond Int32 range gives 0.
        /// </summary>
        public static int GetAttributeInt(XmlElement Element, string AttributeName)
        {
            int ret = 0;
            int.TryParse(XmlUtil.GetAttribute(Element, AttributeName), out ret);
            return ret;
        }

        /// <summary>
        /// A value beyond Int64 range, or one that does not parse, gives 0.
        /// </summary>
        public static Int64 GetAttributeLong(XmlElement Element, string AttributeName)
        {
            Int64 ret = 0;
            Int64.TryParse(XmlUtil.GetAttribute(Element, AttributeName), out ret);
            return ret;
        }

        /// <summary>
        /// Reads the attribute from the first child with that name. An empty element or attribute
        /// name, or a missing child, gives "".
        /// </summary>
        public static string GetAttributeValueOf(XmlElement Element, string ElementName,string AttributeName)
        {
            string ret = string.Empty;

            if (Element != null)
                if (ElementName.Length > 0 && AttributeName.Length > 0)
                    ret = XmlUtil.GetAttribute(XmlUtil.GetElement(Element, ElementName), AttributeName);

            return ret;
        }

        /// <summary>
        /// Reads the default attribute "V".
        /// </summary>
        public static string GetAttributeValueOf(XmlElement Element, string ElementName)
        {
            return GetAttributeValueOf(Element, ElementName, "V");
        }

        /// <summary>
        /// Returns null, not an empty list, when no child matches or the first matching child has
        /// no children. The returned list holds every node type, text included.
        /// </summary>
        public static XmlNodeList GetChildElementsOf(XmlElement Element, string ElementName)
        {
            XmlNodeList ret = null;

            if (Element != null)
                if (Element.HasChildNodes)
                {
                    foreach (XmlElement cnElement in Element.SelectNodes("*"))
                    {
                        if (cnElement.Name == ElementName)
                        {
                            // The loop breaks even when the match is empty, so later siblings with
                            // the same name are never tried.
                            if (cnElement.HasChildNodes)
                                ret = cnElement.ChildNodes;
                            break;
                        }
                    }
                }

            return ret;
        }

        /// <summary>
        /// Collects every matching direct child in document order; the result is an empty list when
        /// none match, never null.
        /// </summary>
        public static List<XmlElement> GetElementsOf(XmlElement Element, string ElementName)
        {
            List<XmlElement> ret = new List<XmlElement>();

            if (Element != null)
                if (Element.HasChildNodes)
                {
                    foreach (XmlElement cnElement in Element.SelectNodes("*"))
                    {
                        if (cnElement.Name == ElementName)
                        {
                            ret.Add(cnElement);
                        }
                    }
                }

            return ret;
        }

        /// <summary>
        /// Reads "V" from each child with that name and skips empty values. Element must not be
        /// null.
        /// </summary>
        public static List<string> GetListOfElementValues(XmlElement Element, string ElementName)
        {
            List<string> ret = new List<string>();

            foreach (XmlElement ce in Element.SelectNodes("*"))
            {
                if (ce.Name == ElementName)
                {
                    string se = XmlUtil.GetAttribute(ce, "V");
                    if (se.Length > 0)
                    {
                        // Without special-symbol removal: "Aspirin® Pro-Forte" becomes
                        // "aspirin®proforte", and ® is kept until CheckValues normalizes again.
                        se = XmlUtil.NormalizeValue(se, false);
                        ret.Add(se);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Same as the overload above, but reads the given attribute instead of "V".
        /// </summary>
        public static List<string> GetListOfElementValues(XmlElement Element, string ElementName, string AttributeName)
        {
            List<string> ret = new List<string>();

            foreach (XmlElement ce in Element.SelectNodes("*"))
            {
                if (ce.Name == ElementName)
                {
                    string se = XmlUtil.GetAttribute(ce, AttributeName);
                    if (se.Length > 0)
                    {
                        se = XmlUtil.NormalizeValue(se, false);
                        ret.Add(se);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Here the caller's value is the pattern: value "abc*" matches a V of "xAbc-1", because
        /// "xabc1" contains "abc". Returns null when no child matches.
        /// </summary>
        public static XmlElement GetElementWithValue(XmlElement Element, string ElementName, string value)
        {
            XmlElement ret = null;

            foreach (XmlElement ce in Element.SelectNodes("*"))
            {
                if (ce.Name.Equals(ElementName))
                {
                    if (XmlUtil.CheckValues(XmlUtil.GetAttribute(ce,"V"), value))
                    {
                        ret = ce;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// InnerText joins all descendant text of the first matching child; the result is "" when
        /// none matches.
        /// </summary>
        public static string GetInnerTextOf(XmlElement Element,string ElementName)
        {
            string ret = string.Empty;

            foreach (XmlElement ce in Element.SelectNodes("*"))
            {
                if (ce.Name.Equals(ElementName))
                {
                    ret = ce.InnerText;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes ®, © and ™ as well.
        /// </summary>
        public static string NormalizeValue(string value)
        {
            return NormalizeValue(value,true);
        }

        /// <summary>
        /// Removes only the plain space character, not tabs or other whitespace. ToLower uses the
        /// current culture. A null value throws.
        /// </summary>
        public static string NormalizeValue(string value,bool ReplaceSpecial)
        {
            value = value.ToLower().Replace(" ", "");
            value = value.Replace("-", "");
            if (ReplaceSpecial) { 
                value = value.Replace("®", "");
                value = value.Replace("©", "");
                value = value.Replace("™", "");
            }

            return value;
        }

        /// <summary>
        /// Null, empty or unparsable input gives DateTime.MinValue.
        /// </summary>
        public static DateTime ParseDate(string s)
        {
            DateTime ret = System.DateTime.MinValue;

                if (!string.IsNullOrEmpty(s))
                { 
                // The culture-aware parse runs first. Only if it fails are the compact forms
                // tried: input longer than 8 characters must be exactly yyyyMMddHHmmss, otherwise
                // yyyyMMdd, so a 12-digit string fails both.
                if (!DateTime.TryParse(s, out ret))
                    { 
                    // wenn die konvertierung ausfäll diese nachschieben
                    if (s.Length > 8)
                        DateTime.TryParseExact(s, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out ret);
                    else
                        DateTime.TryParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out ret);
                    }
                }
           

            return ret;
        }
    }
}
