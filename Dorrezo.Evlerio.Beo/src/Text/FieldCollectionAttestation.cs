using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    /// <summary>
    /// Exposes only Attestation and General fields. Static content is produced only for Attestation,
    /// General and Undefined fields.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("FieldCollectionAttestation -> ")]
    public class FieldCollectionAttestation : Text.FieldCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FieldCollectionAttestation"/> class.
        /// </summary>
        public FieldCollectionAttestation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Text.FieldCollectionAttestation"/> class.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="careProvider">The care provider.</param>
        /// <param name="costCenter">The cost center.</param>
        public FieldCollectionAttestation(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Security.CareProvider careProvider, Dorrezo.Evlerio.Security.CostCenterBase costCenter)
            : base(patient, careProvider, costCenter)
        {
        }

        /// <summary>
        /// Gets the fields.
        /// </summary>
        /// <value>The fields.</value>
        [System.Xml.Serialization.XmlIgnore]
        public override List<Dorrezo.Evlerio.Beo.Text.Field> Fields
        {
            get
            {
                // Filters on every read and returns a new list. Adding to the result does not
                // change the collection.
                return myFields.FindAll(delegate(Dorrezo.Evlerio.Beo.Text.Field d)
                {
                    return d.Area.Equals(FieldArea.Attestation) || d.Area.Equals(FieldArea.General);
                });
            }
        }

        /// <summary>
        /// Adds the fields.
        /// </summary>
        override protected void addFields()
        {
            // Adds no fields of its own. Which fields are visible is decided by the Fields filter.
            base.addFields();
        }

        /// <summary>
        /// Gets the static field data.
        /// </summary>
        /// <param name="f">The f.</param>
        /// <param name="htmlCoding">if set to <c>true</c> [HTML coding].</param>
        /// <returns>The content of the field.</returns>
        public override string getStaticFieldData(Field f, bool htmlCoding)
        {
            // Fields of any other area yield an empty string here.
            if (f.Area == FieldArea.Undefined || f.Area == FieldArea.Attestation || f.Area == FieldArea.General)
                return base.getStaticFieldData(f, htmlCoding);
            else
                return String.Empty;
        }
    }
}
