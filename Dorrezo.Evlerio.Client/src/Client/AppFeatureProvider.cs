/*
 * Decides which licensed features and contract names a client application may use. Each instance
 * is built for one AppClientType: the constructor stores it, then passes the caller's function and
 * contract lists to the two setters. Each setter keeps a non-empty list as given, or falls back to
 * a built-in list chosen by the client type. hasFunction and hasContract then test membership
 * against whichever lists were kept. The two checks treat an empty list differently: an empty
 * function list refuses every function, while an empty contract list accepts every contract name.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Client
{
    /// <summary>
    /// An instance holds the client type, fixed at construction, and the two active lists. The
    /// default lists are instance fields, so each provider gets its own set of them.
    /// </summary>
    public sealed class AppFeatureProvider
    {
        /// <summary>
        /// Assigned only in the constructor and never changed afterwards. Both default lookups
        /// switch on it, so it also decides what a later empty or null list passed to a setter
        /// falls back to.
        /// </summary>
        private AppClientType _ClientType;

        /// <summary>
        /// Fixed value that does not depend on the client type or on either list. It combines the
        /// NHSI and Dates members of LicenceKeyValidation with a bitwise OR.
        /// </summary>
        public LicenceKeyValidation DmpLicenceKey { get { return LicenceKeyValidation.NHSI | LicenceKeyValidation.Dates;} }

        /// <summary>
        /// Active function list that hasFunction searches. A caller-supplied list is stored by
        /// reference, not copied, so later changes the caller makes to that list change what
        /// hasFunction reports.
        /// </summary>
        private List<AppClientLicenseFunction> _Functions;

        /// <summary>
        /// Active contract list for hasContract, stored by reference like the function list. When
        /// it is empty, every contract name passes.
        /// </summary>
        private List<String> _Contracts;

        /// <summary>
        /// Read-only view of the type given to the constructor; an existing instance offers no way
        /// to change it.
        /// </summary>
        public AppClientType ClientType
        {
            get { return _ClientType; }
        }

        //DEMO
        private List<AppClientLicenseFunction> _DEMO = new List<AppClientLicenseFunction>() {
            AppClientLicenseFunction.MEDICAL_RECORD_APPOINTMENT_LINK, 
            AppClientLicenseFunction.EMERGENCY_CAD,

            AppClientLicenseFunction.PMI_PATIENT_DETAILS
            , AppClientLicenseFunction.PMI_GET_MPI_NUMBER

                // All Smoking Cessation
            , AppClientLicenseFunction.SMOK_READ_CONSULTER
            , AppClientLicenseFunction.SMOK_WRITE_CONSULTER
            , AppClientLicenseFunction.SMOK_READ_PATIENT
            , AppClientLicenseFunction.SMOK_WRITE_PATIENT

            , AppClientLicenseFunction.PMI_GENERATE_NHS_NO

            , AppClientLicenseFunction.SCHD_GET_LIST_EVENT_DETAILS

            , AppClientLicenseFunction.IMMU_IMMUNISATION_PATIENT_EVENTS_GET_MEDS_ADMINED_ON

            , AppClientLicenseFunction.ENCA_BOOK_APPOINTMENT

            , AppClientLicenseFunction.RCL_ACCESS_RECALLS

            , AppClientLicenseFunction.CCC_CARE_COORDINATION_PATIENT_INFO

                // ALL PMS, ENC AND INFO
            , AppClientLicenseFunction.FORMS_GET_PATIENT_INFORMATION
            , AppClientLicenseFunction.PMI_GET_TITLES
            , AppClientLicenseFunction.PMI_UPDATE_PATIENT_EXTENDED_DETAILS
            , AppClientLicenseFunction.PMI_UPDATE_UPDATEABLE_PATIENT
            , AppClientLicenseFunction.ENC_UPDATE_PATIENT_ADDITIONAL_DETAILS
            , AppClientLicenseFunction.ENC_UPDATE_PATIENT_DETAILS            
            , AppClientLicenseFunction.PMI_UPDATE_QUICK_PMI
            , AppClientLicenseFunction.PMI_ENHANCE_NEW_PATIENT_VALIDATION
            , AppClientLicenseFunction.PMI_UPDATE_PERSON_ADDR
            , AppClientLicenseFunction.PMS_PATIENT_TYPEDETAIL
            , AppClientLicenseFunction.PMS_PATIENT_INTERNAL_MOVES
            , AppClientLicenseFunction.PMI_UPDATE_INSURANCE_COVER
            , AppClientLicenseFunction.PMI_UPDATE_SOCIAL_COVER
            , AppClientLicenseFunction.PMI_UPDATE_DEPENDANT_INFORMATION

            //Used for viewing Ward Information in the Patient Director 
            , AppClientLicenseFunction.GET_WARD_INFORMATION

            , AppClientLicenseFunction.GET_MIDWIFERY_SCREENINGS_BY_IP_EPISODE

            , AppClientLicenseFunction.LAB_TEST_ORDERABLES
            , AppClientLicenseFunction.LAB_ORDERABLE_TEST_COMPONENTS
            , AppClientLicenseFunction.LAB_LAST_SPECIMEN_STATUS


            , AppClientLicenseFunction.PMI_CHANGE_NHS_NO

            , AppClientLicenseFunction.WEB_PATIENT_DETAILS_LAUNCH
            , AppClientLicenseFunction.WEB_CORONER_LAUNCH
            , AppClientLicenseFunction.WEB_NHS_SPINE_LAUNCH
            , AppClientLicenseFunction.WEB_PATIENT_TRANS_HISTORY_LAUNCH

            //QRyp
            , AppClientLicenseFunction.QRYP_GET_ENCOUNTERS
            , AppClientLicenseFunction.QRYP_GET_ENC_BLOCKS_BY_ENC_DATE
            , AppClientLicenseFunction.QRYP_GET_PATIENT_HISTORY

            //Sensitive Patient Information
            , AppClientLicenseFunction.SENSITIVE_PATIENT_INFORMATION

            , AppClientLicenseFunction.WEB_GO_TO_DCHRONO

            , AppClientLicenseFunction.COMMUNITY_CARE_PLAN
            , AppClientLicenseFunction.COMMUNITY_CARE_PLAN_PATIENT_CONTACT_DETAILS

            , AppClientLicenseFunction.WEB_HIE_LINK
            , AppClientLicenseFunction.HIE_RECORD_LIST
            , AppClientLicenseFunction.HIE_SEE_LOCATIONS

            , AppClientLicenseFunction.LABEL_PRINTING

        };
        /// <summary>
        /// Empty, so a DEMO provider built without its own contracts accepts any name in
        /// hasContract: the Count &gt; 0 test fails and the initial true is returned. The DEMO
        /// function list above is used when no functions are passed for AppClientType.DEMO.
        /// </summary>
        private List<String> _DEMOContracts = new List<String>() { };

        //DEFAULT OTHER - will not work
        private List<AppClientLicenseFunction> _Nothing = new List<AppClientLicenseFunction>();
        /// <summary>
        /// Returned for any client type not named in the contract switch. It holds one entry, so
        /// unlike the empty per-type lists it makes hasContract run a membership test instead of
        /// accepting every name. Paired with the empty _Nothing function list, such a provider
        /// grants no functions unless the caller supplies them.
        /// </summary>
        private List<String> _NoContracts = new List<String>() { "" };

        //Comm Girne Client 
        private List<AppClientLicenseFunction> _CommGirn = new List<AppClientLicenseFunction>() { 
                    AppClientLicenseFunction.MEDICAL_RECORD_APPOINTMENT_LINK_LEGACY //for patient appointment screen - legacy
                    , AppClientLicenseFunction.EMERGENCY_CAD //for cad access 
                    , AppClientLicenseFunction.PMI_PATIENT_DETAILS_COMMUNITY //for patient details
                    , AppClientLicenseFunction.SCHD_COMMUNITY_SCHEDULE //for appointment screen community schedule 
                    , AppClientLicenseFunction.GET_WARD_INFORMATION
                    , AppClientLicenseFunction.ENCA_GET_APPT_BOOKS
                    , AppClientLicenseFunction.WEB_NHS_SPINE_LAUNCH
                    , AppClientLicenseFunction.QRYP_GET_PATIENT_HISTORY
                    , AppClientLicenseFunction.RCL_IMMUNISATION_RECALLS //for immunisations and recalls
                    , AppClientLicenseFunction.WEB_GO_TO_DCHRONO
                    , AppClientLicenseFunction.LAB_MISCELLANEOUS //for miscellaneous
        };
        /// <summary>
        /// Empty, so a COMMUNITY_CARE_GIRNE provider without supplied contracts accepts every
        /// contract name. Its default function list above uses the LEGACY appointment link and the
        /// COMMUNITY patient details entries, not the plain ones found in the DEMO and P4M lists.
        /// </summary>
        private List<String> _CommGirnContracts = new List<String>() { };

        //P4M client
        private List<AppClientLicenseFunction> _P4M = new List<AppClientLicenseFunction>() { 
            AppClientLicenseFunction.MEDICAL_RECORD_APPOINTMENT_LINK, 
            AppClientLicenseFunction.EMERGENCY_CAD,

            AppClientLicenseFunction.PMI_PATIENT_DETAILS
            , AppClientLicenseFunction.PMI_GET_MPI_NUMBER

                // All Smoking Cessation
            , AppClientLicenseFunction.SMOK_READ_CONSULTER
            , AppClientLicenseFunction.SMOK_WRITE_CONSULTER
            , AppClientLicenseFunction.SMOK_READ_PATIENT
            , AppClientLicenseFunction.SMOK_WRITE_PATIENT

            , AppClientLicenseFunction.PMI_GENERATE_NHS_NO
            , AppClientLicenseFunction.PMS_GENERATE_COURESE_NUMBER

            , AppClientLicenseFunction.SCHD_GET_LIST_EVENT_DETAILS

            , AppClientLicenseFunction.IMMU_IMMUNISATION_PATIENT_EVENTS_GET_MEDS_ADMINED_ON

            , AppClientLicenseFunction.ENCA_BOOK_APPOINTMENT

            , AppClientLicenseFunction.RCL_ACCESS_RECALLS

            , AppClientLicenseFunction.CCC_CARE_COORDINATION_PATIENT_INFO
            , AppClientLicenseFunction.GET_PATIENT_ALLERGIES_BY_IP_EPISODE
            , AppClientLicenseFunction.CCC_CARE_COORDINATION_TEAM_INFO
            , AppClientLicenseFunction.EXTERNAL_REFERRAL_PROVIDER

            , AppClientLicenseFunction.FORMS_GET_PATIENT_INFORMATION
            , AppClientLicenseFunction.PMI_GET_TITLES
            , AppClientLicenseFunction.PMI_UPDATE_PATIENT_EXTENDED_DETAILS
            , AppClientLicenseFunction.PMI_UPDATE_UPDATEABLE_PATIENT
            , AppClientLicenseFunction.PMS_PATIENT_TYPING
            , AppClientLicenseFunction.ENC_UPDATE_PATIENT_ADDITIONAL_DETAILS
            , AppClientLicenseFunction.ENC_UPDATE_PATIENT_CONTACT_DETAILS
            , AppClientLicenseFunction.ENC_UPDATE_PATIENT_DETAILS            
            , AppClientLicenseFunction.PMI_UPDATE_QUICK_PMI
            , AppClientLicenseFunction.PMI_ENHANCE_NEW_PATIENT_VALIDATION
            , AppClientLicenseFunction.PMI_UPDATE_PERSON_ADDR
            , AppClientLicenseFunction.PMS_PATIENT_TYPE_HISTORY
            , AppClientLicenseFunction.PMS_PATIENT_TYPEDETAIL
            , AppClientLicenseFunction.PMS_PATIENT_INTERNAL_MOVES
            , AppClientLicenseFunction.PMI_UPDATE_INSURANCE_COVER
            , AppClientLicenseFunction.PMI_UPDATE_SOCIAL_COVER
            , AppClientLicenseFunction.PMI_UPDATE_DEPENDANT_INFORMATION
            , AppClientLicenseFunction.GET_WARD_INFORMATION
            , AppClientLicenseFunction.GET_MIDWIFERY_SCREENINGS_BY_IP_EPISODE

            //ORD code display
            , AppClientLicenseFunction.LAB_TEST_ORDERABLES
            , AppClientLicenseFunction.LAB_ORDERABLE_TEST_COMPONENTS
            , AppClientLicenseFunction.LAB_LAST_SPECIMEN_STATUS

            , AppClientLicenseFunction.PMI_CHANGE_NHS_NO

            , AppClientLicenseFunction.WEB_PATIENT_DETAILS_LAUNCH
            , AppClientLicenseFunction.WEB_CORONER_LAUNCH
            , AppClientLicenseFunction.WEB_NHS_SPINE_LAUNCH
            , AppClientLicenseFunction.WEB_PATIENT_TRANS_HISTORY_LAUNCH

            //QRyp
            , AppClientLicenseFunction.QRYP_GET_ENCOUNTERS
            , AppClientLicenseFunction.QRYP_GET_ENC_BLOCKS_BY_ENC_DATE
            , AppClientLicenseFunction.QRYP_GET_PATIENT_HISTORY

            , AppClientLicenseFunction.SENSITIVE_PATIENT_INFORMATION
            , AppClientLicenseFunction.SENSITIVE_PATIENT_INFORMATION_OVERRIDE

            , AppClientLicenseFunction.WEB_GO_TO_DCHRONO

            , AppClientLicenseFunction.COMMUNITY_CARE_PLAN
            , AppClientLicenseFunction.COMMUNITY_CARE_PLAN_PATIENT_CONTACT_DETAILS

            , AppClientLicenseFunction.WEB_HIE_LINK
            , AppClientLicenseFunction.HIE_RECORD_LIST
            , AppClientLicenseFunction.HIE_SEE_LOCATIONS

            , AppClientLicenseFunction.LABEL_PRINTING
            , AppClientLicenseFunction.HL7V2_EXCHANGE_DO_SYNC_FOR_PID_FUNCTION
        
        };
        /// <summary>
        /// Empty, so PMS_FOR_COMMUNITY providers accept any contract name by default. The P4M
        /// function list above contains every DEMO entry plus further ones, such as
        /// SENSITIVE_PATIENT_INFORMATION_OVERRIDE and HL7V2_EXCHANGE_DO_SYNC_FOR_PID_FUNCTION.
        /// </summary>
        private List<String> _P4MContracts = new List<String>() { };

        //HAEV client
        private List<AppClientLicenseFunction> _CommHaev = new List<AppClientLicenseFunction>() { 
            AppClientLicenseFunction.LAUNCH_EXTERNAL_PROCESS_CUSTOM_LOGIN
            , AppClientLicenseFunction.NSP_NOSEY_PARKER

            , AppClientLicenseFunction.SMOK_READ_PATIENT
            , AppClientLicenseFunction.SMOK_WRITE_PATIENT

            , AppClientLicenseFunction.PMI_GENERATE_NHS_NO
            , AppClientLicenseFunction.PMS_GENERATE_COURESE_NUMBER
            , AppClientLicenseFunction.PMS_SEND_SMS

            , AppClientLicenseFunction.SCHD_GET_LIST_EVENT_DETAILS
            , AppClientLicenseFunction.RCL_ACCESS_RECALLS
            , AppClientLicenseFunction.CCC_CARE_COORDINATION_PATIENT_INFO
            , AppClientLicenseFunction.GET_PATIENT_ALLERGIES_BY_IP_EPISODE

            , AppClientLicenseFunction.EXTERNAL_REFERRAL_PROVIDER

            , AppClientLicenseFunction.FORMS_GET_PATIENT_INFORMATION
            , AppClientLicenseFunction.PMI_UPDATE_UPDATEABLE_PATIENT
            , AppClientLicenseFunction.PMS_PATIENT_TYPING
            , AppClientLicenseFunction.PATTERN_LIST_BUILDER_SQL_EDIT
            , AppClientLicenseFunction.PMI_ENHANCE_NEW_PATIENT_VALIDATION
            , AppClientLicenseFunction.PMS_PATIENT_INTERNAL_MOVES
            , AppClientLicenseFunction.PMI_UPDATE_INSURANCE_COVER
            , AppClientLicenseFunction.PMI_UPDATE_SOCIAL_COVER

            //MESSAGING
            , AppClientLicenseFunction.MESSAGING_MESSAGE_FUNCTION

            , AppClientLicenseFunction.ENCA_GET_APPT_BOOKS

            //ORD code display
            , AppClientLicenseFunction.LAB_TEST_ORDERABLES

            , AppClientLicenseFunction.WEB_PATIENT_DETAILS_LAUNCH
            , AppClientLicenseFunction.WEB_PATIENT_TRANS_HISTORY_LAUNCH

            //QRyp
            , AppClientLicenseFunction.QRYP_GET_ENCOUNTERS
            , AppClientLicenseFunction.QRYP_GET_ENC_BLOCKS_BY_ENC_DATE
            , AppClientLicenseFunction.QRYP_GET_PATIENT_HISTORY

            , AppClientLicenseFunction.SENSITIVE_PATIENT_INFORMATION
            , AppClientLicenseFunction.WEB_GO_TO_DCHRONO

            //HIE
            , AppClientLicenseFunction.HIE_RECORD_LIST
            , AppClientLicenseFunction.HIE_SEE_LOCATIONS

            //Login/Terminal
            , AppClientLicenseFunction.LAUNCH_TERMINAL //LAUNCH TERMINAL
        };
        /// <summary>
        /// Empty, so COMMUNITY_CARE_HAEV providers accept any contract name by default. Of the
        /// per-type contract defaults, only the IV and PNP lists restrict names.
        /// </summary>
        private List<String> _CommHaevContracts = new List<String>() { };

        //IV IssueViewer client
        private List<AppClientLicenseFunction> _IV = new List<AppClientLicenseFunction>() { 
            AppClientLicenseFunction.LAUNCH_EXTERNAL_PROCESS_CUSTOM_LOGIN
            , AppClientLicenseFunction.NSP_NOSEY_PARKER

            , AppClientLicenseFunction.SMOK_READ_PATIENT
            , AppClientLicenseFunction.SMOK_WRITE_PATIENT

            , AppClientLicenseFunction.PMI_GENERATE_NHS_NO
            , AppClientLicenseFunction.PMS_GENERATE_COURESE_NUMBER
            , AppClientLicenseFunction.PMS_SEND_SMS

            , AppClientLicenseFunction.SCHD_GET_LIST_EVENT_DETAILS
            , AppClientLicenseFunction.ENCA_BOOK_APPOINTMENT
            , AppClientLicenseFunction.RCL_ACCESS_RECALLS
            , AppClientLicenseFunction.GET_PATIENT_ALLERGIES_BY_IP_EPISODE

            , AppClientLicenseFunction.FORMS_GET_PATIENT_INFORMATION
            , AppClientLicenseFunction.PMI_UPDATE_UPDATEABLE_PATIENT
            , AppClientLicenseFunction.PATTERN_LIST_BUILDER_SQL_EDIT
            , AppClientLicenseFunction.PMS_PATIENT_INTERNAL_MOVES
            , AppClientLicenseFunction.PMI_UPDATE_INSURANCE_COVER
            , AppClientLicenseFunction.PMI_UPDATE_SOCIAL_COVER

            , AppClientLicenseFunction.MESSAGING_MESSAGE_FUNCTION

            , AppClientLicenseFunction.ENCA_GET_APPT_BOOKS

            //ORD code display
            , AppClientLicenseFunction.LAB_TEST_ORDERABLES

            , AppClientLicenseFunction.WEB_PATIENT_DETAILS_LAUNCH
            , AppClientLicenseFunction.WEB_PATIENT_TRANS_HISTORY_LAUNCH

            //QRyp
            , AppClientLicenseFunction.QRYP_GET_ENCOUNTERS
            , AppClientLicenseFunction.QRYP_GET_ENC_BLOCKS_BY_ENC_DATE
            , AppClientLicenseFunction.QRYP_GET_PATIENT_HISTORY

            , AppClientLicenseFunction.WEB_GO_TO_DCHRONO

            //HIE
            , AppClientLicenseFunction.HIE_RECORD_LIST
            , AppClientLicenseFunction.HIE_SEE_LOCATIONS

            //Login/Terminal
            , AppClientLicenseFunction.LAUNCH_TERMINAL //LAUNCH TERMINAL
        };
        /// <summary>
        /// ISSUE_VIEWER default contracts. Because this list is non-empty, hasContract accepts only
        /// these four names. With no contracts supplied, hasContract("TK_FA_IV_RH") is true and any
        /// other name is false.
        /// </summary>
        private List<String> _IVContracts = new List<String>() { "BA_FA_IV_RH", "TK_FA_IV_RH", "SK_FA_IV_RH", "SK_FA_BV_CD" };

        //PNP NPPC Evlerio client
        private List<AppClientLicenseFunction> _PNP = new List<AppClientLicenseFunction>() { 
            AppClientLicenseFunction.LAUNCH_EXTERNAL_PROCESS_CUSTOM_LOGIN
            , AppClientLicenseFunction.NSP_NOSEY_PARKER

            , AppClientLicenseFunction.SMOK_READ_PATIENT
            , AppClientLicenseFunction.SMOK_WRITE_PATIENT

            , AppClientLicenseFunction.PMI_GENERATE_NHS_NO
            , AppClientLicenseFunction.PMS_SEND_SMS

            , AppClientLicenseFunction.SCHD_GET_LIST_EVENT_DETAILS
            , AppClientLicenseFunction.SCHD_GET_EVENT_TYPES
            , AppClientLicenseFunction.RCL_ACCESS_RECALLS
            , AppClientLicenseFunction.CCC_CARE_COORDINATION_PATIENT_INFO
            , AppClientLicenseFunction.GET_PATIENT_ALLERGIES_BY_IP_EPISODE

            , AppClientLicenseFunction.FORMS_GET_PATIENT_INFORMATION
            , AppClientLicenseFunction.PMI_UPDATE_UPDATEABLE_PATIENT
            , AppClientLicenseFunction.PATTERN_LIST_BUILDER_SQL_EDIT
            , AppClientLicenseFunction.PMS_PATIENT_INTERNAL_MOVES
            , AppClientLicenseFunction.PMI_UPDATE_INSURANCE_COVER
            , AppClientLicenseFunction.PMI_UPDATE_SOCIAL_COVER

            , AppClientLicenseFunction.MESSAGING_MESSAGE_FUNCTION
            , AppClientLicenseFunction.NSP_NOSEY_PARKER_AUDIT

            , AppClientLicenseFunction.ENCA_GET_APPT_BOOKS

            //ORD code display
            , AppClientLicenseFunction.LAB_TEST_ORDERABLES
            , AppClientLicenseFunction.LAB_TEST_RESULTS

            , AppClientLicenseFunction.WEB_PATIENT_DETAILS_LAUNCH
            , AppClientLicenseFunction.WEB_PATIENT_SUMMARY_LAUNCH
            , AppClientLicenseFunction.WEB_PATIENT_TRANS_HISTORY_LAUNCH

            //QRyp
            , AppClientLicenseFunction.QRYP_GET_ENCOUNTERS
            , AppClientLicenseFunction.QRYP_GET_ENC_BLOCKS_BY_ENC_DATE
            , AppClientLicenseFunction.QRYP_GET_PATIENT_HISTORY

            , AppClientLicenseFunction.SENSITIVE_PATIENT_INFORMATION
            , AppClientLicenseFunction.WEB_GO_TO_DCHRONO

            //CCP
            ,AppClientLicenseFunction.COMMUNITY_CARE_PLAN

            //HIE
            , AppClientLicenseFunction.HIE_RECORD_VIEW
            , AppClientLicenseFunction.HIE_SEE_OWN_LOCATION

            //Login/Terminal
            , AppClientLicenseFunction.LAUNCH_TERMINAL //LAUNCH TERMINAL
        };
        /// <summary>
        /// PORTABLE_NPPC default contracts, three names checked the same way as the IV list. Its
        /// function list above is the only default that uses HIE_RECORD_VIEW and
        /// HIE_SEE_OWN_LOCATION instead of HIE_RECORD_LIST and HIE_SEE_LOCATIONS.
        /// </summary>
        private List<String> _PNPContracts = new List<String>() { "VALRODEX_FA_NPPP_BW", "BKK_IXDALIN_FA_BW", "MEDI_FA_PT_BW" };

        /// <summary>
        /// Either list argument may be null or empty; in that case the built-in default for
        /// clientType is used. For example, new AppFeatureProvider(AppClientType.PORTABLE_NPPC,
        /// null, new List&lt;String&gt;{"A"}) uses the PNP function list but accepts only contract
        /// "A".
        /// </summary>
        public AppFeatureProvider(AppClientType clientType, List<AppClientLicenseFunction> functions, List<String> contracts)
        {
            _Functions = new List<AppClientLicenseFunction>();
            _Contracts = new List<string>();

            // Must be assigned before the setter calls, because a null or empty list makes them
            // look up defaults by this value. Assigning it afterwards would select defaults for
            // the field's default enum value rather than for clientType.
            this._ClientType = clientType;

            this.SetAppClientLicenseFunction(functions);
            this.SetAppClientLicenseContract(contracts);
        }

        /// <summary>
        /// Plain membership test on the active list; duplicate entries make no difference. For a
        /// client type that hits the default branch of the function switch, the list is empty, so
        /// every call returns false.
        /// </summary>
        public bool hasFunction(AppClientLicenseFunction function)
        {
            bool val = false;

            // Returns false when no list is held.
            if (this._Functions != null)
            {
                val = _Functions.Contains(function);
            }

            return val;
        }

        /// <summary>
        /// Starts from true, so a null or empty contract list means no restriction. Only a
        /// non-empty list narrows the result to an exact, case-sensitive match through
        /// List.Contains.
        /// </summary>
        public bool hasContract(String identifyingName)
        {
            bool val = true;

            if (this._Contracts != null && this._Contracts.Count > 0)
            {
                val = this._Contracts.Contains(identifyingName);
            }

            return val;
        }

        //Setters
        public void SetAppClientLicenseFunction(List<AppClientLicenseFunction> list)
        {
            // A null or empty list is treated as not specified and replaced by the client-type
            // default, so this setter cannot clear all functions. Passing an empty list to a DEMO
            // provider restores the full DEMO list.
            if (list != null && list.Count > 0)
                _Functions = list;
            else
                _Functions = this.setDefaultFunctionsByClientType();
        }

        public void SetAppClientLicenseContract(List<String> list)
        {
            // Same fallback rule as the function setter. Passing an empty list here restores the
            // default contracts rather than removing restrictions. For ISSUE_VIEWER, it brings
            // back the four-name list.
            if (list != null && list.Count > 0)
                _Contracts = list;
            else
                _Contracts = this.setDefaultContractsByClientType();
        }

        /// <summary>
        /// Returns the instance's own default list, not a copy, so the active list and the matching
        /// field become the same object. Any AppClientType without a case here gets the empty
        /// _Nothing list. A new client type therefore needs a case in this switch and in the
        /// contract switch below to get any defaults.
        /// </summary>
        private List<AppClientLicenseFunction> setDefaultFunctionsByClientType()
        {
            switch (this._ClientType)
            {
                case AppClientType.COMMUNITY_CARE_GIRNE:
                    return this._CommGirn;

                case AppClientType.COMMUNITY_CARE_HAEV:
                    return this._CommHaev;

                case AppClientType.ISSUE_VIEWER://IV
                    return this._IV;

                case AppClientType.PMS_FOR_COMMUNITY://P4M
                    return this._P4M;

                case AppClientType.PORTABLE_NPPC:
                    return this._PNP;

                case AppClientType.DEMO:
                    return this._DEMO;

                default:
                    return this._Nothing;
            }
        }

        /// <summary>
        /// Mirrors the function switch but has no default label. Unmatched client types leave the
        /// switch and reach the final return instead.
        /// </summary>
        private List<String> setDefaultContractsByClientType()
        {
            switch (this._ClientType)
            {
                case AppClientType.COMMUNITY_CARE_GIRNE:
                    return this._CommGirnContracts;

                case AppClientType.COMMUNITY_CARE_HAEV:
                    return this._CommHaevContracts;

                case AppClientType.ISSUE_VIEWER://IV
                    return this._IVContracts;

                case AppClientType.PMS_FOR_COMMUNITY://P4M
                    return this._P4MContracts;

                case AppClientType.PORTABLE_NPPC:
                    return this._PNPContracts;

                case AppClientType.DEMO:
                    return this._DEMOContracts;
            }

            // Reached only for client types with no case above, since every case returns directly.
            return this._NoContracts;
        }
    }
}
