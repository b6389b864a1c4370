/*
 * Keeps a list of verifiers, each holding validators, built once when the factory is created and
 * reused for every lookup. The validator factory returns lists of validators, and the identity of
 * each list's first validator decides whether that list starts a new verifier or joins one already
 * built. The identity parts used are contract, fee annex, Leistungsziffer, participation context
 * and category. GetVerifierFor selects, for each given Leistung, the verifiers whose identity and
 * validity period match. It then clears their validators' notifications before returning them, so
 * results of an earlier run do not carry into the next.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Constructs a verifier from its collection of validators.
    /// </summary>
    public class LeistungsVerifierFactory : ILeistungsVerifierFactory
    {
        /* Contains all preloaded verifiers
         */
        private List<Verifier<VerifierLeistung>> _PreloadedVerifiers;

        /// <summary>
        /// Source of the validator lists; it is read only while the verifiers are built during
        /// construction.
        /// </summary>
        private readonly ILeistungsValidatorFactory _ValidatorFactory;

        /*
         * Constructor
         */
        public LeistungsVerifierFactory(ILeistungsValidatorFactory factory)
        {
            Guard.ArgumentNotNull(factory, "factory");

            this._ValidatorFactory = factory;
            // Building happens here, so validators are loaded once per factory instance, and any
            // exception thrown while building them leaves the constructor and yields no factory.
            this.PreloadAndBuildAllVerifiers();
        }


        /* Find collection of verifiers which are associated with the specified search criteria
         */
        public Verifier<VerifierLeistung>[] GetVerifierFor(string contract, string feeAnnex, bool isProxyParticipation, VerifierLeistung[] leistungen, ValidationCategory category)
        {
            // Only contract is checked; leistungen is enumerated directly later on, so it must not
            // be null.
            Guard.ArgumentNotNullOrEmptyString(contract, "contract");            

            var foundVerifiers = this.GetVerifierMatchingSearchCriteria(contract, feeAnnex, isProxyParticipation, leistungen, category);
            // The returned verifiers are the shared preloaded instances, so resetting them here
            // also wipes what an earlier caller collected; read one run's results before the next
            // GetVerifierFor call.
            ClearVerifierNotificationLists(foundVerifiers);

            return foundVerifiers;
        }


        /* Load all validators from the repository and instantiate verifiers with them
         */
        private void PreloadAndBuildAllVerifiers()
        {
            // Starts empty because CreateVerifierFromValidatorList searches this same list while
            // it is being filled.
            this._PreloadedVerifiers = new List<Verifier<VerifierLeistung>>();
            IList<IList<IValidator<VerifierLeistung>>> validatorsOfVerifiers = this._ValidatorFactory.BuildAllValidators();
            this.BuildVerifierInstancesFromValidatorLists(validatorsOfVerifiers);
        }


        /* Instantiate verifiers with its corresponding list of validators and add them to the collection of preloaded verifiers
         */
        private void BuildVerifierInstancesFromValidatorLists(IEnumerable<IList<IValidator<VerifierLeistung>>> listOfValidatorLists)
        {
            foreach (IList<IValidator<VerifierLeistung>> validatorList in listOfValidatorLists)
            {
                Verifier<VerifierLeistung> matchedVerifier = CreateVerifierFromValidatorList(validatorList);

                if (matchedVerifier != null)
                {
                    this._PreloadedVerifiers.Add(matchedVerifier);
                }
            }
        }


        /* Creates a verifier object if it does not exist already. If it exists add the validator to the validator list
         */
        private Verifier<VerifierLeistung> CreateVerifierFromValidatorList(IList<IValidator<VerifierLeistung>> validatorList)
        {
            // Each list must be non-empty and its first element must derive from
            // LeistungsValidatorBase: an empty list throws on the index and any other type throws
            // on the cast. Only the first validator's identity is read, so the whole list is
            // grouped under it.
            ValidatorIdentity identityOfFirstValidator = ((LeistungsValidatorBase) validatorList[0]).ValidatorIdentity;
            // Matches on five identity parts but not on validity dates; object.Equals lets a null
            // fee annex on both sides count as equal without calling a method on null.
            Verifier<VerifierLeistung> matchedVerifier = this._PreloadedVerifiers.Find(
                                                                                   p => p.Identity.ContractIdentifier.Equals(identityOfFirstValidator.ContractIdentifier) &&
                                                                                        object.Equals(p.Identity.FeeAnnexIdentifier, identityOfFirstValidator.FeeAnnexIdentifier) &&
                                                                                        p.Identity.LeistungsZiffer.Equals(identityOfFirstValidator.LeistungsZiffer) &&
                                                                                        p.Identity.ParticipationContext.Equals(identityOfFirstValidator.ParticipationContext) &&
                                                                                        p.Identity.ValidationCategory.Equals(identityOfFirstValidator.ValidationCategory)
                );

            if (matchedVerifier == null)
            {
                matchedVerifier = new Verifier<VerifierLeistung>(
                                                                new ValidatorIdentity
                                                                    {
                                                                        ContractIdentifier = identityOfFirstValidator.ContractIdentifier,
                                                                        FeeAnnexIdentifier = identityOfFirstValidator.FeeAnnexIdentifier,
                                                                        LeistungsZiffer = identityOfFirstValidator.LeistungsZiffer,
                                                                        ParticipationContext = identityOfFirstValidator.ParticipationContext,
                                                                        ValidationCategory = identityOfFirstValidator.ValidationCategory
                                                                    }
                    );
                matchedVerifier.AddCollection(validatorList);
                // A new verifier is returned so the caller adds it to the preloaded list; its
                // identity is a fresh ValidatorIdentity object filled from the first validator's
                // values.
                return matchedVerifier;
            }
            else
            {
                // The list is merged into the existing verifier and null is returned, so
                // BuildVerifierInstancesFromValidatorLists does not add that verifier twice.
                // Example: two lists whose first validators share contract, fee annex, Ziffer,
                // context and category end up in one verifier.
                matchedVerifier.AddCollection(validatorList);
            }

            return null;
        }


        /* Search verifiers according to the specified criteria and return the collection of verifiers
         */
        private Verifier<VerifierLeistung>[] GetVerifierMatchingSearchCriteria(string contract, string feeAnnex, bool isProxyParticipation, IEnumerable<VerifierLeistung> leistungen, ValidationCategory category)
        {
            var foundVerifiers = new List<Verifier<VerifierLeistung>>();

            // An empty leistungen array gives an empty result. Matches are appended in Leistung
            // order without removing repeats, so two Leistungen with the same Ziffer inside one
            // validity period add the same verifier twice.
            foreach (VerifierLeistung leistung in leistungen)
            {
                this.FindVerifierForLeistung(contract, feeAnnex, isProxyParticipation, category, foundVerifiers, leistung);
            }

            return foundVerifiers.ToArray();
        }


        /* Search verifier for the current leistung and add it to the collection of found verifiers
         * Participation context: 0 = both, 1 = yourself, 2 = proxy
         */
        private void FindVerifierForLeistung(string contract, string feeAnnex, bool isProxyParticipation, ValidationCategory category, ICollection<Verifier<VerifierLeistung>> foundVerifiers, VerifierLeistung leistung)
        {
            // Example: proxy participation gives 2, so verifiers with context 0 or 2 match and
            // those with 1 are skipped.
            int participationContext = isProxyParticipation ? 2 : 1;

            // Both ends of the validity period are inclusive, and a ValidUntil of
            // DateTime.MinValue means no end. Example: with ValidUntil at MinValue, every Leistung
            // dated on or after ValidFrom matches.
            foreach (Verifier<VerifierLeistung> verifier in this._PreloadedVerifiers.FindAll(x => x.Identity.ContractIdentifier == contract
                                                                                                 && x.Identity.FeeAnnexIdentifier == feeAnnex
                                                                                                 && x.Identity.LeistungsZiffer == leistung.Leistungsziffer 
                                                                                                 && (x.Identity.ParticipationContext == 0 || x.Identity.ParticipationContext == participationContext)
                                                                                                 && x.Identity.ValidationCategory == category
                                                                                                 && x.Identity.ValidFrom <= leistung.Date
                                                                                                 && (x.Identity.ValidUntil.Equals(DateTime.MinValue) || leistung.Date <= x.Identity.ValidUntil)
                ))
            {
                foundVerifiers.Add(verifier);
            }
        }


        /* Delete all notifications from each validator from the current verifier.
         */
        private void ClearVerifierNotificationLists(IEnumerable<Verifier<VerifierLeistung>> foundVerifiers)
        {
            foreach (Verifier<VerifierLeistung> verifier in foundVerifiers)
            {
                this.ClearNotificationListForEachValidator(verifier);
            }
        }


        /* Remove notifications for each validator of each verifier.
         */
        private void ClearNotificationListForEachValidator(IEnumerable<IValidator<VerifierLeistung>> foundVerifier)
        {
            // A verifier is enumerated as its validators; each must derive from
            // LeistungsValidatorBase, or the cast throws.
            foreach (IValidator<VerifierLeistung> validator in foundVerifier)
            {
                ((LeistungsValidatorBase) validator).Notifications.ClearAllNotifications();
            }
        }
    }
}
