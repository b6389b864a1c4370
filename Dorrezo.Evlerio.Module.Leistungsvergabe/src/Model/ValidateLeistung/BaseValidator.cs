using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model.ValidateLeistung
{
    /// <summary>
    /// Validators are run by a LeistungInspector, which sets Inspector when the validator is added;
    /// before that Inspector is null.
    /// </summary>
    internal abstract class BaseValidator
    {
        #region Constructor

        public BaseValidator()
        {
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Validate a leistung and returns an ErrorMessage if something is wrong
        /// </summary>
        /// <param name="leistung">Leistung to validate</param>
        /// <returns>Non if all was correct, otherwise an error description as an instance of ErrorMessage</returns>
        public abstract ErrorMessage[] Validate(Leistung leistung);

        #endregion Methods

        #region Properties

        /// <summary>
        /// Inspector that is inspecting the validation
        /// </summary>
        public LeistungInspector Inspector { get; set; }

        #endregion Properties
    }
}
