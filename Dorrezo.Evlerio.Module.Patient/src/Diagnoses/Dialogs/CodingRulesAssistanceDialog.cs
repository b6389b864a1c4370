using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Diagnoses.KRW;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    /// <summary>
    /// Shows one KBV coding rule (Kodierregel) that the entered diagnosis hit: its description, hint
    /// and proposal, and the codes its correction names. OK returns the chosen steps in Result
    /// (the entered diagnosis unchanged where no code is chosen, or where the correction adds codes);
    /// Cancel (back to changing the diagnosis) sets CancelRules. HideRule asks not to show the rule
    /// again this quarter.
    /// </summary>
    public class CodingRulesAssistanceDialog : DialogBase
    {
        private readonly CustomDiagnosis _Diagnosis;
        private readonly string _Action;
        private readonly bool _IsPermanent;
        private readonly TextBox _TbRule = new TextBox();
        private readonly CheckedListBox _ClbCodes = new CheckedListBox();
        private readonly CheckBox _CbHideRule = new CheckBox();

        public CodingRulesAssistanceDialog(CustomDiagnosis diagnosis, kodierregel rule, List<ScheinDiagnosis> scheinDiagnoses,
            List<PermanentScheinDiagnosis> permanentDiagnoses, bool oneOfSeveral, bool isPermanent)
        {
            _Diagnosis = diagnosis;
            _IsPermanent = isPermanent;
            Result = new List<KRWDoAction>();
            // Closed without OK (Cancel or Escape) counts as cancelled.
            CancelRules = true;
            Text = "Kodierregel";

            korrektur correction = rule != null && rule.fehlerbehandlung != null ? rule.fehlerbehandlung.korrektur : null;
            _Action = correction != null && correction.regel != null && correction.regel.V != regelV.leer ? correction.regel.V.ToString() : string.Empty;

            StringBuilder text = new StringBuilder();
            text.AppendLine("Diagnose: " + diagnosis.FK6001);
            if (rule != null && rule.beschreibung != null)
                text.AppendLine(rule.beschreibung.V);
            if (rule != null && rule.fehlerbehandlung != null && rule.fehlerbehandlung.hinweis != null)
                text.AppendLine("Hinweis: " + rule.fehlerbehandlung.hinweis.V);
            if (rule != null && rule.fehlerbehandlung != null && rule.fehlerbehandlung.vorschlag != null)
                text.AppendLine("Vorschlag: " + rule.fehlerbehandlung.vorschlag.V);
            text.AppendLine("Diagnosen am Schein: " + ((scheinDiagnoses != null ? scheinDiagnoses.Count : 0) + (permanentDiagnoses != null ? permanentDiagnoses.Count : 0)));
            _TbRule.Text = text.ToString();
            _TbRule.Multiline = true;
            _TbRule.ReadOnly = true;
            _TbRule.ScrollBars = ScrollBars.Vertical;
            _TbRule.Dock = DockStyle.Top;
            _TbRule.Height = 140;

            if (correction != null && correction.value_liste != null && correction.value_liste.value != null)
            {
                foreach (value_typ value in correction.value_liste.value)
                {
                    if (value != null && !string.IsNullOrEmpty(value.V))
                        _ClbCodes.Items.Add(value.V);
                }
            }
            _ClbCodes.CheckOnClick = true;
            _ClbCodes.Dock = DockStyle.Fill;

            _CbHideRule.Text = "Regel in diesem Quartal nicht mehr anzeigen";
            _CbHideRule.Dock = DockStyle.Bottom;

            ContentPanel.Controls.Add(_ClbCodes);
            ContentPanel.Controls.Add(_TbRule);
            ContentPanel.Controls.Add(_CbHideRule);
            OkBtn.Text = "OK";
            CancelBtn.Text = oneOfSeveral ? "Alle Regeln abbrechen" : "Ändern";
            ClientSize = new System.Drawing.Size(480, 360);
        }

        /// <summary>The steps to take on the diagnoses after OK.</summary>
        public List<KRWDoAction> Result { get; private set; }

        /// <summary>Set when the dialog was cancelled: the diagnosis is changed and no rule applies.</summary>
        public bool CancelRules { get; private set; }

        /// <summary>Whether the rule is not to be shown again this quarter.</summary>
        public bool HideRule
        {
            get { return _CbHideRule.Checked; }
        }

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            Result.Clear();
            // The entered diagnosis stays unless a chosen code replaces it or the rule deletes it.
            bool keep = _ClbCodes.CheckedItems.Count == 0 || _Action == regelV.ADD.ToString() || _Action.Length == 0;
            if (keep)
                Result.Add(new KRWDoAction(_Diagnosis.FK6001, _Diagnosis.FK6003, string.Empty, _Diagnosis.CustomId, _IsPermanent));
            foreach (object code in _ClbCodes.CheckedItems)
                Result.Add(new KRWDoAction(code.ToString(), _Diagnosis.FK6003, _Action, _Diagnosis.CustomId, _IsPermanent));
            CancelRules = false;
        }

        protected override void OnCancelButtonClick(EventArgs e)
        {
            Result.Clear();
            CancelRules = true;
        }
    }
}
