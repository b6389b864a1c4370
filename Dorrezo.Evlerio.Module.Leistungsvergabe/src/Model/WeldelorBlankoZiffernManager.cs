/*
 * Keeps one blanko code (Blankoziffer) together with the cost center, care provider and contract
 * name it belongs to, and runs its check, save and delete steps against the HausarztPlus service
 * from ServiceManager. With the first constructor no code is held, so CreateNewCypher or the
 * Cypher setter must run before CheckNewCypher or SaveCustomizedCypher, because both read the held
 * object. An existing code comes in through the second constructor. Saving fills any owner fields
 * the code is missing from the manager's own values.
 */
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    internal class WeldelorBlankoZiffernManager
    {
        private long _CostCenterId = 0;
        private long _CareProviderId = 0;
        private string _IdentifyingName;
        /// <summary>
        /// Set only by the first constructor; the second one leaves it false, which marks a code
        /// that already exists.
        /// </summary>
        private bool _IsNewZiffer = false;

        private Blankoziffer _Cypher;

        internal bool IsNewZiffer { get { return _IsNewZiffer; } }

        internal Blankoziffer Cypher { get { return _Cypher; } set { _Cypher = value; } }
        public string IdentifyingName { get { return _IdentifyingName; } }

        internal WeldelorBlankoZiffernManager(long costCenterId, long careProviderId, string identifyingName)
        {
            _CostCenterId = costCenterId;
            _CareProviderId = careProviderId;
            _IdentifyingName = identifyingName;
            _IsNewZiffer = true;
        }

        internal WeldelorBlankoZiffernManager(
            Blankoziffer cy,
            long costCenterId,
            long careProviderId,
            string identifyingName)
        {
            _Cypher = cy;
            // An unset ValidFrom (DateTime.MinValue) is replaced by today's date, so a loaded code
            // has a start date from here on.
            if (_Cypher.ValidFrom.Equals(DateTime.MinValue))
                _Cypher.ValidFrom = DateTime.Today;
            _CostCenterId = costCenterId;
            _CareProviderId = careProviderId;
            _IdentifyingName = identifyingName;
        }

        private Boolean CheckCypherFormat(String cypher)
        {
            // Either condition rejects the code, so an empty string or non-numeric text fails.
            // A null argument throws NullReferenceException.
            if (cypher.Length == 0 || !IsNumeric(cypher))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// IsMatch with the unanchored pattern \d+ succeeds when at least one digit appears
        /// anywhere, so "12" and "A12" both pass and only digit-free text such as "AB" fails.
        /// </summary>
        public Boolean IsNumeric(String value)
        {
            if (String.IsNullOrEmpty(value))
                return false;

            System.Text.RegularExpressions.Regex numberRegex = new System.Text.RegularExpressions.Regex(@"\d+");
            return numberRegex.IsMatch(value);
        }

        /// <summary>
        /// Returns FormatError for bad input, OK when the service finds no matching blanko code,
        /// AlreadyExists when it finds any, and undefined when the service is not registered;
        /// errorMessage stays empty for OK and undefined.
        /// </summary>
        internal CheckNewZifferResult CheckNewCypher(String cypher, out String errorMessage)
        {
            errorMessage = String.Empty;
            if (!CheckCypherFormat(cypher))
            {
                errorMessage = String.Format(SR.GnrParsingFormatEx, cypher);
                return CheckNewZifferResult.FormatError;
            }

            IHausarztPlusService ha = Dorrezo.Common.Services.ServiceManager.GetService<IHausarztPlusService>();
            if (ha != null)
            {
                BlankoZifferRequest bzr = new BlankoZifferRequest(_CostCenterId);
                bzr.CareProviderId = _CareProviderId;
                bzr.IdentifyingName = _IdentifyingName;
                bzr.Date = DateTime.Now;
                // The lookup uses the held code's Ziffer, not the argument, so _Cypher must be set
                // before this call whenever the service is available.
                bzr.LeistungsZiffer = _Cypher.Ziffer;
                bzr.ExactSearch = true;
                // Because the search is exact, any count above zero, not only exactly one, is
                // treated as a duplicate.
                int ziffernAnzahl = ha.GetBlankoZiffern(bzr).Count;
                if (ziffernAnzahl == 0)
                {
                    return CheckNewZifferResult.OK;
                }
                errorMessage = String.Format(SR.CustomizedZifferDialogZifferAlreadyExists, cypher);
                return CheckNewZifferResult.AlreadyExists;
            }
            return CheckNewZifferResult.undefined;
        }

        /// <summary>
        /// Returns true after the write, and also when the service is not registered and nothing is
        /// written; any exception, including one from a null held code, is caught and gives false.
        /// </summary>
        internal bool SaveCustomizedCypher()
        {
            try
            {
                IHausarztPlusService ha = Dorrezo.Common.Services.ServiceManager.GetService<IHausarztPlusService>();
                if (ha != null)
                {
                    // Only an empty name or a non-positive id is filled from the manager, so owner
                    // values already set on the code are kept.
                    if (String.IsNullOrEmpty(_Cypher.IdentifyingName))
                    {
                        _Cypher.IdentifyingName = _IdentifyingName;
                    }

                    if (_Cypher.CostCenterId <= 0)
                    {
                        _Cypher.CostCenterId = _CostCenterId;
                    }

                    if (_Cypher.CareProviderId <= 0)
                    {
                        _Cypher.CareProviderId = _CareProviderId;
                    }

                    ha.BlankoZifferToDB(_Cypher);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns 1 only when a stored code (id above zero) was confirmed and the delete call
        /// returned; an unsaved code, a No answer, a missing service or a thrown exception all give
        /// 0.
        /// </summary>
        internal int RemoveCustomizedCypher()
        {
            int result = 0;
            //Sicherheitsabfrage, außer sie wird aus der Liste entfernt
            bool definitiveDelete = true;
            if (_Cypher.BlankoZifferId > 0)
            {
                // Button2 makes No the default answer, so pressing Enter keeps the code.
                definitiveDelete = (DialogResult.Yes == MessageDialog.YesNo(null, String.Format(SR.Weldelor_DeleteCypherQuestion, _Cypher.Ziffer), MessageBoxDefaultButton.Button2));
            }
            if (definitiveDelete)
            {
                try
                {
                    if (_Cypher.BlankoZifferId > 0)
                    {
                        IHausarztPlusService ha = Dorrezo.Common.Services.ServiceManager.GetService<IHausarztPlusService>();
                        if (ha != null)
                        {
                            ha.BlankoZifferDelete(_Cypher.BlankoZifferId);
                            result = 1;
                        }
                    }
                }
                catch
                {
                    result = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces any held code with a fresh one for the given number and the manager's owner
        /// values; ValidFrom keeps its default here.
        /// </summary>
        internal Blankoziffer CreateNewCypher(String cypher)
        {
            _Cypher = new Blankoziffer();
            _Cypher.Ziffer = cypher;
            _Cypher.CostCenterId = _CostCenterId;
            _Cypher.CareProviderId = _CareProviderId;
            _Cypher.IdentifyingName = _IdentifyingName;
            return _Cypher;
        }
    }
}
