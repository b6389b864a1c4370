using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.FormDesigner.FormElements.Printing;
using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Represents the common properties and methods for a Form element.
    /// </summary>
    public interface IFormElement : IComponent
    {
        #region Properties
        /// <summary>
        /// Specifies the Name of the Form element. This ia a unique indentifier.
        /// </summary>
        /// <value>A string value.</value>
        [PropertySerializationOrder(1)]
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the Size of the the form element.
        /// </summary>
        /// <value>Size value.</value>
        [PropertySerializationOrder(2)]
        Size Size
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the Location of the form element. Location is relative to the parent control.
        /// </summary>
        /// <value>Point value.</value>
        [PropertySerializationOrder(3)]
        Point Location
        {
            get;
            set;
        }

        [PropertySerializationOrder(4)]
        Font Font
        {
            get;
            set;
        }

        [PropertySerializationOrder(5)]
        Color BackColor
        {
            get;
            set;
        }

        [PropertySerializationOrder(6)]
        int TabIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the text of the control. Depending on the control, this text might 
        /// be simple label text, dynamically supplied information or some other meaningful text representation.
        /// </summary>
        [PropertySerializationOrder(7)]
        string Text
        {
            get;
            set;
        }

        /// <summary>
        /// Key of the binding that supplies this element's data.
        /// </summary>
        [PropertySerializationOrder(8)]
        string BindingKey
        {
            get;
            set;
        }

        /// <summary>
        /// When true, PrintSize and PrintLocation are used for printing instead of Size and
        /// Location.
        /// </summary>
        [PropertySerializationOrder(9)]
        bool CustomizedPrinting
        {
            get;
            set;
        }

        [PropertySerializationOrder(10)]
        Size PrintSize
        {
            get;
            set;
        }

        [PropertySerializationOrder(11)]
        Point PrintLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a collection of the child elements contained in this element.
        /// </summary>
        [PropertySerializationOrder(666)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        FormElementCollection Children
        {
            get;
        }

        /// <summary>
        /// Indicates if there are children or not
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        bool HasChildren
        {
            get;
        }

        /// <summary>
        /// Hidden properties are rebuilt at runtime and never saved.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IFormElement Parent
        {
            get;
            set;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        AbstractPrintElement PrintElement
        {
            get;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        FormSet Data
        {
            get;
            set;
        }    
        #endregion

        /// <summary>
        /// Applies changes to the data in Data; the order relative to Flush is left to the
        /// implementation.
        /// </summary>
        void ApplyDataChanges();
        void Flush();
    }
}
