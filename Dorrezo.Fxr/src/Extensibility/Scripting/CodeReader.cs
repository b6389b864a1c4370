/*
 * Turns form XML into script method definitions. Each ScriptMethod element under
 * FormDocument/Script yields a ScriptMethodDefinition holding its name attribute, its Code text
 * (wrapped into a JScript function when needed) and one receiver per child of its Recipients
 * element. Receiver ids come from a lookup keyed by the child's element name: a Form child maps to
 * the form's runtime id and a FormElement child to its own name attribute. The XPath expressions
 * are compiled once in the static constructor and shared by all instances. Each Read call creates
 * a fresh navigator over the XML given to the constructor.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.XPath;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class CodeReader : ICodeReader
    {
        /// <summary>
        /// Maps a receiver element name to the function that yields its target id. As the lambdas
        /// show, the first type argument is the result and the second is the navigator passed in.
        /// </summary>
        private static readonly Dictionary<string, Dorrezo.Fxr.Common.Util.Func<string, XPathNavigator>> _IdHandlers;
        private static readonly XPathExpression _RelativeNameAttributeExpression;
        private static readonly XPathExpression _RelativePluginPointAttributeExpression;
        private static readonly XPathExpression _ScriptCodeExpression;
        private static readonly XPathExpression _ScriptMethodExpression;
        private static readonly XPathExpression _ScriptRecipientExpression;

        static CodeReader()
        {
            _ScriptMethodExpression = XPathExpression.Compile(ScriptingResources.ScriptMethodAbsoluteXPathQuery);
            _ScriptCodeExpression = XPathExpression.Compile(ScriptingResources.ScriptMethodCodeRelativeXPathQuery);
            _ScriptRecipientExpression = XPathExpression.Compile(ScriptingResources.ScriptMethodRecipientRelativeXPathQuery);
            _RelativeNameAttributeExpression = XPathExpression.Compile(ScriptingResources.RelativeNameAttributeXPathQuery);
            _RelativePluginPointAttributeExpression = XPathExpression.Compile(ScriptingResources.RelativePluginPointXPathQuery);
            _IdHandlers = new Dictionary<string, Dorrezo.Fxr.Common.Util.Func<string, XPathNavigator>>()
            {
                { ScriptingResources.Form, x => Constants.FormRuntimeId },
                { ScriptingResources.FormElement, x => x.SelectSingleNode(_RelativeNameAttributeExpression).Value }
            };
        }

        public CodeReader( IXPathNavigable rawXml )
        {
            _RawXml = rawXml;
        }

        public IEnumerable<IScriptMethodDefinition> Read()
        {
            XPathNavigator navigator = _RawXml.CreateNavigator();
            List<IScriptMethodDefinition> methodDefinitionCollection = new List<IScriptMethodDefinition>();

            foreach(XPathNavigator methodNavigator in navigator.Select(_ScriptMethodExpression))
            {
                // If a name attribute, Code child or event attribute is missing, SelectSingleNode
                // returns null and the following .Value throws NullReferenceException. One
                // malformed method therefore aborts the whole read instead of being skipped.
                methodDefinitionCollection.Add(new ScriptMethodDefinition()
                {
                    MethodName = (methodNavigator.SelectSingleNode(_RelativeNameAttributeExpression)).Value,
                    Code = ReadScriptCode(methodNavigator),
                    Recipients = methodNavigator.Select(_ScriptRecipientExpression).ConvertAll<IScriptPluginReciever>(recipientNavigator => new ScriptPluginReciever()
                    {
                        Name = ExtractRecipientName(recipientNavigator),
                        Event = (recipientNavigator.SelectSingleNode(_RelativePluginPointAttributeExpression)).Value
                    })
                });
            }
            return methodDefinitionCollection;
        }

        private static string ReadScriptCode( XPathNavigator childNavigator )
        {
            string methodName = ( childNavigator.SelectSingleNode(_RelativeNameAttributeExpression) ).Value;
            string code = ( childNavigator.SelectSingleNode(_ScriptCodeExpression) ).Value;

            // Bodies are wrapped unless they already start with "function" after leading
            // whitespace. For example, name "onLoad" with code "facade.X();" becomes "function
            // onLoad(facade, dslFacade){facade.X();}". The parameter order matches the two
            // arguments ScriptPlugin passes.
            if(! code.TrimStart().StartsWith("function"))
            {
                StringBuilder sb = new StringBuilder();
                 sb.Append("function ")
                      .Append(methodName)
                      .Append("(facade, dslFacade){")
                      .Append(code)
                      .Append("}");
                code = sb.ToString();
            }

            return code;
        }

        private static string ExtractRecipientName( XPathNavigator recipientNavigator )
        {
            // An element name with no entry in _IdHandlers, that is anything other than Form or
            // FormElement, throws KeyNotFoundException.
            return _IdHandlers[ recipientNavigator.Name ](recipientNavigator);
        }

        private readonly IXPathNavigable _RawXml;
    }
}
