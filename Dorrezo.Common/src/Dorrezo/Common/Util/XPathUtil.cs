/*
 * Evaluates an XPath expression against an XML string and returns the string values of the nodes
 * it selects, either only the first or all of them. Each call parses the trimmed text into a new
 * read-only XPathDocument, so nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.XPath;

namespace Dorrezo.Common.Util {
    public sealed class XPathUtil {
        private XPathUtil() {

        }

        public static string FirstFinding(string xmlString, string xPath) {
            if (xmlString == null) {
                throw new ArgumentNullException("xmlString");
                }
            if (xPath == null) {
                throw new ArgumentNullException("xPath");
                }

            // Stays empty when the expression selects no node.
            string xmlReturn = "";
            // Trimming removes leading whitespace, which would make the parser reject an XML
            // declaration that is not at the very start.
            using (var sr = new StringReader(xmlString.Trim())) {
                var xDoc = new XPathDocument(sr);

                XPathNavigator v = xDoc.CreateNavigator();
                    
                // A malformed expression throws here and malformed XML throws above; neither is
                // caught.
                XPathExpression expr = v.Compile(xPath);

                XPathNodeIterator nodes = v.Select(expr);

                if (nodes.MoveNext()) {
                    // An element's value joins all its descendant text, so /a on
                    // <a><b>1</b><b>2</b></a> gives "12".
                    xmlReturn = nodes.Current.Value;
                }

            }
            return xmlReturn;
        }


        public static List<string> AllFindings(string xmlString, string xPath) {
            if (xmlString == null) {
                throw new ArgumentNullException("xmlString");
            }
            if (xPath == null) {
                throw new ArgumentNullException("xPath");
            }

          var xmlReturn = new List<string>();
            
          using (var sr = new StringReader(xmlString.Trim())) {
                var xDoc = new XPathDocument(sr);

                XPathNavigator v = xDoc.CreateNavigator();
                    
                XPathExpression expr = v.Compile(xPath);

                XPathNodeIterator nodes = v.Select(expr);

                // Every selected node adds one entry. With no match the list is empty, never null.
                while (nodes.MoveNext()) {
                    xmlReturn.Add(nodes.Current.Value);
                }
            }
            return xmlReturn;
        }
    }
}
