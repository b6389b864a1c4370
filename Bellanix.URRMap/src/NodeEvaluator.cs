using System;
using System.Globalization;
using System.Text;
using System.Xml.XPath;
using Bellanix.Lib;

namespace Bellanix.URRMap
{
    /// <summary>
    /// Evaluates nodes and node attributes
    /// </summary>
    public class NodeEvaluator
    {
        private const string CODE_SELECTOR = "code";
        private const string VALUE_SELECTOR = "value";
        private const string UNIT_SELECTOR = "unit";
        private const string NULLFLAVOR_SELECTOR = "nullFlavor";
        private const string CODESYSTEM_SELECTOR = "codeSystem";
        private const string TYPE_SELECTOR = "type";
        private const string REFERENCE = "/*[name()='reference']";
        private const string IVTL_LOW = "/*[name()='low']";
        private const string IVTL_HIGH = "/*[name()='high']";
        private const string UNITY_NUMERATOR = "1";
        private const string NUMERATOR = "/*[name()='numerator']";
        private const string DENOMINATOR = "/*[name()='denominator']";
        private const string VALUE_PATH = "/*[name()='value']";
        private XPathNavigator nav;
        /// <summary>
        /// Takes the culture at type initialisation, so later culture changes on the thread have no
        /// effect on it.
        /// </summary>
        static CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.LCID);
        private CDACodeSystem cdacodesystem;

        /// <summary>
        /// Construct a new NodeEvaluator
        /// </summary>
        /// <param name="nav">The node navigator</param>
        public NodeEvaluator(XPathNavigator nav)
        {
            this.nav = nav;
            this.cdacodesystem = new CDACodeSystem();
        }

        /// <summary>
        /// Evalute the xpath
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        public NodeValue Evaluate(string xpath)
        {
            // The xsi:type attribute is tried first, then a plain type attribute. A value
            // attribute is counted only when it names the RTO type; with none of these the node's
            // text is returned.
            string type = SelectNodeAttribute(xpath, TYPE_SELECTOR, "http://www.w3.org/2001/XMLSchema-instance").ToUpper();

            if (type.Length == 0)
            {
                type = SelectNodeAttribute(xpath, TYPE_SELECTOR).ToUpper();
            }
            if (type.Length == 0)
            {
                string t = SelectNodeAttribute(xpath, VALUE_SELECTOR).ToUpper();
                if (t.Length > 0 && XsiType.ToXsiType(t) == XSI_TYPE.RTO)
                {
                    type = t;
                }
            }
            if (type.Length == 0)
            {
                return SelectNodeValue(xpath);
            }
            return FromXsiType(xpath, type);
        }

        /// <summary>
        /// Evalute the xpath, but returns all values matching the given xpath
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        public NodeValue EvaluateAllNodes(string xpath)
        {
            return SelectAllNodeValues(xpath);
        }
        
        /// <summary>
        /// Traverse nodes in tree
        /// </summary>
        public bool MoveToParent()
        {
            return nav.MoveToParent();
        }
        
        /// <summary>
        /// Return possible attribute value
        /// </summary>
        /// <param name="name">The attribute name</param>
        /// <param name="defaultValue">The defaultValue, if none found</param>
        public string GetAttribute(string name, string defaultValue)
        {
            // XPathNavigator returns an empty string for a missing attribute, so a present but
            // empty attribute also gets the default.
            string attribute = nav.GetAttribute(name, string.Empty);
            if (attribute == string.Empty)
            {
                return defaultValue;
            }
            return attribute;
        }
        
        /// <summary>
        /// Return possible attribute value as int
        /// </summary>
        /// <param name="name">The attribute name</param>
        /// <param name="defaultValue">The defaultValue, if none found</param>
        public int GetAttribute(string name, int defaultValue)
        {
            string attribute = nav.GetAttribute(name, string.Empty);
            // A value not starting with a digit, such as "-1" or " 5", falls back to the default.
            if (attribute.Length < 1 || !Char.IsDigit(attribute[0]))
            {
                return defaultValue;
            }
            return Conversions.AsInteger(attribute);
        }
        
        /// <summary>
        /// Return possible attribute value
        /// </summary>
        /// <param name="name">The attribute name</param>
        public string GetAttribute(string name)
        {
            return GetAttribute(name, string.Empty);
        }
        
        /// <summary>
        /// Return possible attribute value as int
        /// </summary>
        /// <param name="name">The attribute name</param>
        public int GetAttributeAsInt(string name)
        {
            return GetAttribute(name, 0);
        }
        
        /// <summary>
        /// Selects a node, given the xpath, and returns the attribute value given
        /// If nothing found - returns NULL-string
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        public string SelectNodeAttribute(string xpath, string attr, string nspURI)
        {
            XPathExpression expr = XPathExpression.Compile(xpath);
            XPathNodeIterator iterator = nav.Select(expr);

            if (iterator.MoveNext())
            {
                // Only the first matching node is read; further matches are ignored.
                return iterator.Current.GetAttribute(attr, nspURI);
            }
            return string.Empty;
        }

