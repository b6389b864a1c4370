using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Impelemntierung der Rule Checks Ergebnisse
    /// </summary>
    internal class RuleCheckResultsImpl : IRuleCheckResults
    {
        private List<RuleCheckError> _ErrorList = new List<RuleCheckError>();
        /// <summary>
        /// Index by service id so several messages for one service are merged into a single entry;
        /// the list keeps the display order.
        /// </summary>
        private Dictionary<long, RuleCheckError> _RuleCheckErrors = new Dictionary<long, RuleCheckError>();

        /// <summary>
        /// standard konstruktor
        /// </summary>
        public RuleCheckResultsImpl()
        {
        }

        #region IRuleCheckResults Members

        private static int CompareErrorById(RuleCheckError x, RuleCheckError y)
        {
			// Nulls sort first, so sorting never throws on a null entry.
			if (x == null)
			{
				if (y == null)
				{
					return 0;
				}
				else
				{
					return -1;
				}
			}
			else
			{
				if (y == null)
				{
					return 1;
				}
				return x.LeistungId.CompareTo(y.LeistungId);
			}
        }

        /// <summary>
        /// <see cref="IRuleCheckResults.AddRuleCheckErrorMessage"/>>
        /// </summary>
        /// <param name="msg"></param>
        public void AddRuleCheckErrorMessage(IRuleCheckErrorMessage msg)
        {
            RuleCheckError err = null;
            // The first message for a service id creates the entry with that message's code and
            // date; later messages for the same id only add to it.
            if (!_RuleCheckErrors.TryGetValue(msg.LeistungId, out err))
            {
                err = new RuleCheckError(msg.LeistungId, msg.FK5001, msg.Date);
                this._ErrorList.Add(err);

                //wenn es noch nicht vorhanden ist muss wegen Suchergebnisse im Dictionary auch diese hinzugefügt werden
                _RuleCheckErrors[msg.LeistungId] = err;
            }
            err.AddRuleCheckErrorMessage(msg);
        }

        /// <summary>
        /// <see cref="IRuleCheckResults.AddRuleCheckErrorMessage"/>
        /// </summary>
        public void SortById()
        {
            // Sorting works on the list only; the dictionary is unaffected.
            _ErrorList.Sort(CompareErrorById);
        }

        /// <summary>
        /// <see cref="IRuleCheckResults.RuleCheckResults"/>
        /// </summary>
        public IList<RuleCheckError> RuleCheckResults
        {
            get { return this._ErrorList; }
        }

        #endregion
    }
}
