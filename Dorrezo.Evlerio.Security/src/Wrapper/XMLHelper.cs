/*
 * Reads values out of XmlElement trees for the rule wrappers. It finds direct child elements by
 * exact name and reads attributes, with "V" as the usual value attribute. Missing or unparsable
 * values become empty strings, zero, false or DateTime.MinValue instead of exceptions, and codes
 * are compared after normalization. Lookups only go one level down. CheckValues is the single
 * comparison point: the CheckElementForExValue overloads and GetElementWithValue all call it, with
 * the wildcard on different sides.
 */
using Dorrezo.Evlerio.Client;
using System;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Xml;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// XMLHelper-Funktionen
    /// </summary>
    public static class XMLHelper
    {
        #region public methods
        /// <summary>
        /// v is the value being tested and v1 the pattern; both pass through NormalizeValue with
        /// special-sign removal, so neither may be null.
        /// </summary>
        public static bool CheckValues(string v, string v1)
        {
            bool result = false;


            v = NormalizeValue(v);
            v1 = NormalizeValue(v1);

            // A trailing asterisk turns the pattern into a contains test after every asterisk is
            // removed, so a match can sit anywhere: "ABC-123" against "abc*" normalizes to
            // "abc123" and "abc" and matches, as would "xabc". Without an asterisk the normalized
            // strings must be equal.
            if (v1.EndsWith("*"))
            {
                result = v.Contains(v1.Replace("*", ""));
            }
            else
            {
                result = v.Equals(v1);
            }

            return result;
        }

        public static XmlElement GetElement(XmlElement Element, string ElementName)
        {
            XmlElement result = null;

            if (Element != null)
                if (Element.HasChildNodes)
                {
                    // Non-element children are skipped, here and in the other child loops, so a
                    // text or comment child node does not throw InvalidCastException.
                    foreach (XmlElement node in Element.SelectNodes("*"))
                    {
                        // Name is the qualified name, so a prefixed element only matches a
                        // prefixed ElementName; the first match wins.
                        if (node.Name == ElementName)
                        {
                            result = node;
                            break;
                        }
                    }
                }

            return result;
        }

        public static bool CheckElementForExValue(XmlElement Element, string ElementName, string SearchValue)
        {
            bool result = false;
            // The element's V values come back already normalized and are used as patterns, so a
            // stored value ending in "*" acts as a wildcard against SearchValue.
            List<string> checkValues = GetListOfElementValues(Element, ElementName);

            if (checkValues.Count > 0)
            {
                foreach (string Value in checkValues)
                {
                    result = CheckValues(SearchValue, Value);

                    if (result)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        public static bool CheckElementForExValue(XmlElement Element, string ElementName, List<string> SearchValue)
        {
            bool result = false;

            List<string> checkValues = GetListOfElementValues(Element, ElementName);

            if (checkValues.Count > 0)
            {
                // Search values are tried in list order against each element value, and both loops
                // stop at the first pair CheckValues accepts.
                foreach (string sValue in SearchValue)
                {
                    foreach (string Value in checkValues)
                    {
                        result = CheckValues(sValue, Value);

                        if (result)
                        {
                            break;
                        }
                    }

                    if (result)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        public static bool CheckElementForExValue(XmlElement Element, string ElementName, List<string> SearchValue, out string MatchingValue)
        {
            bool result = false;
            string matchingValue = string.Empty;
            List<string> checkValues = GetListOfElementValues(Element, ElementName);

            if (checkValues.Count > 0)
            {
                foreach (string sValue in SearchValue)
                {
                    foreach (string Value in checkValues)
                    {
                        result = CheckValues(sValue, Value);
                        if (result)
                        {
                            // The reported match is the caller's search value as passed in,
                            // neither normalized nor the element value it matched; it stays empty
                            // when nothing matched.
                            matchingValue = sValue;
                            break;
                        }
                    }
                    if (result)
                    {
                        break;
                    }
                }
            }
            MatchingValue = matchingValue;
            return result;
        }

        public static bool ExistsElement(XmlElement Element, string ElementName)
        {
            bool result = false;

            if (Element != null)
            {
                if (Element.HasChildNodes)
                {
                    // Same lookup as GetElement, returning only whether a match was found.
                    foreach (XmlElement node in Element.SelectNodes("*"))
                    {
                        if (node.Name == ElementName)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        public static bool ExistElementAttribute(XmlElement Element, string ElementName, string AttributeName)
        {
            bool result = false;
            XmlElement element = null;

            if (Element != null)
                element = GetElement(Element, ElementName);

            if (element != null)
                result = element.HasAttribute(AttributeName);

            return result;
        }

        public static bool ExistElementAttribute(XmlElement Element, string ElementName)
        {
            bool result = false;
            XmlElement element = null;

            if (Element != null)
                element = GetElement(Element, ElementName);

            // Only the first child with that name is checked; a later sibling carrying V is not
            // seen.
            if (element != null)
                result = element.HasAttribute("V");

            return result;
        }

        public static string GetAttribute(XmlElement Element, string AttributeName)
        {
            string result = string.Empty;

            // A missing attribute and one present with an empty value both give an empty string,
            // so callers cannot tell them apart.
            if (Element != null)
                if (Element.HasAttributes)
                    if (Element.HasAttribute(AttributeName))
                        result = Element.GetAttribute(AttributeName);

            return result;
        }

        public static bool GetAttributeBool(XmlElement Element, string AttributeName)
        {
            bool result = false;

            // bool.TryParse accepts only "true" or "false" in any letter case, so "1", "yes" or a
            // missing attribute give false.
            bool.TryParse(GetAttribute(Element, AttributeName), out result);

            return result;
        }

        public static DateTime GetAttributeDateTime(XmlElement Element, string AttributeName)
        {
            // Missing or unreadable dates become DateTime.MinValue through ParseDate.
            return XMLHelper.ParseDate(XMLHelper.GetAttribute(Element, AttributeName));
        }

        public static double GetAttributeDouble(XmlElement Element, string AttributeName)
        {
            double result = 0;

            // Commas are turned into dots before parsing with the invariant culture, so "1.5" and
            // "1,5" both parse as 1.5 under any culture.
            double.TryParse(GetAttribute(Element, AttributeName).Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result);

            return result;
        }

        public static int GetAttributeInt(XmlElement Element, string AttributeName)
        {
            int result = 0;

            // Parsing uses the current culture; text, values beyond int range and a missing
            // attribute all give 0, so a real 0 cannot be told apart from a failure.
            int.TryParse(GetAttribute(Element, AttributeName), out result);

            return result;
        }

        public static long GetAttributeLong(XmlElement Element, string AttributeName)
        {
            long result = 0;

            // Same as GetAttributeInt, over the long range.
            long.TryParse(GetAttribute(Element, AttributeName), out result);

            return result;
        }

        public static string GetAttributeValueOf(XmlElement Element, string ElementName, string AttributeName)
        {
            string result = string.Empty;

            // Empty names give an empty string; with a non-null Element a null name throws on the
            // Length check. A missing child reaches GetAttribute as null and also yields an empty
            // string.
            if ((Element != null) && (ElementName.Length > 0) && (AttributeName.Length > 0))
                result = GetAttribute(GetElement(Element, ElementName), AttributeName);
            return result;
        }

        public static string GetAttributeValueOf(XmlElement Element, string ElementName)
        {
            return GetAttributeValueOf(Element, ElementName, "V");
        }

        public static XmlNodeList GetChildElementsOf(XmlElement Element, string ElementName)
        {
            XmlNodeList result = null;

            if (Element != null)
                if (Element.HasChildNodes)
                {
                    foreach (XmlElement node in Element.SelectNodes("*"))
                    {
                        if (node.Name == ElementName)
                        {
                            // Only the first child with the name is used; its ChildNodes holds
                            // every node kind, text included. The result is null both when no
                            // child matches and when the match has no children.
                            if (node.HasChildNodes)
                                result = node.ChildNodes;

                            break;
                        }
                    }
                }

            return result;
        }

        public static List<XmlElement> GetElementsOf(XmlElement Element, string ElementName)
        {
            List<XmlElement> result = new List<XmlElement>();

            if (Element != null)
                if (Element.HasChildNodes)
                {
                    // Unlike GetElement this keeps every match in document order and returns an
                    // empty list rather than null.
                    foreach (XmlElement node in Element.SelectNodes("*"))
                    {
                        if (node.Name == ElementName)
                        {
                            result.Add(node);
                        }
                    }
                }

            return result;
        }

        public static List<string> GetListOfElementValues(XmlElement Element, string ElementName)
        {
            List<string> result = new List<string>();

            // Element is not checked for null here, so a null Element throws
            // NullReferenceException.
            foreach (XmlElement node in Element.SelectNodes("*"))
            {
                if (node.Name == ElementName)
                {
                    string value = GetAttribute(node, "V");
                    // Elements without a V value or with an empty one are skipped; the rest are
                    // normalized without special-sign removal, which CheckValues performs later.
                    if (value.Length > 0)
                    {
                        value = NormalizeValue(value, false);
                        result.Add(value);
                    }
                }
            }

            return result;
        }

        public static List<string> GetListOfElementValues(XmlElement Element, string ElementName, string AttributeName)
        {
            List<string> result = new List<string>();

            foreach (XmlElement node in Element.SelectNodes("*"))
            {
                if (node.Name == ElementName)
                {
                    // Same as the V overload, but reading the named attribute.
                    string value = GetAttribute(node, AttributeName);
                    if (value.Length > 0)
                    {
                        value = NormalizeValue(value, false);
                        result.Add(value);
                    }
                }
            }

            return result;
        }

        public static XmlElement GetElementWithValue(XmlElement Element, string ElementName, string value)
        {
            XmlElement result = null;

            foreach (XmlElement node in Element.SelectNodes("*"))
            {
                if (node.Name.Equals(ElementName))
                {
                    // Here the caller's value is the pattern, so the wildcard comes from the
                    // argument, the reverse of CheckElementForExValue; the first match is
                    // returned, or null.
                    if (CheckValues(GetAttribute(node, "V"), value))
                    {
                        result = node;
                        break;
                    }
                }
            }

            return result;
        }

        public static string NormalizeValue(string value)
        {
            return NormalizeValue(value, true);
        }

        public static string NormalizeValue(string value, bool ReplaceSpecial)
        {
            // ToLower uses the current culture, and spaces and hyphens are always removed, so
            // "Foo-Bar X" becomes "foobarx".
            value = value.ToLower().Replace(" ", "");
            value = value.Replace("-", "");
            if (ReplaceSpecial)
            {
                value = value.Replace("®", "");
                value = value.Replace("©", "");
                value = value.Replace("™", "");

            }
            return value;
        }

        public static DateTime ParseDate(string s)
        {
            DateTime result = DateTime.MinValue;

            if (!string.IsNullOrEmpty(s))
            {
                // The culture-aware parse is tried first; only when it fails is an exact form
                // chosen by length: more than 8 characters means yyyyMMddHHmmss, otherwise
                // yyyyMMdd.
                if (!DateTime.TryParse(s, out result))
                {
                    if (s.Length > 8)
                        DateTime.TryParseExact(s, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result);
                    else
                        DateTime.TryParseExact(s, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result);
                }
            }

            // A failed exact parse leaves DateTime.MinValue, the same result as null or empty
            // input, and the value GetValidFroms and GetValidUntils print as an empty slot.
            return result;
        }

        public static DateTime ParseDayDateFrom(XmlElement e)
        {
            // The attribute name comes from SR; a missing attribute yields DateTime.MinValue, as
            // in the three methods below.
            return XMLHelper.ParseDate(XMLHelper.GetAttribute(e, SR.Attribute_ValidFromDayDate));
        }

        public static DateTime ParseDayDateUntil(XmlElement e)
        {
            return XMLHelper.ParseDate(XMLHelper.GetAttribute(e, SR.Attribute_ValidUntilDayDate));
        }

        public static DateTime ParseReferenceDateFrom(XmlElement e)
        {
            return XMLHelper.ParseDate(XMLHelper.GetAttribute(e, SR.Attribute_ValidFromReferenceDate));
        }

        public static DateTime ParseReferenceDateUntil(XmlElement e)
        {
            return XMLHelper.ParseDate(XMLHelper.GetAttribute(e, SR.Attribute_ValidUntilReferenceDate));
        }
        #endregion public methods
    }
}
