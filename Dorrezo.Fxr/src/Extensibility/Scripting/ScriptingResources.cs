/*
 * Names and XPath queries that CodeReader uses to read script XML and ScriptActivator uses to
 * instantiate the generated script.
 */
namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public static class ScriptingResources
    {
        public static readonly string Form = "Form";
        public static readonly string FormElement = "FormElement";
        public static readonly string Page = "Page";

        /// <summary>
        /// Passed to Assembly.CreateInstance as a full type name, so the generated type must sit in
        /// the global namespace.
        /// </summary>
        public static readonly string GeneratedScriptName = "GeneratedScript";
        public static readonly string ScriptMethodAbsoluteXPathQuery = "//FormDocument/Script/ScriptMethod";
        public static readonly string RelativeNameAttributeXPathQuery = "./@name";
        public static readonly string ScriptMethodCodeRelativeXPathQuery = "./Code";
        /// <summary>
        /// node() matches every kind of child node, not only elements.
        /// </summary>
        public static readonly string ScriptMethodRecipientRelativeXPathQuery = "./Recipients/node()";
        public static readonly string RelativePluginPointXPathQuery = "./@event";
    }
}
