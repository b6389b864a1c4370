/*
 * Describes a form part, a form element kept off the toolbox. It carries a nullable form id and a
 * read-only nullable PartNr, so both can be unset, plus a validity start date, docking and
 * scrolling settings, and a Locked flag. The background image, whether that background prints, and
 * landscape orientation are the ordered properties at 12 to 14.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(false)]
    public interface IPart : IFormElement
    {
        /// <summary>
        /// Specifies the id of the Form that the part is belonging to
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        int? FormId
        {
            get;
            set;
        }

        DateTime ValidFrom
        {
            get;
            set;
        }

        /// <summary>
        /// PartNr has no setter in this contract, so each implementation decides where its value
        /// comes from.
        /// </summary>
        int? PartNr
        {
            get;
        }

        DockStyle Dock
        {
            get;
            set;
        }

        bool AutoScroll
        {
            get;
            set;
        }

        [PropertySerializationOrder(12)]
        Image BackgroundImage
        {
            get;
            set;
        }

        [PropertySerializationOrder(13)]
        bool PrintBackground
        {
            get;
            set;
        }

        [PropertySerializationOrder(14)]
        bool Landscape
        {
            get;
            set;
        }

        /// <summary>
        /// Like FormId, Locked is hidden from designer serialization and is not written with the
        /// ordered properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        bool Locked
        {
            get;
            set;
        }
    }
}