        /// <summary>
        /// Selects a node, given the xpath, and returns the attribute value given
        /// If nothing found - returns NULL-string
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        public string SelectNodeAttribute(string xpath, string attr)
        {
            return SelectNodeAttribute(xpath, attr, string.Empty);
        }
        /// <summary>
        /// Selects a node, and returns the value
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        public NodeValue SelectNodeValue(string xpath)
		{
 			XPathExpression expr = XPathExpression.Compile( xpath );
			XPathNodeIterator iterator = nav.Select( expr );
			
			if( iterator.MoveNext() )
			{
				return new NodeValue( iterator.Current.Value );
			}

			return new NodeValue( string.Empty );
		}

        /// <summary>
        /// Selects all matching nodes, and returns the semicolon delimited value of all nodes.
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        public NodeValue SelectAllNodeValues(string xpath)
        {
            XPathExpression expr = XPathExpression.Compile(xpath);
            XPathNodeIterator iterator = nav.Select(expr);
            StringBuilder sb = new StringBuilder();

            while (iterator.MoveNext())
            {
                if (iterator.Current.Value.Length > 0)
                {
                    sb.AppendFormat("{0}; ", iterator.Current.Value);
                }
            }

            if (sb.ToString().Length > 0)
            {
                // Removes only the trailing space, so the result still ends in ";", for example
                // "a; b;".
                sb.Remove(sb.Length - 1, 1);
            }

            return new NodeValue(sb.ToString());
        }
        
        /// <summary>
        /// Translate Xsi codes, using the Code System
        /// </summary>
        /// <param name="code"></param>
        /// <param name="codeSystem"></param>
        /// <returns></returns>
        private NodeValue TranslateXsiCode(string code, string codeSystem)
        {
			// The translated text becomes the display value and the original code is kept as
			// RawValue for the match decoder.
			return new NodeValue( cdacodesystem.Translate( code, codeSystem ), code );
        }
        
        /// <summary>
        /// Find Xsi type
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="codetype"></param>
        /// <returns></returns>
        private NodeValue FromXsiType(string xpath, string codetype)
        {
            switch (XsiType.ToXsiType(codetype))
            {
                case XSI_TYPE.BL:
                    return new NodeValue(SelectNodeAttribute(xpath, VALUE_SELECTOR));
                case XSI_TYPE.CD:
                    // A nullFlavor takes precedence over the code, so its value, such as "NI", is
                    // shown in its place.
                    string nullFlavor = SelectNodeAttribute(xpath, NULLFLAVOR_SELECTOR);
                    if (nullFlavor.Length > 0)
                    {
                        return new NodeValue(nullFlavor);
                    }
                    string codeSystem = SelectNodeAttribute(xpath, CODESYSTEM_SELECTOR);
                    return TranslateXsiCode(SelectNodeAttribute(xpath, CODE_SELECTOR), codeSystem);
                case XSI_TYPE.PQ:
                    string value = SelectNodeAttribute(xpath, VALUE_SELECTOR);
                    string unit = SelectNodeAttribute(xpath, UNIT_SELECTOR);
                    CDAPhysicalQuantity pq = new CDAPhysicalQuantity(value, unit);
                    return new NodeValue(pq.Value);
                case XSI_TYPE.INT:
                    return new NodeValue(SelectNodeAttribute(xpath, VALUE_SELECTOR));
                case XSI_TYPE.REAL:
                    return new NodeValue(SelectNodeAttribute(xpath, VALUE_SELECTOR));
                case XSI_TYPE.ED:
                    return new NodeValue(SelectNodeAttribute(xpath + REFERENCE, VALUE_SELECTOR));
                case XSI_TYPE.TS:
                    return new NodeValue(SelectNodeAttribute(xpath, VALUE_SELECTOR));
                case XSI_TYPE.ST:
                    return SelectNodeValue(xpath);
                case XSI_TYPE.RTO:
                    string numeratorVal = SelectNodeAttribute(xpath + NUMERATOR, VALUE_SELECTOR);
                    string denominatorVal = SelectNodeAttribute(xpath + DENOMINATOR, VALUE_SELECTOR);

                    // A numerator of exactly "1" is left out, so 1/20 shows as "20", while 2/5
                    // shows as "2 : 5".
                    if (numeratorVal == UNITY_NUMERATOR)
                    {
                        return new NodeValue(denominatorVal);
                    }
                    return new NodeValue(numeratorVal + " : " + denominatorVal);
                case XSI_TYPE.IVL_TS:
                    string low = SelectNodeAttribute(xpath + IVTL_LOW, VALUE_SELECTOR);
                    string high = SelectNodeAttribute(xpath + IVTL_HIGH, VALUE_SELECTOR);
                    string lowDate = DecoderTools.ToShortDate(low);
                    string highDate = DecoderTools.ToShortDate(high);
                    // Both ends must give a date; a half-open interval yields an empty value.
                    if (lowDate != string.Empty && highDate != string.Empty)
                    {
                        return new NodeValue(lowDate + "-" + highDate);
                    }
                    return NodeValue.Empty;
                default:
                    return NodeValue.Empty;
            }
        }
        
        /// <summary>
        /// If the type could not be determined, then return an empty node
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        private NodeValue FromXsiType(string xpath)
        {
            string type = SelectNodeAttribute(xpath, TYPE_SELECTOR, "http://www.w3.org/2001/XMLSchema-instance").ToUpper();
            if (type.Length == 0)
            {
                return new NodeValue(string.Empty);
            }
            return FromXsiType(xpath, type);
        }
    }
}
