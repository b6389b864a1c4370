/*
 * Walks every contract in World.Instance.IntegratedCareContracts.AllContracts and turns each rule
 * that has a matching validator into ValidatorSetupData. The results are grouped into one list per
 * rule key and validation category. Map clears the shared dictionary, fills it in
 * BuildValidatorSetupDataListsFromContracts and then flattens it into a list of lists. While the
 * build runs, the entry being assembled and its current attribute live in instance fields, so
 * AddNewInstancesToDictionary and the helpers below it read those fields instead of taking
 * parameters. Each validator attribute is merged into an existing entry for the same validator
 * where possible, or else into a further entry when its name is already taken.
 */
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using System;
using System.Collections.Generic;
using System.Data;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Used for retrieving <see cref="ValidatorSetupData"/>.
    /// </summary>
    public class ValidatorSetupDataListMapper : IValidatorSetupDataListMapper
    {
        /// <summary>
        /// Keyed by the running rule counter. Each value is a Dictionary&lt;ValidationCategory,
        /// List&lt;ValidatorSetupData&gt;&gt; typed as object, so readers cast it back with as and
        /// get null for any other type.
        /// </summary>
        private readonly Dictionary<long, object> _SetupDataDictionary;
        private readonly IValidatorSetupDataMapper _ValidatorSetupDataMapper;
        private readonly IValidatorSetupDataAttributeMapper _ValidatorSetupDataAttributeMapper;
        /// <summary>
        /// Counter for the current rule, reset to 0 at each build; it is the key into
        /// _SetupDataDictionary that every helper below looks up.
        /// </summary>
        private long _LeistungsZifferId;
        /// <summary>
        /// The entry being built for the current rule; helpers store it in, or compare it against,
        /// the dictionary under _LeistungsZifferId. AddValidatorSetupAttributeToExistingValidator
        /// may replace it with a new entry copied from an existing one.
        /// </summary>
        private ValidatorSetupData _NewValidatorSetupDataInstance;
        /// <summary>
        /// The attribute currently being merged; it is reassigned for each validator attribute
        /// value before AddNewInstancesToDictionary runs.
        /// </summary>
        private ValidatorSetupAttribute _NewValidatorSetupAttribute;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorSetupDataListMapper"/> class.
        /// </summary>
        public ValidatorSetupDataListMapper() : this(new ValidatorSetupDataMapper(),
                                                     new ValidatorSetupDataAttributeMapper())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorSetupDataListMapper"/> class.
        /// </summary>
        /// <param name="setupDataMapper">The <see cref="IValidatorSetupDataMapper"/> to be used when mapping a <see cref="IDataReader"/> to <see cref="ValidatorSetupData"/>.</param>
        /// <param name="attributeMapper">The <see cref="IValidatorSetupDataAttributeMapper"/> to be used when mapping a <see cref="IDataReader"/> to a <see cref="ValidatorSetupAttribute"/>.</param>
        internal ValidatorSetupDataListMapper(IValidatorSetupDataMapper setupDataMapper,
                                              IValidatorSetupDataAttributeMapper attributeMapper)
        {
            _ValidatorSetupDataMapper = setupDataMapper;
            _ValidatorSetupDataAttributeMapper = attributeMapper;
            _SetupDataDictionary = new Dictionary<long, object>();
        }

        /// <returns>A <see cref="List{ValidatorSetupDataList}"/>.</returns>
        public IList<IList<ValidatorSetupData>> Map()
        {
            // The dictionary is cleared here, so a second Map on the same instance starts from
            // empty entries when ids restart at 1.
            _SetupDataDictionary.Clear();
            // Must run after Clear and before the conversion, which only reads what this step
            // stored.
            BuildValidatorSetupDataListsFromContracts();
            return ConvertDictionaryValuesIntoNewListOfSetupDataLists();
        }

        /// <summary>
        /// Visits contracts, then fee annexes, cypher lists and rules in nested order, skipping
        /// contracts with no FeeAnnexes or an empty annex list. A rule produces entries only if the
        /// validator registry returns a match and that validator has at least one attribute value;
        /// otherwise the rule still uses up a counter value.
        /// </summary>
        private void BuildValidatorSetupDataListsFromContracts()
        {
            // Restarting at 0 makes keys begin at 1 on each build, which is why Map has to clear
            // the dictionary first.
            _LeistungsZifferId = 0;
            foreach (var contract in Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.AllContracts)
            {
                if (contract.FeeAnnexes != null)
                {
                    if (contract.FeeAnnexes.FeeAnnexes != null && contract.FeeAnnexes.FeeAnnexes.Count > 0)
                    {
                        foreach (var feeAnnex in contract.FeeAnnexes.FeeAnnexes)
                        {
                            foreach (var cypherList in feeAnnex.Cyphers.Cyphers)
                            {
                                foreach (var rule in cypherList.RuleList.Rules)
                                {
                                    // RuleValidFrom rules are skipped before the counter moves, so
                                    // they take no key.
                                    if (rule is RuleValidFrom)
                                        continue;
                                    
                                    try
                                    {
                                        // Every other rule gets its own key, even when no
                                        // validator matches it. Example: in a first list with
                                        // rules R1 (a RuleValidFrom), R2 and R3, R2 gets key 1 and
                                        // R3 gets key 2.
                                        _LeistungsZifferId++;

                                        // For a cypher list whose Short equals "89111s" the
                                        // counter moves twice per rule, so after key 4 the rule
                                        // gets key 6 and key 5 is never stored.
                                        if(cypherList.Short.Equals("89111s"))
                                        {
                                            _LeistungsZifferId++;
                                        }

                                        // The registry picks the validator from both the rule and
                                        // its cypher list; null means the rule yields no entry.
                                        var validator = Dorrezo.Evlerio.Security.World.Instance.Validators.GetMatchingValidator(rule,
                                                                                                                    cypherList);
                                        if (validator != null)
                                        {

                                            // The per-key category dictionary must exist before
                                            // any attribute is merged, because
                                            // GetDictionaryForLeistungsZifferId indexes
                                            // _SetupDataDictionary directly and would throw
                                            // KeyNotFoundException for a missing key. If the
                                            // validator has no attribute values, this dictionary
                                            // stays empty and adds no list to the result.
                                            if (!_SetupDataDictionary.ContainsKey(_LeistungsZifferId))
                                            {
                                                _SetupDataDictionary[_LeistungsZifferId] =
                                                    new Dictionary<ValidationCategory, List<ValidatorSetupData>>();
                                            }

                                            // A fresh instance for each matching rule; it reaches
                                            // the dictionary only through the attribute loop
                                            // below.
                                            _NewValidatorSetupDataInstance = new ValidatorSetupData();

                                            var ruleError = rule.Error;
                                            // A rule error is mapped as Fatal with identity
                                            // Leistung and false as the last flag; without one,
                                            // ErrorProperties is left as constructed.
                                            if (ruleError != null)
                                            {
                                                _NewValidatorSetupDataInstance.ErrorProperties = new VerifierErrorProperties(ruleError.Id,
                                                    ruleError.Message, VerifierErrorType.Fatal,
                                                    VerifierErrorIdentity.Leistung, false);
                                            }

                                            _NewValidatorSetupDataInstance.ValidatorIdentity = new ValidatorIdentity();
                                            _NewValidatorSetupDataInstance.ValidatorIdentity.ContractIdentifier = contract.IdentifyingName;
                                            _NewValidatorSetupDataInstance.ValidatorIdentity.FeeAnnexIdentifier = feeAnnex.IdentifyingName;
                                            _NewValidatorSetupDataInstance.ValidatorIdentity.LeistungsZiffer = cypherList.Short;
                                            // The context is requested with 0, null and today's
                                            // date, so the result can depend on the day Map runs.
                                            CypherParticipationContext participationContext =
                                                cypherList.GetParticipationContext(0, null, DateTime.Today);
                                            // Undefined, NormalParticipation and ProxyParticipation become 0,
                                            // 1 and 2. Any other value leaves ParticipationContext
                                            // at its default.
                                            switch(participationContext)
                                            {
                                                case CypherParticipationContext.Undefined:
                                                {
                                                        _NewValidatorSetupDataInstance.ValidatorIdentity.ParticipationContext = 0;
                                                        break;
                                                }
                                                case CypherParticipationContext.NormalParticipation:
                                                {
                                                    _NewValidatorSetupDataInstance.ValidatorIdentity.ParticipationContext = 1;
                                                    break;
                                                }
                                                case CypherParticipationContext.ProxyParticipation:
                                                {
                                                    _NewValidatorSetupDataInstance.ValidatorIdentity.ParticipationContext = 2;
                                                    break;
                                                }
                                            }
                                            // A rule date counts only when it is later than
                                            // DateTime.MinValue; a rule with an unset date takes
                                            // the cypher list's date instead.
                                            _NewValidatorSetupDataInstance.ValidatorIdentity.ValidFrom = rule.ValidFrom > DateTime.MinValue ? rule.ValidFrom : cypherList.ValidFrom;
                                            _NewValidatorSetupDataInstance.ValidatorIdentity.ValidUntil = rule.ValidUntil > DateTime.MinValue ? rule.ValidUntil : cypherList.ValidUntil;
                                            // Every entry built here gets HAPlusUI, so each key's
                                            // category dictionary holds at most that one category.
                                            _NewValidatorSetupDataInstance.ValidatorIdentity.ValidationCategory = ValidationCategory.HAPlusUI;
                                            
                                            _NewValidatorSetupDataInstance.ValidatorId = validator.ValidatorId;

                                            // Conditions come from the rule if it has any IK
                                            // groups, KV regions or main IKs. The cypher list's
                                            // conditions are used only when the rule has none of
                                            // these three, so the two sources are never merged.
                                            if (rule.Conditions.HasIKGroups(DateTime.MinValue) || rule.Conditions.HasKVRegions || rule.Conditions.HasMainIks)
                                            {
                                                // Conditions are appended in a fixed order, main
                                                // IKs, then KV regions, then IK groups, each keeping
                                                // its own validity range; the cypher-list branch
                                                // below uses the same order.
                                                if (rule.Conditions.HasMainIks)
                                                {
                                                    foreach (var ikCondition in rule.Conditions.IKConditions)
                                                    {
                                                        _NewValidatorSetupDataInstance.ValidatorIdentity.Conditions.Add(new ValidatorIKCondition
                                                        {
                                                            IK = ikCondition.IK,
                                                            ValidFrom = ikCondition.ValidFrom,
                                                            ValidUntil = ikCondition.ValidUntil
                                                        });
                                                    }
                                                }
                                                if (rule.Conditions.HasKVRegions)
                                                {

                                                    foreach (var kvRegion in rule.Conditions.KVRegions)
                                                    {
                                                        _NewValidatorSetupDataInstance.ValidatorIdentity.Conditions.Add(new ValidatorKVRegion
                                                        {
                                                            Region = kvRegion.Region,
                                                            ValidFrom = kvRegion.ValidFrom,
                                                            ValidUntil = kvRegion.ValidUntil
                                                        });
                                                    }
                                                }

                                                if (rule.Conditions.HasIKGroups(DateTime.MinValue))
                                                {
                                                    foreach (var groupCondition in rule.Conditions.IKGroupConditions)
                                                    {
                                                        _NewValidatorSetupDataInstance.ValidatorIdentity.Conditions.Add(new ValidatorIKConditionGroup
                                                        {
                                                            IKGroup = groupCondition.IKGroup,
                                                            ValidFrom = groupCondition.ValidFrom,
                                                            ValidUntil = groupCondition.ValidUntil
                                                        });
                                                    }
                                                }
                                            }
                                            else if (cypherList.Conditions.HasIKGroups(DateTime.MinValue) || cypherList.Conditions.HasKVRegions || cypherList.Conditions.HasMainIks)
                                            {
                                                if (cypherList.Conditions.HasMainIks)
                                                {
                                                    foreach (var ikCondition in cypherList.Conditions.IKConditions)
                                                    {
                                                        _NewValidatorSetupDataInstance.ValidatorIdentity.Conditions.Add(new ValidatorIKCondition
                                                        {
                                                            IK = ikCondition.IK,
                                                            ValidFrom = ikCondition.ValidFrom,
                                                            ValidUntil = ikCondition.ValidUntil
                                                        });
                                                    }
                                                }
                                                if (cypherList.Conditions.HasKVRegions)
                                                {

                                                    foreach (var kvRegion in cypherList.Conditions.KVRegions)
                                                    {
                                                        _NewValidatorSetupDataInstance.ValidatorIdentity.Conditions.Add(new ValidatorKVRegion
                                                        {
                                                            Region = kvRegion.Region,
                                                            ValidFrom = kvRegion.ValidFrom,
                                                            ValidUntil = kvRegion.ValidUntil
                                                        });
                                                    }
                                                }

                                                if (cypherList.Conditions.HasIKGroups(DateTime.MinValue))
                                                {
                                                    foreach (var groupCondition in cypherList.Conditions.IKGroupConditions)
                                                    {
                                                        _NewValidatorSetupDataInstance.ValidatorIdentity.Conditions.Add(new ValidatorIKConditionGroup
                                                        {
                                                            IKGroup = groupCondition.IKGroup,
                                                            ValidFrom = groupCondition.ValidFrom,
                                                            ValidUntil = groupCondition.ValidUntil
                                                        });
                                                    }
                                                }
                                            }
                                            
                                            _NewValidatorSetupDataInstance.Name = validator.Name;

                                            // Attribute values are merged one at a time through
                                            // the shared fields.
                                            foreach (var validatorAttributeValue in validator.ValidatorAttributeValues)
                                            {
                                                _NewValidatorSetupAttribute = new ValidatorSetupAttribute();
                                                _NewValidatorSetupAttribute.AttributeId = validatorAttributeValue.ValidatorAttributeId;
                                                _NewValidatorSetupAttribute.AttributeType = validatorAttributeValue.Type;
                                                _NewValidatorSetupAttribute.Name = validatorAttributeValue.Name;
                                                _NewValidatorSetupAttribute.Required = validatorAttributeValue.Required;
                                                _NewValidatorSetupAttribute.Value = validatorAttributeValue.Value;

                                                // Relies on both _NewValidatorSetupDataInstance and
                                                // _NewValidatorSetupAttribute being set for the
                                                // current rule and attribute.
                                                AddNewInstancesToDictionary();
                                            }
                                        }
                                    }
                                    catch(Exception ex)
                                    {
                                        // Any failure while handling a rule ends the whole build;
                                        // it is rethrown as a new Exception with the same message
                                        // and the original as InnerException.
                                        throw new Exception(ex.Message, ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first attribute of a validator under the current key creates its entry; later
        /// attributes are merged into the entry with the same ValidatorId and category.
        /// </summary>
        private void AddNewInstancesToDictionary()
        {
            if (!ValidatorExistsInDictionary())
            {
                AddNewValidatorAndAttributeToDictionary();
            }
            else
            {
                AddValidatorSetupAttributeToExistingValidator();
            }
        }

        /// <summary>
        /// Scans each category list under the current key for an entry with the same ValidatorId
        /// and category and stops at the first hit. Returns false when the key's value is not a
        /// category dictionary.
        /// </summary>
        private bool ValidatorExistsInDictionary()
        {
            var setupDataDictionaryForLeistungsZifferId = GetDictionaryForLeistungsZifferId(_LeistungsZifferId);
            
            bool result = false;
            if (setupDataDictionaryForLeistungsZifferId != null)
            {
                foreach (var item in setupDataDictionaryForLeistungsZifferId)
                {
                    result =
                        item.Value.Exists(
                            x => x.ValidatorId == _NewValidatorSetupDataInstance.ValidatorId
                                 && x.ValidatorIdentity.ValidationCategory ==
                                 _NewValidatorSetupDataInstance.ValidatorIdentity.ValidationCategory);

                    if (result)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Stores the current instance in its category list under the current key, creating the
        /// list when the category is new. Also reached from
        /// AddValidatorSetupAttributeToExistingValidator with a fresh copy of an existing entry.
        /// </summary>
        private void AddNewValidatorAndAttributeToDictionary()
        {
            // An attribute named "EmptyAttribute" is not added, but the entry itself is still
            // stored, without attributes.
            if (NewValidatorHasAttributes())
            {
                _NewValidatorSetupDataInstance.Attributes.Add(_NewValidatorSetupAttribute);
            }

            var setupDataDictionaryForLeistungsZifferId = GetDictionaryForLeistungsZifferId(_LeistungsZifferId);

            // Null only when the stored value is not a category dictionary; in that case the
            // instance is not stored.
            if (setupDataDictionaryForLeistungsZifferId == null)
            {
                return;
            }

            if (CategoryForLeistungsZifferIdDoesNotExist(setupDataDictionaryForLeistungsZifferId))
            {   
                AddSetupDataListForNewCategory(setupDataDictionaryForLeistungsZifferId);
                return;
            }

            AddSetupDataToExistingCategory(setupDataDictionaryForLeistungsZifferId);
        }

        /// <summary>
        /// Assumes the category list exists; it is only called after
        /// CategoryForLeistungsZifferIdDoesNotExist returned false.
        /// </summary>
        private void AddSetupDataToExistingCategory(
            IDictionary<ValidationCategory, List<ValidatorSetupData>> setupDataDictionaryForLeistungsZifferId)
        {
            setupDataDictionaryForLeistungsZifferId[
                _NewValidatorSetupDataInstance.ValidatorIdentity.ValidationCategory].Add(
                    _NewValidatorSetupDataInstance);
        }

        private void AddSetupDataListForNewCategory(
            IDictionary<ValidationCategory, List<ValidatorSetupData>> setupDataDictionaryForLeistungsZifferId)
        {
            setupDataDictionaryForLeistungsZifferId.Add(
                _NewValidatorSetupDataInstance.ValidatorIdentity.ValidationCategory,
                new List<ValidatorSetupData>
                                                                                               {
                                                                                                   _NewValidatorSetupDataInstance
                                                                                               });
        }

        private bool CategoryForLeistungsZifferIdDoesNotExist(
            IDictionary<ValidationCategory, List<ValidatorSetupData>> setupDataDictionaryForLeistungsZifferId)
        {
            return
                !setupDataDictionaryForLeistungsZifferId.ContainsKey(
                    _NewValidatorSetupDataInstance.ValidatorIdentity.ValidationCategory);
        }

        /// <summary>
        /// Checks only the current attribute: the result is false just when that attribute's Name
        /// is "EmptyAttribute".
        /// </summary>
        private bool NewValidatorHasAttributes()
        {
            return _NewValidatorSetupAttribute.Name != "EmptyAttribute";
        }

        /// <summary>
        /// Called when an entry with this ValidatorId and category already exists under the current
        /// key. Example with attributes a, b, a in that order: entry E1 gets a, then b. The second
        /// a finds that E1 already has it and that no other same-named entry lacks it, so a new
        /// entry E2 holding only a is appended to the same category list.
        /// </summary>
        private void AddValidatorSetupAttributeToExistingValidator()
        {
            var existingValidator = GetExistingValidatorSetupDataFromDictionary();

            if (existingValidator == null)
            {
                return;
            }

            // An "EmptyAttribute" adds nothing to an existing entry.
            if (!NewValidatorHasAttributes())
            {
                return;
            }

            // The cast requires Attributes to be a List<ValidatorSetupAttribute> at runtime, else
            // it throws InvalidCastException. Names are compared case-sensitively with ==.
            if (!((List<ValidatorSetupAttribute>)existingValidator.Attributes).Exists(x => x.Name == _NewValidatorSetupAttribute.Name))
            {
                existingValidator.Attributes.Add(_NewValidatorSetupAttribute);
            }
            else
            {
                // A repeated attribute name goes to another entry with the same validator name
                // that lacks it. If there is none, a new setup data entry of the same validator is
                // added to the category list, carrying the attribute.
                var setupDataDictionaryForLeistungsZifferId = GetDictionaryForLeistungsZifferId(_LeistungsZifferId);

                if (setupDataDictionaryForLeistungsZifferId != null)
                {
                    var matchingSetupData =
                        setupDataDictionaryForLeistungsZifferId[
                            _NewValidatorSetupDataInstance.ValidatorIdentity.ValidationCategory].Find(setupData =>
                            {
                                return
                                    setupData.Name == existingValidator.Name &&
                                    ((List<ValidatorSetupAttribute>)setupData.Attributes).Find(y =>
                                    {
                                        return y.Name == _NewValidatorSetupAttribute.Name;
                                    }) == null;
                            });

                    if (matchingSetupData != null)
                    {
                        matchingSetupData.Attributes.Add(_NewValidatorSetupAttribute);
                    }
                    else
                    {
                        // The copy shares the ValidatorIdentity and ErrorProperties objects of the
                        // existing entry, so a change made through one entry shows in both.
                        _NewValidatorSetupDataInstance = new ValidatorSetupData
                        {
                            ValidatorId = existingValidator.ValidatorId,
                            Name = existingValidator.Name,
                            ErrorProperties = existingValidator.ErrorProperties,
                            ValidatorIdentity = existingValidator.ValidatorIdentity
                        };
                        // The category already exists at this point, so this appends the copy,
                        // with the current attribute, to the same list.
                        AddNewValidatorAndAttributeToDictionary();
                    }
                }
            }
        }

        /// <summary>
        /// Searches only the current category's list, by ValidatorId. The indexer would throw if
        /// the category were missing, but ValidatorExistsInDictionary has already matched on that
        /// category before this runs.
        /// </summary>
        private ValidatorSetupData GetExistingValidatorSetupDataFromDictionary()
        {
            var setupDataDictionaryForLeistungsZifferId = GetDictionaryForLeistungsZifferId(_LeistungsZifferId);

            if (setupDataDictionaryForLeistungsZifferId == null)
            {
                return null;
            }

            return
                setupDataDictionaryForLeistungsZifferId[
                    _NewValidatorSetupDataInstance.ValidatorIdentity.ValidationCategory].Find(
                        x => x.ValidatorId == _NewValidatorSetupDataInstance.ValidatorId);
        }

        /// <summary>
        /// Flattens the two levels into one inner list per key and category, in the order the
        /// dictionaries enumerate them; keys whose category dictionary is empty contribute nothing.
        /// </summary>
        private IList<IList<ValidatorSetupData>> ConvertDictionaryValuesIntoNewListOfSetupDataLists()
        {
            var listToReturn = new List<IList<ValidatorSetupData>>();

            foreach (var item in _SetupDataDictionary.Values)
            {
                var dictioanryForLeistungsZifferId = item as Dictionary<ValidationCategory, List<ValidatorSetupData>>;
                if (dictioanryForLeistungsZifferId != null)
                    foreach (var validationCategoryList in dictioanryForLeistungsZifferId.Values)
                    {
                        // Adds the stored list object itself, not a copy.
                        listToReturn.Add(validationCategoryList);
                    }
            }

            return listToReturn;
        }

        /// <summary>
        /// Indexes directly, so an id that was never stored throws KeyNotFoundException, while a
        /// stored value of another type gives null.
        /// </summary>
        private Dictionary<ValidationCategory, List<ValidatorSetupData>> GetDictionaryForLeistungsZifferId(long ziffer)
        {
            return _SetupDataDictionary[ziffer] as Dictionary<ValidationCategory, List<ValidatorSetupData>>;
        }
    }
}
