/*
 * Runs a registered set of BaseValidator instances over a list of Leistungen and collects the
 * failures per Leistung. Context must be set before ValidateLeistungen is called: that method
 * throws otherwise, and validators reach the context through their Inspector back-reference, which
 * AddValidator sets. Each Leistung's messages from all validators are merged into one
 * ValidatingError. Leistungen without messages are left out of the result.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model.ValidateLeistung
{
    internal sealed class LeistungInspector
    {
        #region Constructor

        public LeistungInspector()
        {
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Add a validator that should be included in the validation
        /// </summary>
        /// <param name="validator">Validator to add</param>
        public void AddValidator(BaseValidator validator)
        {
            // Contains uses the validator's equality, so adding the same instance twice leaves a
            // single registration and that validator runs once per Leistung.
            if (!_Validators.Contains(validator))
            {
                // Set before the validator can run, so that its Validate can read
                // Inspector.Context.
                validator.Inspector = this;
                _Validators.Add(validator);
            }
        }

        /// <summary>
        /// Inspect the leistungen
        /// </summary>
        /// <param name="leistungen">Leistungen to validate</param>
        public List<ValidatingError> ValidateLeistungen(System.Collections.Generic.IList<Leistung> leistungen)
        {
            if (_Context == null)
            {
                throw new System.ArgumentNullException("Context");
            }

            List<ValidatingError> result = new List<ValidatingError>();


            foreach (Leistung leistung in leistungen)
            {
                List<Common.DataContainer.ErrorMessage> errors = new List<Dorrezo.Common.DataContainer.ErrorMessage>();

                // Validators run in registration order, and their messages are concatenated in
                // that order.
                foreach (BaseValidator validator in _Validators)
                {
                    Common.DataContainer.ErrorMessage[] messages = validator.Validate(leistung);
                    if (messages.Length != 0)
                    {
                        errors.AddRange(messages);
                    }
                }

                if (errors.Count > 0)
                {
                    result.Add(new ValidatingError(leistung, errors.ToArray()));
                }
            }

            return result;
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Leistung context to inspect
        /// </summary>
        public LeistungContext Context
        {
            get { return _Context; }
            set { _Context = value; }
        }

        #endregion Properties

        #region Fields

        private LeistungContext _Context;
        private List<BaseValidator> _Validators = new List<BaseValidator>();

        #endregion Fields
    }
}
