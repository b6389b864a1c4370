/*
 * Builds a tabbed control around one KinderuntersuchungsheftBO. Each tab page gets an Expander of
 * titled containers, and every sub-control in them is built with that same business object. Before
 * a sub-control is wrapped, all of its descendants are collected so their bindings write back on
 * every property change and, depending on control type, get Validating and Parse handlers. The
 * Parse handler removes characters the target type does not accept and converts under de-DE rules;
 * if conversion fails, it falls back to the bound property's stored value. InitializeComponent
 * must run first, because MoreInitalization fills the tab pages it creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class KinderuntersuchungsheftUC : UserControl
    {
        public KinderuntersuchungsheftUC(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            InitializeComponent();
            // Set after InitializeComponent so that the resource values applied there cannot
            // override it.
            _tbKinderuntersuchungen.BackColor = Color.Transparent;
            // Needs the tab pages that InitializeComponent created.
            MoreInitalization(pKinderuntersuchungsheft);
        }

        /// <summary>
        /// Expects sender to be the Binding whose Parse event fired. String targets need no
        /// cleaning, so the handler unhooks itself from that binding and leaves the value as typed.
        /// Every other target type goes to CheckFieldType.
        /// </summary>
        public static void TextBox_Parse(object sender, ConvertEventArgs e)
        {
            Binding binding = sender as Binding;
            Control field = binding.Control;
            if (e.DesiredType.FullName == "System.String")
            {
                // Later parses on this binding skip the handler entirely; this call returns with
                // e.Value untouched.
                binding.Parse -= TextBox_Parse;
                return;
            }
            CheckFieldType(field, e);
        }

        /// <summary>
        /// Null, empty text and the empty date mask all become a null value and an empty field.
        /// Otherwise the input is scanned for characters the target type does not allow. Each
        /// offending character triggers a conversion of the original input with all copies of that
        /// character removed, so the last offending character decides e.Value. If nothing offends,
        /// e.Value stays as typed for the binding's own conversion. Example, Int32 target with
        /// "12a3": 'a' at position 2 gives "123", e.Value 123, caret at 2.
        /// </summary>
        public static void CheckFieldType(Control field, ConvertEventArgs e)
        {
            if (e.Value == null || string.Empty.Equals(e.Value.ToString()) || "__.__.____".Equals(e.Value.ToString()))
            {
                e.Value = null;
                field.Text = string.Empty;
                return;
            }

            string desiredType = e.DesiredType.FullName;
            string typeName = string.Empty;
            string allowedChars = string.Empty;
            // A target type not listed here leaves allowedChars empty, so every character offends,
            // but no switch case matches and e.Value stays unchanged.
            if (desiredType.Contains("System.Int16"))
            {
                allowedChars = "0123456789";
                typeName = "Int16";
            }
            else if (desiredType.Contains("System.Int32"))
            {
                allowedChars = "0123456789";
                typeName = "Int32";
            }
            else if (desiredType.Contains("System.Single"))
            {
                allowedChars = "0123456789,";
                typeName = "Single";
            }
            else if (desiredType.Contains("System.Double"))
            {
                allowedChars = "0123456789,";
                typeName = "Double";
            }
            else if (desiredType.Contains("System.DateTime"))
            {
                allowedChars = "0123456789._";
                typeName = "DateTime";
            }

            // Under de-DE the comma is the decimal separator, which is why it is the only
            // separator allowed for Single and Double.
            CultureInfo culture = new CultureInfo("de-DE");
            string input = e.Value.ToString();
            short commaCount = 0;
            short position = 0;
            foreach (char current in input)
            {
                if (",".Equals(current.ToString()))
                {
                    commaCount++;
                }
                // After a second comma, commaCount stays above 1, so every later character also
                // lands here. Example, Double with "1,2,3": the second comma at position 3 forces
                // the stored-value fallback, and so does the final '3'.
                if (!allowedChars.Contains(current.ToString()) || 1 < commaCount)
                {
                    string cleaned = input.Replace(current.ToString(), string.Empty);
                    try
                    {
                        switch (typeName)
                        {
                            case "Int16":
                                e.Value = Convert.ToInt16(cleaned, culture);
                                field.Text = ((short)e.Value).ToString(culture);
                                break;
                            case "Int32":
                                e.Value = Convert.ToInt32(cleaned, culture);
                                field.Text = ((int)e.Value).ToString(culture);
                                break;
                            case "Single":
                                try
                                {
                                    // Removing the commas would silently change the magnitude, so
                                    // more than one comma forces the fallback to the stored value.
                                    if (1 < commaCount)
                                    {
                                        throw new FormatException();
                                    }
                                    e.Value = Convert.ToSingle(cleaned, culture);
                                }
                                catch
                                {
                                    // Restores the value currently held by the bound property, so
                                    // the field reverts instead of keeping bad input.
                                    e.Value = Convert.ToSingle(GetBoundValueText(field), culture);
                                }
                                field.Text = ((float)e.Value).ToString(culture);
                                break;
                            case "Double":
                                try
                                {
                                    if (1 < commaCount)
                                    {
                                        throw new FormatException();
                                    }
                                    e.Value = Convert.ToDouble(cleaned, culture);
                                }
                                catch
                                {
                                    e.Value = Convert.ToDouble(GetBoundValueText(field), culture);
                                }
                                field.Text = ((double)e.Value).ToString(culture);
                                break;
                            case "DateTime":
                                try
                                {
                                    e.Value = Convert.ToDateTime(cleaned, culture);
                                }
                                catch
                                {
                                    e.Value = Convert.ToDateTime(GetBoundValueText(field), culture);
                                }
                                field.Text = ((DateTime)e.Value).ToString(culture);
                                break;
                        }

                        // Puts the caret where the removed character was, so typing continues in
                        // place. A failed Select is ignored.
                        TextBox textBox = field as TextBox;
                        if (textBox != null)
                        {
                            try
                            {
                                textBox.Select(position, 0);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                        // Reached when the fallback fails as well, for example when
                        // GetBoundValueText throws on a null property value. The value is then
                        // cleared.
                        e.Value = null;
                        field.Text = string.Empty;
                    }
                }
                position++;
            }
        }

        /// <summary>
        /// Uses the first binding only and requires its DataSource to be a BindingSource. Reads the
        /// property named by the binding field on the current item through reflection and returns
        /// it as text.
        /// </summary>
        private static string GetBoundValueText(Control field)
        {
            Binding binding = field.DataBindings[0];
            object current = ((BindingSource)binding.DataSource).Current;
            return current.GetType().GetProperty(binding.BindingMemberInfo.BindingField).GetValue(current, null).ToString();
        }

        /// <summary>
        /// Copies the parent's size; without a parent nothing changes.
        /// </summary>
        internal void ResizeToParent()
        {
            if (this.Parent != null)
            {
                this.Size = this.Parent.Size;
            }
        }

        /// <summary>
        /// Handles a cleared field bound to a Nullable property, for example one whose type prints
        /// as "System.Nullable`1[System.Int32]". The null is written straight to the business
        /// object, including through non-public properties, because empty text would not convert to
        /// a value. ReadValue then refreshes the control from the source. Every exception is
        /// swallowed and e.Cancel is never set, so this handler never blocks focus from leaving.
        /// </summary>
        internal static void ctr_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Control control = (Control)sender;
                Binding binding = control.DataBindings[0];
                // Requires the binding's current item to be a BusinessObject; otherwise the cast
                // throws and the catch skips the handler.
                BusinessObject businessObject = (BusinessObject)binding.BindingManagerBase.Current;
                PropertyInfo property = businessObject.GetType().GetProperty(binding.BindingMemberInfo.BindingField, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                string propertyType = property.PropertyType.ToString();
                if (string.Empty.Equals(control.Text) && propertyType.Contains("System.Nullable`1[System."))
                {
                    property.SetValue(businessObject, null, null);
                }
                binding.ReadValue();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pages U2 through U9 share one layout: a fresh charts container, Befunde and Bewertung
        /// starting collapsed, and an expanded Signatur. U1, U3Sono and U10 hold only bound
        /// containers, all expanded.
        /// </summary>
        private void MoreInitalization(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            AddExpander(_tbU1,
                CreateBoundContainer("Schwangerschaft", true, new U1SchwangerschaftUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Geburt", true, new U1GeburtUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Signatur", true, new U1SignaturUC(pKinderuntersuchungsheft)));

            AddExpander(_tbU2,
                CreateChartsContainer(pKinderuntersuchungsheft),
                CreateBoundContainer("Befunde", false, new U2BefundeUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Bewertung", false, new U2BewertungUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Signatur", true, new U2SignaturUC(pKinderuntersuchungsheft)));

            AddExpander(_tbU3,
                CreateChartsContainer(pKinderuntersuchungsheft),
                CreateBoundContainer("Befunde", false, new U3BefundeUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Bewertung", false, new U3BewertungUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Signatur", true, new U3SignaturUC(pKinderuntersuchungsheft)));

            AddExpander(_tbU3Sono,
                CreateBoundContainer("Hüftsonographie-Screening", true, new U3HueftsonoUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Signatur", true, new U3HueftsonoSignatur(pKinderuntersuchungsheft)));

            AddExpander(_tbU4,
                CreateChartsContainer(pKinderuntersuchungsheft),
                CreateBoundContainer("Befunde", false, new U4BefundeUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Bewertung", false, new U4BewertungUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Signatur", true, new U4SignaturUC(pKinderuntersuchungsheft)));

            AddExpander(_tbU5,
                CreateChartsContainer(pKinderuntersuchungsheft),
                CreateBoundContainer("Befunde", false, new U5BefundeUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Bewertung", false, new U5BewertungUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Signatur", true, new U5SignaturUC(pKinderuntersuchungsheft)));

            AddExpander(_tbU6,
                CreateChartsContainer(pKinderuntersuchungsheft),
                CreateBoundContainer("Befunde", false, new U6BefundeUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Bewertung", false, new U6BewertungUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Signatur", true, new U6SignaturUC(pKinderuntersuchungsheft)));

            AddExpander(_tbU7,
                CreateChartsContainer(pKinderuntersuchungsheft),
                CreateBoundContainer("Befunde", false, new U7BefundeUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Bewertung", false, new U7BewertungUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Signatur", true, new U7SignaturUC(pKinderuntersuchungsheft)));

            AddExpander(_tbU8,
                CreateChartsContainer(pKinderuntersuchungsheft),
                CreateBoundContainer("Befunde", false, new U8BefundeUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Bewertung", false, new U8BewertungUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Signatur", true, new U8SignaturUC(pKinderuntersuchungsheft)));

            AddExpander(_tbU9,
                CreateChartsContainer(pKinderuntersuchungsheft),
                CreateBoundContainer("Befunde", false, new U9BefundeUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Bewertung", false, new U9BewertungUC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Signatur", true, new U9SignaturUC(pKinderuntersuchungsheft)));

            AddExpander(_tbU10,
                CreateBoundContainer("U10/J1", true, new U10J1UC(pKinderuntersuchungsheft)),
                CreateBoundContainer("Signatur", true, new U10J1Signatur(pKinderuntersuchungsheft)));
        }

        /// <summary>
        /// Bindings and handlers are wired before the control goes into its container.
        /// </summary>
        private static ExpanderContainer CreateBoundContainer(string title, bool expanded, Control content)
        {
            InitDataBindUpdateMode(content);
            return CreateContainer(title, expanded, content);
        }

        /// <summary>
        /// A new GrafikenUC is built per call, so no two tab pages share a charts control. It gets
        /// docking and width but no binding wiring.
        /// </summary>
        private static ExpanderContainer CreateChartsContainer(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            Control charts = new GrafikenUC(pKinderuntersuchungsheft);
            InitDockStyleAndSize(charts);
            return CreateContainer("Grafiken", true, charts);
        }

        private static ExpanderContainer CreateContainer(string title, bool expanded, Control content)
        {
            return new ExpanderContainer(title, expanded, SystemColors.InactiveCaption, content, (ICollection<ExpanderContainer>)null);
        }

        /// <summary>
        /// Containers appear in the order passed, and the Expander fills the page.
        /// </summary>
        private static void AddExpander(TabPage page, params ExpanderContainer[] containers)
        {
            Expander expander = new Expander(containers);
            expander.Dock = DockStyle.Fill;
            page.Controls.Add(expander);
        }

        /// <summary>
        /// Collects every descendant of the control, but not the control itself. Each binding
        /// writes to the source on every property change instead of on validation. ComboBox and
        /// CheckBox controls get no handlers. Other bound controls get ctr_Validating. TextBox,
        /// DateTimePicker and UltraDateTimeEditor also get TextBox_Parse, but only on their first
        /// binding.
        /// </summary>
        private static void InitDataBindUpdateMode(Control parentControl)
        {
            InitDockStyleAndSize(parentControl);
            ArrayList controls = new ArrayList();
            AddChildControls(parentControl, controls);
            foreach (Control control in controls)
            {
                if (control.DataBindings.Count > 0)
                {
                    foreach (Binding binding in control.DataBindings)
                    {
                        binding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
                    }
                    if (!(control is ComboBox) && !(control is CheckBox))
                    {
                        control.Validating += ctr_Validating;
                        if (control is TextBox || control is DateTimePicker || control is UltraDateTimeEditor)
                        {
                            control.DataBindings[0].Parse += TextBox_Parse;
                        }
                    }
                }
            }
        }

        private static void InitDockStyleAndSize(Control parentControl)
        {
            // GrafikenUC and any type whose name contains "BefundeUC" keep their first child's own
            // docking; all others have that child fill the control.
            if (parentControl.Controls[0] != null && !(parentControl is GrafikenUC) && !parentControl.GetType().ToString().Contains("BefundeUC"))
            {
                parentControl.Controls[0].Dock = DockStyle.Fill;
            }
            // The width is fixed at 780 for every wrapped control.
            parentControl.Width = 780;
        }

        /// <summary>
        /// Each level's children are added as a batch before descending. Example: a parent with
        /// children A (which holds A1) and B yields A, B, A1.
        /// </summary>
        private static void AddChildControls(Control parentCtr, ArrayList list)
        {
            if (parentCtr.HasChildren)
            {
                list.AddRange(parentCtr.Controls);
                foreach (Control child in parentCtr.Controls)
                {
                    AddChildControls(child, list);
                }
            }
        }
    }
}
