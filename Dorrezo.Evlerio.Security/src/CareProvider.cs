/*
 * Models a care provider kept in a process-wide registry, World.Instance._AllCareProvider; each
 * instance is built from a DataRow with its child rows or from a ready CareProviderData, and
 * registers itself under its ID. Most properties read straight from the private _Data record.
 * Setters and the Create, Update and Delete methods call World.Dal first and only then change the
 * in-memory lists of groups, bank accounts, document texts and HzVI codes. The static finders and
 * participation queries scan the whole registry, so they see only providers that have already been
 * constructed. Name formatting, the CDA and FHIR conversions and the occupational-title fallback
 * all draw on the same _Data fields.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using System.Data;

using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common.Cda;
using Dorrezo.Common.FHIR.DiMus_Common;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Security
{
    #region CareProvider

    /// <summary>
    /// Inherits ID and IsDeactivated from Party; the internal list fields below are edited directly
    /// by the group methods and by the loading code.
    /// </summary>
    [Serializable]
    public class CareProvider : Party
    {
        #region Public Members

        /// <summary>
        /// Setting runs three steps in order: validation against this provider and its
        /// organisation, the database update, then the in-memory swap. If Validate or
        /// UpdateCareProvider throws, _Data stays unchanged. After the swap, the whole current HzVI
        /// code list goes to SaveCareProviderHzVICodes and is replaced by what that call returns.
        /// </summary>
        public CareProviderData Data
        {
            get { return _Data; }
            set
            {
                value.Validate(this, this.Organisation);
                World.Dal.UpdateCareProvider(this.ID, value);
                _Data = value;

                // Clearing before AddRange makes the list hold exactly the returned entries; an
                // empty result leaves it empty.
                CareProviderHzVICodeData[] result = World.Dal.SaveCareProviderHzVICodes(this._HzVICodeData.ToArray());
                _HzVICodeData.Clear();
                if (result.Length > 0) _HzVICodeData.AddRange(result);
            }
        }
        public string Name { get { return _Data.Name; } }
        public string Titel { get { return _Data.Title; } }
        public string Vorname { get { return _Data.FirstName; } }
        public string Namenszusatz { get { return _Data.NameAffix; } }


        public Organisation Organisation { get { return _Organisation; } }
        
        /// <summary>
        /// Get the stampline as array of strings without any colour tags.
        /// </summary>
        public string[] StampLine
        {
            // Walks _Data.StampLine in order, strips every {...} segment with regexTagReplace, and
            // packs the non-empty results at the front of a nine-slot array, padding the rest with
            // empty strings. For example, {"{b}Praxis{/b}", null, "Tel"} gives "Praxis", "Tel" and
            // seven empty strings. Null lines and lines made only of tags are dropped rather than
            // kept as gaps.
            get
            {
                // The nine slots match the StampLine1 to StampLine9 columns that the DataRow
                // constructor reads.
                string[] sl = new string[9];
                int i = 0;
                foreach (string s in _Data.StampLine)
                {
                    string rs = s;
                    if (s != null)
                    {
                        MatchCollection matches = regexTagReplace.Matches(s);
                        foreach (Match m in matches)
                        {
                            // Replacing the match's whole text removes every copy of that tag in
                            // the line at once, so later matches of the same tag change nothing.
                            rs = rs.Replace(m.Groups[0].Value, "");
                        }
                    }
                    else
                        rs = "";
                    if (rs.Length > 0)
                    {
                        sl[i] = rs;
                        i++;
                    }
                }
                for (int j = i;j < sl.Length;j++ )
                {
                    sl[j] = "";
                }

                return sl;
            }
        }
        /// <summary>
        /// Returns the raw lines with tags, nulls and gaps kept, unlike StampLine.
        /// </summary>
        public string[] StampLinesWithTags
        {
            get
            {
                return _Data.StampLine;
            }
        }

        public string Token { get { return _Data.Token; } }

        public string[] Zusatzqualifikationen { get { return _Data.Zusatzqualifikationen; } }
        /// <summary>
        /// Builds a new list on every call, so adding to or removing from it does not change _Data.
        /// </summary>
        public List<string> ZusatzqualifikationenList { get { return new List<string>(_Data.Zusatzqualifikationen); } }
        public bool HAEV_IstMitglied { get { return _Data.HAEV_IstMitglied; } }
        public DateTime? HAEV_MitgliedSeit { get { return _Data.HAEV_MitgliedSeit; } }
        public DateTime? HAEV_MitgliedBis { get { return _Data.HAEV_MitgliedBis; } }
        public string HAEV_Mitgliedsnummer { get { return _Data.HAEV_Mitgliedsnummer; } }
        public string HAEV_MediID { get { return _Data.HAEV_MediID; } }
        public string VPID_H { get { return _Data.VPID_H; } }
        public string VPID_F { get { return _Data.VPID_F; } }
        /// <summary>
        /// Prefers VPID_H, falls back to VPID_F, and returns an empty string rather than null when
        /// both are null or empty.
        /// </summary>
        public string VPID { get {
            if (!String.IsNullOrEmpty(VPID_H))
                return VPID_H;
            else if (!String.IsNullOrEmpty(VPID_F))
                return VPID_F;
            else
                return String.Empty;
        } }

        /// <summary>
        /// Chooses between the two VPIDs by the contract's Consultant flag. A consultant contract
        /// prefers VPID_F and any other found contract prefers VPID_H, each falling back to the
        /// other when its own is null or empty; an unknown contract name uses the VPID property.
        /// With VPID_H "A" and VPID_F empty, a consultant contract yields "A". Unlike VPID, a found
        /// contract yields null when both values are null.
        /// </summary>
        public string GetVPID(string identifyingName)
        {

            string theCorrectVPID = VPID;
            Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract ic = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifyingName);
            if (ic != null)
            {
                if (ic.Consultant)
                {
                    theCorrectVPID = VPID_F;
                    if (String.IsNullOrEmpty(theCorrectVPID)) theCorrectVPID = VPID_H;
                }
                else
                {
                    theCorrectVPID = VPID_H;
                    if (String.IsNullOrEmpty(theCorrectVPID)) theCorrectVPID = VPID_F;
                }
            }
            else
            {
                theCorrectVPID = this.VPID;
            }
            return theCorrectVPID;
        }


        /// <summary>
        /// Returns this provider's VPID for the contract. When that is empty and costCenterId is
        /// positive, it returns the first non-empty VPID among the cost center's AccountingMode.IV
        /// providers, in the order GetCareProviders returns them; that list may include this
        /// provider again. With no hit, the result is whatever the last lookup produced, which may
        /// be empty or null.
        /// </summary>
        public string GetVPIDorOtherOneInCC(long costCenterId, string identifyingName)
        {
            string VPID = string.Empty; ;
            VPID = this.GetVPID(identifyingName);
            if (String.IsNullOrEmpty(VPID))
            {
                // Zero or negative IDs skip the cost-center search entirely.
                if (costCenterId > 0)
                {
                    CostCenter CC = CostCenter.FindByID(costCenterId);
                    if (CC != null && CC.GetCareProviders(AccountingMode.IV) != null)
                    {
                        foreach (Dorrezo.Evlerio.Security.CareProvider cp in CC.GetCareProviders(AccountingMode.IV))
                        {
                            VPID = cp.GetVPID(identifyingName);
                            if (!String.IsNullOrEmpty(VPID))
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return VPID;
        }

        public string BG_IkNr { get { return _Data.BG_IkNr; } }
        public bool D_Doctor { get { return _Data.D_Doctor; } }
        public bool H_Doctor { get { return _Data.H_Doctor; } }
        public string IDCode { get { return _Data.IDCode; } }
        public bool OBVINORParticipation { get { return _Data.OBVINORParticipation; } }
        public bool OBVINORDefaulteAU { get { return _Data.OBVINORDefaulteAU; } }
        public bool SignaturePreference { get { return _Data.SignaturePreference; } }
        /// <summary>
        /// Derived from IsDeactivated, not from the _Data.Enabled value that the DataRow
        /// constructor fills.
        /// </summary>
        public bool Enabled { get { return !IsDeactivated; } }

        /// <summary>
        /// Returns a copy of the membership list, so changing the array does not add or remove
        /// groups.
        /// </summary>
        public Group[] Groups { get { return _Group.ToArray(); } }
        public CareProviderNumber CareProviderNumbers { get { return _CareProviderNumbers; } }
        public bool HasQualificationSonografie { get { return _Data.HasQualificationSonografie; } }
        public bool HasQualificationKleinChirurgie { get { return _Data.HasQualificationKleinChirurgie; } }
        public bool HasQualificationPsychoSomatik { get { return _Data.HasQualificationPsychoSomatik; } }
        public bool HasSupportForVERAH { get { return _Data.HasSupportForVERAH; } }
        public string PhysicianLetterTemplateFile { get { return _Data.PhysicianLetterTemplateFile; } }
        public string AttestationTemplateFile { get { return _Data.AttestationTemplateFile; } }

        public CareProviderParticipation[] AllParticipations
        {
            get { return _CareProviderParticipations.ToArray(); }
            // The internal setter copies the incoming array into a new list, replacing all earlier
            // participations.
            internal set { _CareProviderParticipations = new List<CareProviderParticipation>(value); }
        }
        public bool IsFamilyDoctor
        {
            // Both role flags come from the number set, not from _Data.
            get { return _CareProviderNumbers.IsFamilyDoctor; }
        }
        public bool IsSpecialist
        {
            get { return _CareProviderNumbers.IsSpecialist; }
        }
        public string Berufsbezeichnung
        {
            get { return _Data.Berufsbezeichnung; }
        }
        public bool IsArztInWeiterbildung
        {
            get { return _Data.IsArztInWeiterbildung; }
        }
        public bool IsArztInVertretung
        {
            get { return _Data.IsArztInVertretung; }
        } 
        /// <summary>
        /// The DataRow constructor supplies -1 as the default for this value and for
        /// CPID_VerantwortlicherFuerAIV.
        /// </summary>
        public long CPID_VerantwortlicherFuerAIW
        {
            get { return _Data.CPID_VerantwortlicherFuerAIW; }
        }
        public long CPID_VerantwortlicherFuerAIV
        {
            get { return _Data.CPID_VerantwortlicherFuerAIV; }
        }
        
        /// <summary>
        /// This is the same list that the DataRow constructor fills and that the Data setter saves
        /// and replaces.
        /// </summary>
        internal List<CareProviderHzVICodeData> HzVICodeData
        {
            get { return _HzVICodeData; }
            private set { _HzVICodeData = value; }
        }
        /// <summary>
        /// Recomputed on every read from the current HzVI list.
        /// </summary>
        public Dictionary<string, List<string>> ItemsWithHzVICode
        {
            get
            {
                return GetVPIDsWithHzVICodes();
            }
        }

        #endregion

        #region public Methods

        /// <summary>
        /// Maps each non-empty VPID, VPID_H first and then VPID_F, to the HzVICode strings stored
        /// for it. The map includes entries flagged Deleted, which HzVICodesForVPID leaves out. A
        /// VPID without codes maps to an empty list, and with both VPIDs empty the dictionary is
        /// empty.
        /// </summary>
        private Dictionary<string, List<string>> GetVPIDsWithHzVICodes()
        {
            Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
            List<string> vpids = new List<string>();
            if (!String.IsNullOrEmpty(VPID_H)) vpids.Add(VPID_H);
            if (!String.IsNullOrEmpty(VPID_F)) vpids.Add(VPID_F);
            foreach (string vpid in vpids)
            {
                List<string> codes = new List<string>();
                if (_HzVICodeData != null)
                {
                    List<CareProviderHzVICodeData> found = _HzVICodeData.FindAll(ico => ico.VPID == vpid);
                    foreach (CareProviderHzVICodeData ico in found)
                    {
                        codes.Add(ico.HzVICode);
                    }
                }
                result.Add(vpid, codes);
            }
            return result;
        }

        public List<CareProviderHzVICodeData> HzVICodesForVPID(string vpid)
        {
            // Returns a new list of this VPID's entries that are not flagged Deleted; an unknown
            // VPID yields an empty list.
            List<CareProviderHzVICodeData> result = _HzVICodeData.FindAll(ico => ico.VPID == vpid && !ico.Deleted);
            return result;
        }

        /// <summary>
        /// Produces the default form "(Token) Name, Vorname", which ToString(format) also returns
        /// for the exact format "G".
        /// </summary>
        public override string ToString()
        {
            return string.Format("({0}) {1}, {2}", Token, Name, Vorname);
        }

        /// <summary>
        /// Support for the following format tags:\n
        /// H   VPID_H\n
        /// h   VPID_F\n
        /// F   Vorname\n
        /// L   Name\n
        /// T   Token\n
        /// t   Title\n
        /// A   Namenszusatz\n
        /// G   Default format
        /// </summary>
        /// <param name="format">as defined in the summary</param>
        /// <returns></returns>
        public string ToString(string format)
        {
            // Note: tags not chosen with % sign in order to avoid conflicts with special parts of format strings

            if (format == null)
                format = "G";

            // validate format
            if (!format.Contains("h") && !format.Contains("H") &&
                !format.Contains("t") && !format.Contains("T") &&
                !format.Contains("F") && !format.Contains("L") &&
                !format.Contains("G") && !format.Contains("A"))
                throw new FormatException(string.Format("Invalid format string: '{0}'.", format));


            // replace temporary so that replacing won't cause infinite loops
            format = format.Replace("h", "-/h/-");
            // Every occurrence of a tag letter is replaced, including letters in literal text. The
            // format "Dr. L" keeps "Dr. " because D and r are not tags, but in "Arzt L" the A
            // turns into Namenszusatz.
            format = format.Replace("H", "-/H/-");
            format = format.Replace("t", "-/t/-");
            format = format.Replace("T", "-/T/-");
            format = format.Replace("L", "-/L/-");
            format = format.Replace("F", "-/F/-");
            format = format.Replace("A", "-/A/-");

            // make replacements
            format = format.Replace("-/h/-", string.Format("{0}", VPID_F != null ? VPID_F : string.Empty));
            // From here on only the exact markers are matched, so substituted values are never
            // rescanned as tags: a Vorname containing an h stays as written. Null VPIDs become
            // empty text, and string.Format renders the other null fields as empty too.
            format = format.Replace("-/H/-", string.Format("{0}", VPID_H != null ? VPID_H : string.Empty));
            format = format.Replace("-/t/-", string.Format("{0}", Titel));
            format = format.Replace("-/T/-", string.Format("{0}", Token));
            format = format.Replace("-/L/-", string.Format("{0}", Name));
            format = format.Replace("-/F/-", string.Format("{0}", Vorname));
            format = format.Replace("-/A/-", string.Format("{0}", Namenszusatz));

            // Collapses each pair of spaces once, so an empty field between spaces leaves a single
            // gap: "F t L" with no title becomes "Vorname Name". Runs of three or more spaces are
            // only partly reduced, and leading or trailing spaces left by empty fields stay.
            format = format.Replace("  ", " ");

            // For default "G" format, use the ToString() one instead.
            if (format == "G")
                return ToString();

            // Reached for every format except the exact "G" or null; a G mixed with other tags
            // stays in the result as a literal letter.
            return format;
        }
        /// <summary>
        /// Lets a caller-supplied provider format the object if it returns an ICustomFormatter when
        /// asked for this object's runtime type. Otherwise, or with a null provider, it falls back
        /// to ToString(format) and its tag rules.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            if (formatProvider != null)
            {
                ICustomFormatter fmt = formatProvider.GetFormat(this.GetType()) as ICustomFormatter;
                if (fmt != null)
                    return fmt.Format(format, this, formatProvider);
            }

            return this.ToString(format);
        }

        /// <summary>
        /// Validates with no context, creates the row under this provider's ID, then links the new
        /// group into this provider, this provider's organisation and the group's own provider
        /// list, so all three views agree without a reload. If validation or the database call
        /// throws, nothing is linked.
        /// </summary>
        public Group CreateGroup(GroupData data)
        {
            data.Validate(null, null);
            long groupID = World.Dal.CreateGroup(ID, data);
            Group newgroup = new Group(groupID, data, Organisation);
            this._Group.Add(newgroup);
            Organisation._Group.Add(newgroup);
            newgroup._CareProvider.Add(this);
            return newgroup;
        }
        /// <summary>
        /// Deletes the row first, then removes every in-memory link to the group: from this
        /// provider, from any group of its organisation that contains it, from each member provider
        /// and user, and from the organisation. The loops over CareProviders and Users run before
        /// the matching member lists are cleared.
        /// </summary>
        public void DeleteGroup(Group group)
        {
            // Delete group from database
            World.Dal.DeleteGroup(group.ID);

            // Delete referneces to group
            this._Group.Remove(group);
            foreach (Group g in group.Organisation.Groups)
                if (g._Group.Contains(group)) g._Group.Remove(group);
            group._Group.Clear();
            foreach (CareProvider cp in group.CareProviders)
                cp._Group.Remove(group);
            group._CareProvider.Clear();
            foreach (User user in group.Users)
                user._Group.Remove(group);
            group._User.Clear();
            group.Organisation._Group.Remove(group);
        }

        /// <summary>
        /// Returns null for an unknown ID, but throws ArgumentException when the registry holds the
        /// ID with a null entry.
        /// </summary>
        public static CareProvider FindByID(long id)
        {
            if (!World.Instance._AllCareProvider.ContainsKey(id))
                return null;
            CareProvider o = World.Instance._AllCareProvider[id];
            if (o == null) throw new ArgumentException("careProviderID is invalid");
            return o;
        }
        /// <summary>
        /// Linear scan returning the first provider whose Token equals the argument by ordinal,
        /// case-sensitive comparison; a null argument matches nothing. Which provider counts as
        /// first depends on the registry's enumeration order.
        /// </summary>
        public static CareProvider FindByToken(string token)
        {
            
            foreach (CareProvider cp in World.Instance._AllCareProvider.Values)
                if (cp.Token.Equals(token))
                    return cp;
            return null;
        }

        /// <summary>
        /// Returns the first provider whose number set contains the LANR, or null; providers whose
        /// CareProviderNumbers is null are skipped.
        /// </summary>
        public static CareProvider FindByLANR(string lanr)
        {
            foreach (CareProvider cp in World.Instance._AllCareProvider.Values)
            {
                if (cp.CareProviderNumbers != null && cp.CareProviderNumbers.Contains(lanr))
                    return cp;
            }
            return null;
        }
        #endregion

        #region Data Members
        /// <summary>
        /// Group memberships, edited directly by CreateGroup, DeleteGroup and SetReferences.
        /// </summary>
        internal List<Group> _Group = new List<Group>();
        /// <summary>
        /// The bank account and document text lists are filled from child rows by the DataRow
        /// constructor; afterwards they change only after the matching World.Dal call returns.
        /// </summary>
        internal List<BankAccount> _BankAccount = new List<BankAccount>();
        internal List<DocumentText> _DocumentText = new List<DocumentText>();
        private CareProviderData _Data = new CareProviderData();
        private Organisation _Organisation;
        /// <summary>
        /// Both constructors set its CareProviderID to this provider's ID, the first one only while
        /// it is still zero.
        /// </summary>
        internal CareProviderNumber _CareProviderNumbers = new CareProviderNumber();
        internal List<CareProviderParticipation> _CareProviderParticipations = new List<CareProviderParticipation>();
        /// <summary>
        /// Lazy pattern: each {...} segment ends at the first closing brace, so "{a}x{b}" yields
        /// two matches and leaves "x".
        /// </summary>
        private Regex regexTagReplace = new Regex("{(.*?)}", RegexOptions.Compiled);
        private List<CareProviderHzVICodeData> _HzVICodeData = new List<CareProviderHzVICodeData>();
        /// <summary>
        /// Maps Zusatzqualifikationen codes to the title that
        /// GetBerufsbezeichnugWithFallbackIfEmpty returns when no Berufsbezeichnung is stored. Keys
        /// are compared as exact strings, so "10" would not find "010".
        /// </summary>
        private Dictionary<string, string> qualifikationenDic = new Dictionary<string, string>()
        {
            {"1", "Arzt in Facharztausbildung"}
            ,{"3", "Praktischer Arzt"}
            ,{"010", "FA Allgemeinmedizin"}
            ,{"020", "FA Anästhesiologie"}
            ,{"030", "FA Augenheilkunde"}
            ,{"042", "SP Unfallchirurgie"}
            ,{"050", "FA Frauenheilkunde und Geburtshilfe"}
            ,{"060", "FA Hals-, Nasen-, Ohrenheilkunde"}
            ,{"070", "FA Haut- und Geschlechtskrankheiten"}
            ,{"080", "FA Innere Medizin"}
            ,{"091", "SP Kinderkardiologie"}
            ,{"093", "SP Neonatologie"}
            ,{"096", "TG Kindernephrologie"}
            ,{"097", "TG Kinder-Lungen- u. Bronchialheilkunde"}
            ,{"102", "FA Kinder- und Jugendpsychiatrie und -psychotherapie"}
            ,{"110", "FA Laboratoriumsmedizin"}
            ,{"130", "FA Mund-Kiefer-Gesichts-Chirurgie"}
            ,{"140", "FA Nervenheilkunde"}
            ,{"142", "FA Neurologie"}
            ,{"143", "Psychotherapeutisch tätiger Arzt"}
            ,{"147", "FA Psychiatrie und Psychotherapie"}
            ,{"150", "FA Neurochirurgie"}
            ,{"160", "FA Orthopädie"}
            ,{"161", "SP Rheumatologie"}
            ,{"170", "FA Pathologie"}
            ,{"171", "TG Neuropathologie"}
            ,{"180", "FA Pharmakologie und Toxikologie"}
            ,{"192", "TG Neuroradiologie"}
            ,{"196", "SP Kinderradiologie"}
            ,{"197", "SP Neuroradiologie"}
            ,{"200", "FA Urologie"}
            ,{"210", "FA Arbeitsmedizin"}
            ,{"220", "FA Nuklearmedizin"}
            ,{"230", "FA Öffentliches Gesundheitswesen"}
            ,{"240", "FA Rechtsmedizin"}
            ,{"250", "FA Hygiene und Umweltmedizin"}
            ,{"271", "FA Neuropathologie"}
            ,{"281", "FA Klinische Pharmakologie"}
            ,{"291", "FA Strahlentherapie"}
            ,{"301", "FA Anatomie"}
            ,{"302", "FA Biochemie"}
            ,{"303", "FA Transfusionsmedizin"}
            ,{"304", "FA Kinderchirurgie"}
            ,{"308", "FA Physiologie"}
            ,{"313", "FA Herzchirurgie"}
            ,{"314", "FA Humangenetik"}
            ,{"330", "FA Physikalische und Rehabilitative Medizin"}
            ,{"341", "FA Kinder-und Jugendmedizin"}
            ,{"359", "Fachzahnarzt für Mikrobiologie"}
            ,{"360", "Fachzahnarzt für Kieferchirurgie (§ 6 Abs. 1 BMV)"}
            ,{"361", "Fachzahnarzt für theoretisch-experimentelle Medizin"}
            ,{"511", "FA Gefäßchirurgie"}
            ,{"512", "FA Orthopädie und Unfallchirurgie"}
            ,{"513", "FA Thoraxchirurgie"}
            ,{"514", "FA Visceralchirurgie"}
            ,{"515", "SP Gynäkologische Onkologie"}
            ,{"516", "SP Gynäkologische Endokrinologie und Reproduktionsmedizin"}
            ,{"517", "SP Spezielle Geburtshilfe und Perinatalmedizin"}
            ,{"518", "FA Sprach-, Stimm- und kindliche Hörstörungen"}
            ,{"521", "FA Innere Medizin und (SP) Angiologie"}
            ,{"522", "FA Innere Medizin und (SP) Endokrinologie und Diabetologie"}
            ,{"523", "FA Innere Medizin und (SP) Gastroenterologie"}
            ,{"524", "FA Innere Medizin und (SP) Hämatologie und Onkologie"}
            ,{"525", "FA Innere Medizin und (SP) Kardiologie"}
            ,{"526", "FA Innere Medizin und (SP) Nephrologie"}
            ,{"527", "FA Innere Medizin und (SP) Pneumologie"}
            ,{"528", "FA Innere Medizin und (SP) Rheumatologie"}
            ,{"530", "SP Kinder-Hämatologie und -Onkologie"}
            ,{"531", "SP Neuropädiatrie"}
            ,{"532", "FA Mikrobiologie, Virologie und Infektionsepidemiologie"}
            ,{"533", "SP Forensische Psychiatrie"}
            ,{"534", "FA Psychosomatische Medizin und Psychotherapie"}
            ,{"535", "FA Radiologie (neue (M-)WBO)"}
            ,{"536", "SP Kinder-Endokrinologie und -Diabetologie"}
            ,{"537", "SP Kinder-Gastroenterologie"}
            ,{"542", "FA Plastische und Ästhetische Chirurgie"}
            ,{"544", "FA Allgemeinchirurgie"}
        };


        #endregion

        #region Internal Methods
        /// <summary>
        /// Builds a provider from a prepared data object. Unlike the DataRow constructor it does
        /// not call Validate, and it overwrites any registry entry that already has this ID.
        /// </summary>
        internal CareProvider(long id, Organisation organisation, CareProviderData data)
            : base(id)
        {
            _Organisation = organisation;
            _Data = data;

            // Make sure this object is visible in the global CareProvider list
            World.Instance._AllCareProvider[this.ID] = this;

            // Leaves a CareProviderID that was already set untouched.
            if (CareProviderNumbers != null && CareProviderNumbers.CareProviderID == 0)
                CareProviderNumbers.CareProviderID = ID;
        }

        public BankAccount[] GetAllBankAccounts()
        {
            return _BankAccount.ToArray();
        }

        /// <summary>
        /// Validates, stamps the owner, inserts, then writes the new key into data before wrapping
        /// it, so the cached account carries the database ID. A throw from Validate or the insert
        /// leaves the list unchanged.
        /// </summary>
        public long CreateBankAccount(BankAccountData data)
        {
            data.Validate();

            data.OwnerPartyID = ID;
            long bankID = World.Dal.CreateBankAccountWithPartyID(data);

            data.BankAccountID = bankID;
            BankAccount bankdata = new BankAccount(bankID, data);
            _BankAccount.Add(bankdata);

            return bankID;
        }
        /// <summary>
        /// Writes to the database first, then swaps the data object of the first cached account
        /// with the same BankAccountID. With no cached match, only the database changes.
        /// </summary>
        public void UpdateBankAccount(BankAccountData data)
        {
            World.Dal.UpdateBankAccount(data);

            foreach (BankAccount bankdata in _BankAccount)
            {
                if (bankdata.Data.BankAccountID == data.BankAccountID)
                {
                    bankdata.Data = data;
                    break;
                }
            }
        }
        public BankAccount GetBankAccountByID(long id)
        {
            foreach (BankAccount bankdata in _BankAccount)
            {
                if (bankdata.Data.BankAccountID == id)
                {
                    return bankdata;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first account whose AccountingMode equals am, or null when the list is empty
        /// or nothing matches.
        /// </summary>
        public BankAccount GetBankAccount(AccountingMode am)
        {
            
            BankAccount bd = null;
            if (_BankAccount != null && _BankAccount.Count > 0)
                bd = _BankAccount.Find(new Predicate<BankAccount>( delegate(BankAccount p) { return p.AccountingMode.Equals(am); } ));
            return bd;
        }


        /// <summary>
        /// Throws with the account description when the database reports failure, so a normal
        /// return always yields true. On success it removes the first cached account with the same
        /// ID; the break ends the foreach right after Remove, so the loop never moves on over the
        /// changed list.
        /// </summary>
        public bool DeleteBankAccount(BankAccountData data)
        {
            bool result = World.Dal.DeleteBankAccount(data);
            if (!result)
            {
                throw new Exception(String.Format(SR.DB_MessagePart_BankAccountingCantDeleted, data.Description));
            }
            else
            {
                foreach (BankAccount bankdata in _BankAccount)
                {
                    if (bankdata.Data.BankAccountID == data.BankAccountID)
                    {
                        _BankAccount.Remove(bankdata);
                        break;
                    }
                }
            }
            return result;
        }

        public DocumentText[] GetAllDocumentTexts()
        {
            return _DocumentText.ToArray();
        }
        /// <summary>
        /// Follows the same order as CreateBankAccount, but the ID and the CareProvider text type
        /// are written into data only after the insert call returns.
        /// </summary>
        public long CreateDocumentText(DocumentTextData data)
        {
            data.Validate();

            data.OwnerPartyID = ID;
            long docId = World.Dal.CreateDocumentText(data);

            data.DocumentTextID = docId;
            data.DocTextType = DocumentTextType.CareProvider;

            DocumentText docData = new DocumentText(docId, data);

            _DocumentText.Add(docData);

            return docId;
        }
        /// <summary>
        /// Updates the database first, then replaces the data of the first cached text with the
        /// same ID; with no cached match, only the database changes.
        /// </summary>
        public void UpdateDocumentText(DocumentTextData data)
        {
            World.Dal.UpdateDocumentText(data);

            foreach (DocumentText docData in _DocumentText)
            {
                if (docData.Data.DocumentTextID == data.DocumentTextID)
                {
                    docData.Data = data;
                    break;
                }
            }
        }
        public DocumentText GetDocumentTextByID(long id)
        {
            foreach (DocumentText docdata in _DocumentText)
            {
                if (docdata.Data.DocumentTextID == id)
                {
                    return docdata;
                }
            }
            return null;
        }

        /// <summary>
        /// Throws with the text ID when the database reports failure; otherwise it drops the first
        /// cached text with that ID, breaking right after Remove as DeleteBankAccount does. It
        /// therefore returns true whenever it returns.
        /// </summary>
        public bool DeleteDocumentText(DocumentTextData data)
        {
            bool result = World.Dal.DeleteDocumentText(data);
            if (!result)
            {
                throw new Exception(String.Format(SR.DB_MessagePart_DocumentTextCantDeleted, data.DocumentTextID));
            }
            else
            {
                foreach (DocumentText docdata in _DocumentText)
                {
                    if (docdata.Data.DocumentTextID == data.DocumentTextID)
                    {
                        _DocumentText.Remove(docdata);
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Fills _Data column by column with explicit defaults: true for Enabled, -1 for the two
        /// CPID values, false or null for the rest. It then validates, loads the child collections
        /// through the DataSet relations, and registers the provider last. A throwing Validate or
        /// loader therefore leaves no registry entry.
        /// </summary>
        internal CareProvider(DataRow row, Organisation organisation)
            : base(row)
        {
            FromDataSetHelper helper = new FromDataSetHelper(row);
            _Data = new CareProviderData();
            _Data.Name = helper.ToString("Name", null);
            _Organisation = organisation;
            // Token is read with Convert.ToString, which turns DBNull into an empty string instead
            // of null.
            _Data.Token = Convert.ToString(row["Token"]);
            _Data.FirstName = helper.ToString("FirstName", null);
            _Data.NameAffix = helper.ToString("NameAffix", null);
            _Data.Title = helper.ToString("Title", null);
            _Data.ID = ID;
            _Data.StampLine = new string[9];
            _Data.Enabled = helper.ToBoolean("Enabled", true);
            _Data.HAEV_IstMitglied = helper.ToBoolean("HAEV_IstMitglied", false);
            // Each date is set only when its cell is not DBNull; otherwise it keeps the value the
            // fresh CareProviderData holds.
            if (row["HAEV_MitgliedSeit"] != DBNull.Value)
                _Data.HAEV_MitgliedSeit = (DateTime)row["HAEV_MitgliedSeit"];
            if (row["HAEV_MitgliedBis"] != DBNull.Value)
                _Data.HAEV_MitgliedBis = (DateTime)row["HAEV_MitgliedBis"];
            _Data.HAEV_Mitgliedsnummer = helper.ToString("HAEV_Mitgliedsnummer", null);
            _Data.HAEV_MediID = helper.ToString("HAEV_MediID", null);
            _Data.VPID_H = helper.ToString("VPID_H", null);
            _Data.VPID_F = helper.ToString("VPID_F", null);
            _Data.HasQualificationSonografie = helper.ToBoolean("HasQualificationSonografie", false);
            _Data.HasQualificationKleinChirurgie = helper.ToBoolean("HasQualificationKleinChirurgie", false);
            _Data.HasQualificationPsychoSomatik = helper.ToBoolean("HasQualificationPsychoSomatik", false);
            _Data.HasSupportForVERAH = helper.ToBoolean("HasSupportForVERAH", false);
            _Data.PhysicianLetterTemplateFile = helper.ToString("PhysicianLetterTemplateFile", null);
            _Data.AttestationTemplateFile = helper.ToString("AttestationTemplateFile", null);
            _Data.BG_IkNr = helper.ToString("BG_IK", null);
            _Data.D_Doctor = helper.ToBoolean("D_Doctor", false);
            _Data.H_Doctor = helper.ToBoolean("H_Doctor", false);
            _Data.IDCode = helper.ToString("IDCode", string.Empty);
            _Data.OBVINORParticipation = helper.ToBoolean("OBVINORParticipation", false);
            _Data.OBVINORDefaulteAU = helper.ToBoolean("OBVINORDefaulteAU", false);
            _Data.SignaturePreference = helper.ToBoolean("SignaturePreference", false);
            _Data.Berufsbezeichnung = helper.ToString("Berufsbezeichnung", string.Empty);
            _Data.IsArztInWeiterbildung = helper.ToBoolean("IsArztInWeiterbildung", false);
            _Data.CPID_VerantwortlicherFuerAIW = helper.ToInt64("CPID_VerantwortlicherFuerAIW", -1);
            _Data.IsArztInVertretung = helper.ToBoolean("IsArztInVertretung", false);
            _Data.CPID_VerantwortlicherFuerAIV = helper.ToInt64("CPID_VerantwortlicherFuerAIV", -1);

            // One code is read per child row, in the relation's row order.
            // GetBerufsbezeichnugWithFallbackIfEmpty uses index 0, so this order decides the
            // fallback title.
            DataRow[] qualificationRows = row.GetChildRows("CareProviderZusatzqualifikationen");
            _Data.Zusatzqualifikationen = new string[qualificationRows.Length];
            for (int i = 0; i < qualificationRows.Length; i++)
            {
                DataRow qualificationRow = qualificationRows[i];
                _Data.Zusatzqualifikationen[i] = Convert.ToString(qualificationRow["EBMFachgruppenCode"]);
            }
            // Reads StampLine1 to StampLine9; DBNull cells become empty strings.
            for (int i = 0; i < _Data.StampLine.Length; i++)
                _Data.StampLine[i] = Convert.ToString(row["StampLine" + (i + 1)]);

            // Validation runs on the plain fields before any child collection is loaded.
            _Data.Validate(null, organisation);

            helper.AddAll<BankAccount>(ref _BankAccount, "CareProviderBankAccount",
                new DelegatedConstructor<BankAccount>(delegate(DataRow r) { return new BankAccount(r, this); }));
            helper.AddAll<DocumentText>(ref _DocumentText, "CareProviderDocumentText",
                new DelegatedConstructor<DocumentText>(delegate(DataRow r) { return new DocumentText(r, this); }));

            List<CareProviderNumberData> numbers = new List<CareProviderNumberData>();
            // The relation name must match the DataSet exactly as written. The loaded numbers get
            // this ID set on their owner object before they are added.
            helper.AddAll<CareProviderNumberData>(ref numbers, "CarePoviderCarePoviderNumber",
                new DelegatedConstructor<CareProviderNumberData>(delegate(DataRow r) { return new CareProviderNumberData(r, ID); }));
            _CareProviderNumbers.CareProviderID = ID;
            _CareProviderNumbers.AddRange(numbers.ToArray());

            List<CareProviderASVNumberData> asvNumbers = new List<CareProviderASVNumberData>();
            helper.AddAll<CareProviderASVNumberData>(ref asvNumbers, "CareProviderCareProviderASVNumber",
                new DelegatedConstructor<CareProviderASVNumberData>(delegate(DataRow r) { return new CareProviderASVNumberData(r); }));
            if (asvNumbers.Count > 0) _CareProviderNumbers.ASVData.AddRange(asvNumbers.ToArray());

            List<CareProviderHzVICodeData> hzviCodes = new List<CareProviderHzVICodeData>();
            helper.AddAll<CareProviderHzVICodeData>(ref hzviCodes, "CareProviderCareProviderHzVICode",
                new DelegatedConstructor<CareProviderHzVICodeData>(delegate(DataRow r) { return new CareProviderHzVICodeData(r); }));
            // Goes through the HzVICodeData property, which returns the same list that the Data
            // setter later saves.
            if (hzviCodes.Count > 0) HzVICodeData.AddRange(hzviCodes.ToArray());

            // Make sure this object is visible in the global CareProvider list
            World.Instance._AllCareProvider[this.ID] = this;
        }

        /// <summary>
        /// Rebuilds group memberships from the CareProviderGroup child rows. Every referenced
        /// GroupID must already be in World.Instance._AllGroup, so this has to run after the groups
        /// are loaded. Only this provider's side is updated here.
        /// </summary>
        internal void SetReferences(DataRow row)
        {
            _Group.Clear();
            foreach (DataRow groupRow in row.GetChildRows("CareProviderGroup"))
                _Group.Add(World.Instance._AllGroup[Convert.ToInt64(groupRow["GroupID"])]);
        }

        #endregion

        #region Public Methods (specific to CareProvider)

        /// <summary>
        /// Uses the LANR of the first care provider number, so the provider needs at least one. The
        /// creation date is today's local date without a time part.
        /// </summary>
        public Author ToCdaAuthor(ObjectIdentifier InstallationOid)
        {
            Author auth = new Author(InstallationOid);
            auth.LANR = this.CareProviderNumbers.Data[0].LANR;
            auth.IDRequired = true;
            auth.Name = this.Name;
            auth.FirstName = this.Vorname;
            auth.NameAffix = this.Namenszusatz;
            auth.Title = this.Titel;
            auth.Erstellungsdatum = DateTime.Today;
            return auth;
        }

        /// <summary>
        /// Builds a practitioner with the name split into surname and leading particle, the
        /// professional title as prefix, the professional name usage, and an occupational title
        /// that falls back on the qualification codes.
        /// </summary>
        public FHIRPractitioner ToFHIRPractitioner(PractitionerQualification overrideQualification = PractitionerQualification.None)
        {
            FHIRPractitioner un = new FHIRPractitioner();
            un.LANR = this.CareProviderNumbers.Data[0].LANR;
            FHIRHumanName name = new FHIRHumanName();
            String[] nameParse = this.ParseNameForAdelstitel();
            // A two-element result means a particle was found: index 0 is the rest of the name and
            // index 1 the particle.
            if (nameParse.Length > 1)
            {
                name.Nachname = nameParse[0];
                name.Vorsatzwort = nameParse[1];
            }
            else
            {
                name.Nachname = this.Name;
            }
            name.Namenszusatz = this.Namenszusatz;
            name.NameUsage = NameUse.Professional;
            if (!String.IsNullOrEmpty(this.Titel))
            {
                name.Titel_Prefix = this.Titel;
                name.PrefixType = PrefixQualifier.Professional;
            }
            name.Vorname = this.Vorname;

            un.Name = name;
            // The two flags are checked before overrideQualification, in this order, so for such
            // providers the argument is ignored.
            if (this.IsArztInWeiterbildung)
            {
                un.Qualification = PractitionerQualification.AZ;
            }
            else if (this.IsArztInVertretung)
            {
                un.Qualification = PractitionerQualification.PA;
            }
            else
            {
                un.Qualification = overrideQualification;
            }
            un.Berufsbezeichnung = this.GetBerufsbezeichnugWithFallbackIfEmpty(true);
            return un;
        }

        /// <summary>
        /// Splits Name at the first particle from the list (von, zu, de, of and similar), matched
        /// case-insensitively anywhere in the name. It returns {rest, particle}, both trimmed, or
        /// {Name} when no particle is found; "von Stein" gives {"Stein", "von"}. Any text before
        /// the particle is not part of the result.
        /// </summary>
        private String[] ParseNameForAdelstitel()
        {
            Regex adelstitelregex = new Regex(@"(von (und zu )?|v. |zu |vom (und zum )?|zum |von der |von dem |de |d'|di |del |da |degli |dalla |of )(.*)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            if (adelstitelregex.IsMatch(this.Name))
            {
                Match mNameAdelsTitel = adelstitelregex.Match(this.Name);
                return new String[] {mNameAdelsTitel.Groups[4].Value.Trim()
                                    ,mNameAdelsTitel.Groups[1].Value.Trim()};
            }
            else
            {
                return new String[] { this.Name };
            }
        }

        /// <summary>
        /// Returns the stored Berufsbezeichnung when it is set. Otherwise, with the fallback on, it
        /// returns the qualifikationenDic title for the first Zusatzqualifikationen code, or "Arzt"
        /// when there is no code or the code is unknown; with the fallback off it returns an empty
        /// string. For example, codes {"080", "010"} give "FA Innere Medizin".
        /// </summary>
        public String GetBerufsbezeichnugWithFallbackIfEmpty(bool useFallbackIfEmpty)
        {
            if (String.IsNullOrEmpty(this.Berufsbezeichnung))
            {
                if (useFallbackIfEmpty)
                {
                    //Fachgruppe aus Zusatzqualifikationsschlüssel
                    if (this.Zusatzqualifikationen.IsNullOrEmpty())
                    {
                        return "Arzt";
                    }
                    else
                    {
                        String erstezusatzqualifikation = this.Zusatzqualifikationen[0];
                        if (qualifikationenDic.ContainsKey(erstezusatzqualifikation))
                        {
                            return qualifikationenDic[erstezusatzqualifikation];
                        }
                        else
                        {
                            return "Arzt";
                        }
                    }
                }
                else
                    return String.Empty;
            }
            else
            {
                return Berufsbezeichnung;
            }
        }

        // ich habe die Funktionen hier statt in activelistwrapper z.B. reingelegt, damit keine
        // Listen mehr zurückgegeben werden bzw. keine durchsucht werden muessen.
        /// <summary>
        /// Alle Integrationsverträge für die Datum gültig sind.
        /// </summary>
        /// <param name="date">Datum</param>
        /// <returns>Liste mit allen gültigen Integrationsverträgen</returns>
        public List<CareProviderParticipation> getCareProviderParticipations(DateTime date)
        {
            // Delegates with costCenterId 0, which turns off the cost-center filter.
            return getCareProviderParticipations(0, date);
        }
        public List<CareProviderParticipation> getCareProviderParticipations(long costCenterId)
        {
            // DateTime.MinValue turns off the date filter, so this returns every participation for
            // the cost center.
            return getCareProviderParticipations(string.Empty, costCenterId, DateTime.MinValue, null, string.Empty);
        }
        public List<CareProviderParticipation> getCareProviderParticipations(long costCenterId, DateTime date)
        {
            return getCareProviderParticipations(string.Empty, costCenterId, date, null, string.Empty);
        }
        public List<CareProviderParticipation> getCareProviderParticipations(long costCenterId, DateTime? participationDate, string lanr)
        {
            // A null participationDate also becomes MinValue and so matches any period.
            return getCareProviderParticipations(string.Empty, costCenterId, participationDate.HasValue ? (DateTime)participationDate : DateTime.MinValue, null, lanr);
        }
        /// <summary>
        /// Filters this provider's participations. An empty identifyingName, a costCenterId of 0
        /// and an empty lanr each turn off their filter, while a non-empty lanr only matches
        /// participations that have a LANR. Returns the matches in list order and never returns
        /// null.
        /// </summary>
        public List<CareProviderParticipation> getCareProviderParticipations(string identifyingName, long costCenterId, DateTime from, DateTime? until, string lanr)
        {
            List<CareProviderParticipation> res = new List<CareProviderParticipation>();
            foreach (CareProviderParticipation part in _CareProviderParticipations.FindAll(delegate(CareProviderParticipation p)
            { return (string.IsNullOrEmpty(identifyingName) || p.IdentifyingContractName.Equals(identifyingName)) &&
                     (costCenterId == 0 || p.CostCenterID.Equals(costCenterId)) &&
                     (string.IsNullOrEmpty(lanr) || (!String.IsNullOrEmpty(p.LANR) && p.LANR.Equals(lanr)));}))
            {
                // Open ends count as unbounded: a missing start as MinValue and a missing end as
                // MaxValue.
                DateTime partFrom = part.ParticipationFrom.HasValue ? (DateTime)part.ParticipationFrom : System.DateTime.MinValue;
                // Because && binds tighter than ||, the test keeps a participation when there is
                // no date filter, when from lies inside it, when until lies inside it, or when
                // from to until covers it. With a participation from day 10 to day 20, from day 15
                // matches, from day 5 until day 25 matches, and from day 5 with no until does not.
                DateTime partUntil = part.ParticipationUntil.HasValue ? (DateTime)part.ParticipationUntil : System.DateTime.MaxValue;
                // gültige partizipationen holen
                if (from == System.DateTime.MinValue
                    || from >= partFrom && from <= partUntil
                    || until != null && until >= partFrom && until <= partUntil
                    || from <= partFrom && until != null && until >= partUntil
                    )
                    res.Add(part);
            }
            return res;
        }

        /// <summary>
        /// Gültiger Vertrag für den Arzt zur gegebenen Abrechnungssituation bzw. integrierter Vertrag
        /// </summary>
        /// <param name="identifyingName">Name des Vertrages</param>
        /// <param name="costcenterId">Id der Kostenstelle</param>
        /// <param name="from">Gültig von</param>
        /// <returns>gültige/r CareProviderPartizipation/ en</returns>
        public Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation getCareProviderParticipation(string identifyingName, long costcenterId, DateTime from)
        {
            // default(DateTime?) makes overload resolution pick the DateTime? overload below
            // rather than the one taking a string lanr.
            return getCareProviderParticipation(identifyingName, costcenterId, from, default(DateTime?));
        }
        /// <summary>
        /// Returns the first participation in list order that matches the contract, cost center,
        /// LANR and date, or null.
        /// </summary>
        public Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation getCareProviderParticipation(string identifyingName, long costCenterId, DateTime participationDate, string lanr)
        {
            Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation cpPart = null;

            List<CareProviderParticipation> erg = getCareProviderParticipations(identifyingName, costCenterId, participationDate, null, lanr);
            if (erg != null && erg.Count > 0) cpPart = erg[0];
            return cpPart;
        }
        /// <summary>
        /// Gültiger Vertrag für den Arzt zur gegebenen Abrechnungssituation bzw. integrierter Vertrag
        /// </summary>
        /// <param name="identifyingName">Name des Vertrages</param>
        /// <param name="costcenterId">Id der Kostenstelle</param>
        /// <param name="from">Gültig von</param>
        /// <param name="until">Gültig bis</param>
        /// <returns>gültige/r CareProviderPartizipation/ en</returns>
        public Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation getCareProviderParticipation(string identifyingName, long costcenterId, DateTime from, DateTime? until)
        {
            Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation cpPart = null;

            // No LANR filter is applied; the first match in list order is returned, or null.
            List<CareProviderParticipation> erg = getCareProviderParticipations(identifyingName, costcenterId, from, until, string.Empty);
            if (erg != null && erg.Count > 0) cpPart = erg[0];
            return cpPart;
        }

        /// <summary>
        /// Unlike the instance overloads, a null participationDate means now, not any date. Results
        /// from all registered providers are concatenated in registry order.
        /// </summary>
        public static List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> getCareProviderParticipations(string identifyingName, long costCenterId, DateTime? participationDate, string lanr)
        {
            List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> res = new List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation>();
            if (participationDate == null)
                participationDate = DateTime.Now;
            foreach (CareProvider cp in World.Instance._AllCareProvider.Values)
            {
                List<CareProviderParticipation> erg = cp.getCareProviderParticipations(identifyingName, costCenterId, (DateTime)participationDate, null, lanr);
                if (erg != null) res.AddRange(erg);
            }
            return res;
        }

        /// <summary>
        /// The null argument resolves to the overload with a DateTime from and a DateTime? until,
        /// so from is passed on unchanged and MinValue still means no date filter.
        /// </summary>
        public static List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> getCareProviderParticipationsStatic(long costCenterId, DateTime from)
        {
            return getCareProviderParticipations(string.Empty, costCenterId, from, null);
        }

        /// <summary>
        /// Resolves the same way as above, with no until and no LANR filter.
        /// </summary>
        public static List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> getCareProviderParticipations(string identifyingName, long costCenterId, DateTime from)
        {
            return getCareProviderParticipations(identifyingName, costCenterId, from, null);
        }

        /// <summary>
        /// Concatenates each provider's matches. Here from is not replaced, so MinValue returns
        /// every participation that passes the name and cost-center filters.
        /// </summary>
        public static List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> getCareProviderParticipations(string identifyingName, long costCenterId, DateTime from, DateTime? until)
        {
            List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> res = new List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation>();
            foreach (CareProvider cp in World.Instance._AllCareProvider.Values)
            {
                List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> erg = cp.getCareProviderParticipations(identifyingName, costCenterId, from, until, string.Empty);
                if (erg != null) res.AddRange(erg);
            }
            return res;
        }

        /// <summary>
        /// Vertrag a's Teilnhemer.
        /// </summary>
        /// <returns>Vertrag. NULL wenn nicht gefunden.</returns>
        public static Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation getCareProviderParticipation(long participationId)
        {
            // Scans providers in registry order and stops at the first participation with this ID;
            // returns null if there is none.
            Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation part = null;
            foreach (CareProvider cp in World.Instance._AllCareProvider.Values)
            {
                part = cp._CareProviderParticipations.Find(delegate(CareProviderParticipation p)
                { return p.CareProviderParticipationId.Equals(participationId);
                });
                if (part != null) break;
            }
            return part;
        }

        /// <summary>
        /// Überprüft ob bereits ein integrierter Vertrag mit dem gegebenen Namen für den Zeitraum
        /// von/bis existiert
        /// </summary>
        /// <param name="identifyingName">Name des Vertrages</param>
        /// <param name="from">Gültig ab</param>
        /// <param name="until">Gültig bis</param>
        /// <returns>True wenn Vertrag vorhanden, ansonsten False</returns>
        public static bool ExistsCareProviderParticipation(string identifyingName, long costcenterId, DateTime from)
        {
            // default(DateTime?) selects the overload below, with no until.
            return ExistsCareProviderParticipation(identifyingName, costcenterId, from, default(DateTime?));
        }
        /// <summary>
        /// Returns true as soon as one provider has a participation that passes the name,
        /// cost-center and date filters. The Exists pre-check skips providers with no contract of
        /// that name, and an empty name checks every provider.
        /// </summary>
        public static bool ExistsCareProviderParticipation(string identifyingName, long costcenterId, DateTime from, DateTime? until)
        {
            bool result = false;
            foreach (CareProvider cp in World.Instance._AllCareProvider.Values)
                if (String.IsNullOrEmpty(identifyingName) || 
                    (cp._CareProviderParticipations != null &&
                    cp._CareProviderParticipations.Count > 0 &&
                    cp._CareProviderParticipations.Exists(delegate(CareProviderParticipation p) { return p.IdentifyingContractName.Equals(identifyingName); })))
                {
                    List<CareProviderParticipation> erg = cp.getCareProviderParticipations(identifyingName, costcenterId, (DateTime)from, until, string.Empty);
                    if (erg != null && erg.Count > 0)
                    {
                        result = true;
                        break;
                    }
                }
            return result;
        }
        #endregion
    }
    #endregion
}
