/*
 * Event arguments whose KTValidationResult is assigned after construction; it stays null until a
 * caller sets it and can be replaced at any time.
 */
using System;
using Dorrezo.Evlerio.Beo.KT;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// RuleResults für alle Ergebnisse einer Fenstersuche
    /// </summary>
    public class KTSearchFlyWindowResultValidatedEventArgs : EventArgs
    {
        private Beo.KT.KTValidationResult _ktValidationResult;
        public KTValidationResult KTValidationResult
        {
            get { return _ktValidationResult; }
            set
            {
                _ktValidationResult = value;
            }
        }
    }
}
