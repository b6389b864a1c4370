/*
 * Static helpers that wire data-bound WinForms and Infragistics editors for live checking against
 * business objects. InitDataBindUpdateMode walks every descendant of a container, switches its
 * bindings to OnPropertyChanged, and hooks Validating, Parse and, for date editors, Paint. When a
 * bound value is parsed, TextBox_Parse sends non-string targets through CheckFieldType, which
 * strips disallowed characters and converts with de-DE. ExecuteFieldValidation then writes the
 * value into the bound object by reflection and runs CheckBrokenRules. Every message goes to one
 * static ErrorProviderControl shared by all controls and forms, so wiring must run after the
 * bindings exist.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Allgemeine nützliche Funktionen rund um UserControls.
    /// </summary>
    public class UserControlUtil
    {
        /// <summary>
        /// The one provider all methods here write to; SetError calls from different containers all
        /// land on this same instance.
        /// </summary>
        static ErrorProviderControl errorProviderControl = new ErrorProviderControl();
        #region Allgemeine Methoden

        /// <summary>
        /// Richtet für den übergeben Control die Ereignisse für eine Echtzeitvalidierung
        /// bei Texteingabe ein.
        /// </summary>
        /// <param name="parentControl"></param>
        internal static void InitDataBindUpdateMode(Control parentControl)
        {
            // Collects every descendant of parentControl, but not parentControl itself.
            ArrayList list = new ArrayList();

            // Only the passed control's own provider is cleared and detached here; the messages
            // set below go to the static provider, not to this one.
            if (parentControl is ErrorProviderControl)
            {
                ((ErrorProviderControl)parentControl)._errorProvider.Clear();

                //  clean lookup/error provider's ds
                ((ErrorProviderControl)parentControl)._errorProvider.DataSource = null;
            }
            // Direct children are added before each child's subtree is visited, so the list holds
            // all levels.
            UserControlUtil.AddChildControls(parentControl, list);
            foreach (Control ctr in list)
            {
                // Controls without bindings are skipped entirely, including the initial rule
                // check.
                if (ctr.DataBindings.Count > 0)
                {
                    foreach (Binding item in ctr.DataBindings)
                    {
                        // Every binding of the control, not only the first, now pushes to its
                        // source on each property change instead of waiting for validation.
                        item.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    }

                    // !(ctr is Dorrezo.Evlerio.Win.LookupTextBox.LookupTextBoxControl) wird nicht gebraucht, weil dies
                    // abgeleitet von TextBox und damit unnötig ist
                    if (!(ctr is ComboBox) && !(ctr is CheckBox) && !(ctr is RadioButton))
                    {
                        // Uses += on every call, so running InitDataBindUpdateMode twice on the
                        // same container attaches the handler twice.
                        ctr.Validating += new System.ComponentModel.CancelEventHandler(UserControlUtil.ctr_Validating);
                        // Parse is hooked only on the first binding ([0]); any further bindings of
                        // the control are not cleaned or checked.
                        if (ctr is TextBox || ctr is DateTimePicker || ctr is UltraDateTimeEditor)
                        {
                            ((BindingsCollection)ctr.DataBindings)[0].Parse += new ConvertEventHandler(UserControlUtil.TextBox_Parse);

                            if (ctr is DateTimePicker || ctr is UltraDateTimeEditor)
                            {
                                #region --     validierung meldung in echtzeit nach button klick bei datum       --
                                // Repaints re-check a stale date error, so a date chosen with the
                                // editor's button clears or refreshes its message without waiting
                                // for Validating.
                                ctr.Paint += new PaintEventHandler(ctr_Paint);
                                #endregion
                            }
                        }
                    }

                    // Failures are swallowed; for example, if the binding manager's Current is not
                    // a BusinessObject, the cast in CheckBrokenRules throws and the control just
                    // starts without a message.
                    try
                    {
                        // UltraLabel controls get bindings switched but no rule check.
                        if (!(ctr is Infragistics.Win.Misc.UltraLabel))
                        {
                            CheckBrokenRules(ctr);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the shared provider holds a message for this control that does not
        /// contain the current text. That message must also contain the tail of SR.DateInputError
        /// after its "{0}" placeholder, so it is a date error raised for earlier text.
        /// </summary>
        static void ctr_Paint(object sender, PaintEventArgs e)
        {
            string idateditItext;
            // Read once so the check and the conversion see the same text.
            idateditItext = ((Control)sender).Text;
            if (errorProviderControl._errorProvider.GetError((Control)sender) != null &&
                        !"".Equals(errorProviderControl._errorProvider.GetError((Control)sender)) &&
                        !errorProviderControl._errorProvider.GetError((Control)sender).Contains(idateditItext) &&
                        errorProviderControl._errorProvider.GetError((Control)sender)
                            .Contains(SR.DateInputError.Substring(SR.DateInputError.IndexOf("{0}") + 3)))
            {
                try
                {
                    // Converts with the current culture; success writes the binding to the source
                    // and clears the message, and any failure, including one from WriteValue,
                    // replaces it with a date error naming the current text.
                    System.Convert.ToDateTime(idateditItext);
                    ((BindingsCollection)((Control)sender).DataBindings)[0].WriteValue();
                    errorProviderControl._errorProvider.SetError((Control)sender, string.Empty);
                }
                catch
                {
                    errorProviderControl._errorProvider.SetError((Control)sender, string.Format(SR.DateInputError, idateditItext));
                }
            }
        }

        internal static void TextBox_Parse(object sender, ConvertEventArgs e)
        {
            // The sender of a Parse event is the Binding, so the control is reached through it.
            Control field = (sender as Binding).Control;

            // DesiredType is the type of the bound property; for a Nullable<int> property its
            // FullName contains "System.Int32", which is why CheckFieldType matches with Contains.
            string fieldDataType = e.DesiredType.FullName;

            // String targets skip cleaning; "System.String" matches no case in
            // ExecuteFieldValidation, so the raw text is written to the property.
            if (fieldDataType == "System.String")
            {
                UserControlUtil.ExecuteFieldValidation(field, fieldDataType);
            }
            else
            {
                UserControlUtil.CheckFieldType(field, e);
            }
        }
        #region Datenbinding Datentypen überprüfen und evtl. korrigieren

        internal static void CheckFieldType(Control field, ConvertEventArgs e)
        {
            // Stays empty for blank input and for types not listed below, so
            // ExecuteFieldValidation then converts nothing and writes the raw text.
            string d1 = String.Empty;

            // Null, empty, or the untouched date mask "__.__.____" become a null value with
            // cleared text.
            if (e.Value == null || "".Equals(e.Value.ToString()) || "__.__.____".Equals(e.Value.ToString()))
            {
                e.Value = null;
                field.Text = String.Empty;
            }
            else
            {
                string desiredType = e.DesiredType.FullName;

                string regex = String.Empty;

                if (desiredType.Contains("System.Int16"))
                {
                    // Each branch sets the characters allowed for the type; the comma is the de-DE
                    // decimal separator, and dates allow digits, dots and mask underscores.
                    regex = "0123456789";
                    d1 = "Int16";
                }
                else if (desiredType.Contains("System.Int32"))
                {
                    regex = "0123456789";
                    d1 = "Int32";
                }
                else if (desiredType.Contains("System.Int64"))
                {
                    regex = "0123456789";
                    d1 = "Int64";
                }
                else if (desiredType.Contains("System.Single"))
                {
                    regex = "0123456789,";
                    d1 = "Single";
                }
                else if (desiredType.Contains("System.Double"))
                {
                    regex = "0123456789,";
                    d1 = "Double";
                }
                else if (desiredType.Contains("System.DateTime"))
                {
                    regex = "0123456789._";
                    d1 = "DateTime";
                }
                // A Tag of exactly "negative" also allows a minus sign; the other types never
                // accept one.
                if (field.Tag != null && field.Tag.Equals("negative"))
                {
                    regex = regex + "-";
                }

                // Comma as decimal separator and dd.MM.yyyy dates, used for every conversion in
                // the loop.
                CultureInfo ci = new CultureInfo("de-DE");

                string valueToConvert = e.Value.ToString();

                // Counts commas seen so far; pos is the index of the current character in the
                // original text.
                short anzSymbolKomma = 0;
                short pos = 0;

                // foreach evaluates valueToConvert once, so it walks the original text even though
                // the variable is reassigned inside the loop.
                foreach (char s1 in valueToConvert)
                {
                    if (",".Equals(s1.ToString()))
                    {
                        anzSymbolKomma++;
                    }
                    // Conversion runs only when a character is rejected; if all characters pass,
                    // e.Value keeps the original text for the binding to convert.
                    if (!regex.Contains(s1.ToString()) || 1 < anzSymbolKomma)
                    {
                        // Replace drops every occurrence of that character, not only this one. For
                        // Double, "1,5,2" hits a second comma, removes both to give "152", then
                        // throws and falls back to the stored value, and the trailing "2" is
                        // rejected the same way.
                        valueToConvert = valueToConvert.Replace(s1.ToString(), string.Empty);
                        try
                        {
                            switch (d1)
                            {
                                case "Int16":
                                    // Integer types have no fallback: a text left empty, for
                                    // example "x" becoming "", or an overflowing value ends in the
                                    // outer catch, which clears the field.
                                    e.Value = System.Convert.ToInt16(valueToConvert.Replace(s1.ToString(), string.Empty), ci);

                                    // The field text is rewritten with the cleaned value in de-DE
                                    // format, so the rejected character disappears from the
                                    // control.
                                    field.Text = ((short)e.Value).ToString(ci);
                                    break;
                                case "Int32":
                                    e.Value = System.Convert.ToInt32(valueToConvert.Replace(s1.ToString(), string.Empty), ci);

                                    field.Text = ((Int32)e.Value).ToString(ci);
                                    break;
                                case "Int64":
                                    e.Value = System.Convert.ToInt64(valueToConvert.Replace(s1.ToString(), string.Empty), ci);

                                    field.Text = ((Int64)e.Value).ToString(ci);
                                    break;
                                case "Single":
                                    try
                                    {
                                        if (1 < anzSymbolKomma)
                                        {
                                            throw new Exception();
                                        }
                                        e.Value = Convert.ToSingle(valueToConvert.Replace(s1.ToString(), string.Empty), ci);

                                        field.Text = ((Single)e.Value).ToString(ci);
                                    }
                                    catch
                                    {
                                        // Falls back to the property's current value, read by
                                        // reflection from BindingSource.Current; if that value is
                                        // null, ToString throws and the outer catch clears the
                                        // field.
                                        BindingSource bs = (BindingSource)((BindingsCollection)field.DataBindings)[0].DataSource;
                                        object d4 = bs.Current;
                                        string s2 = d4.GetType().GetProperty(((Binding)((BindingsCollection)field.DataBindings)[0]).BindingMemberInfo.BindingField).GetValue(d4, null).ToString();
                                        e.Value = System.Convert.ToSingle(s2, ci);
                                        field.Text = ((Single)e.Value).ToString(ci);
                                    }
                                    break;
                                case "Double":
                                    try
                                    {
                                        if (1 < anzSymbolKomma)
                                        {
                                            throw new Exception();
                                        }
                                        e.Value = System.Convert.ToDouble(valueToConvert.Replace(s1.ToString(), string.Empty), ci);

                                        field.Text = ((Double)e.Value).ToString(ci);
                                    }
                                    catch
                                    {
                                        BindingSource bs = (BindingSource)((BindingsCollection)field.DataBindings)[0].DataSource;
                                        object d4 = bs.Current;
                                        string s2 = d4.GetType().GetProperty(((Binding)((BindingsCollection)field.DataBindings)[0]).BindingMemberInfo.BindingField).GetValue(d4, null).ToString();
                                        e.Value = System.Convert.ToDouble(s2, ci);
                                        field.Text = ((Double)e.Value).ToString(ci);
                                    }
                                    break;
                                case "DateTime":
                                    try
                                    {
                                        e.Value = System.Convert.ToDateTime(valueToConvert.Replace(s1.ToString(), string.Empty), ci);

                                        field.Text = ((DateTime)e.Value).ToString(ci);
                                    }
                                    catch
                                    {
                                        BindingSource bs = (BindingSource)((BindingsCollection)field.DataBindings)[0].DataSource;
                                        object d4 = bs.Current;
                                        string s2 = d4.GetType().GetProperty(((Binding)((BindingsCollection)field.DataBindings)[0]).BindingMemberInfo.BindingField).GetValue(d4, null).ToString();
                                        e.Value = System.Convert.ToDateTime(s2, ci);
                                        field.Text = ((DateTime)e.Value).ToString(ci);
                                    }
                                    break;
                            }
                            //  set cursor to position of the removed character
                            if (field is TextBox)
                            {
                                // The caret goes to the index of the rejected character in the
                                // original text; Select errors are ignored.
                                try
                                {
                                    ((TextBox)field).Select(pos, 0);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                            e.Value = null;
                            field.Text = String.Empty;
                        }
                    }
                    // Counts every character, rejected or not, so pos stays an index into the
                    // original text.
                    pos++;
                }
            }
            // Runs for every path, including blank input, where d1 is empty and only the raw text
            // is checked.
            ExecuteFieldValidation(field, d1);
        }

        /// <summary>
        /// Überprüft und setzt ggf. Meldung, dass die Datentypen der Items nicht passen im ErrorProvider-Control
        /// </summary>
        /// <param name="field"></param>
        private static void ExecuteFieldValidation(Control field, string fieldDataType)
        {
            // Clears any earlier message first, so only this pass's result remains.
            errorProviderControl._errorProvider.SetError(field, String.Empty);

            // Reads the text as CheckFieldType may have rewritten it.
            string fieldText = field.Text;

            // The integer and date conversions use the current culture; the decimal ones use the
            // de-DE culture used when the text was cleaned.
            string errormsg = String.Format(SR.NumberInputError, fieldText);

            // Defaults to the raw text; if no case matches and the property is not a string, such
            // as blank text for an int?, SetValue throws and the catch shows nothing because the
            // text is empty.
            object value = fieldText;

            try
            {
                switch (fieldDataType)
                {
                    case "Int16":
                        value = System.Convert.ToInt16(fieldText);
                        break;
                    case "Int32":
                        value = System.Convert.ToInt32(fieldText);
                        break;
                    case "Int64":
                        value = System.Convert.ToInt64(fieldText);
                        break;
                    case "Single":
                        value = System.Convert.ToSingle(fieldText, new CultureInfo("de-DE"));
                        break;
                    case "Double":
                        value = System.Convert.ToDouble(fieldText, new CultureInfo("de-DE"));
                        break;
                    case "DateTime":
                        // Switched before converting so a failing date shows the date message
                        // instead of the number message.
                        errormsg = String.Format(SR.DateInputError, fieldText);
                        value = System.Convert.ToDateTime(fieldText);
                        break;
                }

                Binding b = ((BindingsCollection)field.DataBindings)[0];

                if (b != null)
                {
                    BindingMemberInfo i = b.BindingMemberInfo;

                    // A DataSource that is not a BindingSource makes this cast throw, which shows
                    // the error message for non-empty text.
                    object boundObject = ((BindingSource)((BindingsCollection)field.DataBindings)[0].DataSource).Current;

                    if (boundObject != null)
                    {
                        System.Reflection.PropertyInfo p = boundObject.GetType().GetProperty(i.BindingField);

                        // Missing or read-only properties are left alone, and then no rule check
                        // runs.
                        if (null != p && p.CanWrite)
                        {
                            // The property is written directly, before the binding finishes its
                            // own parse, so the rule check below sees the new value.
                            p.SetValue(boundObject, value, null);
                            UserControlUtil.CheckBrokenRules(field);
                        }
                    }
                }
            }
            catch
            {
                // Empty text never gets a message, so clearing a field stays silent even if its
                // conversion failed.
                if (!String.Empty.Equals(fieldText) && fieldText != null)
                {
                    errorProviderControl._errorProvider.SetError(field, errormsg);
                }
            }
        }

        #endregion

        #region Regeln
        /// <summary>
        /// Überprüft die Validierungsregeln für den jeweiligen Control und stellt den
        /// ErrorProvider auf das entsprechende Validierungsergebnis ein.
        /// </summary>
        /// <param name="field"></param>
        private static void CheckBrokenRules(Control field)
        {
            // Throws when the control has no bindings; each caller here wraps the call in a try.
            Binding textbinding = ((BindingsCollection)field.DataBindings)[0];
            StringBuilder rules = new StringBuilder();
            if (textbinding != null)
            {
                BindingMemberInfo textboxbinding = textbinding.BindingMemberInfo;

                BindingManagerBase manager = textbinding.BindingManagerBase;

                if (manager != null)
                {
                    // Rules are looked up by the bound property name on the binding manager's
                    // current object; a null Current makes GetBrokenRules throw.
                    foreach (Rule rule in ((BusinessObject)manager.Current).GetBrokenRules(textboxbinding.BindingField))
                    {
                        // Descriptions are joined with line breaks, one rule per line in the
                        // message.
                        if (0 < rules.Length)
                        {
                            rules.Append(Environment.NewLine);
                        }

                        rules.Append(rule.Description);
                    }
                }
            }
            // No broken rules clears the message, so a rule check also removes older type errors.
            if (0 < rules.Length)
            {
                errorProviderControl._errorProvider.SetError(field, rules.ToString());
            }
            else
            {
                errorProviderControl._errorProvider.SetError(field, String.Empty);
            }
        }


        /// <summary>
        /// Diese Methode überprüft die Validierungsregeln für die Formularelemente.
        /// Falls das Validieren nicht erfolgreich war, wird das Ereignis abgebrochen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal static void ctr_Validating(object sender, CancelEventArgs e)
        {
            // Every failure is swallowed and e.Cancel is never set, so this handler never keeps
            // focus in the control.
            try
            {
                Control control = (Control)sender;
                System.Windows.Forms.BindingMemberInfo textboxbinding = ((System.Windows.Forms.BindingsCollection)control.DataBindings)[0].BindingMemberInfo;

                // A Current that is not a BusinessObject gives null, and the next line throws into
                // the catch.
                BusinessObject bo = ((BindingManagerBase)((BindingsCollection)control.DataBindings)[0].BindingManagerBase).Current as BusinessObject;

                // Non-public instance properties are found too, unlike in ExecuteFieldValidation,
                // which searches public ones only.
                PropertyInfo pi = bo.GetType().GetProperty(textboxbinding.BindingField, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

                string typeName = pi.PropertyType.ToString();

                // Matches by type name: a Nullable<DateTime> property prints as
                // "System.Nullable`1[System.DateTime]", so empty text sets it to null directly.
                if (String.Empty.Equals(((Control)sender).Text) && typeName.Contains("System.Nullable`1[System."))
                {
                    pi.SetValue(bo, null, null);
                }

                ((BindingsCollection)((Control)sender).DataBindings)[0].ReadValue();
                // Cleared after the next line's ReadValue has reloaded the control from the
                // source, so a parse message for rejected text gives way to the rule result.
                errorProviderControl._errorProvider.SetError((Control)sender, string.Empty);

                CheckBrokenRules((Control)sender);
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Ermittelt alle Child-Control eines Controls
        /// </summary>
        /// <param name="parentCtr"></param>
        /// <param name="list"></param>
        internal static void AddChildControls(Control parentCtr, ArrayList list)
        {
            // Only controls with children add anything; each level adds its direct children and
            // then recurses into each of them.
            if (parentCtr.HasChildren)
            {
                list.AddRange(parentCtr.Controls);

                foreach (Control item in parentCtr.Controls)
                {
                    AddChildControls(item, list);
                }
            }
        }

        /// <summary>
        /// Ermittelt, ob das Textfeld "Ergebnis" und das Textfeld "Titer" gesperrt
        /// werden soll. Dies ist der Fall, wenn noch kein Wert eingegeben wurde oder
        /// das Untersuchungsergebnis "NEGATIV" ist.
        /// </summary>
        /// <param name="examinationResult">Untersuchungsergebnis ("EMPFINDLICH" bzw. "NEGATIV" bzw. kein Wert)</param>
        /// <returns>true, wenn Texteingabe gesperrt werden soll, ansonsten false</returns>
        internal static bool ShouldDisableTiterAndComment(string examinationResult)
        {
            // Null or empty input returns true, as does "negativ" in any case; "EMPFINDLICH" or
            // any other value returns false.
            return (string.IsNullOrEmpty(examinationResult) || "NEGATIV".Equals(examinationResult, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Reads today again whenever the date editor is entered, so an editor whose MaxDate was
        /// set to today and that stays open past midnight accepts the new day.
        /// </summary>
        internal static void RenewMaxDateOnEnter(UltraDateTimeEditor editor)
        {
            // The lambda captures the editor; each call adds one more Enter handler.
            editor.Enter += (sender, e) => editor.MaxDate = DateTime.Today;
        }

        #endregion
    }
}
