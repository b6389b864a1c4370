using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Win;
using Diagnosis = Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    /// <summary>
    /// Details of the chosen diagnosis where the patient's contract includes the Morbi-RSA catalogue
    /// (the search window's ShowMorbi): the Morbi-RSA groups (DXG, HMG, KRH, hierarchy) the ICD code
    /// belongs to, with their descriptions, or that it belongs to none.
    /// </summary>
    [ToolboxItem(false)]
    public class DiagnosesSearchResultDetailsControlCatalog : SearchResultDetailsControl
    {
        private readonly TextBox _Details = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        public DiagnosesSearchResultDetailsControlCatalog()
        {
            panelSearchResultDetails.Controls.Add(_Details);
        }

        protected internal override void OnSelectedSearchResultChanged(object sender, SelectedSearchResultChangedEventArgs e)
        {
            base.OnSelectedSearchResultChanged(sender, e);
            object tag = e == null || e.SelectedSearchResultNode == null ? null : e.SelectedSearchResultNode.Tag;
            string code = tag is Diagnosis ? ((Diagnosis)tag).FK6001
                : tag is ScheinDiagnosis && ((ScheinDiagnosis)tag).CustomDiagnosis != null && ((ScheinDiagnosis)tag).CustomDiagnosis.Diagnosis != null
                    ? ((ScheinDiagnosis)tag).CustomDiagnosis.Diagnosis.FK6001
                : tag is PermanentDiagnosis ? ((PermanentDiagnosis)tag).FK3673 : null;
            DiagnosesSearchWindow window = SearchChildWindow == null ? null : SearchChildWindow.SearchWindow as DiagnosesSearchWindow;
            _Details.Text = string.IsNullOrEmpty(code) || window == null || window.MorbiRSA == null ? string.Empty : Describe(window.MorbiRSA, code);
        }

        protected internal override void Clear()
        {
            base.Clear();
            _Details.Text = string.Empty;
        }

        private static string Describe(MorbiRSAContainer morbi, string code)
        {
            List<MorbiRSADiagnosis> found = morbi.FindDiagnosis(code);
            if (found == null || found.Count == 0)
                return string.Format("{0}: keine Morbi-RSA-relevante Diagnose", code);

            StringBuilder text = new StringBuilder(string.Format("{0}: Morbi-RSA-relevant", code));
            foreach (MorbiRSADiagnosis diagnosis in found)
            {
                text.AppendLine();
                if (diagnosis.AgeFrom > 0 || diagnosis.AgeUntil > 0)
                    text.AppendLine(string.Format("Alter {0} bis {1}", diagnosis.AgeFrom, diagnosis.AgeUntil));
                if (diagnosis.Chronic)
                    text.AppendLine("chronisch");
                AppendGroup(text, morbi, MorbiRSAGroupType.DXG, diagnosis.DXG);
                AppendGroup(text, morbi, MorbiRSAGroupType.HMG, diagnosis.HMG);
                AppendGroup(text, morbi, MorbiRSAGroupType.KRH, diagnosis.KRH);
                AppendGroup(text, morbi, MorbiRSAGroupType.Hierarchy, diagnosis.Hierarchy);
            }
            return text.ToString();
        }

        private static void AppendGroup(StringBuilder text, MorbiRSAContainer morbi, MorbiRSAGroupType type, string groupCode)
        {
            if (string.IsNullOrEmpty(groupCode))
                return;
            MorbiRSAGroup group = morbi.FindGroupBy(type, groupCode);
            text.AppendLine(string.Format("{0} {1}: {2}", type, groupCode, group == null ? string.Empty : group.Description));
        }
    }
}
