/*
 * Builds the class text: a header line with ScriptingResources.GeneratedScriptName, an opening
 * brace and a blank line, then each definition's Code unchanged followed by a blank line, then the
 * closing brace. With no definitions, only the empty class remains.
 */
using System.Collections.Generic;
using System.Text;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class CodeFormatter : ICodeFormatter
    {
        public string Format(IEnumerable<IScriptMethodDefinition> infos)
        {
            StringBuilder classDefinition = 
                new StringBuilder()
                    .AppendFormat("class {0}", ScriptingResources.GeneratedScriptName).AppendLine()
                    .AppendLine("{")
                    .AppendLine();

            foreach (IScriptMethodDefinition scriptMethodInfo in infos)
            {
                classDefinition.AppendLine(scriptMethodInfo.Code).AppendLine();
            }

            return classDefinition.AppendLine("}").ToString();
        }
    }
}
