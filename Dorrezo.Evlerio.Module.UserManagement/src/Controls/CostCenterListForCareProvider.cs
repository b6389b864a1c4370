using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
    /// <summary>
    /// Cost-centre list of a care provider: a row is checked for an accounting kind when the cost
    /// centre accounts the care provider under it (AbrechnungsInfo); ApplyChanges creates and
    /// deletes those.
    /// </summary>
    [ToolboxItem(false)]
    public class CostCenterListForCareProvider : CostCenterListBaseControl
    {
        private static readonly AccountingMode[] _Modes = { AccountingMode.Gesetzlich, AccountingMode.Privat, AccountingMode.IV, AccountingMode.BG };
        private static readonly string[] _Columns = { ColGesetzlich, ColPrivat, ColIV, ColBG };

        public CostCenterListForCareProvider()
        {
            lblCostCenter.Text = "Betriebsstätten des Leistungserbringers";
        }

        /// <summary>The care provider ApplyChanges writes the accounting relations for.</summary>
        public CareProvider CareProviderForCostCenterList { get; set; }

        internal void SetCareProvider(CareProvider careProvider)
        {
            CareProviderForCostCenterList = careProvider;
            FillRows(delegate(CostCenter cc)
            {
                if (careProvider == null)
                    return null;
                bool[] r = new bool[5];
                for (int i = 0; i < _Modes.Length; i++)
                {
                    r[i + 1] = cc.GetAbrechnungsInfo(careProvider, _Modes[i]) != null;
                    r[0] |= r[i + 1];
                }
                return r;
            });
        }

        internal override void ApplyChanges()
        {
            CareProvider cp = CareProviderForCostCenterList;
            if (cp == null)
                return;
            foreach (DataGridViewRow row in dataGridCostCenters.Rows)
            {
                CostCenter cc = (CostCenter)row.Tag;
                bool chosen = IsChecked(row, ColChoice);
                for (int i = 0; i < _Modes.Length; i++)
                {
                    AbrechnungsInfo info = cc.GetAbrechnungsInfo(cp, _Modes[i]);
                    bool wanted = chosen && IsChecked(row, _Columns[i]);
                    if (wanted && info == null)
                    {
                        AbrechnungsInfoData data = AbrechnungsInfoData.Default;
                        data.AbrechnungsArt = _Modes[i];
                        data.CareProviderID = cp.ID;
                        data.CostCenterID = cc.ID;
                        cc.CreateAbrechnungsInfo(data);
                    }
                    else if (!wanted && info != null)
                    {
                        cc.DeleteAbrechnungsInfo(info.Data);
                    }
                }
            }
        }
    }
}
