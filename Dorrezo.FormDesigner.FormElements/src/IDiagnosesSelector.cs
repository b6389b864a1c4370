using System.Collections.Generic;
using System.ComponentModel;

using Dorrezo.FormDesigner.FormElements.Diagnoses;
using Dorrezo.FormDesigner.FormElements.Serializer;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxVisibility(true)]
    public interface IDiagnosesSelector : ICollectionBasedElement
    {
        /// <summary>
        /// Gets or sets the selected diagnosis
        /// </summary>
        FormDiagnosis SelectedDiagnosis
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or set the the diagnoses collection
        /// </summary>
        System.Collections.IList Diagnoses
        {
            set;
            get;
        }

        /// <summary>
        /// Gets the manager
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        DiagnosesManager Manager
        {
            get;
        }

        /// <summary>
        /// Gets or sets the selector mode
        /// </summary>
        [PropertySerializationOrder(12)]
        SelectorMode SelectorType
        {
            get;
            set;
        }
    }
}
