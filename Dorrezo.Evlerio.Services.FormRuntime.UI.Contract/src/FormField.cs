/*
 * Describes one form field: its names, check type, element type, messages, and the keys of related
 * fields used for mandatory and duplicate handling.
 */
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    /// <summary>
    /// The debugger shows the names, both types, the messages and the mandatory flag at a glance.
    /// </summary>
    [DebuggerDisplay("FormField-> Name: {Name}, AlternateName: {AlternateName}, FieldType: {FieldType}, ElementType: {ElementType}, Error: {Error}, Advice: {Advice}, Mandatory: {Mandatory}")]
    public class FormField
    {
        public string Name { get; set; }

        public string AlternateName { get; set; }

        public FieldType FieldType { get;  set; }

        public FormElements ElementType { get; set; }

        public string LeadingChar { get; set; }

        public string Error { get; set; }

        public string Advice { get; set; }

        public string Information { get; set; }

        public bool Mandatory { get; set; }

        public bool WhenSetMandatorySubFieldKey { get; set; }

        public bool WhenNotSetMandatorySubFieldKey { get; set; }

        public string MandatorySubFieldKey { get; set; }

        public string DuplicateToFieldKey { get; set; }

        /// <summary>
        /// A new field starts as NoCheck with an Undefined element type and is optional until set
        /// otherwise.
        /// </summary>
        public FormField()
        {
            FieldType = FieldType.NoCheck;
            this.ElementType = FormElements.Undefined;
            this.Mandatory = false;
        }
    }
}
