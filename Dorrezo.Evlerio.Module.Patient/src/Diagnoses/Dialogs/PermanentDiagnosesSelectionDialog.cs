using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    /// <summary>
    /// Lets the user choose which of the patient's permanent diagnoses a new schein takes (all are
    /// checked at first); Result holds the checked ones.
    /// </summary>
    public class PermanentDiagnosesSelectionDialog : Form
    {
        private readonly CheckedListBox _List = new CheckedListBox();

        public PermanentDiagnosesSelectionDialog(List<PermanentDiagnosis> permanentDiagnoses)
        {
            Text = "Dauerdiagnosen übernehmen";
            ClientSize = new Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            _List.CheckOnClick = true;
            _List.SetBounds(12, 12, 536, 300);
            _List.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            foreach (PermanentDiagnosis diagnosis in permanentDiagnoses ?? new List<PermanentDiagnosis>())
                _List.Items.Add(new Item(diagnosis), true);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            ok.SetBounds(366, 322, 88, 26);
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            cancel.SetBounds(460, 322, 88, 26);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { _List, ok, cancel });
        }

        /// <summary>The checked permanent diagnoses.</summary>
        public List<PermanentDiagnosis> Result
        {
            get { return _List.CheckedItems.Cast<Item>().Select(item => item.Diagnosis).ToList(); }
        }

        /// <summary>A list entry: the code, its certainty and the diagnosis text.</summary>
        private sealed class Item
        {
            internal Item(PermanentDiagnosis diagnosis) { Diagnosis = diagnosis; }
            internal PermanentDiagnosis Diagnosis { get; private set; }
            public override string ToString()
            {
                CustomDiagnosis custom = Diagnosis.CustomDiagnosis;
                string text = custom == null ? string.Empty : custom.CustomText;
                return string.Format("{0} {1}  {2}", Diagnosis.FK3673, Diagnosis.FK3674.GetDisplayText(), text).Trim();
            }
        }
    }
}
