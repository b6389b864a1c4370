using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient.PD.Controls;

namespace Dorrezo.Evlerio.Module.Patient.PD
{
    /// <summary>
    /// The catalog of patient-based documentation texts (PD) of the cost center: the texts on the
    /// left, the chosen one in the PD editor on the right; new, save and delete below.
    /// </summary>
    [ToolboxItem(false)]
    internal class PDManagementView : SubView
    {
        private ListBox _List;
        private ctlPD _Editor;
        private Button _BtnNew;
        private Button _BtnSave;
        private Button _BtnDelete;
        private TextData _Current;

        public PDManagementView()
        {
            InitializeComponent();
        }

        public static string DefaultSubViewKey
        {
            get { return "PDManagementView"; }
        }

        private IHausarztPlusService HpService
        {
            get { return ServiceManager.GetService<IHausarztPlusService>(); }
        }

        private long CostCenterId
        {
            get { return ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID; }
        }

        public void InitializeControls()
        {
            LoadTexts();
        }

        private void LoadTexts()
        {
            TextDataRequest request = new TextDataRequest();
            request.CostCenterId = CostCenterId;
            request.SearchFor = string.Empty;
            request.WithData = true;
            request.TextType = TextType.PatientText;
            request.TextRegion = TextRegion.Catalog;
            _List.Items.Clear();
            List<TextData> texts = HpService.GetTextDataList(request);
            if (texts != null)
            {
                foreach (TextData text in texts)
                {
                    if (!text.Deleted)
                        _List.Items.Add(text);
                }
            }
            _List.DisplayMember = "Short";
            Show(null);
        }

        private void Show(TextData text)
        {
            _Current = text;
            _Editor.Short = text == null ? string.Empty : text.Short;
            _Editor.Description = text == null ? string.Empty : text.Description;
            _Editor.FreeText = text == null ? string.Empty : text.Data ?? string.Empty;
            _BtnDelete.Enabled = text != null;
        }

        private void ListSelectedIndexChanged(object sender, EventArgs e)
        {
            Show(_List.SelectedItem as TextData);
        }

        private void BtnNewClick(object sender, EventArgs e)
        {
            _List.ClearSelected();
            Show(null);
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_Editor.Short))
                return;
            TextData text = _Current ?? new TextData();
            text.CostCenterId = CostCenterId;
            text.Short = _Editor.Short;
            text.Description = _Editor.Description;
            text.Data = _Editor.FreeText;
            HpService.TextDataToDB(text);
            LoadTexts();
        }

        private void BtnDeleteClick(object sender, EventArgs e)
        {
            if (_Current == null)
                return;
            _Current.Deleted = true;
            HpService.TextDataToDB(_Current);
            LoadTexts();
        }

        private void InitializeComponent()
        {
            this._List = new ListBox();
            this._Editor = new ctlPD();
            this._BtnNew = new Button();
            this._BtnSave = new Button();
            this._BtnDelete = new Button();
            Panel buttons = new Panel();
            this.SuspendLayout();
            this._List.Dock = DockStyle.Left;
            this._List.Width = 220;
            this._List.SelectedIndexChanged += new EventHandler(this.ListSelectedIndexChanged);
            this._Editor.Dock = DockStyle.Fill;
            this._BtnNew.Text = "Neu";
            this._BtnNew.Location = new Point(6, 6);
            this._BtnNew.Click += new EventHandler(this.BtnNewClick);
            this._BtnSave.Text = "Speichern";
            this._BtnSave.Location = new Point(90, 6);
            this._BtnSave.Click += new EventHandler(this.BtnSaveClick);
            this._BtnDelete.Text = "Löschen";
            this._BtnDelete.Location = new Point(174, 6);
            this._BtnDelete.Click += new EventHandler(this.BtnDeleteClick);
            buttons.Controls.Add(this._BtnNew);
            buttons.Controls.Add(this._BtnSave);
            buttons.Controls.Add(this._BtnDelete);
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            this.Controls.Add(this._Editor);
            this.Controls.Add(this._List);
            this.Controls.Add(buttons);
            this.Name = "PDManagementView";
            this.ResumeLayout(false);
        }
    }
}
