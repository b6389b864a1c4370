/*
 * Provides an abstract base for form plugins. It keeps a dictionary of FormPluginContainer objects
 * keyed by instance id, and finds live client forms through an IInstanceTracker that it fetches
 * from the StructureMap ObjectFactory on first use. It also offers static helpers that read,
 * write, enable, disable and clear form elements by id through IComponentQueryable. Initialize
 * checks its argument and then calls the virtual OnInitialize hook. InitializeFormPluginContainer
 * fills a container from the event arguments and registers it, replacing any earlier container for
 * the same id. Most element helpers look an element up by id and cast it, and do nothing or return
 * a default (empty string, false or null) when it is missing or of another type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Elements.ModelBuilder;
using Dorrezo.Fxr.Foundation;
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    using Medication = Dorrezo.Fxr.Elements.Medication;

    /// <summary>
    /// Holds per-instance state, so one subclass object can track many form instances at once, told
    /// apart only by their instance id.
    /// </summary>
    public abstract class FormPluginSet
    {
        /// <summary>
        /// Maps each instance id to its registered container; there is at most one container per
        /// id, because AddInstanceObjectsToInstanceList removes any existing entry before adding.
        /// </summary>
        private Dictionary<string, FormPluginContainer> _TrackedPlugins = new Dictionary<string, FormPluginContainer>();
        /// <summary>
        /// Stays null until FindTrackedInstance or IsTrackedInstanceAlive first needs it; then it
        /// is resolved from ObjectFactory and reused for later lookups.
        /// </summary>
        private IInstanceTracker _Tracker;

        /// <summary>
        /// Guard rejects a null formService before the hook runs, so OnInitialize overrides can
        /// rely on getting a non-null service.
        /// </summary>
        public void Initialize(IFormFactoryService formService)
        {
            Guard.ArgumentNotNull(formService, nameof(formService));

            OnInitialize(formService);
        }

        /// <summary>
        /// Empty by default; subclasses override it for their own setup against the form service.
        /// </summary>
        protected virtual void OnInitialize(IFormFactoryService formService)
        {
        }

        /// <summary>
        /// Matches only forms whose view is active and whose InstanceId equals instanceId under
        /// string Equals, which is ordinal and case-sensitive. A form with a matching id but an
        /// inactive view is not returned. IsTrackedInstanceAlive treats a null result as no match.
        /// </summary>
        protected IClientForm FindTrackedInstance(string instanceId)
        {
            if (_Tracker == null)
                _Tracker = ObjectFactory.GetInstance<IInstanceTracker>();

            return _Tracker.FindByCriteria(x => x.ViewIsActive && x.InstanceId.Equals(instanceId));
        }

        /// <summary>
        /// Runs the same criteria as FindTrackedInstance but reduces the result to a yes or no. A
        /// NulloClientForm never counts as alive, because its ViewIsActive is false.
        /// </summary>
        protected bool IsTrackedInstanceAlive(string instanceId)
        {
            if (_Tracker == null)
                _Tracker = ObjectFactory.GetInstance<IInstanceTracker>();

            return _Tracker.FindByCriteria(x => x.ViewIsActive && x.InstanceId.Equals(instanceId)) != null;
        }

        /// <summary>
        /// Fills the container from the event arguments and marks it loaded. It then registers the
        /// container under args.InstanceId, overwriting any container already stored for that id.
        /// </summary>
        protected void InitializeFormPluginContainer(FormPluginContainer container, FormEventArgs args)
        {
            // The as cast leaves Form null when args.Form is not a
            // PersistenceEnabledForm<ReferenceRecord, DocumentModelBuilder>, so code reading
            // container.Form has to allow for null.
            container.Form = args.Form as PersistenceEnabledForm<ReferenceRecord, DocumentModelBuilder>;
            container.Args = args;
            container.Loaded = true;

            AddInstanceObjectsToInstanceList(args.InstanceId, container);
        }
        /// <summary>
        /// Does nothing when the id is not tracked; a null id makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        protected void RemoveInstanceObjectsFromInstanceList(string instanceId)
        {
            if (_TrackedPlugins.ContainsKey(instanceId))
            {
                _TrackedPlugins.Remove(instanceId);
            }
        }
        /// <summary>
        /// Removing first turns Add into an overwrite. Registering the same id twice keeps only the
        /// latest container instead of Dictionary.Add throwing ArgumentException for a duplicate
        /// key.
        /// </summary>
        protected void AddInstanceObjectsToInstanceList(string instanceId, FormPluginContainer cont)
        {
            if (_TrackedPlugins.ContainsKey(instanceId))
            {
                _TrackedPlugins.Remove(instanceId);
            }

            _TrackedPlugins.Add(instanceId, cont);

        }
        /// <summary>
        /// Returns null when no container is registered for the id.
        /// </summary>
        protected FormPluginContainer GetInstanceObjectsFromInstanceList(string instanceId)
        {
            FormPluginContainer container = null;

            if (_TrackedPlugins.ContainsKey(instanceId))
                container = _TrackedPlugins[instanceId];

            return container;
        }
        /// <summary>
        /// Unlike the other dictionary helpers, this one rejects both a null id and an empty string
        /// up front with ArgumentNullException.
        /// </summary>
        protected bool IsInstanceAlreadyTracked(string instanceId)
        {
            if (String.IsNullOrEmpty(instanceId))
                throw new ArgumentNullException(nameof(instanceId));

            if (_TrackedPlugins == null)
                return false;

            return _TrackedPlugins.ContainsKey(instanceId);
        }

        /// <summary>
        /// Enables each id in array order; ids that do not resolve to a FormElement are skipped
        /// silently.
        /// </summary>
        protected static void EnableElements(IComponentQueryable queryable, string[] ids)
        {
            foreach (string id in ids)
            {
                EnableElement(queryable, id);
            }
        }

        /// <summary>
        /// Empties every TextBox found; ids that do not resolve to a TextBox are ignored.
        /// </summary>
        protected static void ClearTextBoxes(IComponentQueryable queryable, string[] ids)
        {
            foreach (string id in ids)
            {
                ClearTextBox(queryable, id);
            }
        }

        /// <summary>
        /// Deselects each ComboBox by setting SelectedItem to null; missing ids or ids of other
        /// element types are ignored.
        /// </summary>
        protected static void ClearComboBoxSelections(IComponentQueryable queryable, string[] ids)
        {
            foreach (string id in ids)
            {
                ClearComboBoxSelection(queryable, id);
            }
        }

        static void ClearComboBoxSelection(IComponentQueryable queryable, string id)
        {
            ComboBox element = queryable.FindByIdAndCast<ComboBox>(id);
            if (element != null)
            {
                element.SelectedItem = null;
            }
        }
        static void ClearTextBox(IComponentQueryable queryable, string id)
        {
            TextBox element = queryable.FindByIdAndCast<TextBox>(id);
            if (element != null)
            {
                element.Text = string.Empty;
            }
        }
        /// <summary>
        /// Only acts when the id resolves to a FormElement; other component types and missing ids
        /// are left untouched.
        /// </summary>
        protected static void EnableElement(IComponentQueryable queryable, string id)
        {
            var element = queryable.FindById(id) as FormElement;
            if (element != null)
            {
                element.Enabled = true;
            }
        }
        protected static void DisableElements(IComponentQueryable queryable, string[] ids)
        {
            foreach (string id in ids)
            {
                DisableElement(queryable, id);
            }
        }

        /// <summary>
        /// Counterpart of EnableElement with the same lookup and the same silent skip for
        /// unresolved ids.
        /// </summary>
        protected static void DisableElement(IComponentQueryable queryable, string id)
        {
            var element = queryable.FindById(id) as FormElement;
            if (element != null)
            {
                element.Enabled = false;
            }
        }

        /// <summary>
        /// Applies DisableAndClearElement to each id in order.
        /// </summary>
        protected static void DisableAndClearElements(IComponentQueryable queryable, string[] ids)
        {
            foreach (var id in ids)
            {
                DisableAndClearElement(queryable, id);
            }
        }

        /// <summary>
        /// Disables the element first and then calls ClearState; both steps apply only to
        /// FormElements. What ClearState resets depends on the element type.
        /// </summary>
        protected static void DisableAndClearElement(IComponentQueryable queryable, string id)
        {
            var element = queryable.FindById(id) as FormElement;
            if (element != null)
            {
                element.Enabled = false;
                element.ClearState();
            }
        }

        /// <summary>
        /// Stops at the first id that does not resolve and returns false. An empty id list gives
        /// true.
        /// </summary>
        protected static bool ContainsElements(IComponentQueryable queryable, params string[] ids)
        {
            foreach (string id in ids)
            {
                if (!ContainsElement(queryable, id))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Stricter variant: each id must resolve to an element that can be cast to T, so an
        /// element of another type counts as missing.
        /// </summary>
        protected static bool ContainsElements<T>(IComponentQueryable queryable, params string[] ids) where T : FormElement
        {
            foreach (string id in ids)
            {
                if (!ContainsElement<T>(queryable, id))
                    return false;
            }

            return true;
        }

        private static bool ContainsElement<T>(IComponentQueryable queryable, string id) where T : FormElement
        {
            return queryable.FindByIdAndCast<T>(id) != null;
        }


        protected static bool ContainsElement(IComponentQueryable queryable, string id)
        {
            return queryable.FindById(id) != null;
        }


        /// <summary>
        /// Returns the TextBox text, optionally rewritten as a date. With dateTimeFormatHint set,
        /// the text is parsed exactly in the current culture; otherwise DateTime.TryParse is used.
        /// A parsed date is written with outputformat, or in yyyyMMdd order when no output format
        /// is given. For example, a text matching hint dd.MM.yyyy comes back as year, month and day
        /// digits with no separators. Text that fails to parse is returned as typed. A missing id
        /// or a non-TextBox element yields an empty string.
        /// </summary>
        public static string GetValueOfTextBox(IComponentQueryable queryable, string id, string dateTimeFormatHint = null, string outputformat = null)
        {
            string value = string.Empty;

            if (ContainsElement(queryable, id))
            {
                TextBox e = queryable.FindByIdAndCast<TextBox>(id);
                if (e != null)
                {
                    // Date handling runs only when the text is non-empty and at least one of the
                    // two format arguments is set; otherwise the raw text is returned.
                    if (!string.IsNullOrEmpty(e.Text) && (!string.IsNullOrEmpty(dateTimeFormatHint) || !string.IsNullOrEmpty(outputformat)))
                    {
                        DateTime outputtime;

                        if (!string.IsNullOrEmpty(dateTimeFormatHint))
                        {
                            try
                            {
                                // ParseExact throws when the text does not match the hint, so the
                                // catch maps any failure to MinValue. This is the same marker the
                                // TryParse branch uses.
                                outputtime = DateTime.ParseExact(e.Text, dateTimeFormatHint, CultureInfo.CurrentCulture);
                            }
                            catch
                            {
                                outputtime = DateTime.MinValue;
                            }
                        }
                        else
                        {
                            if (!DateTime.TryParse(e.Text, out outputtime))
                            {
                                outputtime = DateTime.MinValue;
                            }
                        }

                        // MinValue serves as the parse-failed marker, so text that really parses
                        // to DateTime.MinValue is also returned as typed rather than reformatted.
                        if (outputtime == DateTime.MinValue)
                        {
                            value = e.Text;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(outputformat))
                            {
                                value = outputtime.ToString(outputformat);
                            }
                            else
                            {
                                // The default output has no separators; the ToString call formats
                                // with the current culture.
                                value = outputtime.ToString("yyyyMMdd");

                            }
                        }
                    }
                    else
                    {
                        value = e.Text;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// When clear is true the text is replaced. When clear is false the value is appended, with
        /// fieldseparator inserted only if the box already has text. For example, existing text A
        /// and value B with the default separator give A, B; an empty box gives just B.
        /// </summary>
        public static void SetValueOfTextBox(IComponentQueryable queryable, string id, string value, bool clear = true, string fieldseparator = ", ")
        {
            if (ContainsElement(queryable, id))
            {
                TextBox e = queryable.FindByIdAndCast<TextBox>(id);
                if (e != null)
                {
                    if (clear)
                    {
                        e.Text = value;
                    }
                    else
                    {
                        e.Text = e.Text + (!string.IsNullOrEmpty(e.Text) ? fieldseparator : string.Empty) + value;
                    }                    
                }
            }
        }

        /// <summary>
        /// Plain read of TextBox.Text with none of the date handling in GetValueOfTextBox; returns
        /// an empty string when the id is not found.
        /// </summary>
        public static string GetValueOfMultiLineTextBox(IComponentQueryable queryable, string id)
        {
            string value = string.Empty;

            if (ContainsElement(queryable, id))
            {
                TextBox e = queryable.FindByIdAndCast<TextBox>(id);
                if (e != null)
                {
                    value = e.Text;
                }
            }

            return value;
        }

        /// <summary>
        /// Plain replacement of the text, without the append mode of SetValueOfTextBox.
        /// </summary>
        public static void SetValueOfMultiLineTextBox(IComponentQueryable queryable, string id, string value)
        {
            if (ContainsElement(queryable, id))
            {
                TextBox e = queryable.FindByIdAndCast<TextBox>(id);
                if (e != null)
                {
                    e.Text = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the id does not resolve to a Label.
        /// </summary>
        public static string GetValueOfLabel(IComponentQueryable queryable, string id)
        {
            string value = string.Empty;
            if (ContainsElement(queryable, id))
            {
                Label e = queryable.FindByIdAndCast<Label>(id);
                if (e != null)
                {
                    value = e.Text;
                }
            }

            return value;
        }

        public static void SetValueOfLabel(IComponentQueryable queryable, string id, string value)
        {
            if (ContainsElement(queryable, id))
            {
                Label e = queryable.FindByIdAndCast<Label>(id);
                if (e != null)
                {
                    e.Text = value;
                }
            }
        }

        /// <summary>
        /// Returns false both for an unchecked box and for an id that does not resolve to a
        /// CheckBox, so callers cannot tell the two apart.
        /// </summary>
        public static bool GetValueOfCheckBox(IComponentQueryable queryable, string id)
        {
            bool isChecked = false;

            if (ContainsElement(queryable, id))
            {
                CheckBox element = queryable.FindByIdAndCast<CheckBox>(id);
                if (element != null)
                {
                    isChecked = element.Checked;
                }
            }

            return isChecked;
        }

        public static void SetValueOfCheckBox(IComponentQueryable queryable, string id, bool isChecked)
        {
            if (ContainsElement(queryable, id))
            {
                CheckBox element = queryable.FindByIdAndCast<CheckBox>(id);
                if (element != null)
                {
                    element.Checked = isChecked;
                }
            }
        }

        /// <summary>
        /// Only CheckBox elements get the tooltip; any other element type with that id is left
        /// unchanged.
        /// </summary>
        public static void SetCheckBoxTooltip(IComponentQueryable queryable, string id, string toolTipContent)
        {
            if (ContainsElement(queryable, id))
            {
                CheckBox element = queryable.FindByIdAndCast<CheckBox>(id);
                if (element != null)
                {
                    element.Tooltip = toolTipContent;
                }
            }
        }

        /// <summary>
        /// Returns false both for an unchecked button and for a missing RadioButton.
        /// </summary>
        public static bool GetValueOfRadioButton(IComponentQueryable queryable, string id)
        {
            bool isChecked = false;

            if (ContainsElement(queryable, id))
            {
                RadioButton element = queryable.FindByIdAndCast<RadioButton>(id);
                if (element != null)
                {
                    isChecked = element.Checked;
                }
            }

            return isChecked;
        }

        /// <summary>
        /// Returns a default pair, with both Key and Value null, unless the id resolves to a
        /// checked RadioButton. In that case Key is the button's Group and Value is its Value.
        /// </summary>
        public static KeyValuePair<string, string> GetGroupValueOfRadioButton(IComponentQueryable queryable, string id)
        {
            KeyValuePair<string, string> value = new KeyValuePair<string, string>();

            if (ContainsElement(queryable, id))
            {
                RadioButton element = queryable.FindByIdAndCast<RadioButton>(id);
                if (element != null && element.Checked)
                {
                    value = new KeyValuePair<string, string>(element.Group, element.Value);
                }
            }

            return value;
        }

        /// <summary>
        /// Only ever checks a button. Passing false leaves the button in whatever state it already
        /// has.
        /// </summary>
        public static void SetValueOfRadioButton(IComponentQueryable queryable, string id, bool value)
        {
            if (value && ContainsElement(queryable, id))
            {
                RadioButton e = queryable.FindByIdAndCast<RadioButton>(id);
                if (e != null)
                {
                    e.Checked = value;
                }
            }
        }

        /// <summary>
        /// Checks the button only when its Group equals group ignoring case and its Value equals
        /// value exactly. A null or empty value, or any mismatch, leaves the button unchanged;
        /// nothing is ever unchecked here.
        /// </summary>
        public static void SetGroupValueOfRadioButton(IComponentQueryable queryable, string id, string group, string value)
        {
            if (!string.IsNullOrEmpty(value) && ContainsElement(queryable, id))
            {
                RadioButton e = queryable.FindByIdAndCast<RadioButton>(id);
                if (e != null)
                {
                    if (e.Group.Equals(group, StringComparison.InvariantCultureIgnoreCase) && e.Value.Equals(value))
                    {
                        e.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null both for a missing picker and for a picker with no selected date.
        /// </summary>
        public static DateTime? GetValueOfDateTimePicker(IComponentQueryable queryable, string id)
        {
            DateTime? date = null;

            if (ContainsElement(queryable, id))
            {
                DateTimePicker element = queryable.FindByIdAndCast<DateTimePicker>(id);
                if (element != null)
                {
                    date = element.SelectedDate;
                }
            }

            return date;
        }

        public static void SetValueOfDateTimePicker(IComponentQueryable queryable, string id, DateTime? value)
        {
            if (ContainsElement(queryable, id))
            {
                DateTimePicker e = queryable.FindByIdAndCast<DateTimePicker>(id);
                if (e != null)
                {
                    e.SelectedDate = value;
                }
            }
        }




        /// <summary>
        /// Returns the Image of an ImageBox, or null when the id is missing or the element has
        /// another type.
        /// </summary>
        public static Image GetValueOfPictureBox(IComponentQueryable queryable, string id)
        {
            Image image = null;

            if (ContainsElement(queryable, id))
            {
                ImageBox element = queryable.FindByIdAndCast<ImageBox>(id);
                if (element != null)
                {
                    image = element.Image;
                }
            }

            return image;
        }

        public static void SetValueOfPictureBox(IComponentQueryable queryable, string id, Image value)
        {
            if (ContainsElement(queryable, id))
            {
                ImageBox element = queryable.FindByIdAndCast<ImageBox>(id);
                if (element != null)
                {
                    element.Image = value;
                }
            }
        }



        /// <summary>
        /// Returns an empty string both when nothing is selected and when the id is missing, so an
        /// empty selection and an absent combo box look the same.
        /// </summary>
        public static string GetValueOfComboBox(IComponentQueryable queryable, string id)
        {
            string value = string.Empty;

            if (ContainsElement(queryable, id))
            {
                ComboBox element = queryable.FindByIdAndCast<ComboBox>(id);
                if (element != null && element.SelectedItem != null)
                {
                    value = element.SelectedItem;
                }
            }

            return value;
        }

        /// <summary>
        /// Sets the selection only to a value that is present in Items, or to null to clear it. An
        /// unknown value is ignored and the previous selection stays.
        /// </summary>
        public static void SetValueOfComboBox(IComponentQueryable queryable, string id, string value)
        {
            if (ContainsElement(queryable, id))
            {
                ComboBox e = queryable.FindByIdAndCast<ComboBox>(id);
                if (e != null)
                {
                    if (e.Items.Contains(value) || value == null)
                    {
                        e.SelectedItem = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first column of the selected item, or the first two columns joined by a tab
        /// when onlyFetchFirstPart is false. For example, ItemValues [A12, Text] gives A12, a tab,
        /// then Text. The full form needs at least two ItemValues.
        /// </summary>
        public static string GetValueOfGridComboBox(IComponentQueryable queryable, string id, bool onlyFetchFirstPart = false)
        {
            string value = string.Empty;

            if (ContainsElement(queryable, id))
            {
                GridComboBox element = queryable.FindByIdAndCast<GridComboBox>(id);
                if (element != null && element.SelectedItem != null)
                {
                    if (onlyFetchFirstPart)
                    {
                        value = element.SelectedItem.ItemValues[0];
                    }
                    else
                    {
                        value = element.SelectedItem.ItemValues[0] + "\t" + element.SelectedItem.ItemValues[1];
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Does not search existing items. It splits value on tabs into a new item, so A12, a tab,
        /// then Text becomes ItemValues [A12, Text], matching what GetValueOfGridComboBox returns.
        /// It adds that item and then sets SelectedIndex to 0, the first item of the list.
        /// </summary>
        public static void SetValueOfGridComboBox(IComponentQueryable queryable, string id, string value)
        {
            if (ContainsElement(queryable, id))
            {
                GridComboBox e = queryable.FindByIdAndCast<GridComboBox>(id);
                if (e != null)
                {
                    GridComboBoxItem gCBox = new GridComboBoxItem();
                    string[] values = value.Split(new string[] { "\t" }, StringSplitOptions.None);
                    gCBox.ItemValues = new List<string>(values);
                    e.AddItem(gCBox);
                    e.SelectedIndex = 0;
                }
            }
        }

        public static void SetTooltipForGridComboBox(IComponentQueryable queryable, string id, string toolTipContent)
        {
            if (ContainsElement(queryable, id))
            {
                GridComboBox e = queryable.FindByIdAndCast<GridComboBox>(id);
                if (e != null)
                {
                    e.Tooltip = toolTipContent;
                }
            }
        }




        
        /// <summary>
        /// Returns null when no diagnosis is selected or the id does not resolve to a
        /// DiagnosesSelector.
        /// </summary>
        public static Diagnosis GetValueOfDiagnosisSelector(IComponentQueryable queryable, string id)
        {
            Diagnosis value = null;
            if (ContainsElement(queryable, id))
            {
                DiagnosesSelector element = queryable.FindByIdAndCast<DiagnosesSelector>(id);
                if (element != null)
                {
                    value = element.SelectedDiagnosis;
                }
            }

            return value;
        }

        /// <summary>
        /// Like SetValueOfComboBox, this accepts only a diagnosis that Items contains, by that
        /// collection's equality check, or null to clear the selection.
        /// </summary>
        public static void SetValueOfDiagnosisSelector(IComponentQueryable queryable, string id, Diagnosis value)
        {
            if (ContainsElement(queryable, id))
            {
                DiagnosesSelector element = queryable.FindByIdAndCast<DiagnosesSelector>(id);
                if (element != null)
                {
                    if (element.Items.Contains(value) || value == null)
                    {
                        element.SelectedDiagnosis = value;
                    }
                }
            }
        }

        /// <summary>
        /// Delegates with BlankoBarcode false, so the diagnosis text is appended when the diagnosis
        /// allows it.
        /// </summary>
        public static string GetFormattedValueOfDiagnosisSelector(IComponentQueryable queryable, string id)
        {
            return GetFormattedValueOfDiagnosisSelector(queryable, id, false);
        }

        /// <summary>
        /// Builds IcdCode, a space and DiagnosisSureness, then a space and SideLocalization when
        /// that is set. When BlankoBarcode is false, it also appends a space and DiagnosisText if
        /// ShowDiagnosisText is true and the text is non-empty. For example, code A12, sureness G,
        /// side R and shown text Flu give A12 G R Flu. With BlankoBarcode true the same diagnosis
        /// gives A12 G R.
        /// </summary>
        public static string GetFormattedValueOfDiagnosisSelector(IComponentQueryable queryable, string id, bool BlankoBarcode)
        {
            string value = string.Empty;
            Diagnosis diagnosis = GetValueOfDiagnosisSelector(queryable, id);
            if (diagnosis != null)
            {
                value = diagnosis.IcdCode
                    + " "
                    + diagnosis.DiagnosisSureness
                    + (!string.IsNullOrEmpty(diagnosis.SideLocalization) ? " " : string.Empty)
                    + diagnosis.SideLocalization;

                if (!BlankoBarcode)
                {
                    value += (diagnosis.ShowDiagnosisText && !string.IsNullOrEmpty(diagnosis.DiagnosisText) ? " " + diagnosis.DiagnosisText : string.Empty);
                }
            }
            return value;
        }




        /// <summary>
        /// Medication refers to the alias for Dorrezo.Fxr.Elements.Medication declared at the top
        /// of the namespace.
        /// </summary>
        public static Medication GetValueOfMedicationSelector(IComponentQueryable queryable, string id)
        {
            Medication value = null;
            if (ContainsElement(queryable, id))
            {
                MedicationSelector element = queryable.FindByIdAndCast<MedicationSelector>(id);
                if (element != null)
                {
                    value = element.Medication;
                }
            }

            return value;
        }

        public static void SetValueOfMedicationSelector(IComponentQueryable queryable, string id, Medication value)
        {
            if (ContainsElement(queryable, id))
            {
                MedicationSelector element = queryable.FindByIdAndCast<MedicationSelector>(id);
                if (element != null)
                {
                    element.Medication = value;
                }
            }
        }

        /// <summary>
        /// Formats PackageName followed by Pcn in parentheses, so package Pack and Pcn 123 give
        /// Pack (123). Returns an empty string when no medication is set.
        /// </summary>
        public static string GetFormattedValueOfMedicationSelector(IComponentQueryable queryable, string id)
        {
            string value = string.Empty;
            Medication medication = GetValueOfMedicationSelector(queryable, id);
            if (medication != null)
            {
                value = medication.PackageName
                    + " ("
                    + medication.Pcn
                    + ")";
            }
            return value;
        }





        /// <summary>
        /// Collects the elements of type T for the given ids into a new TCollection. Ids that are
        /// missing or of another type are skipped, so the result can be shorter than ids but is
        /// never null.
        /// </summary>
        protected static TCollection FindByIdAndCast<T, TCollection>(IComponentQueryable queryable, params string[] ids)
            where T : FormElement
            where TCollection : FormElementCollection<T>, new()
        {
            var collection = new TCollection();

            foreach (var id in ids)
            {
                var element = FindByIdAndCast<T>(queryable, id);
                if (element != null)
                {
                    collection.Add(element);
                }
            }

            return collection;
        }

        protected static T FindByIdAndCast<T>(IComponentQueryable queryable, string id)
            where T : Dorrezo.Fxr.Elements.FormElement
        {
            return queryable.FindByIdAndCast<T>(id);
        }

        /// <summary>
        /// Each AddError overload ends in INotificationFacade.AddError with arguments in the order
        /// id, alias, message. This differs from the message, alias order of these helpers' own
        /// parameters.
        /// </summary>
        protected static void AddError(INotificationFacade notificationFacade, FormElement element, string message, string alias)
        {
            AddError(notificationFacade, element.Id, message, alias);
        }

        protected static void AddError(INotificationFacade notificationFacade, string componentId, string message, string alias)
        {
            notificationFacade.AddError(componentId, alias, message);
        }

        /// <summary>
        /// Adds the same message and alias to every id in the array.
        /// </summary>
        protected static void AddError(INotificationFacade notificationFacade, string[] ids, string message, string alias)
        {
            foreach (string id in ids)
            {
                notificationFacade.AddError(id, alias, message);
            }
        }

        /// <summary>
        /// Reports the error on each element of the collection using its Id.
        /// </summary>
        protected static void AddError<T>(INotificationFacade notificationFacade, FormElementCollection<T> elements, string message, string alias)
            where T : FormElement
        {
            foreach (var item in elements)
            {
                notificationFacade.AddError(item.Id, alias, message);
            }
        }

        /// <summary>
        /// Returns true as soon as one string has a non-whitespace character. A null array, or
        /// entries that are all null or blank, give false.
        /// </summary>
        protected static bool OneStringHasValue(params string[] values)
        {
            if (values.IsNotNull())
            {
                foreach (string s in values)
                {
                    if (s.IsNotNull() && (!string.IsNullOrEmpty(s.Trim())))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true only when every string is non-null and not whitespace. An empty argument
        /// list gives true, whereas OneStringHasValue gives false.
        /// </summary>
        protected static bool AllStringHasValue(params string[] values)
        {
            foreach (string s in values)
            {
                if (!(StringHasValue(s)))
                {
                    return false;
                }
            }

            return true;
        }

        protected static bool StringHasValue(string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Matches one or two digits, optionally followed by one separator and exactly one digit.
        /// The class [.|,] accepts a dot, a pipe or a comma as the separator. For example, 7, 12.5
        /// and 3,0 match, while 123, 1.25 and .5 do not.
        /// </summary>
        static readonly Regex _DecimalValueRegex = new Regex("^[0-9]{1,2}([.|,][0-9]{1})?$", RegexOptions.Compiled);

        /// <summary>
        /// A null value gives false instead of being passed to Match.
        /// </summary>
        protected static bool StringsIsDecimalValue(string value)
        {
            return value.IsNotNull() && _DecimalValueRegex.Match(value).Success;
        }

        /// <summary>
        /// Clears element-level notifications on every FormElement that has any, then clears the
        /// error list held by the event arguments.
        /// </summary>
        protected static void ClearAllNotifications(FormValidatingEventArgs args)
        {
            args.ForEachMatch(Filters.FormElement,
                x =>
                {
                    var e = x as FormElement;
                    if (e != null && e.HasNotifications)
                    {
                        e.ClearAllNotifications();
                    }
                });

            args.ClearErrors();
        }

        /// <summary>
        /// Ids that do not resolve to a FormElement are ignored.
        /// </summary>
        protected static void ClearNotifications(IComponentQueryable queryable, params string[] ids)
        {
            foreach (string id in ids)
            {
                FormElement element = queryable.FindByIdAndCast<FormElement>(id);
                if (element != null)
                {
                    element.ClearAllNotifications();
                }
            }
        }

        /// <summary>
        /// Treats the form as read-only unless some FormElement is enabled, and stops at the first
        /// enabled one. A form with no elements counts as read-only; a NulloClientForm, whose
        /// FindAll returns an empty array, is one such form.
        /// </summary>
        protected static bool IsFormReadonly(IComponentQueryable queryable)
        {
            var isReadonly = true;

            foreach (var component in queryable.FindAll(Dorrezo.Fxr.Elements.Filters.FormElement))
            {
                var element = component as FormElement;
                if (element != null && element.Enabled)
                {
                    isReadonly = false;
                    break;
                }
            }

            return isReadonly;
        }
    }
}
