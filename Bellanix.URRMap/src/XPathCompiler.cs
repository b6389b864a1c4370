using System;
using System.Collections.Generic;

namespace Bellanix.URRMap
{
    /// <summary>
    /// Summary description for XPathCompiler.
    /// </summary>
    public class XPathCompiler
    {
        /// <summary>
        /// Compiles and resolves fragmented xpaths into namespace independent xpaths.
        /// E.g this path:
        /// /cda:ClinicalDocument/cda:component/cda:structuredBody
        /// into:
        /// /*[local-name()="ClinicalDocument"]/*[local-name()="component"]/*[local-name()="structuredBody"]
        /// </summary>
        public static string Compile(string xpath)
        {
            // A rooted path gets its leading "/" from its first, empty step below; any other path is
            // looked for anywhere in the document ("//").
            string compilation = xpath.TrimStart('(').StartsWith("/") ? "" : "/";
            //Guard against expression such as ((/root/child)/foo[3])/bar/@foo.
            if (xpath.StartsWith("(("))
            {
                // Only leading parentheses are handled here; the matching closing ones come back
                // as ")" segments further on.
                compilation = "((" + compilation;
                xpath = xpath.Remove(0, 2);
            }
            else if (xpath.StartsWith("("))
            {
                compilation = "(" + compilation;
                xpath = xpath.Remove(0, 1);
            }
            // A '/' inside a predicate would also split the step, so predicates must not contain
            // paths.
            string[] node = xpath.Split(new char[] { '/' });

            foreach (string s in node)
            {
                //Since the path begins with /, then the first element is null. Thus append /
                compilation += "/";
                if (s.Length > 0)
                {
                    //Test if the path is the last possible
                    //ie. /node/@attr. For this case we don't wanna create expression: *[name()='@attr']
                    if (s.StartsWith("@"))
                    {
                        compilation += s;
                    }
                    else
                    {
                        //Pick Xpath expression out of the node path string
                        int foo = s.IndexOf('[');
                        // Any namespace prefix is dropped and the local name is tested, so
                        // "cda:component" matches a component node in any namespace.
                        string name = (foo >= 0) ? s.Substring(0, foo) : s;
                        name = name.Substring(name.IndexOf(':') + 1);
                        string posFilter = (foo >= 0) ? s.Substring(foo) : "";
                        if (name == "..")
                        {
                            compilation += "..";
                        }
                        //Grouping expression
                        else if (name == ")")
                        {
                            // Drops the separator just appended so ")" closes the group directly,
                            // as in ")[3]".
                            if (compilation.EndsWith("/"))
                            {
                                compilation = compilation.Remove(compilation.Length - 1, 1);
                            }
                            compilation += ")" + posFilter;
                        }
                        else
                        {
                            compilation += "*[local-name()='" + name + "']" + posFilter;
                        }
                    }
                }
            }
            return compilation;
        }

        private XPathCompiler() { }
    }
}
