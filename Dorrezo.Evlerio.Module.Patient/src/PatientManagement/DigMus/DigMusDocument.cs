using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using LegacyPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;

// ReSharper disable once CheckNamespace
namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.DigMus
{
    /// <summary>
    /// The DiG/MuS overview of one cost center (the ribbon's DiG/MuS button opens it, at most one
    /// is open): the digital forms (eAU, eRezept, eArztbrief) of the last quarters with their state.
    /// </summary>
    public class DigMusDocument : Document
    {
        /// <summary>The child window key the overview opens under.</summary>
        public const string DocumentKey = "Dorrezo.Evlerio.Module.Patient.DigMus";

        private readonly CostCenterBase _CostCenter;

        public DigMusDocument(CostCenterBase costCenter)
        {
            _CostCenter = costCenter;
        }

        /// <summary>The cost center whose forms the overview lists.</summary>
        public CostCenterBase CostCenter
        {
            get { return _CostCenter; }
        }

        public override string DocumentId
        {
            get { return DocumentKey; }
        }

        public override string Title
        {
            get { return _CostCenter == null ? SR.RibbonDigFor : string.Format("{0} {1}", SR.RibbonDigFor, _CostCenter.Name); }
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            childWindow.AddSubView(DocumentKey, new DigMusView(this), SR.RibbonDigFor);
        }
    }

    /// <summary>
    /// The overview's list: one row a digital form, read from the patient service (DigMusGetList)
    /// each time the view is shown.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class DigMusView : SubView
    {
        private readonly DigMusDocument _Document;
        private readonly ListView _List = new ListView();

        public DigMusView(DigMusDocument document)
        {
            _Document = document;
            _List.View = View.Details;
            _List.FullRowSelect = true;
            _List.GridLines = true;
            _List.Dock = DockStyle.Fill;
            _List.Columns.Add("Erstellt", 120);
            _List.Columns.Add("Patient", 200);
            _List.Columns.Add("Dokument", 80);
            _List.Columns.Add("Text", 260);
            _List.Columns.Add("Signiert", 120);
            _List.Columns.Add("Versendet", 120);
            _List.Columns.Add("Gedruckt", 120);
            Controls.Add(_List);
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            FillList();
        }

        /// <summary>The forms of the cost center from the start of the quarter a year back on.</summary>
        private void FillList()
        {
            if (_Document.CostCenter == null)
                return;

            DateTime today = DateTime.Today;
            DigMusRequest request = new DigMusRequest(_Document.CostCenter.ID)
            {
                StartDate = new DateTime(today.Year - 1, (today.Month - 1) / 3 * 3 + 1, 1),
                MaxDate = today.AddDays(1).AddTicks(-1),
            };

            DigMusResult result;
            try
            {
                using (LegacyPatientManagementService service = Dorrezo.Common.Services.ServiceManager.GetService<LegacyPatientManagementService>())
                {
                    result = service.DigMusGetList(request);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
                return;
            }

            _List.BeginUpdate();
            try
            {
                _List.Items.Clear();
                foreach (DigMusRow row in result == null ? new List<DigMusRow>() : result.Rows)
                {
                    _List.Items.Add(new ListViewItem(new[]
                    {
                        row.Created.ToString("g"),
                        row.Patient == null ? string.Empty : row.Patient.TitleFullName,
                        row.DocumentType.ToString(),
                        row.TextShort,
                        row.IsSigned ? row.Signed.ToString("g") : string.Empty,
                        row.IsSent ? row.Sent.ToString("g") : string.Empty,
                        row.IsPrinted ? row.Printed.ToString("g") : string.Empty,
                    }) { Tag = row, ForeColor = row.IsDeleted ? Color.Gray : SystemColors.WindowText });
                }
            }
            finally
            {
                _List.EndUpdate();
            }
        }
    }
}
