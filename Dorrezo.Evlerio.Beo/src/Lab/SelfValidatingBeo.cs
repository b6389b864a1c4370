using System;
using System.Collections;

namespace Dorrezo.Evlerio.Beo.Lab
{
    [Serializable]
    public abstract class SelfValidatingBeo
    {
        private readonly ArrayList _Errors;

        /// <summary>
        /// Provides access to the error list
        /// </summary>
        protected ArrayList Errors
        {
            get { return _Errors; }
        }

        protected SelfValidatingBeo()
        {
            _Errors = new ArrayList();
        }

        /// <summary>
        /// Evokes a rule verification
        /// </summary>
        /// <returns>A list of potential rule violation errors</returns>
        public virtual ArrayList Verify()
        {
            _Errors.Clear();
            VerifyRules();
            return _Errors;
        }

        /// <summary>
        /// Evokes a rule verification which can tolerate errors in medical content (e.g. needed by privatabrechnung)
        /// </summary>
        /// <returns>A list of potential rule violation errors</returns>
        public virtual ArrayList Verify(bool tolerateErrors)
        {
            _Errors.Clear();
            VerifyRules(tolerateErrors);
            return _Errors;
        }

        /// <summary>
        /// Override to implement rule verification (calls VerifyRules(bool tolerateErrors) with false)
        /// </summary>
        public virtual void VerifyRules() { VerifyRules(false); }

        /// <summary>
        /// Override to implement rule verification
        /// </summary>
        public virtual void VerifyRules(bool tolerateErrors) { }

        /// <summary>
        /// Registers an error
        /// </summary>
        /// <param name="message">Error message text</param>
        protected void RegisterError(string message)
        {
            _Errors.Add(message);
        }

    }
}
