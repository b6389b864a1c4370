using System;

using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(true)]
    public interface IDateTimePicker : IFormElement
    {
        /// <summary>
        /// Gets or sets the currently selected date (time is not relevant)
        /// </summary>
        [PropertySerializationOrder(12)]
        DateTime? SelectedDate
        {
            get;
            set;
        }

        [PropertySerializationOrder(13)]
        String FormatString
        {
            get;
            set;
        }

        [PropertySerializationOrder(14)]
        bool IsNullable
        {
            get;
            set;
        }
    }
}
