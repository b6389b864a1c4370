/*
 * Checks whether the current user's organisation is set up consistently for user management and
 * collects a localised message for each problem found. The constructor stores the client type and
 * loads message templates from SR into public fields; ValidateUMConflicts then resets its state,
 * reads the organisation through World.Instance.CurrentUser, and fills the message list and the
 * conflict flag. Callers read HasUserManagementConflicts and UMConflictsText afterwards, so each
 * read reflects the last validation run on this instance. The client type decides whether the
 * AbrechnungsArtIV check or the private bank account check runs.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Security
{
    [Serializable]
    public class SecurityHelper
    {
        /// <summary>
        /// Working flags for the basic presence checks; ValidateUMConflicts recomputes all three on
        /// every call.
        /// </summary>
        private bool _HasCostCenter = false;
        private bool _HasCareProvider = false;
        private bool _HasMoreOneUser = false;

        private bool _HasUserManagementConflicts = false;
        /// <summary>
        /// Messages in the order found; some entries are warnings that do not set
        /// _HasUserManagementConflicts.
        /// </summary>
        private List<string> _UMConflictsText = new List<string>();

		//AssociateCode-6220
		private AppClientType _AppClientType = AppClientType.Pvs;

		/// <summary>
		/// AssociateCode-6220
		/// 
		/// Konstruktor für Tests
		/// </summary>
		public SecurityHelper()
			: this(AppClientType.Pvs)
		{ }

		/// <summary>
		/// AssociateCode-6220
		/// </summary>
		/// <param name="appClientType"></param>
		public SecurityHelper(AppClientType appClientType)
		{
			// Decides which client-specific checks ValidateUMConflicts runs: WELDELOR for Weldelor,
			// private bank details for Pvs.
			_AppClientType = appClientType;
			// Must run in the constructor: ValidateUMConflicts formats its messages from the
			// fields this fills.
			InitializeErrorFields();
		}

		#region Properties

		/// <summary>
		/// The getter returns a new array, so changing it does not change the collected messages;
		/// the setter copies the given array into a fresh list.
		/// </summary>
		public string[] UMConflictsText
        {
            get { return _UMConflictsText.ToArray(); }
            set { _UMConflictsText = new List<string>(value); }
        }

        public bool HasUserManagementConflicts
        {
            get { return _HasUserManagementConflicts; }
            set { _HasUserManagementConflicts = value; }
        }

        public const string ORGANISATION_ADMINISTATOR_NAME = "Administrator";

        private UserTypes _CurrentUserType;
        public UserTypes CurrentUserType
        {
            get { return _CurrentUserType; }
            set { _CurrentUserType = value; }
        }

        #endregion

        /// <summary>
        /// Runs in two stages: if the organisation lacks a cost centre, a care provider or a second
        /// user, only those gaps are reported; otherwise cost centres, care providers, users and
        /// cost centre annexes are checked in that order.
        /// </summary>
        public void ValidateUMConflicts()
        {
            //initialize
            _UMConflictsText.Clear();
            _HasUserManagementConflicts = false;
            // Overwrites any CurrentUserType set earlier with the type of the current user.
            _CurrentUserType = World.Instance.CurrentUser.Type;

            //everything ok?
            _HasCostCenter = World.Instance.CurrentUser.Organisation.CostCenters.Length > 0;
            _HasCareProvider = World.Instance.CurrentUser.Organisation.CareProviders.Length > 0;
            // More than one user is required: an organisation with exactly one user is a conflict.
            _HasMoreOneUser = World.Instance.CurrentUser.Organisation.Users.Length > 1;
            if (!_HasCostCenter || !_HasCareProvider || !_HasMoreOneUser)
            {
                _HasUserManagementConflicts = true;

                if (!_HasCostCenter)
                    _UMConflictsText.Add(UM_MustHaveACostCenter);
                if (!_HasCareProvider)
                    _UMConflictsText.Add(UM_MustHaveACareProvider);
                if (!_HasMoreOneUser)
                    _UMConflictsText.Add(UM_MustHaveAUser);
                // Non-administrators also get a message telling them to call the administrator.
                if (_CurrentUserType != UserTypes.Administrator)
                    _UMConflictsText.Add(UM_PleaseCallAdministrator);
            }
            else
            {
                //there must work one Use on one CostCenter.
                Dictionary<long, CareProvider> careProviderDictionary = new Dictionary<long, CareProvider>();
                // Only enabled cost centres are checked. Each of the next three failures adds one
                // message and leaves the whole loop, so later cost centres are not checked and add
                // no care providers to careProviderDictionary.
                foreach (CostCenter costCenter in World.Instance.CurrentUser.Organisation.CostCenters)
                {
                    if (costCenter.Enabled)
                    {
                        if (costCenter._CostCenterUserRelation.Count == 0)
                        {
                            _HasUserManagementConflicts = true;
                            _UMConflictsText.Add(string.Format(UM_CostCenterMustRelatedWithAUser, costCenter.Name));
                            break;
                        }
                        if (costCenter.CareProviders.Length < 1)
                        {
                            _HasUserManagementConflicts = true;
                            _UMConflictsText.Add(string.Format(UM_CostCenterMustRelatedWithACareProvider, costCenter.Name));
                            break;
                        }

						//AssociateCode-6220: Validierung der Kostenstelle um Abrechnungsart WELDELOR erweitert
                        if (!costCenter.AbrechnungsArtIV && _AppClientType == AppClientType.Weldelor)
                        {
                            // Checked only for the Weldelor client: an enabled cost centre without
                            // AbrechnungsArtIV is a conflict.
                            _HasUserManagementConflicts = true;
                            _UMConflictsText.Add(string.Format(UM_CostCenterMustHaveWELDELOR, costCenter.Name));
                            break;
                        }
						
						// For the Pvs client, a cost centre with private or IGEL accounting needs
						// a bank account for AccountingMode.Privat; a missing account is a
						// conflict but does not stop the loop.
						if ((costCenter.AbrechnungsArtPrivat || costCenter.AbrechnungsArtIGEL) && _AppClientType == AppClientType.Pvs)
                        {
                            BankAccount bankAccount = costCenter.GetBankAccount(AccountingMode.Privat);
                            if (bankAccount == null)
                            {
                                _HasUserManagementConflicts = true;
                                _UMConflictsText.Add(string.Format(UM_CostCenterPrivateBankConnectionIsEmpty, costCenter.ToString()));
                            }
                            else
                            {
                                // From the earlier cutoff day an empty or null IBAN or BIC only
                                // adds a warning; from the later one it also sets the conflict
                                // flag and adds a second message, so both messages appear.
                                if (DateTime.Today >= new DateTime(2014, 1, 1) && (String.IsNullOrEmpty(bankAccount.IBAN) || String.IsNullOrEmpty(bankAccount.BIC)))
                                {
                                    _UMConflictsText.Add(string.Format(SR.UM_SEPA_IBAN_BIC_Message, costCenter.ToString()));
                                }
                                if (DateTime.Today >= new DateTime(2014, 2, 1) && (String.IsNullOrEmpty(bankAccount.IBAN) || String.IsNullOrEmpty(bankAccount.BIC)))
                                {
                                    _HasUserManagementConflicts = true;
                                    _UMConflictsText.Add(string.Format(SR.UM_CostCenterPrivateBankConnectionIbanMissing, costCenter.ToString()));
                                }
                            }
                        }

                        //arbitrary care provider
                        foreach (CareProvider careProvider in World.Instance.CurrentUser.Organisation._CareProvider.ToArray())
                        {
                            if (careProvider.Enabled)
                            {
                                // An enabled care provider counts as linked when this cost
                                // centre's _AbrechnungsInfos has an entry under its ID; the
                                // ContainsKey guard keeps Add from throwing when several cost
                                // centres share a provider.
                                if (costCenter._AbrechnungsInfos.ContainsKey(careProvider.ID))
                                {
                                    if (!careProviderDictionary.ContainsKey(careProvider.ID))
                                    {
                                        careProviderDictionary.Add(careProvider.ID, careProvider);
                                    }
                                }
                            }
                        }//end arbitrary care provider
                    }//end if costCenter.Enabled
                }//end foreach costCenter

                // Every enabled care provider must have been linked by some cost centre above;
                // only the first unlinked one is reported.
                foreach (CareProvider careProvider in World.Instance.CurrentUser.Organisation._CareProvider.ToArray())
                {
                    if (careProvider.Enabled)
                    {
                        if (!careProviderDictionary.ContainsKey(careProvider.ID))
                        {
                            _HasUserManagementConflicts = true;
                            _UMConflictsText.Add(string.Format(UM_CareProviderMustRelatedWithACostCenter, careProvider.ToString()));
                            break;
                        }
                    }
                }

                // Users are checked only when no earlier conflict was found; enabled users of type
                // User need at least one cost centre, and only the first without one is reported.
                if (!_HasUserManagementConflicts)
                {
                    foreach (User user in World.Instance.CurrentUser.Organisation._User.ToArray())
                    {
                        if (user.Enabled)
                        {
                            if (user.Type == UserTypes.User)
                            {
                                if (user.CostCenters.Length == 0)
                                {
                                    _HasUserManagementConflicts = true;
                                    _UMConflictsText.Add(string.Format(UM_UserMustRelatedWithACostCenter, user.Name));
                                    break;
                                }
                            }
                        }
                    }//end foreach

                }//end if


                // Added once here, so conflicts found only in the annex checks below do not add
                // the call-the-administrator message.
                if (_HasUserManagementConflicts && _CurrentUserType != UserTypes.Administrator)
                    _UMConflictsText.Add(UM_PleaseCallAdministrator);

                //cost center annmex management             
                foreach (CostCenterAnnex costCenterAnnex in World.Instance.CurrentUser.Organisation._CostCenterAnnexes)
                {
                    // Every active annex is checked with no early exit; one annex can add both
                    // messages when its ID is negative and it has no care providers, null counting
                    // as none.
                    if (!costCenterAnnex.IsDeactivated)
                    {
                        if (costCenterAnnex.ID < 0)
                        {
                            _HasUserManagementConflicts = true;
                            _UMConflictsText.Add(String.Format(SR.UM_CostCenterAnnexMustHaveACostCenter, costCenterAnnex.ToString()));
                        }
                        if (costCenterAnnex.CareProviders == null || costCenterAnnex.CareProviders.Length == 0)
                        {
                            _HasUserManagementConflicts = true;
                            _UMConflictsText.Add(String.Format(SR.UM_CostCenterAnnexMustHaveACareProvider, costCenterAnnex.ToString()));
                        }
                    }
                }
            }
        }

        #region Error-Fields

        /// <summary>
        /// Set by InitializeErrorFields so the templates are loaded only once per instance.
        /// </summary>
        public bool UMFieldsWasInit = false;
        /// <summary>
        /// Message templates copied from SR; ValidateUMConflicts passes several of them to
        /// string.Format with the cost centre, care provider or user name as the first argument.
        /// </summary>
        public string UM_CareProviderBankConnectionIsEmpty;
        public string UM_CareProviderMustRelatedWithACostCenter;
        public string UM_CareProviderPageIsEmpty;
        public string UM_CostCenterMustHaveWELDELOR;
        public string UM_CostCenterMustRelatedWithACareProvider;
        public string UM_CostCenterMustRelatedWithAUser;
        public string UM_CostCenterWithPraxisArtGemeinschaftsPraxMustHave2CareProvider;
        public string UM_CostCenterPrivateBankConnectionIsEmpty;
        public string UM_WELDELOR;
        public string UM_MustHaveACareProvider;
        public string UM_MustHaveACostCenter;
        public string UM_MustHaveAUser;
        public string UM_PleaseCallAdministrator;
        public string UM_UserMustRelatedWithACostCenter;

        /// <summary>
        /// Fills each template field from SR and then sets UMFieldsWasInit, which makes later calls
        /// do nothing.
        /// </summary>
        private void InitializeErrorFields()
        {
            if (!UMFieldsWasInit)
            {
                UM_CareProviderBankConnectionIsEmpty = SR.UM_CareProviderBankConnectionIsEmpty;
                UM_CareProviderMustRelatedWithACostCenter = SR.UM_CareProviderMustRelatedWithACostCenter1;
                UM_CareProviderPageIsEmpty = SR.UM_CareProviderPageIsEmpty;
                UM_CostCenterMustHaveWELDELOR = SR.UM_CostCenterMustHaveWELDELOR;
                UM_CostCenterMustRelatedWithACareProvider = SR.UM_CostCenterMustRelatedWithACareProvider;
                UM_CostCenterMustRelatedWithAUser = SR.UM_CostCenterMustRelatedWithAUser;
                UM_CostCenterWithPraxisArtGemeinschaftsPraxMustHave2CareProvider = SR.UM_CostCenterWithPraxisArtGemeinschaftsPraxMustHave2CareProvider;
                UM_CostCenterPrivateBankConnectionIsEmpty = SR.UM_CostCenterPrivateBankConnectionIsEmpty;
                UM_WELDELOR = SR.UM_WELDELOR;
                UM_MustHaveACareProvider = SR.UM_MustHaveACareProvider;
                UM_MustHaveACostCenter = SR.UM_MustHaveACostCenter;
                UM_MustHaveAUser = SR.UM_MustHaveAUser;
                UM_PleaseCallAdministrator = SR.UM_PleaseCallAdministrator;
                UM_UserMustRelatedWithACostCenter = SR.UM_UserMustRelatedWithACostCenter;
                UMFieldsWasInit = true;
            }
        }//end InitializeErrorFields
        #endregion

    }
}
