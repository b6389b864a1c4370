using System;

using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    /// <summary>
    /// Primary creation point for the <see cref="IFormExpression"/> hierarchy.
    /// </summary>
    public static class From
    {
        /// <summary>
        /// Declare the creating of a new <see cref="IForm"/> for the current patient. 
        /// The form being identified by its unique name and its start of validity date.
        /// </summary>
        /// <param name="uniqueName">The unique name of the form.</param>
        /// <param name="validFrom">The start of validity date.</param>
        /// <returns>The new <see cref="IFormCreationExpression"/>.</returns>
        public static IFormCreationExpression TemplateIdentifiedBy(string uniqueName, DateTime validFrom)
        {
            // The expression only records the name and date; the form is created later from the
            // configuration it holds.
            return new FormCreationExpression(uniqueName, validFrom);
        }

        /// <summary>
        /// Declare loading an existing <see cref="IForm"/> by the id of a <see cref="Dorrezo.Evlerio.Services.FormRuntime.UI.Common.RegistryEntry"/> in the patient registry.
        /// </summary>
        /// <param name="id">The unique identifier assigned to the registry entry.</param>
        public static IFormLoadExpression PhrRecordId(long id)
        {
            // Loads from the patient health record registry; the id must belong to an entry there,
            // not to the reference records registry.
            return new FormLoadExpression(RegistryType.Phr, id);
        }
        /// <summary>
        /// Declare loading an existing <see cref="IForm"/> by the id of a <see cref="Dorrezo.Evlerio.Services.FormRuntime.UI.Common.RegistryEntry"/> in the default reference records registry.
        /// </summary>
        /// <param name="id">The unique identifier assigned to the registry entry.</param>
        public static IFormLoadExpression DefaultReferenceRecordId(long id)
        {
            // Same as PhrRecordId, but the id is looked up in the reference records registry.
            return new FormLoadExpression(RegistryType.DefaultReferenceRecord, id);
        }
    }
}
