using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    /// <summary>
    /// Edits the values of the guide value statistic (RGV) of a care provider: the practice's own
    /// guide value, the member counts and age group values, and whether BTM and SSB prescriptions
    /// count. The care provider, cost center and quarter stay as they are. OK writes the values.
    /// </summary>
    public class RGVOptionsDialog : Form
    {
        private static readonly string[] _Fixed = { "CareProviderId", "CostCenterId", "QuarterIndex" };
        private readonly RGVStatisticOptions _Options;
        private readonly Dictionary<PropertyInfo, Control> _Editors = new Dictionary<PropertyInfo, Control>();

        public RGVOptionsDialog(RGVStatisticOptions options)
        {
            _Options = options;
            Text = "Richtgrößen-Einstellungen";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            AutoScroll = true;

            int top = 12;
            foreach (PropertyInfo property in typeof(RGVStatisticOptions).GetProperties())
            {
                if (!property.CanWrite || Array.IndexOf(_Fixed, property.Name) >= 0)
                    continue;
                Control editor;
                if (property.PropertyType == typeof(bool))
                    editor = new CheckBox { Checked = (bool)property.GetValue(options, null) };
                else
                {
                    bool isDecimal = property.PropertyType == typeof(decimal);
                    editor = new NumericUpDown
                    {
                        Maximum = 1000000000,
                        DecimalPlaces = isDecimal ? 2 : 0,
                        Value = Convert.ToDecimal(property.GetValue(options, null)),
                    };
                }
                Label label = new Label { Text = property.Name, AutoSize = false };
                label.SetBounds(12, top + 3, 200, 20);
                editor.SetBounds(220, top, 140, 22);
                Controls.Add(label);
                Controls.Add(editor);
                _Editors.Add(property, editor);
                top += 28;
            }

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(178, top + 8, 88, 26);
            ok.Click += (s, e) => WriteValues();
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(272, top + 8, 88, 26);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(372, Math.Min(top + 46, 640));
        }

        /// <summary>The options with the values entered.</summary>
        public RGVStatisticOptions Options
        {
            get { return _Options; }
        }

        private void WriteValues()
        {
            foreach (KeyValuePair<PropertyInfo, Control> pair in _Editors)
            {
                object value = pair.Value is CheckBox
                    ? (object)((CheckBox)pair.Value).Checked
                    : Convert.ChangeType(((NumericUpDown)pair.Value).Value, pair.Key.PropertyType);
                pair.Key.SetValue(_Options, value, null);
            }
        }
    }
}
