/*
 * Base for validators over a VerifierLeistung. Each instance carries its own notification
 * collection, a ValidatorIdentity whose Conditions decide where it applies, and error properties.
 * CheckLeistungBeschreibung fills an empty description from the historic data in place. DoCheck
 * resolves the care contract valid on the Leistung date through the World singleton, then the
 * patient's main health insurance. It then tests the IK group, main IK and KV region conditions
 * against them.
 */
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common.Validation;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Basisklasse für alle Validatoren im WELDELORVerifier-Service
    /// </summary>
    public abstract class LeistungsValidatorBase : ValidatorBase<VerifierLeistung>
    {

        /// <summary>
        /// Liste der Benachrichtungen
        /// </summary>
        protected readonly NotificationCollection _NotificationCollection = new NotificationCollection();

        /// <summary>
        /// Die ValidatorIdentity, welche beschreibt ob der Validator für das gesehen Szenario ausgeführt werden muss
        /// </summary>    
        public ValidatorIdentity ValidatorIdentity { get; set; }

        /// <summary>
        /// Fehlereigenschaften, welche benötigt werden um Fehler und Benachrichtigungen zu beschreiben
        /// </summary>
        public VerifierErrorProperties ErrorProperties { get; set; }

        /// <summary>
        /// Liefert die Validator-spezifischen Notifications
        /// </summary>
        public NotificationCollection Notifications
        {
            get { return _NotificationCollection; }
        }

        public void CheckLeistungBeschreibung(VerifierLeistung leistung, VerifierHistoricData vhd)
        {
            if (leistung != null && leistung.Beschreibung.Length == 0 && vhd != null)
            {
                // The first historic entry with the same Leistungsziffer and P4mLeistungID
                // supplies the description. If there is none, the description stays empty.
                var histLeist = vhd.Leistungen.Find(x => x.Leistungsziffer == leistung.Leistungsziffer && x.P4mLeistungID == leistung.P4mLeistungID);

                if (histLeist != null)
                {
                    leistung.Beschreibung = histLeist.Beschreibung;
                }
            }
        }

        /// <summary>
        /// Prüft, ob der Validator für Kostenträger, IK-Gruppe und KV-Region der Leistung gilt
        /// </summary>
        public bool DoCheck(VerifierLeistung leistung, ValidationContext context)
        {
            // Starting from true means the validator counts as applicable whenever the Leistung,
            // the context, any of the three context objects or the contract is missing.
            bool res = true;

            if (leistung != null && context != null)
            {
                MainHealthInsurance foundHealthIk = null;
                VerifierCostCenter verifierCostCenter = context.Get<VerifierCostCenter>();
                VerifierContract verifierContract = context.Get<VerifierContract>();
                VerifierPatient verifierPatient = context.Get<VerifierPatient>();
                
                if (verifierContract != null && verifierCostCenter != null && verifierPatient != null)
                {
                    // find appropriate contract bzgl. leistung date
                    IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(
                        verifierCostCenter.CostCenterId, verifierContract.IdentifyingName, leistung.Date);

                    if (contract != null)
                    {
                        // The result may be null; then the IK group and main IK conditions are
                        // treated as met and only the KV region is tested.
                        foundHealthIk = contract.GetMainHealthIkWithGroup(
                            CostCenter.FindByID(verifierCostCenter.CostCenterId), verifierPatient.KVK.KrankenkassennummerIK, leistung.Date);

                        // Each condition counts only when its Has flag is set, and all three must
                        // hold. An IK group condition passes if any configured group matches the
                        // insurance for the cost center's KV region on the Leistung date.
                        res = ((ValidatorIdentity.Conditions.HasIKGroups && foundHealthIk != null)
                                ? ValidatorIdentity.Conditions.IKGroupConditions.Exists(p => foundHealthIk.MatchesIkGroup(verifierCostCenter.KVRegion, p.IKGroup, leistung.Date))
                                : true)
                            && ((ValidatorIdentity.Conditions.HasMainIks && foundHealthIk != null)
                                ? ValidatorIdentity.Conditions.ExistsMainIK(foundHealthIk.MainInsurance.Ik, leistung.Date)
                                : true)
                            && (!ValidatorIdentity.Conditions.HasKVRegions || ValidatorIdentity.Conditions.ExistsKVRegion(verifierCostCenter.KVRegion, leistung.Date));
                    }
                }
            }

            return res;
        }
    }
}
