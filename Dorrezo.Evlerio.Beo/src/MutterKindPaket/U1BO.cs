/*
 * Holds the data for one examination record, with the mother's details, pregnancy counts, birth
 * circumstances and newborn measurements, as a subclass of UntersuchungBO. Each value sits in a
 * private field and is exposed by a property whose setter calls NotifyChanged with that property's
 * name, so bound controls can refresh. The child's position and the birth mode are stored as short
 * code strings. Groups of boolean properties present each code as a separate on/off choice.
 * CreateRules supplies two date checks, and the constructor can take two XML documents that it
 * hands to inherited properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using System.Xml;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// All setters accept any value; the only checks on the data are the date rules returned by
    /// CreateRules.
    /// </summary>
    public class U1BO : UntersuchungBO
    {

        #region Allgemeine Felder mit CallProceduresOrFunctions = null setzen, wenn DBNull!

        // Eigene Felder, private Shadows
        private DateTime? _U1BodyGeburtsDatumMutter;
        /// <summary>
        /// Nullable Int16 keeps "not entered" (null) apart from a real 0. Int16 tops out at 32767,
        /// so larger counts or measurements cannot be stored.
        /// </summary>
        private Int16? _U1BodySchwangerschaften;
        private Int16? _U1BodyGeburten;
        private Int16? _U1BodyErstuntersuchungInSsw;
        private Int16? _U1BodyAnzahlVorsorgeuntersuchungen;
        /// <summary>
        /// Plain Boolean fields have no unset state and start as false.
        /// </summary>
        private Boolean _U1BodyVorEntbindungInKlinikVorgestellt;
        private Int16? _U1BodyStationaererAufenthaltAntePartim;
        private Int16? _U1BodyVollendeteSsw;
        private Boolean _U1BodyExternEntbunden;
        private Boolean _U1BodyMehrling;
        private Int16? _U1BodyKoerperlaengeCm;
        private Int16? _U1BodyKoerpergewichtG;
        private Int16? _U1BodyApgarzahl5;
        private Int16? _U1BodyApgarzahl10;
        private Double? _U1BodyPhWertNabelarterie;
        private string _U1BodyBemerkungen;
        private Boolean _U1BodyBesonderheiten;
        private Boolean _U1BodyVitaminKProphylaxe;
        /// <summary>
        /// Holds one of the three position codes below, or any other string or null, since the
        /// setter does not restrict it.
        /// </summary>
        private string _U1BodyKindslage;
        /// <summary>
        /// Holds one of the three birth-mode codes below under the same rule: the setter accepts
        /// any string.
        /// </summary>
        private string _U1BodyGeburtsmodus;
        private Int16? _U1BodyErsteRisikonummer;
        private Int16? _U1BodyZweiteRisikonummer;
        private Int16? _U1BodyDritteRisikonummer;
        private Int16? _U1BodyVierteRisikonummer;
        private Int16? _U1BodyFuenfteRisikonummer;
        private Int16? _U1BodySechsteRisikonummer;
        /// <summary>
        /// Starts false and is read and written only through IsCheckActive in this class.
        /// </summary>
        private bool _IsCheckActive = false;

        // Mütterdaten
        private string _NachnameMutter;
        private string _VornameMutter;

        /// <summary>
        /// Birth-mode codes written into U1BodyGeburtsmodus. string.Equals compares ordinally, so a
        /// stored value differing only in case matches none of them.
        /// </summary>
        private const string SPONTAN = "SPN";
        private const string KAISERSCHNITT = "SEC";
        private const string VAGINALEOP = "VAGOP";

        /// <summary>
        /// Position codes written into U1BodyKindslage, with the same case-sensitive comparison.
        /// </summary>
        private const string SCHAEDELLAGE = "OCCPRT";
        private const string BECKENENDLAGE = "PELEND";
        private const string QUERLAGE = "CROSS";

        #endregion Felder für Geschäftsobjekte = null setzen, wenn DBNull!

    #region Konstruktoren

        /// <summary>
        /// Leaves CDA and LocalData unassigned, and every field at its default.
        /// </summary>
        public U1BO()
        {}

        /// <summary>
        /// Only stores the two documents in the inherited properties; no field of this class is
        /// filled from them here.
        /// </summary>
        public U1BO(XmlDocument pCDA, XmlDocument pLocalData)
        {
            this.CDA = pCDA;
            this.LocalData = pLocalData;
        }

    #endregion

    #region Check
        public bool IsCheckActive
        {
            get { return this._IsCheckActive; }
            set { this._IsCheckActive = value; }
        }
    #region Fachliche Prüfungen
        /// <summary>
        /// Each rule names the property it belongs to and uses SR.DateCheck_Future as its message;
        /// the lambda returns true when the value is acceptable.
        /// </summary>
        protected override List<Rule> CreateRules()
        {
            var rules = new List<Rule>();

            // Passes when the date is null or not after DateTime.Today, which is today at
            // midnight. For example, a date of tomorrow fails and null passes. A value of today
            // carrying a 10:00 time part also fails, because it is later than midnight today.
            rules.Add(new SimpleRule("U1BodyGeburtsDatumMutter", SR.DateCheck_Future, delegate { return this.U1BodyGeburtsDatumMutter == null || DateTime.Today >= this.U1BodyGeburtsDatumMutter; }));
            // Unlike the rule above, this one has no null branch; it compares the inherited Date
            // directly against today at midnight.
            rules.Add(new SimpleRule("Date", SR.DateCheck_Future, delegate { return DateTime.Today >= this.Date; }));

            return rules;
        }
    #endregion

    #endregion

    #region Eigene Bindungs-Properties

        // Eigene Bindungs-Properties für Controls
        public string U1BodyGeburtsmodus
        {
            get
            { return this._U1BodyGeburtsmodus; }
            // The setter calls NotifyChanged on every assignment, even when the new value equals
            // the old one.
            set
            {
                // No check against the three codes; an unknown string makes all three Geburtsmodus
                // booleans read false.
                this._U1BodyGeburtsmodus = value;
                this.NotifyChanged("U1BodyGeburtsmodus");
            }
        }

        public string U1BodyKindslage
        {
            get
            { return this._U1BodyKindslage; }
            set
            {
                // An unknown string here likewise makes all three Kindslage booleans read false.
                this._U1BodyKindslage = value;
                this.NotifyChanged("U1BodyKindslage");
            }
        }


        public Int16? U1BodySchwangerschaften
        {
            get
            { return this._U1BodySchwangerschaften; }
            set
            {
                this._U1BodySchwangerschaften = value;
                this.NotifyChanged("U1BodySchwangerschaften");
            }
        }

        public Int16? U1BodyGeburten
        {
            get
            { return this._U1BodyGeburten; }
            set
            {
                this._U1BodyGeburten = value;
                this.NotifyChanged("U1BodyGeburten");
            }
        }

        public Int16? U1BodyErstuntersuchungInSsw
        {
            get
            { return this._U1BodyErstuntersuchungInSsw; }
            set
            {
                this._U1BodyErstuntersuchungInSsw = value;
                this.NotifyChanged("U1BodyErstuntersuchungInSsw");
            }
        }

        public Int16? U1BodyAnzahlVorsorgeuntersuchungen
        {
            get
            { return this._U1BodyAnzahlVorsorgeuntersuchungen; }
            set
            {
                this._U1BodyAnzahlVorsorgeuntersuchungen = value;
                this.NotifyChanged("U1BodyAnzahlVorsorgeuntersuchungen");
            }
        }

        public Boolean U1BodyVorEntbindungInKlinikVorgestellt
        {
            get
            { return this._U1BodyVorEntbindungInKlinikVorgestellt; }
            set
            {
                this._U1BodyVorEntbindungInKlinikVorgestellt = value;
                this.NotifyChanged("U1BodyVorEntbindungInKlinikVorgestellt");
            }
        }

        public Int16? U1BodyStationaererAufenthaltAntePartim
        {
            get
            { return this._U1BodyStationaererAufenthaltAntePartim; }
            set
            {
                this._U1BodyStationaererAufenthaltAntePartim = value;
                this.NotifyChanged("U1BodyStationaererAufenthaltAntePartim");
            }
        }

        public Int16? U1BodyVollendeteSsw
        {
            get
            { return this._U1BodyVollendeteSsw; }
            set
            {
                this._U1BodyVollendeteSsw = value;
                this.NotifyChanged("U1BodyVollendeteSsw");
            }
        }

        public Boolean U1BodyExternEntbunden
        {
            get
            { return this._U1BodyExternEntbunden; }
            set
            {
                this._U1BodyExternEntbunden = value;
                this.NotifyChanged("U1BodyExternEntbunden");
            }
        }

        public Boolean U1BodyMehrling
        {
            get
            { return this._U1BodyMehrling; }
            set
            {
                this._U1BodyMehrling = value;
                this.NotifyChanged("U1BodyMehrling");
            }
        }

        public Int16? U1BodyKoerperlaengeCm
        {
            get
            { return this._U1BodyKoerperlaengeCm; }
            set
            {
                this._U1BodyKoerperlaengeCm = value;
                this.NotifyChanged("U1BodyKoerperlaengeCm");
            }
        }

        /// <summary>
        /// Int16 limits the gram weight to 32767.
        /// </summary>
        public Int16? U1BodyKoerpergewichtG
        {
            get
            { return this._U1BodyKoerpergewichtG; }
            set
            {
                this._U1BodyKoerpergewichtG = value;
                this.NotifyChanged("U1BodyKoerpergewichtG");
            }
        }

        public Int16? U1BodyApgarzahl5
        {
            get
            { return this._U1BodyApgarzahl5; }
            set
            {
                this._U1BodyApgarzahl5 = value;
                this.NotifyChanged("U1BodyApgarzahl5");
            }
        }

        public Int16? U1BodyApgarzahl10
        {
            get
            { return this._U1BodyApgarzahl10; }
            set
            {
                this._U1BodyApgarzahl10 = value;
                this.NotifyChanged("U1BodyApgarzahl10");
            }
        }

        /// <summary>
        /// Double? allows a fractional value and keeps null for "not measured".
        /// </summary>
        public Double? U1BodyPhWertNabelarterie
        {
            get
            { return this._U1BodyPhWertNabelarterie; }
            set
            {
                this._U1BodyPhWertNabelarterie = value;
                this.NotifyChanged("U1BodyPhWertNabelarterie");
            }
        }

        public string U1BodyBemerkungen
        {
            get
            { return this._U1BodyBemerkungen; }
            set
            {
                this._U1BodyBemerkungen = value;
                this.NotifyChanged("U1BodyBemerkungen");
            }
        }

        public Boolean U1BodyBesonderheiten
        {
            get
            { return this._U1BodyBesonderheiten; }
            set
            {
                this._U1BodyBesonderheiten = value;
                this.NotifyChanged("U1BodyBesonderheiten");
            }
        }

        /// <summary>
        /// A Boolean, so "not recorded" and "no" both read false.
        /// </summary>
        public Boolean U1BodyVitaminKProphylaxe
        {
            get
            { return this._U1BodyVitaminKProphylaxe; }
            set
            {
                this._U1BodyVitaminKProphylaxe = value;
                this.NotifyChanged("U1BodyVitaminKProphylaxe");
            }
        }

        public DateTime? U1BodyGeburtsDatumMutter
        {
            get
            { return this._U1BodyGeburtsDatumMutter; }
            // Also signals U1BodyGeburtsjahrDerMutter, because that property is computed from this
            // one and has no setter of its own to raise the change.
            set
            {
                this._U1BodyGeburtsDatumMutter = value;
                this.NotifyChanged("U1BodyGeburtsDatumMutter");
                this.NotifyChanged("U1BodyGeburtsjahrDerMutter");
            }
        }

        /// <summary>
        /// Read-only and derived from U1BodyGeburtsDatumMutter, with no field of its own.
        /// </summary>
        public Int16? U1BodyGeburtsjahrDerMutter
        {
            get
            {
                // Example: a date of 14 May 1990 gives 1990, and a null date gives null. DateTime
                // years run from 1 to 9999, so Convert.ToInt16 cannot overflow.
                return this.U1BodyGeburtsDatumMutter.HasValue ? Convert.ToInt16(this.U1BodyGeburtsDatumMutter.Value.Year) : (Int16?)null;
            }
        }

         public string U1BodyVornameMutter
         {
             get
             { return this._VornameMutter; }
             set
             {
                 this._VornameMutter = value;
                 this.NotifyChanged("U1BodyVornameMutter");
             }
         }
         
         public string U1BodyNachnameMutter
        {
            get
            { return this._NachnameMutter; }
            set
            {
                this._NachnameMutter = value;
                this.NotifyChanged("U1BodyNachnameMutter");
            }
        }

        
        /// <summary>
        /// The getter calls Equals on the constant, so a null U1BodyKindslage simply yields false.
        /// Setting true writes the code through U1BodyKindslage, so the change is signalled under
        /// that name only. Setting false does nothing, so a choice is cleared only when another
        /// true choice replaces it.
        /// </summary>
        public bool U1BodyKindslageSchaedel
        {
            get { return SCHAEDELLAGE.Equals(U1BodyKindslage); }
            set
            {
                if (value)
                {
                    U1BodyKindslage = SCHAEDELLAGE;
                }
            }
        }
        
        /// <summary>
        /// Same pattern as U1BodyKindslageSchaedel, for the BECKENENDLAGE code.
        /// </summary>
        public bool U1BodyKindslageBecken
        {
            get { return BECKENENDLAGE.Equals(U1BodyKindslage); }
            set
            {
                if (value)
                {
                    U1BodyKindslage = BECKENENDLAGE;
                }
            }
        }
        
         /// <summary>
         /// Same pattern again, for the QUERLAGE code; the three Kindslage booleans are exclusive
         /// because they share one string.
         /// </summary>
         public bool U1BodyKindslageQuer
         {
             get { return QUERLAGE.Equals(U1BodyKindslage); }
             set
             {
                 if (value)
                 {
                     U1BodyKindslage = QUERLAGE;
                 }
             }
         }
        
         /// <summary>
         /// The Geburtsmodus booleans work like the Kindslage ones: the getter compares against the
         /// constant, setting true writes the code, and setting false is ignored.
         /// </summary>
         public bool U1BodyGeburtsmodusSpontan
         {
             get { return SPONTAN.Equals(this.U1BodyGeburtsmodus); }
             set
             {
                 if (value)
                 {
                     this.U1BodyGeburtsmodus = SPONTAN;
                 }
             }
         }
        
         /// <summary>
         /// Writes KAISERSCHNITT through U1BodyGeburtsmodus, so the notification is raised under
         /// that name.
         /// </summary>
         public bool U1BodyGeburtsmodusSektio
         {
             get { return KAISERSCHNITT.Equals(this.U1BodyGeburtsmodus); }
             set
             {
                 if (value)
                 {
                     this.U1BodyGeburtsmodus = KAISERSCHNITT;
                 }
             }
         }
        
         /// <summary>
         /// The third birth-mode choice; setting it true replaces any other code.
         /// </summary>
         public bool U1BodyGeburtsmodusVaginaleOP
         {
             get { return VAGINALEOP.Equals(this.U1BodyGeburtsmodus); }
             set
             {
                 if (value)
                 {
                     this.U1BodyGeburtsmodus = VAGINALEOP;
                 }
             }
         }
         /// <summary>
         /// Six independent risk number slots follow. There is no ordering between them, so a later
         /// slot may be filled while an earlier one is null, and the same number may appear twice.
         /// </summary>
         public Int16? U1BodyErsteRisikonummer
         {
             get
             { return this._U1BodyErsteRisikonummer; }
             set
             {
                 this._U1BodyErsteRisikonummer = value;
                 this.NotifyChanged("U1BodyErsteRisikonummer");
             }
         }

         public Int16? U1BodyZweiteRisikonummer
         {
             get
             { return this._U1BodyZweiteRisikonummer; }
             set
             {
                 this._U1BodyZweiteRisikonummer = value;
                 this.NotifyChanged("U1BodyZweiteRisikonummer");
             }
         }

         public Int16? U1BodyDritteRisikonummer
         {
             get
             { return this._U1BodyDritteRisikonummer; }
             set
             {
                 this._U1BodyDritteRisikonummer = value;
                 this.NotifyChanged("U1BodyDritteRisikonummer");
             }
         }

         public Int16? U1BodyVierteRisikonummer
         {
             get
             { return this._U1BodyVierteRisikonummer; }
             set
             {
                 this._U1BodyVierteRisikonummer = value;
                 this.NotifyChanged("U1BodyVierteRisikonummer");
             }
         }

         public Int16? U1BodyFuenfteRisikonummer
         {
             get
             { return this._U1BodyFuenfteRisikonummer; }
             set
             {
                 this._U1BodyFuenfteRisikonummer = value;
                 this.NotifyChanged("U1BodyFuenfteRisikonummer");
             }
         }

         /// <summary>
         /// Last of the six slots; like the others it raises NotifyChanged on every assignment.
         /// </summary>
         public Int16? U1BodySechsteRisikonummer
         {
             get
             { return this._U1BodySechsteRisikonummer; }
             set
             {
                 this._U1BodySechsteRisikonummer = value;
                 this.NotifyChanged("U1BodySechsteRisikonummer");
             }
         }
         #endregion Eigene Bindungs-Properties

       }
}
