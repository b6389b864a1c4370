/*
 * Holds the U3 hip sonography findings of one examination as properties and keeps a three-way
 * examination status (open, with findings, without findings) in step with them. Every finding
 * setter stores its value, raises NotifyChanged with the property name, and then calls
 * CheckU3SonoForDefaults. When IsCheckActive is true, that method sets the status to "with
 * findings" if any finding differs from its default, and to "without findings" otherwise. The
 * Get…Default methods supply the baseline used by both the reset methods and the check.
 * CreateRules adds a single validation rule that rejects a Date later than today.
 */
#region

using System;
using System.Collections.Generic;
using System.Xml;

#endregion

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Business object for the U3 hip sonography section. CDA, LocalData, Date, NotifyChanged, Rule
    /// and SimpleRule come from the base class or the surrounding library.
    /// </summary>
    public class U3HueftsonographieBO : UntersuchungBO
    {
        /// <summary>
        /// Leaves CDA and LocalData unassigned, so the caller must set them before any code depends
        /// on them.
        /// </summary>
        public U3HueftsonographieBO()
        {
        }

        /// <summary>
        /// Stores both XML documents by reference through the inherited properties. No parsing or
        /// copying happens here.
        /// </summary>
        public U3HueftsonographieBO(XmlDocument pCDA, XmlDocument pLocalData)
        {
            CDA = pCDA;
            LocalData = pLocalData;
        }

        #region BO - Properties

        /// <summary>
        /// Backing fields for the 18 findings. The setter of each one re-runs the status check. The
        /// last three fields hold the status flags, whose setters only notify.
        /// </summary>
        private bool _U3SonoGeburtAusBeckenendlage;
        private bool _U3SonoHueftluxationDysplasie;
        private bool _U3SonoStellungsanomaliefehlbildungen;
        private bool _U3SonoAbspreizhemmung;
        private string _U3SonoHueftgelenksinstabilitaetLinks;
        private string _U3SonoHueftgelenksinstabilitaetRechts;
        private string _U3SonoHueftsonographischerVorbefund;
        private string _U3SonoHuefttypLinksVorbefund;
        private string _U3SonoHuefttypRechtsVorbefund;
        /// <summary>
        /// Nullable angle values. Both null and 0 count as "no value" in CheckU3SonoForDefaults,
        /// although the reset methods store 0.
        /// </summary>
        private Int16? _U3SonoAlphaWinkelLinksVorbefund;
        private Int16? _U3SonoAlphaWinkelRechtsVorbefund;
        private string _U3SonoHuefttypLinksBefund;
        private string _U3SonoHuefttypRechtsBefund;
        private Int16? _U3SonoAlphaWinkelLinksBefund;
        private Int16? _U3SonoAlphaWinkelRechtsBefund;
        private bool _U3SonoKontrollsoniographie;
        private bool _U3SonoAbklaerung;
        private bool _U3SonoBehandlungsempfehlung;
        /// <summary>
        /// These three flags are meant to be mutually exclusive. The SetU3SonoUntersuchungsstatus…
        /// methods keep one true and two false, but the public setters below do not enforce this.
        /// </summary>
        private bool _U3SonoUntersuchungsstatusOffen;
        private bool _U3SonoUntersuchungsstatusOhne;
        private bool _U3SonoUntersuchungsstatusMit;

        /// <summary>
        /// Template for every finding property. The value is stored first, so both NotifyChanged
        /// and the status check see the new value. The name string must match the property name
        /// exactly, or listeners bound to it are not told. There is no equality test, so assigning
        /// the current value again still notifies and re-checks.
        /// </summary>
        public bool U3SonoGeburtAusBeckenendlage
        {
            get { return _U3SonoGeburtAusBeckenendlage; }
            set
            {
                _U3SonoGeburtAusBeckenendlage = value;
                NotifyChanged("U3SonoGeburtAusBeckenendlage");
                CheckU3SonoForDefaults();
            }
        }

        public bool U3SonoHueftluxationDysplasie
        {
            get { return _U3SonoHueftluxationDysplasie; }
            set
            {
                _U3SonoHueftluxationDysplasie = value;
                NotifyChanged("U3SonoHueftluxationDysplasie");
                CheckU3SonoForDefaults();
            }
        }

        public bool U3SonoStellungsanomaliefehlbildungen
        {
            get { return _U3SonoStellungsanomaliefehlbildungen; }
            set
            {
                _U3SonoStellungsanomaliefehlbildungen = value;
                NotifyChanged("U3SonoStellungsanomaliefehlbildungen");
                CheckU3SonoForDefaults();
            }
        }

        public bool U3SonoAbspreizhemmung
        {
            get { return _U3SonoAbspreizhemmung; }
            set
            {
                _U3SonoAbspreizhemmung = value;
                NotifyChanged("U3SonoAbspreizhemmung");
                CheckU3SonoForDefaults();
            }
        }

        /// <summary>
        /// Any non-null, non-empty string counts as a finding, including whitespace such as " ",
        /// which would set the status to "with findings".
        /// </summary>
        public string U3SonoHueftgelenksinstabilitaetLinks
        {
            get { return _U3SonoHueftgelenksinstabilitaetLinks; }
            set
            {
                _U3SonoHueftgelenksinstabilitaetLinks = value;
                NotifyChanged("U3SonoHueftgelenksinstabilitaetLinks");
                CheckU3SonoForDefaults();
            }
        }

        public string U3SonoHueftgelenksinstabilitaetRechts
        {
            get { return _U3SonoHueftgelenksinstabilitaetRechts; }
            set
            {
                _U3SonoHueftgelenksinstabilitaetRechts = value;
                NotifyChanged("U3SonoHueftgelenksinstabilitaetRechts");
                CheckU3SonoForDefaults();
            }
        }

        public string U3SonoHueftsonographischerVorbefund
        {
            get { return _U3SonoHueftsonographischerVorbefund; }
            set
            {
                _U3SonoHueftsonographischerVorbefund = value;
                NotifyChanged("U3SonoHueftsonographischerVorbefund");
                CheckU3SonoForDefaults();
            }
        }

        public string U3SonoHuefttypLinksVorbefund
        {
            get { return _U3SonoHuefttypLinksVorbefund; }
            set
            {
                _U3SonoHuefttypLinksVorbefund = value;
                NotifyChanged("U3SonoHuefttypLinksVorbefund");
                CheckU3SonoForDefaults();
            }
        }

        public string U3SonoHuefttypRechtsVorbefund
        {
            get { return _U3SonoHuefttypRechtsVorbefund; }
            set
            {
                _U3SonoHuefttypRechtsVorbefund = value;
                NotifyChanged("U3SonoHuefttypRechtsVorbefund");
                CheckU3SonoForDefaults();
            }
        }

        /// <summary>
        /// Setting 0 or null here leaves the status at "without findings", provided every other
        /// finding is at its default. Any other value, even a negative one, switches it to "with
        /// findings".
        /// </summary>
        public Int16? U3SonoAlphaWinkelLinksVorbefund
        {
            get { return _U3SonoAlphaWinkelLinksVorbefund; }
            set
            {
                _U3SonoAlphaWinkelLinksVorbefund = value;
                NotifyChanged("U3SonoAlphaWinkelLinksVorbefund");
                CheckU3SonoForDefaults();
            }
        }

        public Int16? U3SonoAlphaWinkelRechtsVorbefund
        {
            get { return _U3SonoAlphaWinkelRechtsVorbefund; }
            set
            {
                _U3SonoAlphaWinkelRechtsVorbefund = value;
                NotifyChanged("U3SonoAlphaWinkelRechtsVorbefund");
                CheckU3SonoForDefaults();
            }
        }

        public string U3SonoHuefttypLinksBefund
        {
            get { return _U3SonoHuefttypLinksBefund; }
            set
            {
                _U3SonoHuefttypLinksBefund = value;
                NotifyChanged("U3SonoHuefttypLinksBefund");
                CheckU3SonoForDefaults();
            }
        }

        public string U3SonoHuefttypRechtsBefund
        {
            get { return _U3SonoHuefttypRechtsBefund; }
            set
            {
                _U3SonoHuefttypRechtsBefund = value;
                NotifyChanged("U3SonoHuefttypRechtsBefund");
                CheckU3SonoForDefaults();
            }
        }

        public Int16? U3SonoAlphaWinkelLinksBefund
        {
            get { return _U3SonoAlphaWinkelLinksBefund; }
            set
            {
                _U3SonoAlphaWinkelLinksBefund = value;
                NotifyChanged("U3SonoAlphaWinkelLinksBefund");
                CheckU3SonoForDefaults();
            }
        }

        public Int16? U3SonoAlphaWinkelRechtsBefund
        {
            get { return _U3SonoAlphaWinkelRechtsBefund; }
            set
            {
                _U3SonoAlphaWinkelRechtsBefund = value;
                NotifyChanged("U3SonoAlphaWinkelRechtsBefund");
                CheckU3SonoForDefaults();
            }
        }

        public bool U3SonoKontrollsoniographie
        {
            get { return _U3SonoKontrollsoniographie; }
            set
            {
                _U3SonoKontrollsoniographie = value;
                NotifyChanged("U3SonoKontrollsoniographie");
                CheckU3SonoForDefaults();
            }
        }

        public bool U3SonoAbklaerung
        {
            get { return _U3SonoAbklaerung; }
            set
            {
                _U3SonoAbklaerung = value;
                NotifyChanged("U3SonoAbklaerung");
                CheckU3SonoForDefaults();
            }
        }

        public bool U3SonoBehandlungsempfehlung
        {
            get { return _U3SonoBehandlungsempfehlung; }
            set
            {
                _U3SonoBehandlungsempfehlung = value;
                NotifyChanged("U3SonoBehandlungsempfehlung");
                CheckU3SonoForDefaults();
            }
        }

        /// <summary>
        /// Status properties do not call CheckU3SonoForDefaults. This is what lets the check assign
        /// them without re-entering itself.
        /// </summary>
        public bool U3SonoUntersuchungsstatusOffen
        {
            get { return _U3SonoUntersuchungsstatusOffen; }
            set
            {
                _U3SonoUntersuchungsstatusOffen = value;
                NotifyChanged("U3SonoUntersuchungsstatusOffen");
            }
        }

        public bool U3SonoUntersuchungsstatusOhne
        {
            get { return _U3SonoUntersuchungsstatusOhne; }
            set
            {
                _U3SonoUntersuchungsstatusOhne = value;
                NotifyChanged("U3SonoUntersuchungsstatusOhne");
            }
        }

        public bool U3SonoUntersuchungsstatusMit
        {
            get { return _U3SonoUntersuchungsstatusMit; }
            set
            {
                _U3SonoUntersuchungsstatusMit = value;
                NotifyChanged("U3SonoUntersuchungsstatusMit");
            }
        }

        #endregion

        #region Default - Properties

        /// <summary>
        /// Each Set…ToDefault method assigns through the public property rather than the field. The
        /// reset therefore raises NotifyChanged and, when IsCheckActive is on, re-runs the status
        /// check like a user edit would.
        /// </summary>
        public void SetU3SonoGeburtAusBeckenendlageToDefault()
        {
            U3SonoGeburtAusBeckenendlage = GetU3SonoGeburtAusBeckenendlageDefault();
        }

        /// <summary>
        /// Each Get…Default method is also the reference value in CheckU3SonoForDefaults for its
        /// field. Changing a default changes which values count as findings.
        /// </summary>
        public bool GetU3SonoGeburtAusBeckenendlageDefault()
        {
            return false;
        }

        public void SetU3SonoHueftluxationDysplasieToDefault()
        {
            U3SonoHueftluxationDysplasie = GetU3SonoHueftluxationDysplasieDefault();
        }

        public bool GetU3SonoHueftluxationDysplasieDefault()
        {
            return false;
        }

        public void SetU3SonoStellungsanomaliefehlbildungenToDefault()
        {
            U3SonoStellungsanomaliefehlbildungen = GetU3SonoStellungsanomaliefehlbildungenDefault();
        }

        public bool GetU3SonoStellungsanomaliefehlbildungenDefault()
        {
            return false;
        }

        public void SetU3SonoAbspreizhemmungToDefault()
        {
            U3SonoAbspreizhemmung = GetU3SonoAbspreizhemmungDefault();
        }

        public bool GetU3SonoAbspreizhemmungDefault()
        {
            return false;
        }

        public void SetU3SonoHueftgelenksinstabilitaetLinksToDefault()
        {
            U3SonoHueftgelenksinstabilitaetLinks = GetU3SonoHueftgelenksinstabilitaetLinksDefault();
        }

        /// <summary>
        /// The default is the empty string, but the check treats null the same way. A field never
        /// assigned (null) and a reset field ("") both count as no finding.
        /// </summary>
        public string GetU3SonoHueftgelenksinstabilitaetLinksDefault()
        {
            return string.Empty;
        }

        public void SetU3SonoHueftgelenksinstabilitaetRechtsToDefault()
        {
            U3SonoHueftgelenksinstabilitaetRechts = GetU3SonoHueftgelenksinstabilitaetRechtsDefault();
        }

        public string GetU3SonoHueftgelenksinstabilitaetRechtsDefault()
        {
            return string.Empty;
        }

        public void SetU3SonoHueftsonographischerVorbefundToDefault()
        {
            U3SonoHueftsonographischerVorbefund = GetU3SonoHueftsonographischerVorbefundDefault();
        }

        public string GetU3SonoHueftsonographischerVorbefundDefault()
        {
            return string.Empty;
        }

        public void SetU3SonoHuefttypLinksVorbefundToDefault()
        {
            U3SonoHuefttypLinksVorbefund = GetU3SonoHuefttypLinksVorbefundDefault();
        }

        public string GetU3SonoHuefttypLinksVorbefundDefault()
        {
            return string.Empty;
        }

        public void SetU3SonoHuefttypRechtsVorbefundToDefault()
        {
            U3SonoHuefttypRechtsVorbefund = GetU3SonoHuefttypRechtsVorbefundDefault();
        }

        public string GetU3SonoHuefttypRechtsVorbefundDefault()
        {
            return string.Empty;
        }

        public void SetU3SonoAlphaWinkelLinksVorbefundToDefault()
        {
            U3SonoAlphaWinkelLinksVorbefund = GetU3SonoAlphaWinkelLinksVorbefundDefault();
        }

        /// <summary>
        /// Returns 0 rather than null, so a reset angle holds the value 0. The check treats 0 and
        /// null alike, so either leaves the status unchanged.
        /// </summary>
        public Int16? GetU3SonoAlphaWinkelLinksVorbefundDefault()
        {
            return 0;
        }

        public void SetU3SonoAlphaWinkelRechtsVorbefundToDefault()
        {
            U3SonoAlphaWinkelRechtsVorbefund = GetU3SonoAlphaWinkelRechtsVorbefundDefault();
        }

        public Int16? GetU3SonoAlphaWinkelRechtsVorbefundDefault()
        {
            return 0;
        }

        public void SetU3SonoHuefttypLinksBefundToDefault()
        {
            U3SonoHuefttypLinksBefund = GetU3SonoHuefttypLinksBefundDefault();
        }

        public string GetU3SonoHuefttypLinksBefundDefault()
        {
            return string.Empty;
        }

        public void SetU3SonoHuefttypRechtsBefundToDefault()
        {
            U3SonoHuefttypRechtsBefund = GetU3SonoHuefttypRechtsBefundDefault();
        }

        public string GetU3SonoHuefttypRechtsBefundDefault()
        {
            return string.Empty;
        }

        public void SetU3SonoAlphaWinkelLinksBefundToDefault()
        {
            U3SonoAlphaWinkelLinksBefund = GetU3SonoAlphaWinkelLinksBefundDefault();
        }

        public Int16? GetU3SonoAlphaWinkelLinksBefundDefault()
        {
            return 0;
        }

        public void SetU3SonoAlphaWinkelRechtsBefundToDefault()
        {
            U3SonoAlphaWinkelRechtsBefund = GetU3SonoAlphaWinkelRechtsBefundDefault();
        }

        public Int16? GetU3SonoAlphaWinkelRechtsBefundDefault()
        {
            return 0;
        }

        public void SetU3SonoKontrollsoniographieToDefault()
        {
            U3SonoKontrollsoniographie = GetU3SonoKontrollsoniographieDefault();
        }

        public bool GetU3SonoKontrollsoniographieDefault()
        {
            return false;
        }

        public void SetU3SonoAbklaerungToDefault()
        {
            U3SonoAbklaerung = GetU3SonoAbklaerungDefault();
        }

        public bool GetU3SonoAbklaerungDefault()
        {
            return false;
        }

        public void SetU3SonoBehandlungsempfehlungToDefault()
        {
            U3SonoBehandlungsempfehlung = GetU3SonoBehandlungsempfehlungDefault();
        }

        public bool GetU3SonoBehandlungsempfehlungDefault()
        {
            return false;
        }

        #endregion

        #region IsDirty and IsDefaults Methods ...

        /// <summary>
        /// False by default, so setters on a new object only notify and leave the status flags
        /// untouched until the caller enables checking.
        /// </summary>
        private bool _IsCheckActive = false;

        /// <summary>
        /// Enabling the flag does not re-evaluate anything by itself. The status is updated on the
        /// next finding assignment or an explicit CheckU3SonoForDefaults call.
        /// </summary>
        public bool IsCheckActive
        {
            get { return _IsCheckActive; }
            set { _IsCheckActive = value; }
        }

        /// <summary>
        /// Walks the 18 findings in a fixed order and stops at the first that differs from its
        /// default. Every branch does the same thing, so the order only affects how many
        /// comparisons run, not the result. Example: with all fields at default and
        /// U3SonoAbklaerung set to true, the chain reaches that test and sets "with findings".
        /// Setting it back to false makes every test fail, so the else branch sets "without
        /// findings". The method never chooses "open". When IsCheckActive is false it returns
        /// without changing anything.
        /// </summary>
        public void CheckU3SonoForDefaults()
        {
            if (IsCheckActive)
            {
                // Boolean findings compare directly against their default, which is false for all
                // seven, so any true value counts as a finding.
                if (U3SonoGeburtAusBeckenendlage != GetU3SonoGeburtAusBeckenendlageDefault())
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoHueftluxationDysplasie != GetU3SonoHueftluxationDysplasieDefault())
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoStellungsanomaliefehlbildungen != GetU3SonoStellungsanomaliefehlbildungenDefault())
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoAbspreizhemmung != GetU3SonoAbspreizhemmungDefault())
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoHueftgelenksinstabilitaetLinks != null && !string.Empty.Equals(U3SonoHueftgelenksinstabilitaetLinks))
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoHueftgelenksinstabilitaetRechts != null && !string.Empty.Equals(U3SonoHueftgelenksinstabilitaetRechts))
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoHueftsonographischerVorbefund != null && !string.Empty.Equals(U3SonoHueftsonographischerVorbefund))
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoHuefttypLinksVorbefund != null && !string.Empty.Equals(U3SonoHuefttypLinksVorbefund))
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoHuefttypRechtsVorbefund != null && !string.Empty.Equals(U3SonoHuefttypRechtsVorbefund))
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (0 != U3SonoAlphaWinkelLinksVorbefund && U3SonoAlphaWinkelLinksVorbefund != null &&
                    U3SonoAlphaWinkelLinksVorbefund != GetU3SonoAlphaWinkelLinksVorbefundDefault())
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (0 != U3SonoAlphaWinkelRechtsVorbefund && U3SonoAlphaWinkelRechtsVorbefund != null &&
                    U3SonoAlphaWinkelRechtsVorbefund != GetU3SonoAlphaWinkelRechtsVorbefundDefault())
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoHuefttypLinksBefund != null && !string.Empty.Equals(U3SonoHuefttypLinksBefund))
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoHuefttypRechtsBefund != null && !string.Empty.Equals(U3SonoHuefttypRechtsBefund))
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (0 != U3SonoAlphaWinkelLinksBefund && U3SonoAlphaWinkelLinksBefund != null &&
                    U3SonoAlphaWinkelLinksBefund != GetU3SonoAlphaWinkelLinksBefundDefault())
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (0 != U3SonoAlphaWinkelRechtsBefund && U3SonoAlphaWinkelRechtsBefund != null &&
                    U3SonoAlphaWinkelRechtsBefund != GetU3SonoAlphaWinkelRechtsBefundDefault())
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoKontrollsoniographie != GetU3SonoKontrollsoniographieDefault())
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoAbklaerung != GetU3SonoAbklaerungDefault())
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else if (U3SonoBehandlungsempfehlung != GetU3SonoBehandlungsempfehlungDefault())
                {
                    SetU3SonoUntersuchungsstatusMit();
                }
                else SetU3SonoUntersuchungsstatusOhne();
            }
        }

        /// <summary>
        /// Resets all 18 findings through their setters. If IsCheckActive is on, each assignment
        /// re-runs the check, so the status is recomputed 18 times along the way. The final
        /// explicit call makes the status end at "without findings" even when checking is off and
        /// the setters left the flags as they were.
        /// </summary>
        public void SetHueftsonograpieDefaults()
        {
            // The trailing tags give each field's type. Bool resets to false, string to "", and
            // Int16? to 0.
            SetU3SonoGeburtAusBeckenendlageToDefault();                    //BOOL
            SetU3SonoHueftluxationDysplasieToDefault();                    //BOOL                  
            SetU3SonoStellungsanomaliefehlbildungenToDefault();            //BOOL                  
            SetU3SonoAbspreizhemmungToDefault();                           //BOOL                  
            SetU3SonoHueftgelenksinstabilitaetLinksToDefault();            //STRING                
            SetU3SonoHueftgelenksinstabilitaetRechtsToDefault();           //STRING                
            SetU3SonoHueftsonographischerVorbefundToDefault();             //STRING                
            SetU3SonoHuefttypLinksVorbefundToDefault();                    //STRING                
            SetU3SonoHuefttypRechtsVorbefundToDefault();                   //STRING                
            SetU3SonoAlphaWinkelLinksVorbefundToDefault();                 //INT16?                
            SetU3SonoAlphaWinkelRechtsVorbefundToDefault();                //INT16?                
            SetU3SonoHuefttypLinksBefundToDefault();                       //STRING                
            SetU3SonoHuefttypRechtsBefundToDefault();                      //STRING                
            SetU3SonoAlphaWinkelLinksBefundToDefault();                    //INT16?                
            SetU3SonoAlphaWinkelRechtsBefundToDefault();                   //INT16?                
            SetU3SonoKontrollsoniographieToDefault();                      //BOOL                  
            SetU3SonoAbklaerungToDefault();                                //BOOL                  
            SetU3SonoBehandlungsempfehlungToDefault();                     //BOOL                  
            // Needed because with IsCheckActive false none of the setters above touch the status
            // flags.
            SetU3SonoUntersuchungsstatusOhne();
        }

        /// <summary>
        /// The only way the status becomes "open". A later finding change with checking active
        /// replaces it with "with findings" or "without findings".
        /// </summary>
        public void SetU3SonoUntersuchungsstatusOffen()
        {
            U3SonoUntersuchungsstatusOffen = true;
            U3SonoUntersuchungsstatusMit   = false;
            U3SonoUntersuchungsstatusOhne  = false;
        }

        /// <summary>
        /// Writes all three flags, and each write raises its own notification. A listener reacting
        /// between the writes can briefly see all three flags false.
        /// </summary>
        public void SetU3SonoUntersuchungsstatusMit()
        {
            U3SonoUntersuchungsstatusOffen = false;
            U3SonoUntersuchungsstatusMit   = true;
            U3SonoUntersuchungsstatusOhne  = false;
        }

        /// <summary>
        /// Used both as the check's fallback and as the last step of SetHueftsonograpieDefaults.
        /// </summary>
        public void SetU3SonoUntersuchungsstatusOhne()
        {
            U3SonoUntersuchungsstatusOffen = false;
            U3SonoUntersuchungsstatusMit   = false;
            U3SonoUntersuchungsstatusOhne  = true;
        }

        #endregion

        #region Create Rules

        /// <summary>
        /// Creates the validation rules of this business object.
        /// </summary>
        /// <returns>The list of generated rules.</returns>
        protected override List<Rule> CreateRules()
        {
            List<Rule> retValue = new List<Rule>();

            //----------------------------------------
            retValue.Add(new SimpleRule("Date", SR.DateCheck_Future, delegate
            {
                bool result = false;
                // DateTime.Today is midnight of the current local day, so the comparison is
                // against the start of today. Example: yesterday's date passes and tomorrow's date
                // fails.
                if (DateTime.Today >= Date)
                {
                    result = true;
                }
                return result;
            }));

            // The caller gets a new list each time, so adding to it does not affect later calls.
            return retValue;
        }

        #endregion
    }
}
