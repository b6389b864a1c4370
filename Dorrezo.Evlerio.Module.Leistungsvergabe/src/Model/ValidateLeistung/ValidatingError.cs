using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model.ValidateLeistung
{
/// <summary>
    /// Informationen über einen bei der Validierung aufgetretenen Fehler.
    /// </summary>
    sealed class ValidatingError
    {
        #region Fields
        /// <summary>
        /// Die fertigen Fehlernachrichten
        /// </summary>
        ErrorMessage[] _Errors;
        /// <summary>
        /// Die Leistung, bei der das Problem aufgetreten ist.
        /// </summary>
        private Leistung _Leistung;
        #endregion
        #region Construction
        /// <summary>
        /// Erzeugt ein neu initialisiertes Objekt der Klasse ValidatingError
        /// </summary>
        /// <param name="leistung">
        /// <see cref="Beo.Leistungsvergabe.Leistung">Leistung</see>, bei der das Validierungsproblem aufgetreten ist.
        /// </param>
        /// <param name="errors">
        /// Liste der <see cref="ErrorMessage">Fehlernachrichten</see>, die die aufgetretenen Fehler genau beschreiben.
        /// </param>
        public ValidatingError(Leistung leistung, ErrorMessage[] errors)
        {
            // The array is kept as given. Changes made later through Errors are visible to every
            // holder.
            this._Leistung = leistung;
            this._Errors = errors;
        }
        #endregion Construction

        #region Properties
        /// <summary>
        /// Gets the <see cref="Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung">Leistung</see>
        /// </summary>
        public Leistung FaultyLeistung
        {
            get
            {
                return this._Leistung;
            }
        }
        /// <summary>
        /// Liste der <see cref="ErrorMessage">Fehlernachrichten</see>, die die aufgetretenen Fehler genau beschreiben.
        /// </summary>

        public ErrorMessage[] Errors
        {
            get
            {
                return this._Errors;
            }
        }
        #endregion Properties
    }


}
