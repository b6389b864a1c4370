/*
 * Holds the XML property names shared by the element parsers, so each parser looks up a common
 * property under the same name.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents a list of well-known property names for any Evolve component.
    /// </summary>
    internal sealed class StandardPropertyNames
    {
        /// <summary>
        /// These strings are the exact names looked up in the XML, so changing one changes which
        /// property existing documents are read from.
        /// </summary>
        public const string Name = "Name";
        public const string Size = "Size";
        public const string Location = "Location";
        public const string BackColor = "BackColor";
        public const string TabIndex = "TabIndex";

        /// <summary>
        /// PartXmlParser reads CustomizedPrinting and PrintSize with defaults of false and 1x1.
        /// </summary>
        public const string CustomizedPrinting = "CustomizedPrinting";
        public const string PrintSize = "PrintSize";
        public const string PrintSizeBFB = "PrintSizeBFB";
        public const string PrintLocation = "PrintLocation";
        public const string PrintLocationBFB = "PrintLocationBFB";

        public const string Font = "Font";
        public const string BindingKey = "BindingKey";
        public const string PluginKey = "PluginKey";

        public const string Enabled = "Enabled";
        public const string Tooltip = "Tooltip";
        public const string Visible = "Visible";
        public const string Print = "Print";
        public const string ValidateOnLeave = "ValidateOnLeave";
        public const string ForeColor = "ForeColor";
    }
}
