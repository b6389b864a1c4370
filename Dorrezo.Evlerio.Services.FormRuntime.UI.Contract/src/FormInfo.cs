using System;
using System.Xml.Serialization;
using System.Linq;
using System.Diagnostics;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    /// <summary>
    /// This Class represents a ÖGDAT-Form as a used entity.
    /// </summary>
    [DebuggerDisplay("FormInfo-> UniqueName: {UniqueName}, ValidFrom: {ValidFrom}, ValidTo: {ValidTo}, DisplayName: {DisplayName}, IdentifyingNames: {IdentifyingNames}, IsIntendedToPatients: {IsIntendedToPatients}")]
    public class FormInfo : IEquatable<FormInfo>
    {
        // ReSharper disable InconsistentNaming
        /// <summary>
        /// DateTime, zu dem das Formular gültig ist
        /// </summary>
        private DateTime _ValidFrom;

        /// <summary>
        /// gibt an, ob im UI angezeigt wird
        /// </summary>
        private bool _PublishInUI;

        /// <summary>
        /// CareProviderLocation, in der ein Formular angezeigt wird
        /// </summary>
        private string _Locator;

        /// <summary>
        /// DisplayName dieses Formulars
        /// </summary>
        private string _DisplayName;

        /// <summary>
        /// Beschreibung für Displayname
        /// </summary>
        private string _Description;

        /// <summary>
        /// UniqueName des Formulars
        /// </summary>
        private string _UniqueName;

        /// <summary>
        /// InstanceId des Formulars
        /// </summary>
        private string _InstanceId;

        /// <summary>
        /// wird gerade angezeigt?
        /// </summary>
        private bool _IsDisplaying;

        /// <summary>
        /// Wurde von Menüpunkt geladen?
        /// </summary>
        private bool _IsLoadedFromMenu;

        /// <summary>
        /// Version des Formulars
        /// </summary>
        private Version _Version;

        /// <summary>
        /// DateTime, zu dem das Formular nicht mehr gültig ist
        /// </summary>
        private DateTime _ValidTo;

        /// <summary>
        /// Alternativer Anzeigename dieses Formulars
        /// </summary>
        private string _AlternativeDisplayName;

        /// <summary>
        /// Author dieses Formulars
        /// </summary>
        private string _Author;

        /// <summary>
        /// Veröffentlichungsstatus dieses Formulars
        /// </summary>
        private string _PublicationState;

        private string _CompletionState;

        /// <summary>
        /// Anordnung des Formulars in einer Locator-Gruppe
        /// </summary>
        private int _LocatorOrder;

        #region c'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="FormInfo"/> class.
        /// </summary>
        public FormInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormInfo"/> class.
        /// </summary>
        /// <param name="form">The form.</param>
        public FormInfo(IClientForm form)
        {
            // All later property copies dereference form, so null is rejected first.
            Guard.ArgumentNotNull(form, "form");

            UniqueName = form.UniqueName;
            ValidFrom = form.ValidFrom;
            InstanceId = form.InstanceId;

            Description = form.Description;
            DisplayName = form.DisplayName;
            AlternativeDisplayName = form.AlternativeDisplayName;
            IsDisplaying = form.ViewIsDisplayed;
            IsLoadedFromMenu = form.IsLoadedFromMenu;
            Version = form.Version;
            ValidTo = form.ValidTo;
            PublicationState = form.PublicationState;
            CompletionState = form.CompletionState;
            Author = form.Author;
        }

        #endregion

        #region public properties
        /// <summary>
        /// Gets the name of the display.
        /// </summary>
        /// <value>The name of the display.</value>
        public string DisplayName
        {
            get { return _DisplayName; }
            protected internal set { _DisplayName = value; }
        }

        /// <summary>
        /// Gets the alternative name of the display.
        /// </summary>
        /// <value>The name of the display.</value>
        public string AlternativeDisplayName
        {
            get { return _AlternativeDisplayName; }
            protected internal set { _AlternativeDisplayName = value; }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return _Description; }
            protected internal set { _Description = value; }
        }

        /// <summary>
        /// Gets the unique name.
        /// </summary>
        /// <value>The unique name.</value>
        public string UniqueName
        {
            get { return _UniqueName; }
            protected internal set { _UniqueName = value; }
        }

        /// <summary>
        /// Gets the start of validity.
        /// </summary>
        /// <value>The start of validity.</value>
        public DateTime ValidFrom
        {
            get { return _ValidFrom; }
            protected internal set { _ValidFrom = value; }
        }

        /// <summary>
        /// Gets the InstanceId.
        /// </summary>
        /// <value>The InstanceId.</value>
        public string InstanceId
        {
            get { return _InstanceId; }
            protected internal set { _InstanceId = value; }
        }

        /// <summary>
        /// Gets the Locator.
        /// </summary>
        /// <value>The Locator.</value>
        public string Locator
        {
            get { return _Locator; }
            protected internal set { _Locator = value; }
        }

        /// <summary>
        /// Gets the order of the form in the locator group.
        /// </summary>
        /// <value>The order in the locator group.</value>
        public int LocatorOrder
        {
            get { return _LocatorOrder; }
            protected internal set { _LocatorOrder = value; }
        }

        /// <summary>
        /// Gets a value indicating whether [publish in UI].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [publish in UI]; otherwise, <c>false</c>.
        /// </value>
        public bool PublishInUI
        {
            get { return _PublishInUI; }
            protected internal set { _PublishInUI = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is displaying.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is displaying; otherwise, <c>false</c>.
        /// </value>
        public bool IsDisplaying
        {
            get { return _IsDisplaying; }
            protected internal set { _IsDisplaying = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance was loaded from the menu.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance was loaded from the menu; otherwise, <c>false</c>.
        /// </value>
        public bool IsLoadedFromMenu
        {
            get { return _IsLoadedFromMenu; }
            protected internal set { _IsLoadedFromMenu = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value><c>true</c> if this instance is read only; otherwise, <c>false</c>.</value>
        public bool IsReadOnly
        {
            get { return OnIsReadOnly(); }
        }

        /// <summary>
        /// Gets the Version.
        /// </summary>
        public Version Version
        {
            get { return _Version; }
            protected internal set { _Version = value; }
        }

        /// <summary>
        /// Gets the ValidTo-Date.
        /// </summary>
        /// <value>The ValidTo.</value>
        public DateTime ValidTo
        {
            get { return _ValidTo; }
            protected internal set { _ValidTo = value; }
        }

        /// <summary>
        /// Gets the PublicationState.
        /// </summary>
        /// <value>The PublicationState.</value>
        public string PublicationState
        {
            get { return _PublicationState; }
            protected internal set { _PublicationState = value; }
        }

        public string CompletionState
        {
            get { return _CompletionState; }
            protected internal set { _CompletionState = value; }
        }

        /// <summary>
        /// Gets the Author.
        /// </summary>
        /// <value>The Author.</value>
        public string Author
        {
            get { return _Author; }
            protected internal set { _Author = value; }
        }

        /// <summary>
        /// Der anzuzeigende Text im Profil.
        /// </summary>
        public string ProfileDisplay { get; set; }

        /// <summary>
        /// Die Gruppe, in der die Formulare im Tree angezeigt werden sollen.
        /// </summary>
        public string FormGroup { get; set; }

        /// <summary>
        /// Soll das Formular im Client-Profil aufgrund seines Vertrages nicht in der Liste angezeigt werden.
        /// </summary>
        public bool HideInProfiles { get; set; }

        /// <summary>
        /// Kommasepariete Liste an Client-Applikationsnamen, in welchen das Formular angezeigt werden soll.
        /// </summary>
        public string ClientVersion { get; set; }

        /// <summary>
        /// KV-Region, für welche ein Formular erstellt worden ist
        /// </summary>
        public string KVRegion { get; set; }

        /// <summary>
        /// Identifiernames, durch Semikolon getrennt
        /// </summary>
        public string IdentifyingNames { get; set; }

        /// <summary>
        /// Gibt an, ob das Formular für Patienten gedacht ist
        /// </summary>
        public bool IsIntendedToPatients { get; set; }

        /// <summary>
        /// Gibt an, ob das Formular für Pflegekräfte gedacht ist 
        /// </summary>
        public bool IsIntendedToCareProviders { get; set; }

        /// <summary>
        /// Gibt an, ob das Formular im Client Nachbearbeitungsmöglichkeiten zulässt
        /// </summary>
        public bool EditAfterPrintAllowed { get; set; }

        /// <summary>
        /// Verwendung als Blankoformular
        /// </summary>
        public bool IsBlancForm { get; set; }

        /// <summary>
        /// Verwendung als Volldruck
        /// </summary>
        public bool IsFullPrint { get; set; }

        /// <summary>
        /// Verwendung als Kassenvordruck
        /// </summary>
        public bool IsHIFPrePrint { get; set; }

        /// <summary>
        /// Größe des Ausdrucks in mm
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// Ausrichtung des Ausdrucks
        /// </summary>
        public bool Portrait { get; set; }

        /// <summary>
        /// Zur Sortierung
        /// </summary>
        public string SortIndex { get; set; }

        /// <summary>
        /// Gets a value indicating whether this form is registration.
        /// </summary>
        /// <value><c>true</c> if this instance is registration; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool IsRegistration
        {
            get
            {
                // Throws NullReferenceException when UniqueName is null; the match is
                // case-sensitive and anywhere in the name.
                return UniqueName.Contains("Einschreibebeleg");
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is participation.
        /// </summary>
        /// <value><c>true</c> if this instance is participation; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool IsParticipation
        {
            get
            {
                // Throws NullReferenceException when UniqueName is null; the match is
                // case-sensitive.
                return UniqueName.Contains("Teilnahmeerklaerung");
            }
        }

        /// <summary>
        /// Gets the profile information.
        /// </summary>
        [XmlIgnore]
        public string ProfileInfo
        {
            get
            {
                // DateTime.MinValue means no date is set; the bracket is added only if at least
                // one of the two dates is set.
                string validity = ValidFrom > DateTime.MinValue || ValidTo > DateTime.MinValue ? " (" : string.Empty;
                if (!string.IsNullOrEmpty(validity))
                {
                    if (ValidFrom > DateTime.MinValue)
                    {
                        validity += ValidFrom.ToString("dd.MM.yyyy");
                    }
                    // The dash is always written, so an open end shows as "(01.02.2020 - )" and an
                    // open start as "( - 31.12.2020 )".
                    validity += " - ";
                    if (ValidTo > DateTime.MinValue)
                    {
                        validity += ValidTo.ToString("dd.MM.yyyy");
                    }
                    validity += " )";
                }
                // ProfileDisplay overrides DisplayName when it is not empty; e.g. "Form A
                // (01.01.2020 - 31.12.2020 )".
                return (!string.IsNullOrEmpty(ProfileDisplay) ? ProfileDisplay : DisplayName) + validity;
            }
        }

        /// <summary>
        /// Gets the tooltip of the profile information.
        /// </summary>
        [XmlIgnore]
        public string ProfileInfoToolTip
        {
            get
            {
                string tooltip = DisplayName;
                if (!string.IsNullOrEmpty(Description))
                {
                    tooltip += Environment.NewLine + Environment.NewLine + Description;
                }
                tooltip += Environment.NewLine
                           + "Volldruck: " + (IsFullPrint ? "Ja" : "Nein") + Environment.NewLine
                           + "Blankoformular: " + (IsBlancForm ? "Ja" : "Nein") + Environment.NewLine
                           + "Kassenvordruck: " + (IsHIFPrePrint ? "Ja" : "Nein");

                if (!string.IsNullOrEmpty(IdentifyingNames))
                {
                    tooltip += Environment.NewLine + Environment.NewLine + "Verträge:";
                    // Names are separated by semicolons; empty entries from ";;" or a trailing ";"
                    // are skipped.
                    foreach (string identifyingName in IdentifyingNames.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        IntegratedCareContract c = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifyingName);
                        // Contracts not found are left out without notice, so the list may be
                        // shorter than IdentifyingNames.
                        if (c != null)
                        {
                            tooltip += Environment.NewLine + c.Name;
                        }
                    }
                }
                // UniqueName always closes the tooltip, even when there are no contracts.
                tooltip += Environment.NewLine + Environment.NewLine + UniqueName;

                return tooltip;
            }
        }

        /// <summary>
        /// Gets or sets the name of the identifying.
        /// </summary>
        /// <value>The name of the identifying.</value>
        public string IdentifyingName { get; set; }

        /// <summary>
        /// Answers false unless a subclass overrides OnCanApplyValue.
        /// </summary>
        public bool CanApplyValue<T>(T value)
        {
            return OnCanApplyValue<T>(value);
        }

        public bool CanApplyValue<T>(string id, T value)
        {
            return OnCanApplyValue<T>(id, value);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is restricted to specific clients.
        /// </summary>
        /// <value><c>true</c> if this instance is restricted to specific clients; otherwise, <c>false</c>.</value>
        public bool HasClientVersion
        {
            get { return !string.IsNullOrEmpty(ClientVersion); }
        }

        /// <summary>
        /// Throws NullReferenceException on a null clientName only when ClientVersion is set; with
        /// no ClientVersion every client is suitable.
        /// </summary>
        public bool IsSuitableFor(string clientName)
        {
            bool result = false;
            if (!HasClientVersion)
            {
                result = true;
            }
            else
            {
                // The list is split on '|', not on commas; e.g. "ClientA|clientb" matches
                // "clienta" and "CLIENTB".
                foreach (string singleVersion in ClientVersion.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // The comparison uses ToLower with the current culture, so results can differ
                    // between cultures.
                    if (singleVersion.ToLower().Equals(clientName.ToLower()))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Profilegruppen-Name zurückgeben.
        /// </summary>
        public string ProfileGroup(string identifyingName)
        {
            string profileGroup = string.Empty;
            // With no IdentifyingNames the result is empty, not FormGroup.
            if (!string.IsNullOrEmpty(IdentifyingNames))
            {
                // The name is wrapped in semicolons so that only a whole entry matches: "AB" does
                // not match "XABY;CD", but it does match ";ab;", whatever the case.
                if ((";" + IdentifyingNames.ToLower() + ";").Contains(";" + identifyingName.ToLower() + ";"))
                {
                    IntegratedCareContract c = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifyingName);
                    // A listed name with no known contract gives an empty group, not FormGroup.
                    if (c != null)
                    {
                        profileGroup = c.Name;
                    }
                }
                else
                {
                    // FormGroup is used only when IdentifyingNames is set but does not contain the
                    // given name.
                    profileGroup = FormGroup;
                }
            }
            return profileGroup;
        }

        /// <summary>
        /// Gets a shallowed clone of this instance.
        /// </summary>
        public FormInfo Clone()
        {
            // InstanceId and IdentifyingName are not copied, so the clone is not Equal to this
            // instance unless InstanceId is null on both.
            return new FormInfo
            {
                AlternativeDisplayName = AlternativeDisplayName,
                Author = Author,
                ClientVersion = ClientVersion,
                CompletionState = CompletionState,
                Description = Description,
                DisplayName = DisplayName,
                EditAfterPrintAllowed = EditAfterPrintAllowed,
                FormGroup = FormGroup,
                HideInProfiles = HideInProfiles,
                IdentifyingNames = IdentifyingNames,
                IsBlancForm = IsBlancForm,
                IsDisplaying = IsDisplaying,
                IsFullPrint = IsFullPrint,
                IsHIFPrePrint = IsHIFPrePrint,
                IsIntendedToCareProviders = IsIntendedToCareProviders,
                IsIntendedToPatients = IsIntendedToPatients,
                IsLoadedFromMenu = IsLoadedFromMenu,
                KVRegion = KVRegion,
                Locator = Locator,
                LocatorOrder = LocatorOrder,
                PageSize = PageSize,
                Portrait = Portrait,
                ProfileDisplay = ProfileDisplay,
                PublicationState = PublicationState,
                PublishInUI = PublishInUI,
                SortIndex = SortIndex,
                UniqueName = UniqueName,
                ValidFrom = ValidFrom,
                ValidTo = ValidTo,
                Version = Version
            };
        }

        /// <summary>
        /// Determines whether this instance is read only.
        /// </summary>
        protected virtual bool OnIsReadOnly()
        {
            // Subclasses override this to make an instance read-only; the base class never is.
            return false;
        }

        protected virtual bool OnCanApplyValue<T>(T value)
        {
            return false;
        }
        protected virtual bool OnCanApplyValue<T>(string id, T value)
        {
            return false;
        }

        public override bool Equals(object obj)
        {
            bool result = false;
            FormInfo i = obj as FormInfo;
            if (i != null)
            {
                result = Equals(i);
            }
            return result;
        }

        public override int GetHashCode()
        {
            // Uses the same three fields as Equals, so instances that are equal always have the
            // same hash code.
            return (UniqueName != null ? UniqueName.GetHashCode() : 0) + ValidFrom.GetHashCode() + (InstanceId != null ? InstanceId.GetHashCode() : 0);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Identity is only UniqueName, InstanceId and ValidFrom; display and print settings are
        /// ignored. Two null names or ids count as equal.
        /// </summary>
        public bool Equals(FormInfo other)
        {
            bool result = false;
            if
                (
                other != null &&
                string.Compare(UniqueName, other.UniqueName, StringComparison.InvariantCulture) == 0 &&
                string.Compare(InstanceId, other.InstanceId, StringComparison.InvariantCulture) == 0 &&
                ValidFrom == other.ValidFrom
                )
            {
                result = true;
            }
            return result;
        }

        #endregion
    }
}
