using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Globalization;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Elements;
using System.Windows.Forms;
using Dorrezo.Fxr.Presentation;
using System.Drawing;
using System.Text;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Foundation;
using BindingContext = Dorrezo.Fxr.Foundation.BindingContext;
using System.Resources;
using Dorrezo.Common;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Common {

    public static class CentralPrintToken {
        public const string Identifier = "CentralPrintTokenIdentifier";
        const char _TokenSeparator = '+';

        public static string CreateToken(long recordId, RegistryType registry, string displayTypeId) {
            StringBuilder builder = new StringBuilder();
            builder.Append(recordId.ToString(CultureInfo.InvariantCulture));
            builder.Append(_TokenSeparator);
            builder.Append(displayTypeId);
            builder.Append(_TokenSeparator);
            builder.Append(registry.ToString());
            return builder.ToString();
        }

        public static FormConfiguration ParseToken(string token) {
            Guard.ArgumentNotNullOrEmptyString(token, "token");
            string[] tokenPart = token.Split(_TokenSeparator);
            long recordId = Int64.Parse(tokenPart[0], CultureInfo.InvariantCulture);
            string displayType = tokenPart[1];
            var formConfiguration = new FormConfiguration((RegistryType)Enum.Parse(typeof(RegistryType), tokenPart[2]), recordId);
            formConfiguration.DisplayAs = displayType;
            return formConfiguration;
        }
    }

    public static class DisplayContext {
        public static readonly string SubView = new Guid("E8490DD8-2C39-4453-8847-558313202F77").ToString();
        public static readonly string Dialog = new Guid("EDD50D33-48DC-454b-ABCB-3D7669E8C1ED").ToString();
        public static readonly string ChildWindow = new Guid("B19B55BB-ABEB-49a9-8DEB-E7D70612BFDA").ToString();
        public static readonly string CustomViewContainer = new Guid("16844A19-0F53-4ee7-99A6-3948F9DCC554").ToString();
    }

    public class FormConfiguration {
        RegistryType? _UserDefinedRegistry;
        string _UserDefinedDisplayContext;
        FormResolutionKey _Key;
        bool _Maximized;
        const RegistryType _DefaultRegistry = RegistryType.Phr;
        IViewContainer _CustomViewContainer;
        DataContext _PrefilledData;
        bool _DataProtectionIsDisabled;
        bool _IsLoadedFromMenu;
        bool _SaveAfterPrint = true;
        bool _PreventFromLoad;
        bool _PreventFromSave;
        bool _PreventFromCreation;
        readonly long _RecordId = -1;
        object _Owner = RuntimeProperties.OwnerInstance;
        readonly string _DefaultDisplayContext = DisplayContext.SubView;
        readonly BindingContext _BindingContext = new BindingContext();

        internal FormConfiguration(string key, DateTime validFrom) {
            _Key = new FormResolutionKey(key, validFrom);
        }

        internal FormConfiguration(RegistryType registryType, long recordId) {
            ThrowOnIdLessOrEqualNull(recordId);
            _UserDefinedRegistry = registryType;
            _RecordId = recordId;
        }

        public FormResolutionKey Key {
            get {
                return _Key;
            }
            internal set {
                _Key = value;
            }
        }

        public bool Maximized {
            get {
                return this._Maximized;
            }
            internal set {
                _Maximized = value;
            }
        }

        public BindingContext BindingContext {
            get {
                if (Key != null) {
                    _BindingContext.Key = Key;
                }
                return _BindingContext;
            }
        }

        public string DisplayAs {
            get {
                string context = _DefaultDisplayContext;
                if (!String.IsNullOrEmpty(_UserDefinedDisplayContext)) {
                    context = _UserDefinedDisplayContext;
                }
                return context;
            }
            internal set {
                if (!String.IsNullOrEmpty(_UserDefinedDisplayContext)) {
                    throw new InvalidOperationException(SR.DisplaySettingsAlreadyConfigured);
                }
                Guard.ArgumentNotNullOrEmptyString(value, "value");
                _UserDefinedDisplayContext = value;
            }
        }

        public RegistryType RegistryType {
            get {
                RegistryType registry = RegistryType.Phr;
                if (_UserDefinedRegistry.HasValue) {
                    registry = _UserDefinedRegistry.Value;
                }
                return registry;
            }
            internal set {
                if (_UserDefinedRegistry.HasValue) {
                    throw new InvalidOperationException(SR.RecordSettingsAlreadyConfigured);
                }
                _UserDefinedRegistry = value;
            }
        }

        public bool IsLoadedFromMenu {
            get {
                return _IsLoadedFromMenu;
            }
            internal set {
                _IsLoadedFromMenu = value;
            }
        }

        public bool SaveAfterPrint {
            get {
                return _SaveAfterPrint;
            }
            internal set {
                _SaveAfterPrint = value;
            }
        }

        public bool IsPreventFromCreation {
            get {
                return _PreventFromCreation;
            }
            internal set {
                _PreventFromCreation = value;
            }
        }

        public bool IsPreventFromLoad {
            get {
                return _PreventFromLoad;
            }
            internal set {
                _PreventFromLoad = value;
            }
        }

        public bool IsPreventFromSave {
            get {
                return _PreventFromSave;
            }
            internal set {
                _PreventFromSave = value;
            }
        }

        public object Owner {
            get {
                return _Owner;
            }
            internal set {
                Guard.ArgumentNotNull(value, "value");
                _Owner = value;
            }
        }

        public void AddBinding<T>(T bindingElement) {
            if (typeof(T).IsClass) {
                Guard.ArgumentNotNull<object>(bindingElement, "bindingElement");
            }
            _BindingContext.Add(bindingElement, false);
        }

        public IViewContainer CustomViewContainer {
            get {
                return _CustomViewContainer;
            }
            internal set {
                Guard.ArgumentNotNull(value, "value");
                this.DisplayAs = DisplayContext.CustomViewContainer;
                _CustomViewContainer = value;
            }
        }

        public long RecordId {
            get {
                return _RecordId;
            }
        }

        public DataContext PrefilledData {
            get {
                return _PrefilledData;
            }
            internal set {
                Guard.ArgumentNotNull(value, "value");
                if (_PrefilledData != null) {
                    throw new InvalidOperationException(SR.PrefilledDataAlreadyExists);
                }
                _PrefilledData = value;
            }
        }

        public bool HasPrefilledData {
            get {
                return _PrefilledData != null;
            }
        }

        public bool DataProtectionIsDisabled {
            get {
                return _DataProtectionIsDisabled;
            } 
            internal set {
                _DataProtectionIsDisabled = value;
            }
        }

        static void ThrowOnIdLessOrEqualNull(long id) {
            if (id <= 0) {
                throw new ArgumentException(SR.IdEqualOrLess0IsNotAllowed);
            }
        }
    }

    public class FormDeletedEventArgs : EventArgs {
        long _FormId;
        public long FormId {
            get { return _FormId; }
        }
        public FormDeletedEventArgs(long formId) {
            _FormId = formId;
        }
    }

    public class FormSavedEventArgs : EventArgs {
        long _FormId;
        public long FormId {
            get { return _FormId; }
        }
        public FormSavedEventArgs(long formId) {
            if (formId < 1) {
                throw new ArgumentOutOfRangeException("formId");
            }
            _FormId = formId;
        }
    }

    /// <summary>
    ///     A locator stands controls an aspect of the generic behavior of a <see cref="UIBase"/> element.
    /// </summary>
    /// <remarks>
    ///     The syntax of a locator must comply with the a certain format.
    ///     The following example shows the format using 4 leves:
    ///     <code>
    ///         <b>/Tab/{$GuidTabView}/{$GuidTabGroup}/{$GuidPopUpView}</b>
    ///     </code>
    /// </remarks>
    public sealed class Locator {
        readonly IDictionary<string, string> _LocatorFragments;
        readonly string _Locator;
        readonly LocatorValidator _LocatorValidator = new LocatorValidator();

        /// <summary>
        ///     Create a new <see cref="Locator"/> instance
        /// </summary>
        /// <remarks>
        ///     The syntax must comply with the defined syntax
        /// </remarks>
        /// <param name="locatorString">The locator string</param>
        public Locator(string locatorString) {
            Guard.ArgumentNotNullOrEmptyString(locatorString, "locatorString");
            if (_LocatorValidator.Validate(locatorString, out _LocatorFragments) == false) {
                throw new ArgumentException("Locator für UIBase - Element wurde in einem falschen Format angegeben");
            }
            _Locator = locatorString;
        }

        /// <summary>
        ///     Get the tab for this <see cref="Locator"/>
        /// </summary>
        /// <value>
        ///     Returns null, if the locator belongs to no tab
        /// </value>
        public string Tab {
            get {
                string tabLocator = null;
                if (_LocatorFragments != null) {
                    _LocatorFragments.TryGetValue(_LocatorValidator.TabKey, out tabLocator);
                }
                return tabLocator;
            }
        }

        /// <summary>
        ///     Get the group for this <see cref="Locator"/>
        /// </summary>
        /// <value>
        ///     Returns null, if the locator belongs to no group
        /// </value>
        public string Group {
            get {
                string groupLocator = null;
                if (_LocatorFragments != null) {
                    _LocatorFragments.TryGetValue(_LocatorValidator.GroupKey, out groupLocator);
                }
                return groupLocator;
            }
        }

        /// <summary>
        ///     Get the chart for this <see cref="Locator"/>
        /// </summary>
        /// <value>
        ///     Returns null, if the locator belongs to no chart
        /// </value>
        public string Chart {
            get {
                string popupLocator = null;
                if (_LocatorFragments != null) {
                    _LocatorFragments.TryGetValue(_LocatorValidator.GalleryKey, out popupLocator);
                }
                return popupLocator;
            }
        }

        /// <summary>
        ///     Get the popup for this <see cref="Locator"/>
        /// </summary>
        /// <value>
        ///     Returns null, if the locator belongs to no popup
        /// </value>
        public string PopUp {
            get {
                string popupLocator = null;
                if (_LocatorFragments != null) {
                    _LocatorFragments.TryGetValue(_LocatorValidator.PopUpKey, out popupLocator);
                }
                return popupLocator;
            }
        }

        public int FragmentCount {
            get {
                if (_LocatorFragments == null) {
                    return 0;
                }
                return _LocatorFragments.Values.Count;
            }
        }

        /// <summary>
        ///     Retrieve the complete string representation
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            return _Locator;
        }
    }

    sealed class LocatorValidator {
        const string _tabKey = "Tab";
        const string _groupKey = "Group";
        const string _galleryKey = "Gallery";
        const string _popUpKey = "PopUp";
        internal string TabKey {
            get {
                return _tabKey;
            }
        }
        internal string GroupKey {
            get {
                return _groupKey;
            }
        }
        internal string GalleryKey {
            get {
                return _galleryKey;
            }
        }
        internal string PopUpKey {
            get {
                return _popUpKey;
            }
        }

        readonly Regex _KeyRegEx = new Regex(@"^[\w \-\(\)\.&]+$");
        readonly string[] _Keys = new string[] { _tabKey, _groupKey, _galleryKey, _popUpKey };

        internal bool IsValidKey(string input) {
            if (String.IsNullOrEmpty(input)) {
                return false;
            }
            return _KeyRegEx.Match(input).Success;
        }

        internal bool Validate(string input) {
            return Validate(input, null);
        }

        internal bool Validate(string input, out IDictionary<string, string> result) {
            result = new Dictionary<string, string>();
            return Validate(input, result);
        }

        bool Validate(string input, IDictionary<string, string> result) {
            if (string.IsNullOrEmpty(input)) {
                return false;
            }
            string[] tokens = input.Split(@"/".ToCharArray());
            if (tokens.Length < 3 || tokens.Length > 5) {
                return false;
            }
            if (string.IsNullOrEmpty(tokens[0]) == false) {
                return false;
            }
            for (int i = 1; i < tokens.Length; i++) {
                if (!IsValidKey(tokens[i])) {
                    return false;
                }
                if (result != null) {
                    result[this._Keys[i - 1]] = tokens[i];
                }
            }
            return true;
        }
    }

    public class UIElementInfoCollection : IEnumerable<UIElementInfo> {
        readonly List<UIElementInfo> _Elements = new List<UIElementInfo>();

        public UIElementInfoCollection() { }

        /// <summary>
        ///     Create a new <see cref="UIElementInfoCollection"/> with the items
        /// </summary>
        /// <param name="infos">All UIBaseInfo items to add</param>
        public UIElementInfoCollection(UIElementInfo[] infos) {
            Guard.ArgumentNotNull(infos, "infos");
            _Elements = new List<UIElementInfo>(infos);
        }

        public void Add(UIElementInfo info) {
            Guard.ArgumentNotNull(info, "info");
            if (Contains(info) == false) { _Elements.Add(info); }
        }

        public bool Contains(UIElementInfo info) {
            Guard.ArgumentNotNull(info, "info");
            return _Elements.Contains(info);
        }

        /// <summary>
        ///     Get an info item at a certain index.
        /// </summary>
        /// <remarks>
        ///     The list is not sorted due to the grouping.
        ///     To retrieve a sorted view use the <see cref="GroupByLocator"/>.
        /// </remarks>
        /// <param name="index">The index to get</param>
        /// <returns>The UIBaseInfo for the index</returns>
        public UIElementInfo this[int index] {
            get {
                return _Elements[index];
            }
        }

        public UIElementInfoGroupCollection GroupByLocator() {
            UIElementInfoGroupCollection groups = new UIElementInfoGroupCollection();
            foreach (UIElementInfo info in this) {
                groups.Add(info);
            }
            return groups;
        }

        /// <summary>
        ///     Get an enumerator to perform iterations
        /// </summary>
        /// <remarks>
        ///     The list is not sorted due to the grouping.
        ///     To retrieve a sorted view use the <see cref="GroupByLocator"/>.
        /// </remarks>
        /// <returns>An enumerator for the collection</returns>
        public IEnumerator<UIElementInfo> GetEnumerator() {
            return _Elements.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }

    public class UIElementInfoGroup : IEnumerable<UIElementInfo> {
        readonly string _Id;
        readonly UIElementInfoLocatorSpecification _Specification;
        readonly List<UIElementInfo> _Elements = new List<UIElementInfo>();

        public UIElementInfoGroup(string identifier) {
            _Id = identifier;
            _Specification = new UIElementInfoLocatorSpecification(identifier);
        }

        public string Id {
            get { return _Id; }
        }

        /// <summary>
        ///     Get an info item in the right order at a certain index.
        /// </summary>
        /// <param name="index">The index to get</param>
        /// <returns>The UIBaseInfo for the index</returns>
        public UIElementInfo this[int index] {
            get {
                return _Elements[index];
            }
        }

        public bool Add(UIElementInfo candidate) {
            Guard.ArgumentNotNull(candidate, "candidate");
            if (BelongsTo(candidate)) {
                _Elements.Add(candidate);
                return true;
            }
            return false;
        }

        public void Sort() {
            _Elements.Sort(new LocatorOrderComparer());
        }

        public bool BelongsTo(UIElementInfo candidate) {
            Guard.ArgumentNotNull(candidate, "candidate");
            return _Specification.IsSatisfiedBy(candidate);
        }

        public int Count {
            get { return _Elements.Count; }
        }

        /// <summary>
        ///     Get an enumerator to perform iterations
        /// </summary>
        /// <returns>An enumerator for the collection</returns>
        public IEnumerator<UIElementInfo> GetEnumerator() {
            Sort();
            return _Elements.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        class LocatorOrderComparer : IComparer, IComparer<UIElementInfo> {
            public int Compare(object a, object b) {
                UIElementInfo diagnosisA = a as UIElementInfo;
                UIElementInfo diagnosisB = b as UIElementInfo;
                Guard.ArgumentNotNull(diagnosisA, "diagnosisA");
                Guard.ArgumentNotNull(diagnosisB, "diagnosisB");
                return Compare(diagnosisA, diagnosisB);
            }

            public int Compare(UIElementInfo info1, UIElementInfo info2) {
                Guard.ArgumentNotNull(info1, "diagnosisA");
                Guard.ArgumentNotNull(info2, "diagnosisB");
                if (info1 == info2) {
                    return 0;
                }
                if (info1 == null && info2 == null) {
                    return -1;
                }
                if (info1.LocatorOrder == info2.LocatorOrder) {
                    return 0;
                }
                if (info1.LocatorOrder == 0 && info2.LocatorOrder != 0) {
                    return 1;
                }
                if (info1.LocatorOrder != 0 && info2.LocatorOrder == 0) {
                    return -1;
                }
                if (info1.LocatorOrder <= info2.LocatorOrder) {
                    return -1;
                }
                return 1;
            }
        }
    }

    public class UIElementInfoGroupCollection : IEnumerable<UIElementInfoGroup> {
        readonly IDictionary<string, UIElementInfoGroup> _Groups = new Dictionary<string, UIElementInfoGroup>();

        public void Add(UIElementInfo info) {
            Guard.ArgumentNotNull(info, "info");
            if (String.IsNullOrEmpty(info.LocatorKey) == false) {
                UIElementInfoGroup group = new UIElementInfoGroup(info.LocatorKey);
                group.Add(info);
                if (Contains(info.LocatorKey)) {
                    _Groups[info.LocatorKey].Add(info);
                }
                else {
                    _Groups.Add(group.Id, group);
                }
            }
        }

        public bool Contains(string name) {
            Guard.ArgumentNotNullOrEmptyString(name, "name");
            return _Groups.ContainsKey(name);
        }

        public int Count {
            get {
                return _Groups.Count;
            }
        }

        public IEnumerator<UIElementInfoGroup> GetEnumerator() {
            foreach (UIElementInfoGroup group in _Groups.Values) {
                group.Sort();
            }
            return _Groups.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }

    public static class RuntimeProperties {
        public static readonly object OwnerInstance = new object();
        public static readonly Guid PrintClientGuid = new Guid("7F024039-01F6-4291-BF70-90A7ABCB05FC");
        public static string PrintClientIdentifier {
            get {
                return PrintClientGuid.ToString();
            }
        }
    }

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    class SR {

        static ResourceManager resourceMan;

        static CultureInfo resourceCulture;

        internal SR() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("Dorrezo.Evlerio.Services.FormRuntime.UI.Common.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string DisplaySettingsAlreadyConfigured {
            get {
                return ResourceManager.GetString("DisplaySettingsAlreadyConfigured", resourceCulture);
            }
        }

        internal static string IdEqualOrLess0IsNotAllowed {
            get {
                return ResourceManager.GetString("IdEqualOrLess0IsNotAllowed", resourceCulture);
            }
        }

        internal static string PrefilledDataAlreadyExists {
            get {
                return ResourceManager.GetString("PrefilledDataAlreadyExists", resourceCulture);
            }
        }

        internal static string RecordSettingsAlreadyConfigured {
            get {
                return ResourceManager.GetString("RecordSettingsAlreadyConfigured", resourceCulture);
            }
        }
    }

    public static class StringHelper {

        public const string Whitespace = " ";

        public const string Comma = ", ";

        public const string Semicolon = "; ";

        /// <summary>
        /// This method combines the passed strings. Depending on the <paramref name="spacer"/> used, 
        /// different separators e.g. a blank space or a comma can be used between the merged strings.  
        /// If a given <paramref name="trimAtIndex"/> is not null, the manger string will be trimmed
        /// at the given index.
        /// </summary>
        /// <param name="spacer">The string used to glue all other passed strings together.</param>
        /// <param name="trimAtIndex">Optional index for cutting the merged string.</param>
        /// <param name="strings">The strings which should be merged together.</param>
        /// <returns>
        ///   If the passed string array is not null or empty and the given <paramref name="spacer"/> 
        ///   is a valid string, the merged string will be returned. Otherwise an empty string will be returned.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        ///   If the given <paramref name="trimAtIndex"/> is zero or negative.
        /// </exception>
        public static string CombineAndTrim(string spacer, int? trimAtIndex, params string[] strings) {
            string mergedString = String.Empty;
            if (!object.ReferenceEquals(strings, null)) {
                if (trimAtIndex.HasValue && trimAtIndex.Value <= 0) {
                    throw new ArgumentOutOfRangeException("trimAtIndex");
                }
                StringBuilder stringBuilder = new StringBuilder();
                int count = 0;
                foreach (var s in strings) {
                    if (!string.IsNullOrEmpty(s)) {
                        if (count > 0) {
                            stringBuilder.Append(spacer);
                        }
                        stringBuilder.Append(s);
                        count++;
                    }
                }
                mergedString = stringBuilder.ToString();
                if (trimAtIndex.HasValue && trimAtIndex.Value < mergedString.Length) {
                    mergedString = mergedString.Remove(trimAtIndex.Value);
                }
            }
            return mergedString;
        }

        public static string SaveTrim(string val, int trimAtIndex) {
            if (trimAtIndex <= 0) {
                throw new ArgumentOutOfRangeException("trimAtIndex");
            }
            if (string.IsNullOrEmpty(val)) {
                return string.Empty;
            }
            if (val.Length > trimAtIndex) {
                return val.Remove(trimAtIndex);
            }
            return val;
        }
    }

    public sealed class UIElementInfo {

        string _Context;
        Image _ImageSmall;
        string _Caption;
        string _ToolTip;
        Image _ImageLarge;
        string _LocatorKey;
        string _Shortcut;
        int _LocatorOrder;
        string _UniqueName;
        DateTime _ValidFrom;

        public string UniqueName {
            get { return _UniqueName; }
            set { _UniqueName = value; }
        }

        public DateTime ValidFrom {
            get { return _ValidFrom; }
            set { _ValidFrom = value; }
        }

        public string LocatorKey {
            get { return _LocatorKey; }
            set { _LocatorKey = value; }
        }

        public int LocatorOrder {
            get { return _LocatorOrder; }
            set { _LocatorOrder = value; }
        }

        public string Shortcut {
            get { return _Shortcut; }
            set { _Shortcut = value; }
        }

        public string ToolTip {
            get { return _ToolTip; }
            set { _ToolTip = value; }
        }

        public string Caption {
            get { return _Caption; }
            set { _Caption = value; }
        }

        public Image ImageSmall {
            get { return _ImageSmall; }
            set { _ImageSmall = value; }
        }

        public Image ImageLarge {
            get { return _ImageLarge; }
            set { _ImageLarge = value; }
        }

        public string Context {
            get { return _Context; }
            set { _Context = value; }
        }
    }

    class UIElementInfoLocatorSpecification : ISpecification<UIElementInfo>, IEquatable<ISpecification<UIElementInfo>> {
        readonly string _Key;

        public UIElementInfoLocatorSpecification(string key) {
            _Key = key;
        }

        /// <summary>
        ///     Check if element is satisfies the locator type within the specifiaction
        /// </summary>
        /// <param name="candidate">The element to check</param>
        /// <returns>True if the element is satisfied</returns>
        public bool IsSatisfiedBy(UIElementInfo candidate) {
            return String.Equals(_Key, candidate.LocatorKey, StringComparison.Ordinal);
        }

        /// <summary>
        ///     Check if the element has the locator key of this specification
        /// </summary>
        /// <param name="other">The element to compare</param>
        /// <returns>True if both are equal</returns>
        public bool Equals(UIElementInfo other) {
            bool isEqual = false;
            if (other != null) {
                if ((object)other == this) {
                    isEqual = true;
                }
                else {
                    isEqual = _Key.Equals(other.LocatorKey);
                }
            }
            return isEqual;
        }

        /// <summary>
        ///     Check if specification is equal to another specification
        /// </summary>
        /// <param name="other">Another specifictaion to compare</param>
        /// <returns>True if both are equal</returns>
        public bool Equals(ISpecification<UIElementInfo> other) {
            bool isEqual = false;
            if (other != null) {
                if (other == this) {
                    isEqual = true;
                }
                else {
                    UIElementInfoLocatorSpecification spec = other as UIElementInfoLocatorSpecification;
                    isEqual = spec != null && String.Equals(_Key, spec._Key, StringComparison.Ordinal);
                }
            }
            return isEqual;
        }

        /// <summary>
        ///     Check if object is equal to another object
        /// </summary>
        /// <param name="obj">The object to compare</param>
        /// <returns>True if it is equal</returns>
        public override bool Equals(object obj) {
            bool isEqual = false;
            if (obj != null) {
                UIElementInfo key = obj as UIElementInfo;
                if (key != null) {
                    isEqual = Equals(key);
                }
            }
            return isEqual;
        }

        /// <summary>
        ///     The hash code to identify the specification
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() {
            return _Key.GetHashCode();
        }
    }

    public interface IFormView {
        bool IsReadOnly { get; }

        bool IsLoadedFromMenu { get; }

        DateTime DateCreated { get; }

        DialogResult AskUserToSaveChanges(bool fileIsNew);

        void DisplayPage(Control viewControl, ViewSettings settings);

        void UnloadCurrentPage();

        void Close();

        bool PreventFromPrint { get; set; }

        bool IsPreventedFromPrint { get; }

        void ZoomIn();

        void ZoomOut();

        void ZoomRestore();

        void ZoomFit();

        bool IsScaled { get; }
        bool IsScaledToFitParent { get; }

        string Key { get; }

        IDisposable IndicateLengthyOperation();

        void ShowNotifications(IEnumerable<Notification> notifications, DisplayNotificationsArt displayNotificationsArt);

        object Owner { get; }

        string UniqueName { get; }

        DateTime ValidFrom { get; }

        string InstanceId { get; }

        DateTime ValidTo { get; }

        Version Version { get; }

        void Activate();
    }

    public interface ITemplateFilter {
        bool IsFiltered(FormResolutionKey templateKey);
        bool IsFiltered(String clientVersion);
    }

    public interface IViewContainer {

        void CloseView(string key);

        bool IsVisible(string key);

        void ShowView(IFormView view);

        void BringViewToFront(string key);
    }

    public enum RegistryType {
        Phr,
        DefaultReferenceRecord
    }
}
