/*
 * Loads, validates, persists and caches a cost center's settings together with its related
 * accounting infos, user access relations, bank accounts, document texts, dunning states and
 * header/footer templates. CostCenterData is a value struct holding the editable fields and their
 * cross-field rules. CostCenter keeps one such struct plus in-memory collections, filled from a
 * DataRow and its child rows, and registers itself in World.Instance._AllCostCenter so FindByID
 * can look it up. Create, update and delete methods call World.Dal first and change the in-memory
 * collection only after that call returns. A failed delete throws before the cached list is
 * touched. FromDataSetHelper reads typed column values, substituting a default for null or DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Dorrezo.Common;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Because this is a struct, assigning it copies every field, but StampLines is an array
    /// reference, so copies share the same nine-line array. Default allocates nine null stamp lines
    /// and turns MakeNewDiagsAcctable on; every other field starts as null or false.
    /// </summary>
    [Serializable]
    public struct CostCenterData
    {
        /// <summary>
        /// Returns an empty CostCenterData structure
        /// </summary>
        public static CostCenterData Default => new CostCenterData { StampLines = new string[9], MakeNewDiagsAcctable = true };

        /// <summary>
        /// Name is what the first Validate overload compares for uniqueness across the
        /// organisation's cost centers, and what ToString and CostCenter.Name return.
        /// </summary>
        [Constraint(NonNull = true, MaxChars = 60)]
        public string Name;

        [Constraint(MaxChars = 60)]
        public string Description;

        /// <summary>
        /// Both Default and the DataRow constructor allocate exactly nine entries;
        /// CostCenter.StampLines compacts these into a nine-entry array with the {...} tags
        /// removed.
        /// </summary>
        [Constraint(NonNull = true)]
        public string[] StampLines;

        /// <summary>
        /// Required when AbrechnungsArtIV is set, but only a null value fails that check; the
        /// DataRow constructor reads a DBNull column as an empty string. CostCenter.KV prefers this
        /// value over KVAbrechnungsnummer.
        /// </summary>
        public string BSNR;

        public string PraxisGebZahlungsVordruckPfad;

        /// <summary>
        /// CostCenter.KV falls back to this number when BSNR is null or empty.
        /// </summary>
        [Constraint(Numeric = true, MaxChars = 9)]
        public string KVAbrechnungsnummer;

        /// <summary>
        /// Stays null when the database column holds DBNull.
        /// </summary>
        public DateTime? KVAbrechnungsnummerGueltigAb;

        [Constraint(MaxChars = 9)]
        public string BGAbrechnungsnummer;

        public string Abrechnungsstelle;

        public string KVBezirk;

        public string FileArchivePath;

        /// <summary>
        /// At least one of the five AbrechnungsArt flags must be true, or Validate(CostCenter,
        /// Organisation) throws.
        /// </summary>
        public bool AbrechnungsArtGesetzlich;

        public bool AbrechnungsArtPrivat;

        public bool AbrechnungsArtIGEL;

        public bool AbrechnungsArtBG;

        public bool AbrechnungsArtIV;

        /// <summary>
        /// Read from the row with a default of true, but CostCenter.Enabled does not consult this
        /// field; it derives its value from IsDeactivated instead.
        /// </summary>
        public bool Enabled;

        /// <summary>
        /// Organization already received AKR document from AKR for ARS7.
        /// </summary>
        public bool AkrAktiv;

        /// <summary>
        /// Defaults to true both in Default and when the column is DBNull.
        /// </summary>
        public bool MakeNewDiagsAcctable;

        public bool InterdisciplinaryGP;

        public string KrankenhausIK;

        [Constraint(MaxChars = 50)]
        public string KrankenhausAbteilung;

        /// <summary>
        /// Must be non-null whenever AbrechnungsArtPrivat is set.
        /// </summary>
        [Constraint(MaxChars = 9)]
        public string IKAbrechnungsnummer;

        [Constraint(Chars = 3)]
        public string VersorgungsauftragEBMCode;

        [Constraint(Chars = 1)]
        public string VersorgungsbereichEBMCode;

        /// <summary>
        /// Phone is one of the two fields here marked NonNull, alongside Name.
        /// </summary>
        [Constraint(NonNull = true, MaxChars = 60)]
        public string Phone;

        [Constraint(MaxChars = 60)]
        public string Fax;

        [Constraint(MaxChars = 60)]
        public string Email;

        [Constraint(MaxChars = 60)]
        public string Street;

        [Constraint(MaxChars = 60)]
        public string PostCode;

        [Constraint(MaxChars = 60)]
        public string City;

        [Constraint(MaxChars = 60)]
        public string PostOfficeBox;

        [Constraint(MaxChars = 60)]
        public string HouseNumber;

        /// <summary>
        /// Returns null for a struct whose Name was never set, such as Default.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Validate the provided cost center data with other organizational
        /// structures
        /// </summary>
        internal void Validate(long costCenterID, CostCenterData data, Organisation org)
        {
            // Rejects data.Name when another cost center in the organisation (different ID)
            // already uses it. The comparison is ordinal and case-sensitive, so names differing
            // only in case pass. For example, if ID 5 is named "A", renaming ID 7 to "A" throws,
            // while saving ID 5 as "A" again passes because its own entry is skipped. The
            // CostCenter.Data setter passes the same struct as both this and data.
            foreach (var item in org.CostCenters)
            {
                if (item.ID != costCenterID &&
                    item.Name == data.Name)
                    throw new ValidationException(string.Format(SR.Message_AlreadyExists, SR.DB_MessagePart_CareProviderName),
                                                  GetType().GetField(nameof(Name)));
            }
        }

        /// <summary>
        /// Validate centerCenter object with other organizational structures.
        /// </summary>
        internal void Validate(CostCenter costCenter, Organisation org)
        {
            // Attribute constraints are checked first, then the three cross-field rules in order.
            // The first failure throws, so only one problem is reported per call. The DataRow
            // constructor calls this with a null costCenter.
            ConstraintAttribute.Validate(this);
            // Only null counts as missing here; an empty string satisfies the rule.
            if (AbrechnungsArtPrivat && IKAbrechnungsnummer == null)
                throw new ValidationException(string.Format(SR.Message_NotEmptyWhenSelected, SR.MessagePart_IKAbrechnungsnummer, SR.MessagePart_AbrechnungsartPrivat),
                                              GetType().GetField(nameof(IKAbrechnungsnummer)));
            if (AbrechnungsArtIV && BSNR == null)
                throw new ValidationException(string.Format(SR.Message_NotEmptyWhenSelected, SR.MessagePart_BSNR, SR.MessagePart_AbrechnungsartIV),
                                              GetType().GetField(nameof(BSNR)));
            // When all five flags are false, the exception is tied to the AbrechnungsArtGesetzlich
            // field.
            if (!AbrechnungsArtGesetzlich && !AbrechnungsArtPrivat && !AbrechnungsArtIV && !AbrechnungsArtBG && !AbrechnungsArtIGEL)
                throw new ValidationException(SR.Message_AbrechnungsartMustBeSpecified, GetType().GetField(nameof(AbrechnungsArtGesetzlich)));
        }
    }

    /// <summary>
    /// ID and Organisation come from CostCenterBase; most properties read straight through to
    /// _Data.
    /// </summary>
    [Serializable]
    public class CostCenter : CostCenterBase
    {
        /// <summary>
        /// Either constructor replaces or fills this struct; the DataRow constructor fills it field
        /// by field, including a new nine-line StampLines array.
        /// </summary>
        private CostCenterData _Data = new CostCenterData();

        #region Properties

        /// <summary>
        /// The getter returns a copy of the struct, so changing a field on the result has no effect
        /// until the copy is assigned back. The exception is StampLines, whose shared array can be
        /// edited in place.
        /// </summary>
        public CostCenterData Data
        {
            get { return _Data; }
            set
            {
                // The setter runs the name-uniqueness check, then the constraint and cross-field
                // checks, then the database update, and only then stores the value. If any step
                // throws, _Data keeps its previous contents.
                value.Validate(ID, value, Organisation);
                value.Validate(this, Organisation);
                World.Dal.UpdateCostCenter(ID, value);
                _Data = value;
            }
        }

        public string FileArchivePath => _Data.FileArchivePath;

        public bool MakeNewDiagsAcctable => _Data.MakeNewDiagsAcctable;

        /// <summary>
        /// Organization already received AKR document from AKR for ARS7.
        /// </summary>
        public override bool AKR_Aktiv => _Data.AkrAktiv;

        public bool InterdisciplinaryGP => _Data.InterdisciplinaryGP;


        public override string Name => _Data.Name;

        /// <summary>
        /// Returns the stored array itself rather than a copy, tags included, so writes into it
        /// change this cost center's stamp lines.
        /// </summary>
        public override string[] StampLinesWithTags => _Data.StampLines;

        /// <summary>
        /// Removes every {...} tag from each stored line and drops lines that are null or become
        /// empty. The remaining lines are packed to the front and the array is padded with "" to
        /// exactly nine entries. For example, ["Dr. {t}", null, "{x}", "Main St"] becomes ["Dr. ",
        /// "Main St", "", "", ...]. A line holding only whitespace is kept. The stored array must
        /// yield at most nine non-empty lines, because tokens has a fixed length of nine.
        /// </summary>
        public override string[] StampLines
        {
            get
            {
                string[] tokens = new string[9];
                int counter = 0;
                foreach (var item in _Data.StampLines)
                {
                    string newString = item;
                    if (item != null)
                    {
                        // The pattern is lazy, so "{a} b {c}" gives two matches, "{a}" and "{c}",
                        // rather than one match spanning both. string.Replace removes every
                        // occurrence of the matched text, so a tag that appears twice is handled
                        // on the first pass.
                        MatchCollection matches = regexTagReplace.Matches(item);
                        foreach (Match match in matches)
                        {
                            newString = newString.Replace(match.Groups[0].Value, "");
                        }
                    }
                    else
                        newString = "";
                    // Null entries were turned into "" above, so they are skipped here along with
                    // lines that were all tags.
                    if (newString.Length > 0)
                    {
                        tokens[counter] = newString;
                        counter++;
                    }
                }
                for (int i = counter; i < tokens.Length; i++)
                {
                    tokens[i] = "";
                }
                return tokens;
            }
        }

        public string Description => _Data.Description;

        public override string BSNR => _Data.BSNR;

        public string PraxisGebZahlungsVordruckPfad => _Data.PraxisGebZahlungsVordruckPfad;

        public override string KVAbrechnungsnummer => _Data.KVAbrechnungsnummer;

        /// <summary>
        /// Gets the KV region belonging to the 'Abrechnungsnummer'.
        /// </summary>
        /// <value>The kV region.</value>
        public override string KVBereich => KV;


        public override DateTime? KVAbrechnungsnummerGueltigAb => _Data.KVAbrechnungsnummerGueltigAb;

        public string BGAbrechnungsnummer => _Data.BGAbrechnungsnummer;

        /// <summary>
        /// Comes from the base class's IsDeactivated flag, not from _Data.Enabled.
        /// </summary>
        public bool Enabled => !IsDeactivated;

        /// <summary>
        /// Flattens the infos of all care-provider relations into a new array on each call. Unlike
        /// GetCareProviders, this includes infos whose care provider is deactivated.
        /// </summary>
        public override AbrechnungsInfo[] AbrechnungsInfos
        {
            get
            {
                List<AbrechnungsInfo> infos = new List<AbrechnungsInfo>();
                foreach (var rel in _AbrechnungsInfos)
                {
                    infos.AddRange(rel.Value.AbrechnungsInfos);
                }
                return infos.ToArray();
            }
        }

        public override bool AbrechnungsArtGesetzlich => _Data.AbrechnungsArtGesetzlich;

        public override bool AbrechnungsArtPrivat => _Data.AbrechnungsArtPrivat;

        public override bool AbrechnungsArtIGEL => _Data.AbrechnungsArtIGEL;

        public override bool AbrechnungsArtBG => _Data.AbrechnungsArtBG;

        public override bool AbrechnungsArtIV => _Data.AbrechnungsArtIV;

        public override string IKAbrechnungsnummer => _Data.IKAbrechnungsnummer;

        public string KrankenhausIK => _Data.KrankenhausIK;

        public string KrankenhausAbteilung => _Data.KrankenhausAbteilung;

        public override string VersorgungsauftragEBMCode => _Data.VersorgungsauftragEBMCode;

        public override string VersorgungsbereichEBMCode => _Data.VersorgungsbereichEBMCode;

        public override string Phone => _Data.Phone;

        public override string Fax => _Data.Fax;

        public override string Email => _Data.Email;

        public override string Street => _Data.Street;

        public override string HouseNumber => _Data.HouseNumber;

        public override string PostCode => _Data.PostCode;

        public override string City => _Data.City;

        public override string PostOfficeBox => _Data.PostOfficeBox;

        public override CareProvider[] CareProviders => GetCareProviders(AccountingMode.All);

        /// <summary>
        /// Collects the distinct, non-deactivated care providers that have at least one accounting
        /// info whose mode equals mode; a mode value of 0 matches every info. Keying by care
        /// provider ID removes duplicates when one provider has several infos. The result is an
        /// empty array, never null, when nothing matches.
        /// </summary>
        public override CareProvider[] GetCareProviders(AccountingMode mode)
        {
            CareProvider[] retval = null;
            Dictionary<long, CareProvider> careProviderID2care = new Dictionary<long, CareProvider>();

            foreach (var accountingRelation in _AbrechnungsInfos.Values)
            {
                foreach (var ainfo in accountingRelation.AbrechnungsInfos)
                    if (!ainfo.RelatedCareProvider.IsDeactivated &&
                        (mode == 0 || mode == ainfo.AbrechnungsArt))
                        careProviderID2care[ainfo.RelatedCareProvider.ID] = ainfo.RelatedCareProvider;
            }
            // The array is sized from the dictionary's count, so CopyTo fills it exactly.
            retval = new CareProvider[careProviderID2care.Count];
            careProviderID2care.Values.CopyTo(retval, 0);
            return retval;
        }

        //KVRegion, generated from one of the agencies "Abrechnungsnummer" -> KBV.EBM.13340.DATA.SETUP.0250
        public override string KV
        {
            get
            {
                // A non-empty BSNR wins even when KVAbrechnungsnummer is also set. When both are
                // null or empty, the result is string.Empty. The DataRow constructor stores a
                // missing BSNR as "", which is why IsNullOrEmpty is used rather than a null check.
                string kvBereichString = string.Empty;
                if (!string.IsNullOrEmpty(_Data.BSNR))
                {
                    kvBereichString = BSNRValidator.GetKVRegionFromBSNR(_Data.BSNR);
                }
                else
                {
                    if (!string.IsNullOrEmpty(_Data.KVAbrechnungsnummer))
                    {
                        kvBereichString = BSNRValidator.GetKVRegionFromBSNR(_Data.KVAbrechnungsnummer);
                    }
                }
                return kvBereichString;
            }
        }

        #endregion


        #region Initialison
        /// <summary>
        /// In the DataRow constructor these four lists are replaced by FromDataSetHelper.AddAll;
        /// the initial empty lists only remain for cost centers built from CostCenterData.
        /// </summary>
        internal List<BankAccount> _BankAccount = new List<BankAccount>();
        internal List<DocumentText> _DocumentText = new List<DocumentText>();
        internal List<DunningState> _DunningState = new List<DunningState>();
        internal List<HeaderFooterTemplate> _HFTemplate = new List<HeaderFooterTemplate>();

        /// <summary>
        /// Keyed by care provider ID. Each value groups every accounting info this cost center has
        /// for that provider. DeleteAbrechnungsInfo removes a key once its last info is gone.
        /// </summary>
        internal Dictionary<long, CareProviderAccounting> _AbrechnungsInfos = new Dictionary<long, CareProviderAccounting>();
        /// <summary>
        /// Keyed by user ID, so a user has at most one relation here; adding another for the same
        /// user replaces it.
        /// </summary>
        internal Dictionary<long, CostCenterUserRelation> _CostCenterUserRelation = new Dictionary<long, CostCenterUserRelation>();

        /// <summary>
        /// The lazy pattern matches each brace pair separately; StampLines uses it to strip tags.
        /// </summary>
        Regex regexTagReplace = new Regex(@"{(.*?)}", RegexOptions.Compiled);

        /// <summary>
        /// Used for a cost center that already has an ID. The data is stored without validation and
        /// the instance is registered globally, replacing any earlier instance under the same ID.
        /// All related collections start empty.
        /// </summary>
        internal CostCenter(long id, Organisation organisation, CostCenterData data)
            : base(id, organisation)
        {
            _Data = data;
            World.Instance._AllCostCenter[ID] = this;
        }

        /// <summary>
        /// Reads the scalar columns first, then the accounting-info and user child rows, then
        /// validates, then loads the four child lists, and registers the instance last. If
        /// validation throws, bank accounts, dunning states, document texts and templates are not
        /// loaded and the instance is not registered.
        /// </summary>
        internal CostCenter(DataRow row, Organisation organisation)
            : base(row, organisation)
        {
            var helper = new FromDataSetHelper(row);
            _Data.Name = helper.ToString("Name", null);
            // Columns StampLine1 through StampLine9 fill indexes 0 to 8; Convert.ToString turns a
            // DBNull cell into an empty string rather than null.
            _Data.StampLines = new string[9];
            for (int i = 0; i < _Data.StampLines.Length; i++)
                _Data.StampLines[i] = Convert.ToString(row["StampLine" + (i + 1)]);
            _Data.Description = helper.ToString("Description", null);
            _Data.BSNR = helper.ToString("BSNR", string.Empty);
            _Data.PraxisGebZahlungsVordruckPfad = helper.ToString("PraxisGebZahlungsVordruckPfad", null);
            _Data.KVAbrechnungsnummer = helper.ToString("KVAbrechnungsnummer", null);
            _Data.BGAbrechnungsnummer = helper.ToString("BGAbrechnungsnummer", null);
            _Data.AbrechnungsArtGesetzlich = helper.ToBoolean("AbrechnungsArtGesetzlich", false);
            _Data.AbrechnungsArtPrivat = helper.ToBoolean("AbrechnungsArtPrivat", false);
            _Data.AbrechnungsArtBG = helper.ToBoolean("AbrechnungsArtBG", false);
            _Data.AbrechnungsArtIV = helper.ToBoolean("AbrechnungsArtIV", false);
            _Data.AbrechnungsArtIGEL = helper.ToBoolean("AbrechnungsArtIGEL", false);
            _Data.IKAbrechnungsnummer = helper.ToString("IKAbrechnungsnummer", null);
            _Data.InterdisciplinaryGP = helper.ToBoolean("InterdisciplinaryGP", false);
            // Assigned only for a non-DBNull value, so a missing date keeps
            // KVAbrechnungsnummerGueltigAb null.
            if (row["KVAbrechnungsnummerGueltigAb"] != DBNull.Value)
                _Data.KVAbrechnungsnummerGueltigAb = (DateTime?)row["KVAbrechnungsnummerGueltigAb"];
            _Data.VersorgungsauftragEBMCode = helper.ToString("VersorgungsauftragEBMCode", null);
            _Data.VersorgungsbereichEBMCode = helper.ToString("VersorgungsbereichEBMCode", null);
            _Data.Abrechnungsstelle = helper.ToString("Abrechnungsstelle", null);
            _Data.KVBezirk = helper.ToString("KVBezirk", null);
            _Data.Phone = helper.ToString("Phone", null);
            _Data.Fax = helper.ToString("Fax", null);
            _Data.Email = helper.ToString("Email", null);
            _Data.Street = helper.ToString("Street", null);
            _Data.HouseNumber = helper.ToString("HouseNumber", null);
            _Data.PostCode = helper.ToString("PostCode", null);
            _Data.City = helper.ToString("City", null);
            _Data.PostOfficeBox = helper.ToString("PostOfficeBox", null);
            // A missing Enabled column value is treated as enabled.
            _Data.Enabled = helper.ToBoolean("Enabled", true);
            _Data.KrankenhausIK = helper.ToString("KrankenhausIK", null);
            _Data.KrankenhausAbteilung = helper.ToString("KrankenhausAbteilung", null);
            _Data.AkrAktiv = helper.ToBoolean("AkrAktiv", false);
            _Data.MakeNewDiagsAcctable = helper.ToBoolean("MakeNewDiagsAcctAble", true);
            _Data.FileArchivePath = helper.ToString("FileArchivePath", null);

            // Groups accounting-info rows by their care provider, creating a
            // CareProviderAccounting the first time a provider ID appears.
            foreach (DataRow infoRow in row.GetChildRows("CostCenterAccountInfo"))
            {
                AbrechnungsInfo info = new AbrechnungsInfo(infoRow, this);
                if (!_AbrechnungsInfos.ContainsKey(info.RelatedCareProvider.ID))
                    _AbrechnungsInfos.Add(info.RelatedCareProvider.ID, new CareProviderAccounting());
                _AbrechnungsInfos[info.RelatedCareProvider.ID].AbrechnungsInfos.Add(info);
            }
            // If two user rows resolve to the same user ID, the later row's relation replaces the
            // earlier one.
            foreach (DataRow userRow in row.GetChildRows("CostCenterUser"))
            {
                CostCenterUserRelation ccur = new CostCenterUserRelation(userRow, this);
                _CostCenterUserRelation[ccur.RelatedUser.ID] = ccur;
            }


            //validate data from database
            _Data.Validate(null, organisation);
            // Each AddAll call replaces the target list with one object per child row of the named
            // relation; the row-to-object map it returns is not used here.
            helper.AddAll(ref _BankAccount, "CostCenterBankAccount", delegate (DataRow r) { return new BankAccount(r, this); });
            helper.AddAll(ref _DunningState, "CostCenterDunningState", delegate (DataRow r) { return new DunningState(r, this); });
            helper.AddAll(ref _DocumentText, "CostCenterDocumentText", delegate (DataRow r) { return new DocumentText(r, this); });
            helper.AddAll(ref _HFTemplate, "CostCenterHFTemplate", delegate (DataRow r) { return new HeaderFooterTemplate(r, this); });
            // Registration happens only after every load step has succeeded, so FindByID never
            // sees a partly built instance from this constructor.
            World.Instance._AllCostCenter[ID] = this;
        }
        #endregion

        /// <summary>
        /// Erzeugt ein AbrechnungsInfo Objekt für ein übergebenes KostenträgerXTraeger object
        /// </summary>
        /// <param name="data">KostentraegerXTraeger object</param>
        /// <returns>Neue ID der verknüpfung</returns>
        public long CreateAbrechnungsInfo(AbrechnungsInfoData data)
        {
            // Validates the data, then finds or creates the relation for data.CareProviderID. It
            // rejects a mode that relation already grants, persists the info to get its ID, and
            // adds the in-memory object. A new relation is placed in the dictionary before the
            // data-layer call.
            data.Validate();
            CareProviderAccounting accRelation = null;
            if (_AbrechnungsInfos.TryGetValue(data.CareProviderID, out accRelation))
            {
                //HINWEIS: dieser Code wird dysfunktionales Verhalten zeigen,
                //wenn der Userkontext auf eine Arte umgestellt wird

                // if there's already an abrechnungsInfo for this CP for the UserKontext
                if (accRelation.AccountingAccess.HasRightFor(data.AbrechnungsArt))
                {
                    // A care provider may hold each accounting mode only once per cost center; a
                    // second request for the same mode is rejected with a plain Exception naming
                    // the mode and this cost center.
                    throw new Exception(string.Format(SR.MessagePart_AccountingModeAlreadyExists,
                                                       data.AbrechnungsArt.ToString(), Name));
                }
            }
            else
            {
                accRelation = new CareProviderAccounting();
                _AbrechnungsInfos[data.CareProviderID] = accRelation;
            }

            // The ID comes from the data layer and becomes both the new object's ID and the return
            // value.
            long abrechnungsinfoID = World.Dal.CreateAbrechnungsInfo(data);
            AbrechnungsInfo new_abrechnungsinfo = new AbrechnungsInfo(abrechnungsinfoID, this, data);
            accRelation.AddAbrechnungsInfo(new_abrechnungsinfo);

            return abrechnungsinfoID;
        }

        /// <summary>
        /// Löscht eine vorhandene Verknüpfung zwischen Kostenträger und Träger
        /// </summary>
        public void DeleteAbrechnungsInfo(AbrechnungsInfoData data)
        {
            //HINWEIS: dieser Code wird dysfunktionales verhalten zeigen,
            //wenn der Userkontext auf eine neue Art umgestellt wird

            data.Validate();
            // The database row is deleted before the cached info is removed. The care provider's
            // entry is dropped from the dictionary when its last info goes, so later lookups for
            // that provider behave as if it never had one.
            World.Dal.DeleteAbrechnungsInfo(data);
            // remove from list
            if (_AbrechnungsInfos.ContainsKey(data.CareProviderID))
            {
                _AbrechnungsInfos[data.CareProviderID].DeleteAbrechnungsInfo(data);
                if (_AbrechnungsInfos[data.CareProviderID].AbrechnungsInfos.Count == 0)
                {
                    _AbrechnungsInfos.Remove(data.CareProviderID);
                }
            }
        }

        /// <summary>
        /// TryGetValue overwrites accRelation, setting it to null when cp has no entry, which the
        /// null check below handles. For a known provider, this getter permanently removes infos
        /// whose care provider is deactivated from the stored relation. It loops over a ToArray
        /// copy so that removing items does not break the enumeration. A missing provider yields an
        /// empty array.
        /// </summary>
        public override AbrechnungsInfo[] GetAbrechnungsInfos(CareProvider cp)
        {
            CareProviderAccounting accRelation = new CareProviderAccounting();
            _AbrechnungsInfos.TryGetValue(cp.ID, out accRelation);
            if (accRelation != null)
            {
                //Remove and forget about AbrechnungsInfos that are not needed anymore.
                foreach (AbrechnungsInfo info in accRelation.AbrechnungsInfos.ToArray())
                {
                    if (info.RelatedCareProvider.IsDeactivated)
                        accRelation.AbrechnungsInfos.Remove(info);
                }
            }
            else
            {
                //Current caller do not want to know if CP is a valid reference,
                //but would deal with an empty response.
                accRelation = new CareProviderAccounting();
            }
            return accRelation.AbrechnungsInfos.ToArray();
        }

        /// <summary>
        /// A null cp or an unknown provider gives null. Otherwise the first info with the requested
        /// mode is returned, whether or not its care provider is deactivated.
        /// </summary>
        public override AbrechnungsInfo GetAbrechnungsInfo(CareProvider cp, AccountingMode abrechnungsArt)
        {
            if (cp != null)
            {
                CareProviderAccounting accRelation = new CareProviderAccounting();
                _AbrechnungsInfos.TryGetValue(cp.ID, out accRelation);
                if (accRelation == null)
                    return null;
                foreach (AbrechnungsInfo info in accRelation.AbrechnungsInfos)
                {
                    if (info.AbrechnungsArt == abrechnungsArt)
                    {
                        return info;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// For a known provider this returns the stored relation itself, so changes to it affect
        /// this cost center. For an unknown provider it returns a fresh empty relation that is not
        /// stored.
        /// </summary>
        public override CareProviderAccounting GetAccountingRelationForCP(CareProvider cp)
        {
            CareProviderAccounting accRelation = new CareProviderAccounting();
            _AbrechnungsInfos.TryGetValue(cp.ID, out accRelation);
            if (accRelation == null)
                //Current caller do not want to know if CP is a valid reference,
                //but would deal with an empty response.
                accRelation = new CareProviderAccounting();
            return accRelation;
        }

        /// <summary>
        /// Uses the user's access from their cost-center relation; a user without a relation gets
        /// NoAccountingRights and an empty array. Otherwise every info of an active care provider
        /// whose mode the user has a right for is included. List.Contains keeps an info from being
        /// added twice.
        /// </summary>
        public override AbrechnungsInfo[] GetAbrechnungsInfos(User user)
        {
            //return all abrechnungsInfos if there's one accounting right for the cost center

            //fetch users accounting right
            List<AbrechnungsInfo> abrInfos = new List<AbrechnungsInfo>();
            AccountingAccess access = GetAccountigAccessForUser(user);
            if (access == AccountingAccess.NoAccountingRights)
                return abrInfos.ToArray();
            foreach (var entry in _AbrechnungsInfos)
            {
                // test all abrInfos for the user's rights
                foreach (AbrechnungsInfo abrInfo in entry.Value.AbrechnungsInfos)
                {
                    if (!abrInfo.RelatedCareProvider.IsDeactivated &&
                        access.HasRightFor(abrInfo.AbrechnungsArt) &&
                        !abrInfos.Contains(abrInfo))
                    {
                        abrInfos.Add(abrInfo);
                    }
                }
            }
            return abrInfos.ToArray();
        }

        /// <summary>
        /// Returns the stored relation objects themselves in a new array, so changes to them affect
        /// this cost center.
        /// </summary>
        public override CareProviderAccounting[] GetAllAbrechnungsInfos()
        {
            List<CareProviderAccounting> accRelations = new List<CareProviderAccounting>();
            foreach (var entity in _AbrechnungsInfos.Values)
            {
                accRelations.Add(entity);
            }
            return accRelations.ToArray();
        }
        internal bool ExistsCostCenterUserRelationFor(User user)
        {
            return _CostCenterUserRelation.ContainsKey(user.ID);
        }
        /// <summary>
        /// A user without a relation here is treated as having NoAccountingRights.
        /// </summary>
        public override AccountingAccess GetAccountigAccessForUser(User user)
        {
            CostCenterUserRelation ccur = null;
            if (_CostCenterUserRelation.TryGetValue(user.ID, out ccur))
                return ccur.CostCenterAccess;
            else
                return AccountingAccess.NoAccountingRights;
        }

        /// <summary>
        /// Snapshot array; the relation objects inside are the stored instances.
        /// </summary>
        public override CostCenterUserRelation[] GetAllCostCenterUserRelations()
        {
            List<CostCenterUserRelation> retVar = new List<CostCenterUserRelation>();
            foreach (var entity in _CostCenterUserRelation.Values)
            {
                retVar.Add(entity);
            }
            return retVar.ToArray();
        }

        /// <summary>
        /// Persists first, then caches the new relation under its user's ID, replacing any relation
        /// already cached for that user.
        /// </summary>
        public CostCenterUserRelation CreateCostCenterUserRelation(CostCenterUserRelationData data)
        {
            World.Dal.CreateCostCenterUserRelation(data);
            CostCenterUserRelation ccur = new CostCenterUserRelation(data, this);
            _CostCenterUserRelation[ccur.RelatedUser.ID] = ccur;
            return ccur;
        }

        /// <summary>
        /// Always issues the database update first. If no relation is cached for data.UserID, it
        /// then calls CreateCostCenterUserRelation, so the data layer receives an update followed
        /// by a create for the same data. Otherwise only the cached relation's Data is replaced.
        /// </summary>
        public void UpdateCostCenterUserRelation(CostCenterUserRelationData data)
        {
            World.Dal.UpdateCostCenterUserRelation(data);
            if (_CostCenterUserRelation.Count == 0 ||
                !_CostCenterUserRelation.ContainsKey(data.UserID))
            {
                CreateCostCenterUserRelation(data);
            }
            else
            {
                _CostCenterUserRelation[data.UserID].Data = data;
            }
        }

        /// <summary>
        /// A relation is deleted only when all five Zugriff flags are false. Any remaining flag
        /// turns the call into an update, so data with only ZugriffPrivat set keeps the relation
        /// with just that right.
        /// </summary>
        public void DeleteCostCenterUserRelation(CostCenterUserRelationData data)
        {
            if (!data.ZugriffGesetzlich && !data.ZugriffIV && !data.ZugriffPrivat && !data.ZugriffBG && !data.ZugriffIGEL)
            {
                World.Dal.DeleteCostCenterUserRelation(data);
                _CostCenterUserRelation.Remove(data.UserID);
            }
            else
            {
                UpdateCostCenterUserRelation(data);
            }
        }

        /// <summary>
        /// An ID that was never registered gives null; a registered key whose value is null throws
        /// ArgumentException. Both constructors fill this registry.
        /// </summary>
        public static CostCenter FindByID(long id)
        {
            if (World.Instance._AllCostCenter.ContainsKey(id) == false)
            {
                return null;
            }
            else
            {
                CostCenter cc = World.Instance._AllCostCenter[id];
                if (cc == null) throw new ArgumentException("costCenterID is invalid");
                return cc;
            }
        }

        /// <summary>
        /// Return the Bank Account for the Cost Center
        /// </summary>
        public override BankAccount GetBankAccount(AccountingMode am)
        {
            // Returns the first account whose AccountingMode equals am; null when the list is
            // empty or no account matches.
            if (_BankAccount != null && _BankAccount.Count > 0)
                return _BankAccount.Find(p => p.AccountingMode.Equals(am));
            else
                return null;

        }


        #region cost center bank account
        /// <summary>
        /// Return all bank accounts
        /// </summary>
        /// <returns>array of bank accounts</returns>
        public BankAccount[] GetAllBankAccounts()
        {
            return _BankAccount.ToArray();
        }

        /// <summary>
        /// Create the new Bank Account for the Cost Center and store it in the database
        /// </summary>
        /// <returns>newly created Bank Account ID</returns>
        public long CreateBankAccount(BankAccountData data)
        {
            // The data is validated, stamped with this cost center's ID as owner, persisted, and
            // given the returned ID before the in-memory BankAccount is built from it.
            data.Validate();
            data.OwnerPartyID = ID;
            long relationID = World.Dal.CreateBankAccountWithPartyID(data);
            data.BankAccountID = relationID;
            BankAccount BankAccount = new BankAccount(relationID, data);
            _BankAccount.Add(BankAccount);

            return relationID;
        }

        public void UpdateBankAccount(BankAccountData data)
        {
            // After the database update, only the first cached account with the same BankAccountID
            // gets the new data; if none matches, the cache is left as it was.
            World.Dal.UpdateBankAccount(data);
            foreach (BankAccount BankAccount in _BankAccount)
            {
                if (BankAccount.Data.BankAccountID == data.BankAccountID)
                {
                    BankAccount.Data = data;
                    break;
                }
            }
        }

        /// <summary>
        /// Return Bank Account object
        /// </summary>
        /// <param name="id">BankAccount ID</param>
        /// <returns>BankAccount type object</returns>
        public BankAccount GetBankAccountByID(long id)
        {
            foreach (BankAccount BankAccount in _BankAccount)
            {
                if (BankAccount.Data.BankAccountID == id)
                {
                    return BankAccount;
                }
            }
            return null;
        }

        /// <summary>
        /// Delete Bank Account
        /// </summary>
        /// <returns>true if delete suceeded</returns>
        public bool DeleteBankAccount(BankAccountData data)
        {
            // A false result from the data layer throws before the cached list changes, so this
            // method returns true whenever it returns at all.
            bool retVal = World.Dal.DeleteBankAccount(data);
            if (!retVal)
            {
                throw new Exception(string.Format(SR.DB_MessagePart_BankAccountingCantDeleted,
                                                  data.Description));
            }
            foreach (BankAccount BankAccount in _BankAccount)
            {
                if (BankAccount.Data.BankAccountID == data.BankAccountID)
                {
                    // Breaking right after Remove stops the foreach, since continuing to enumerate
                    // a modified List would throw InvalidOperationException.
                    _BankAccount.Remove(BankAccount);
                    break;
                }
            }
            return retVal;
        }
        #endregion

        #region cost center document text
        /// <summary>
        /// Return array of document texts
        /// </summary>
        /// <returns>array of document texts</returns>
        public DocumentText[] GetAllDocumentTexts()
        {
            return _DocumentText.ToArray();
        }
        /// <summary>
        /// Return the document text of a dunning state
        /// </summary>
        /// <returns>Document text</returns>
        public DocumentText GetDocumentTextByDunningStateId(long dunningStateId)
        {
            // IDs of zero or less skip the search and return null; otherwise the first text with a
            // matching DunningStateId is returned.
            DocumentText retVal = null;
            if (dunningStateId > 0)
            {
                foreach (DocumentText DocumentText in _DocumentText)
                {
                    if (DocumentText.DunningStateId.Equals(dunningStateId))
                    {
                        retVal = DocumentText;
                        break;
                    }
                }
            }
            // if dunningstateidi = 0 -> return null
            return retVal;
        }

        /// <summary>
        /// Return the DocumentText for ARS7 pvs invoice
        /// </summary>
        /// <returns>DocumentText if found, otherwise null</returns>
        public override DocumentText GetDocumentTextForInvoice()
        {
            // A text qualifies only when both its DocTextType and its DocType are Invoice; the
            // first such text is returned, otherwise null.
            DocumentText docText = null;
            foreach (DocumentText doc in _DocumentText)
            {
                if (doc.DocTextType == DocumentTextType.Invoice && doc.DocType == TypeOfDocument.Invoice)
                {
                    docText = doc;
                    break;
                }
            }
            return docText;
        }

        /// <summary>
        /// Create document text
        /// </summary>
        public long CreateDocumentText(DocumentTextData data)
        {
            // Validates the data, stamps this cost center's ID as owner, persists it, and stores
            // the returned ID. DocTextType is set to CostCenter only after
            // World.Dal.CreateDocumentText has returned, just before the in-memory DocumentText is
            // built from data.
            data.Validate();
            data.OwnerPartyID = ID;
            long relationID = World.Dal.CreateDocumentText(data);
            data.DocumentTextID = relationID;
            data.DocTextType = DocumentTextType.CostCenter;
            DocumentText documentText = new DocumentText(relationID, data);
            _DocumentText.Add(documentText);
            return relationID;
        }

        /// <summary>
        /// Update document text
        /// </summary>
        public void UpdateDocumentText(DocumentTextData data)
        {
            // After the database update, the first cached text with the same DocumentTextID takes
            // the new data; an unmatched ID changes nothing in memory.
            World.Dal.UpdateDocumentText(data);
            foreach (DocumentText DocumentText in _DocumentText)
            {
                if (DocumentText.Data.DocumentTextID == data.DocumentTextID)
                {
                    DocumentText.Data = data;
                    break;
                }
            }
        }

        /// <summary>
        /// Return Document Text object
        /// </summary>
        /// <param name="id">DocumentText ID</param>
        /// <returns>document text</returns>
        public DocumentText GetDocumentTextByID(long id)
        {
            foreach (DocumentText DocumentText in _DocumentText)
            {
                if (DocumentText.Data.DocumentTextID == id)
                {
                    return DocumentText;
                }
            }
            return null;
        }

        /// <summary>
        /// Delete Document Text
        /// </summary>
        /// <returns>true if delete suceeded</returns>
        public bool DeleteDocumentText(DocumentTextData data)
        {
            // Same pattern as DeleteBankAccount: a false result throws before the list changes,
            // and the loop breaks right after Remove to avoid enumerating a modified list.
            bool retVal = World.Dal.DeleteDocumentText(data);
            if (!retVal)
            {
                throw new Exception(string.Format(SR.DB_MessagePart_DocumentTextCantDeleted,
                                                  data.DocumentTextID));
            }
            foreach (DocumentText DocumentText in _DocumentText)
            {
                if (DocumentText.Data.DocumentTextID == data.DocumentTextID)
                {
                    _DocumentText.Remove(DocumentText);
                    break;
                }
            }
            return retVal;
        }
        #endregion

        #region cost center dunning state
        /// <summary>
        /// Return array of dunning states
        /// </summary>
        /// <returns>array of dunning states</returns>
        public override DunningState[] GetAllDunningStates()
        {
            return _DunningState.ToArray();
        }

        /// <summary>
        /// Create new dunning state
        /// </summary>
        public long CreateDunningState(DunningStateData data)
        {
            // The data is validated, given this cost center as owner, persisted, and assigned the
            // returned ID before the in-memory DunningState is built.
            data.Validate();
            data.OwnerPartyID = ID;
            long relationID = World.Dal.CreateDunningState(data);
            data.DunningStateID = relationID;
            DunningState dunningState = new DunningState(relationID, data);
            _DunningState.Add(dunningState);

            return relationID;
        }

        /// <summary>
        /// Update dunning state
        /// </summary>
        public void UpdateDunningState(DunningStateData data)
        {
            // Only the first cached dunning state with a matching DunningStateID is updated in
            // memory.
            World.Dal.UpdateDunningState(data);
            foreach (DunningState dunningState in _DunningState)
            {
                if (dunningState.Data.DunningStateID == data.DunningStateID)
                {
                    dunningState.Data = data;
                    break;
                }
            }
        }

        /// <summary>
        /// Return dunning state object
        /// </summary>
        /// <param name="id">DunningState ID</param>
        /// <returns>dunning state object</returns>
        public DunningState GetDunningStateByID(long id)
        {
            foreach (DunningState dunningState in _DunningState)
            {
                if (dunningState.Data.DunningStateID == id)
                {
                    return dunningState;
                }
            }
            return null;
        }

        /// <summary>
        /// Delete Dunning State
        /// </summary>
        /// <returns>true if delete suceeded</returns>
        public bool DeleteDunningState(DunningStateData data)
        {
            // A false result from the data layer throws, leaving the cached list unchanged;
            // otherwise the first matching state is removed.
            bool retVal = World.Dal.DeleteDunningState(data);
            if (!retVal)
            {
                throw new Exception(string.Format(SR.DB_MessagePart_DunningStateCantDeleted,
                                                  data.DunningStateID));
            }
            foreach (DunningState dunningState in _DunningState)
            {
                if (dunningState.Data.DunningStateID == data.DunningStateID)
                {
                    _DunningState.Remove(dunningState);
                    break;
                }
            }
            return retVal;
        }
        #endregion

        /// <summary>
        /// Returns whether the organization holds annexes for this cost center.
        /// </summary>
        public bool HasAnnexes()
        {
            // An annex counts as this cost center's when its ID equals this cost center's ID. A
            // null or empty annex array gives false.
            CostCenterAnnex[] annexesInOrg = Organisation.CostCenterAnnexes;
            if (annexesInOrg != null && annexesInOrg.Length > 0)
            {
                foreach (CostCenterAnnex annex in annexesInOrg)
                {
                    if (annex.ID == ID)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the annexes of the organization that belong to this cost center.
        /// </summary>
        public List<CostCenterAnnex> CostCenterAnnexes
        {
            get
            {
                // Builds a new list on each call using the same ID match as HasAnnexes; the result
                // is empty, never null, when nothing matches.
                List<CostCenterAnnex> ccas = new List<CostCenterAnnex>();
                CostCenterAnnex[] annexesInOrg = Organisation.CostCenterAnnexes;
                if (annexesInOrg != null && annexesInOrg.Length > 0)
                {
                    foreach (CostCenterAnnex annex in annexesInOrg)
                    {
                        if (annex.ID == ID)
                            ccas.Add(annex);
                    }
                }
                return ccas;
            }
        }
        /// <summary>  
        /// Return hfTemplate object  
        /// </summary>  
        /// <param name="id">HeaderFooterTemplate ID</param>  
        /// <returns>hfTemplate object</returns>  
        public HeaderFooterTemplate GetHFTemplateByID(long id)
        {
            // Linear search on HeaderId; returns null when no template matches.
            foreach (HeaderFooterTemplate hfTemplate in _HFTemplate)
            {
                if (hfTemplate.Data.HeaderId == id)
                {
                    return hfTemplate;
                }
            }
            return null;
        }

        /// <summary>  
        /// Return hfTemplate object  
        /// </summary>  
        /// <param name="s">HeaderFooterTemplate Short</param>  
        /// <returns>hfTemplate object</returns>  
        public HeaderFooterTemplate GetHFTemplateByShort(string s)
        {
            // Uses ordinal, case-sensitive string.Equals on Short. A null s matches nothing, and a
            // template whose Short is null makes the call throw.
            foreach (HeaderFooterTemplate hfTemplate in _HFTemplate)
            {
                if (hfTemplate.Data.Short.Equals(s))
                {
                    return hfTemplate;
                }
            }
            return null;
        }
        /// <summary>  
        /// Return array of header/footer templates  
        /// </summary>  
        /// <returns>array of header/footer templates</returns>  
        public HeaderFooterTemplate[] GetAllHFTemplates()
        {
            return _HFTemplate.ToArray();
        }
        /// <summary>  
        /// Delete HFTemplate  
        /// </summary>  
        /// <returns>true if delete suceeded</returns>  
        public bool DeleteHFTemplate(HeaderFooterTemplateData data)
        {
            // A false result from the data layer throws before the cached list changes; the loop
            // breaks right after Remove to avoid enumerating a modified list.
            bool retVal = World.Dal.DeleteHFTemplate(data);
            if (!retVal)
            {
                throw new Exception(string.Format(SR.DB_MessagePart_HFTemplateCantDeleted, data.HeaderId));
            }
            foreach (HeaderFooterTemplate hft in _HFTemplate)
            {
                if (hft.Data.HeaderId == data.HeaderId)
                {
                    _HFTemplate.Remove(hft);
                    break;
                }
            }
            return retVal;
        }
        public HeaderFooterTemplateData CreateHFTemplate(HeaderFooterTemplateData data)
        {
            // The data layer returns the stored data, HeaderId included, and that returned object
            // replaces data. The cached template and the return value therefore both use the
            // persisted version rather than the input.
            data.Validate();
            data.OwnerPartyID = ID;
            data = World.Dal.CreateHFTemplate(data);
            HeaderFooterTemplate hfTemplate = new HeaderFooterTemplate(data, data.HeaderId);
            _HFTemplate.Add(hfTemplate);
            return data;
        }
        public HeaderFooterTemplateData UpdateHFTemplate(HeaderFooterTemplateData data)
        {
            // The object returned by the data layer is what gets matched by HeaderId, cached and
            // returned to the caller.
            data = World.Dal.UpdateHFTemplate(data);
            foreach (HeaderFooterTemplate hft in _HFTemplate)
            {
                if (hft.Data.HeaderId == data.HeaderId)
                {
                    hft.Data = data;
                    break;
                }
            }
            return data;
        }
    }

    /// <summary>
    /// helper Functions to easily read Rows from Data
    /// </summary>
    [Serializable]
    class FromDataSetHelper
    {
        /// <summary>
        /// Each reader looks a column up by name and returns the given default when the cell is
        /// null or DBNull. Any other value goes through the matching Convert method, which throws
        /// when it cannot convert; Convert.ToBoolean on the string "1", for example, throws
        /// FormatException.
        /// </summary>
        private DataRow _Row;

        public FromDataSetHelper(DataRow row)
        {
            _Row = row;
        }
        public int ToInt32(string name, int def)
        {
            object value = _Row[name];
            return value == null || value is DBNull ? def : Convert.ToInt32(value);
        }
        /// <summary>
        /// With the optional default, a DBNull cell reads as 0.
        /// </summary>
        public long ToInt64(string name, long def = 0)
        {
            object value = _Row[name];
            return value == null || value is DBNull ? def : Convert.ToInt64(value);
        }
        /// <summary>
        /// With the optional default, a DBNull cell reads as null, unlike Convert.ToString, which
        /// would give "".
        /// </summary>
        public string ToString(string name, string def = null)
        {
            object value = _Row[name];
            return value == null || value is DBNull ? def : Convert.ToString(value);
        }
        public bool ToBoolean(string name, bool def)
        {
            object value = _Row[name];
            return value == null || value is DBNull ? def : Convert.ToBoolean(value);
        }
        public DateTime ToDateTime(string name, DateTime def)
        {
            object value = _Row[name];
            return value == null || value is DBNull ? def : Convert.ToDateTime(value);
        }
        /// <summary>
        /// def is cast to DateTime?, so null gives null and a boxed DateTime gives that value; any
        /// other type throws InvalidCastException. A call with a DateTime default binds to the
        /// non-nullable overload above instead.
        /// </summary>
        public DateTime? ToDateTime(string name, object def)
        {
            object value = _Row[name];
            return value == null || value is DBNull ? (DateTime?)def : Convert.ToDateTime(value);
        }
        public char ToChar(string name, char def)
        {
            object value = _Row[name];
            return value == null || value is DBNull ? def : Convert.ToChar(value);
        }
        public double ToDouble(string name, double def)
        {
            object value = _Row[name];
            return value == null || value is DBNull ? def : Convert.ToDouble(value);
        }
        /// <summary>
        /// A value that is not a byte array fails the cast, and the exception is swallowed, so null
        /// here means the cell was null, DBNull or of another type.
        /// </summary>
        public byte[] ToByteArray(string name)
        {
            object value = _Row[name];
            byte[] retVal = null;
            try
            {
                if (!(value == null || (value is System.DBNull)))
                {
                    retVal = (byte[])value;
                }
            }
            catch { }
            return retVal;
        }
        /// <summary>
        /// Replaces container with a new list sized to the child-row count, which is why it is
        /// passed by ref; earlier contents are discarded. Objects are built in child-row order. The
        /// returned map links each object to its source row, and objects that compare equal share
        /// one map key, the later row winning.
        /// </summary>
        public Dictionary<T, DataRow> AddAll<T>(ref List<T> container, string relationName, DelegatedConstructor<T> constructor)
        {
            DataRow[] rows = _Row.GetChildRows(relationName);
            Dictionary<T, DataRow> map = new Dictionary<T, DataRow>();
            container = new List<T>(rows.Length);
            foreach (DataRow r in rows)
            {
                T t = constructor(r);
                container.Add(t);
                map[t] = r;
            }
            return map;
        }
    }
}
