/*
 * Plain result holder for a check of a stammsatz against a KV scope that is not allowed. It keeps
 * the checked id, the scope's code and definition strings, the KTUnzulaessigerKvGeltungsbereich
 * object itself, and a bool outcome.
 */
using System;

namespace Dorrezo.Evlerio.Beo.KT
{
    public class KTKvGeltungsbereichValidationResult
    {
        #region Fields

        private Guid _ValidatedStammsatzId;
        private string _UnzulaessigerKvGeltungsbereichCode;           
        private string _UnzulaessigerKvGeltungsbereichDefinition;
        /// <summary>
        /// Held alongside the separate code and definition strings. Nothing keeps the object and
        /// the two strings in agreement, so each must be set by the caller.
        /// </summary>
        private KTUnzulaessigerKvGeltungsbereich _UnzulaessigerKvGeltungsbereich;
        /// <summary>
        /// Defaults to false until set, so a new instance reads as a failed check.
        /// </summary>
        private bool _ValidationResult;

        #endregion

        public Guid ValidatedStammsatzId
        {
            get
            {
                return _ValidatedStammsatzId;
            }

            set
            {
                _ValidatedStammsatzId = value;
            }
        }

        public string UnzulaessigerKvGeltungsbereichCode
        {
            get
            {
                return _UnzulaessigerKvGeltungsbereichCode;
            }

            set
            {
                _UnzulaessigerKvGeltungsbereichCode = value;
            }
        }

        public string UnzulaessigerKvGeltungsbereichDefinition
        {
            get
            {
                return _UnzulaessigerKvGeltungsbereichDefinition;
            }

            set
            {
                _UnzulaessigerKvGeltungsbereichDefinition = value;
            }
        }

        public KTUnzulaessigerKvGeltungsbereich UnzulaessigerKvGeltungsbereich
        {
            get
            {
                return _UnzulaessigerKvGeltungsbereich;
            }

            set
            {
                _UnzulaessigerKvGeltungsbereich = value;
            }
        }

        /// <summary>
        /// Plain get/set. Whatever decides true or false lives in the code that fills this result.
        /// </summary>
        public bool ValidationResult
        {
            get
            {
                return _ValidationResult;
            }

            set
            {
                _ValidationResult = value;
            }
        }
    }
}
