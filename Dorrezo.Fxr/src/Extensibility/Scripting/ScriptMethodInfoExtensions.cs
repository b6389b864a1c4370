/*
 * Lets a sequence of method definitions be written as definitions.FormatWith(formatter); the
 * formatter does all of the work.
 */
using System.Collections.Generic;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public static class ScriptMethodInfoExtensions
    {
        public static string FormatWith( this IEnumerable<IScriptMethodDefinition> methodInfos, ICodeFormatter formatter )
        {
            return formatter.Format( methodInfos );
        }
    }
}
