using System.Windows.Forms;

using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(true)]
    public interface ILabel : IFormElement
    {
        /// <summary>
        /// Gets or sets the format to use when displaying a value applied from a binding. 
        /// </summary>
        [PropertySerializationOrder(12)]
        string FormatString
        {
            get;
            set;
        }

        /// <summary>
        /// Rebuilds the displayed text, for example after the format string or the bound value
        /// changes.
        /// </summary>
        void ReloadText();
    }
}
