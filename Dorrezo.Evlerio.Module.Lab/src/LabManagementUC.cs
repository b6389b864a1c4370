using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Security;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace Dorrezo.Evlerio.Module.Lab
{
    /// <summary>
    /// User Control for Lab Mangement
    /// </summary>
    [ToolboxItem(false)]
    public partial class LabManagementUC : BaseLabControl
    {
        /// <summary>
        /// The LabHelper instance is shared and obtained through GetInstance.
        /// </summary>
        private LabHelper _LabHelper = LabHelper.GetInstance();

        /// <summary>
        /// Document for this control
        /// </summary>
        private LabManagementDocument _Document;


        /// <summary>
        /// Anzahl Rows in tlpTestIdents standardmäßig angezeigt werden. Soll mehr angezeigt werden kann diese gescrollt werden. Des Weiteren blendet
        /// dann der Add-Button aus.        
        /// </summary>
        private const int _TestIdentRowCount = 20;

        /// <summary>
        /// Gibt an ob das Programm diesen Wert gesetzt hat oder es durch eine Änderung geschah
        /// </summary>
        private bool _SetByPrg;

        /// <summary>
        /// First initialization
        /// </summary>
        public LabManagementUC()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// More initialization, give the document to the control
        /// </summary>        
        internal override void MoreInitialization()
        {
            // Raised before anything is bound, so that the Checked value the binding writes into
            // cbInternal does not run cbInternal_CheckedChanged and clear the test identifiers. It
            // must stay set until the last step below.
            _SetByPrg = true;

            base.MoreInitialization();

            //retrieve and cast document
            this._Document = Document as LabManagementDocument;

            //SearchButton for choose directory            
            _btnSearchDirectory.Image = SR.folderopen;

            //set datasource and display member for combobox with lab type
            SetDataSourceForLabType();

            //set datasource and display member for combobox with lab list
            SetBindingSource();

            //Mandantenverknüpfung
            _ulRemark.Text = SR.MandantenVerknuepfungHinweis;

            //cooperation with cost centers
            CreateCooperations();

            //InitTestIdents
            InitTestIdents();

            EnableDisableControls();

            //register events for the controls
            RegisterEvents();

            //init combobox
            InitCombobox();
            // Only from here on do changes to cbInternal count as user actions.
            _SetByPrg = false;
        }

        /// <summary>
        /// Enables or Disables controls depending on the display mode
        /// </summary>
        public void EnableDisableControls()
        {
            // Flags the document while controls are being switched, so that
            // tlpTestIdents_Validating, which can fire as focus moves, does not prune test
            // identifiers. Every path through this method must reach the reset at the end.
            _Document.ChangedByPrg = true;

            switch (_Document.CurrentDisplayMode)
            {
                // Read mode is the only mode in which a different lab can be picked. Edit locks
                // the lab list, and New leaves its enabled state to InitCombobox.
                case LabHelper.DisplayMode.Read:
                    _cbLaboratory.Enabled = true;
                    _gbLabData.Enabled = false;
                    _gbTestIdents.Enabled = false;
                    foreach (var uc in _pnCooperation.Controls)
                    {
                        ((Control)uc).Enabled = false;
                    }
                    break;
                case LabHelper.DisplayMode.New:
                    _gbLabData.Enabled = true;
                    // Test identifiers can only be edited for internal labs, in both New and Edit
                    // mode.
                    _gbTestIdents.Enabled = cbInternal.Checked;
                    foreach (var uc in _pnCooperation.Controls)
                    {
                        ((Control)uc).Enabled = true;
                    }
                    break;
                case LabHelper.DisplayMode.Edit:
                    _cbLaboratory.Enabled = false;
                    _gbLabData.Enabled = true;
                    _gbTestIdents.Enabled = cbInternal.Checked;
                    foreach (var uc in _pnCooperation.Controls)
                    {
                        ((Control)uc).Enabled = true;
                    }
                    break;
            }

            _gbCooperation.HeaderAppearance.ResetForeColor();
            if (_Document.CurrentDisplayMode == LabHelper.DisplayMode.Read)
            {
                // Read mode greys the cooperation header by hand, because its elements are
                // disabled one by one rather than through the group box.
                _gbCooperation.HeaderAppearance.ForeColor = Color.FromArgb(173, 170, 156);
            }

            _Document.ChangedByPrg = false;
        }

        /// <summary>
        /// Cares about switching states necassary updating the visual control
        /// </summary>
        public override void Refresh()
        {
            // The display mode may have changed since the last call, so the enabled states, the
            // lab list and the test identifier rows are rebuilt in that order.
            base.Refresh();
            // enable / disable controls depending on DisplayMode
            EnableDisableControls();
            //order again 
            InitCombobox();

            //for safety always try to init test idents
            InitTestIdents();
        }

        /// <summary>
        /// Register events
        /// </summary>
        internal override void RegisterEvents()
        {
            // Must stay paired with DeRegisterEvents, or a disposed control would keep reacting to
            // lab changes.
            _Document.LaboratoryChanged += OnLabChanged;
        }

        /// <summary>
        /// Deregister events
        /// </summary>
        internal override void DeRegisterEvents()
        {
            _Document.LaboratoryChanged -= OnLabChanged;
        }

        /// <summary>
        /// Creates one cooperation element per cost center        
        /// </summary>
        private void CreateCooperations()
        {
            // first delete all controls that are already in it
            foreach (Control item in _pnCooperation.Controls.Cast<Control>().ToList())
            {
                if (item is CooperationElementUC) { _pnCooperation.Controls.Remove(item); item.Dispose(); }
            }

            //Initial position for the first cooperationelement in the box
            var left = 17;
            // Starts below _ulRemark, which sits at top 18 with a height of 21. Each row is 35
            // pixels lower than the one before, so the third cost centre is placed at 55 + 2*35 =
            // 125.
            var top = 55;

            //for each cost center create a CooperationElement
            foreach (CostCenter costCenter in World.Instance.CurrentUser.CostCenters)
            {
                LabCostCenterCooperation coop =
                    this._LabHelper.FindExistingCooperation(costCenter.ID, this._Document.Laboratory);

                // A cost centre that has no cooperation yet gets an unsaved one with a null id, so
                // every cost centre of the current user shows exactly one row.
                if (coop == null)
                {
                    //create new cooperation
                    coop = new LabCostCenterCooperation(null, this._Document.Laboratory.LabID, costCenter.ID, false, string.Empty);
                }

                var coopElementNew = new CooperationElementUC(coop, this._Document.Laboratory, costCenter.Name);

                this._pnCooperation.Controls.Add(coopElementNew);
                coopElementNew.Location = new Point(left, top);
                // Keeps each element above other controls in the panel that overlap it.
                coopElementNew.BringToFront();

                //set next top position
                top += 35;
            }
        }


        /// <summary>
        /// Inits combobox with Labs
        /// </summary>
        private void InitCombobox()
        {
            // clear datasource
            this._cbLaboratory.Items.Clear();

            //set empty entry for new lab
            _cbLaboratory.DataSource = null;

            //fill combobox with labs from lablist
            if (_Document.LabList.Count > 0 && _Document.CurrentDisplayMode != LabHelper.DisplayMode.New)
            {
                // Display and value members must be set before Value, so that the current lab is
                // selected by its LabID.
                _cbLaboratory.DataSource = _Document.LabList;
                _cbLaboratory.DisplayMember = "Name";
                _cbLaboratory.ValueMember = "LabID";

                //select current lab
                if (_Document.Laboratory.LabID.HasValue) { this._cbLaboratory.Value = _Document.Laboratory.LabID; }
            }
            else
            {
                //create empty item
                _cbLaboratory.DataSource = null;

                // In New mode, or when there are no labs, the list shows only a single placeholder
                // entry and is disabled, so no existing lab can be loaded by accident.
                _cbLaboratory.Items.Add(SR.CbItemNewLaboratory);
                _cbLaboratory.SelectedItem = _cbLaboratory.Items[0];
                _cbLaboratory.Enabled = false;
            }

        }

        /// <summary>
        /// Inits grid with test idents for selected Laboratory
        /// </summary>
        public void InitTestIdents()
        {
            // Clear
            ClearAllTestIdentRows();
            // set flag
            var isNotValidTI = false;
            // Stored test identifiers are shown only for internal labs that have at least one of
            // them. Every other lab ends up with just the blank row added below.
            if (_Document != null && _Document.Laboratory != null && _Document.Laboratory.Internal
                 && _Document.Laboratory.TestIdents != null && _Document.Laboratory.TestIdents.Count > 0)
            {
                foreach (TestIdent ti in _Document.Laboratory.TestIdents)
                {
                    this.AddTestIdentRow(ti);
                    if (!ti.IsValid)
                    {
                        // es gibt ein Testidente der nicht valid ist
                        isNotValidTI = true;
                    }
                }
            }

            // If any loaded identifier is invalid, no blank row is appended. A blank row is only
            // added when every shown identifier is valid, or when none were shown.
            if (!isNotValidTI)
            {
                // für jeden Lab muss es immer einen Testident geben. Solange der nicht opriginal von Db geladen wurde
                AddTestIdentRow();
            }
        }

        /// <summary>
        /// Sets datasource and display member for combobox with public laboratories list
        /// </summary>
        private void SetDataSourceForLabType()
        {
            // first clear items from combobox
            _cbLabType.Items.Clear();

            //Datasource and displaymember are not used due to multiple translations
            //instead items are added manually, this is not nice but works well for now
            _cbLabType.Items.Add(LabType.None, SR.CbItemSelectLabType);
            // The entries are keyed by LabType, so _cbLabType.Value can be cast straight back to
            // LabType on selection.
            _cbLabType.Items.Add(LabType.Facharzt, "Facharzt");
            _cbLabType.Items.Add(LabType.Laborgemeinschaft, "Laborgemeinschaft");
            _cbLabType.Items.Add(LabType.SonstigeEinsendepraxis, "Sonstige Einsendepraxis");
        }


        /// <summary>
        /// Sets the bindingsource to lab and the datasource to simple Labtypes
        /// </summary>
        private void SetBindingSource()
        {
            //labconfig is the current lab or new lab
            _bsLaboratory.DataSource = _Document.Laboratory;

            // Set selected value  explicitly to laboratory labtype
            this._cbLabType.Value = _Document.Laboratory.LabType;
        }




        /// <summary>
        /// Label text color logic
        /// </summary>
        private void SetLabelsOfMandatoryFieldsRed()
        {
            //reset label color
            _ulLabName.ForeColor = _tbLabName.Text.Trim() == string.Empty ? Color.Red : Color.Black;
            // LabType.None is the "select a type" placeholder and counts as missing, just like
            // having no selection.
            _ulLabType.ForeColor = _cbLabType.SelectedItem != null && _cbLabType.Value.ToString() !=
                                   LabType.None.ToString()
                                       ? Color.Black
                                       : Color.Red;
            _ulLabShortKey.ForeColor = _tbLabShortKey.Text.Trim() == string.Empty ? Color.Red : Color.Black;
            _ulLabStreet.ForeColor = _tbLabStreet.Text.Trim() == string.Empty ? Color.Red : Color.Black;
            _ulLabHouseNr.ForeColor = _tbLabHouseNr.Text.Trim() == string.Empty ? Color.Red : Color.Black;
            _ulLabPostalCode.ForeColor = _tbLabPostalCode.Text.Trim() == string.Empty ? Color.Red : Color.Black;
            _ulLabCity.ForeColor = _tbLabCity.Text.Trim() == string.Empty ? Color.Red : Color.Black;


        }

        /// <summary>
        /// Fügt eine TestIdentRow an einen noch freien Spot.
        /// Befüllt diese Row je nach Durchreichung eines TestIdents oder ohne Parameter ein leeres TestIdentObjekt. Zusätzlich wird diesen gleich
        /// zum Lab hinzufügt
        /// </summary>
        /// <param name="ti">Optional übergebenes TestIdent, sonst erstell ich ein komplett Neues</param>
        internal void AddTestIdentRow(TestIdent ti = null)
        {
            // create new Valueset uc und
            // add its event handler
            // Add uc to ctrl list
            var tiuc = new TestIdentUC();
            tiuc.TestIdentAdd += TestIdentControl_TestIdentAdd;
            tiuc.TestIdentChanged += TestIdentControl_TestIdentChanged;
            tiuc.TestIdentRemove += TestIdentControl_TestIdentRemove;

            // Each row gets a fixed height, the control height plus 2 pixels, so rows stack
            // instead of sharing the space by percent.
            this.tlpTestIdents.RowCount++;
            this.tlpTestIdents.RowStyles.Add(new RowStyle(SizeType.Absolute, tiuc.Height + 2));
            this.tlpTestIdents.Controls.Add(tiuc, 0, this.tlpTestIdents.RowCount - 1);
            //set AutoScrollPosition
            tlpTestIdents.AutoScrollPosition = new Point(0, tlpTestIdents.VerticalScroll.Maximum);

            if (ti == null)
            {
                ti = new TestIdent();
                // A blank row is backed by a new TestIdent that is added to the lab at once. Blank
                // entries are removed again in tlpTestIdents_Validating.
                _Document.Laboratory.TestIdents.Add(ti);
            }

            //Übergibt das TestIdent
            tiuc.TestIdent = ti;

            //Anzeige Hzn._TestIdentRowCount, wenn größer dann blendet Add-Button aus
            if (tlpTestIdents.RowCount > _TestIdentRowCount)
            {
                foreach (var TestIdentControl in tlpTestIdents.Controls)
                {
                    if (TestIdentControl is TestIdentUC)
                    {
                        ((TestIdentUC)TestIdentControl).HideShowAdd(tlpTestIdents.RowCount > _TestIdentRowCount);
                    }
                }
            }
        }

        internal void ClearAllTestIdentRows()
        {
            // The loop runs backwards because items are removed from the same collection while it
            // iterates.
            for (int i = tlpTestIdents.Controls.Count - 1; i >= 0; i--)
            {
                if (tlpTestIdents.Controls[i] is TestIdentUC)
                {
                    TestIdentUC uc = tlpTestIdents.Controls[i] as TestIdentUC;

                    tlpTestIdents.Controls.Remove(uc);
                    uc.Dispose();
                }
            }
            // RowCount and the row styles are reset together, so that AddTestIdentRow starts again
            // from row 0.
            tlpTestIdents.RowCount = 0;
            this.tlpTestIdents.RowStyles.Clear();
        }

        /// <summary>
        /// Entfernt einen TestIdentRow aus der Tabelle
        /// </summary>
        private void TestIdentControl_TestIdentRemove(object sender, EventArgs e)
        {
            if (sender is TestIdentUC)
            {
                // Aus Layouttabele entfernen
                var tIUC = sender as TestIdentUC;
                tlpTestIdents.Controls.Remove(tIUC);
                // letzte Zeile löschen
                tlpTestIdents.RowCount -= 1;
                tIUC = null;
                // Remove define new the startpoint of the add control
                if (tlpTestIdents.RowCount <= _TestIdentRowCount)

                {
                    foreach (var TestIdentControl in tlpTestIdents.Controls)
                    {
                        if (TestIdentControl is TestIdentUC)
                        {
                            tIUC = TestIdentControl as TestIdentUC;
                            tIUC.HideShowAdd(tlpTestIdents.RowCount > _TestIdentRowCount);
                        }
                    }
                }
                // minimum für RowCount einen Row muss immer dasein
                if (tlpTestIdents.RowCount == 0)
                {
                    AddTestIdentRow();
                }
            }
        }

        /// <summary>
        /// Handling for changed test ident
        /// </summary>
        private void TestIdentControl_TestIdentChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Fügt einen TestIdentRow hinzu
        /// </summary>
        private void TestIdentControl_TestIdentAdd(object sender, EventArgs e)
        {
            AddTestIdentRow();
        }

        /// <summary>
        /// Opens FolderBrowserDialog to choose Folderpath for LDTLab Output
        /// </summary>
        private void _btnSearchDirectory_Click(object sender, EventArgs e)
        {
            //path for FolderBrowserDialog
            using (FolderBrowserDialog fldDia = new FolderBrowserDialog())
            {
            // Opens at the current path, and whatever path the dialog holds afterwards is written
            // back.
            fldDia.SelectedPath = _tbLabLdtDirectory.Text;
            fldDia.ShowDialog();

            _tbLabLdtDirectory.Text = fldDia.SelectedPath;
            }
            // The path is also assigned to the lab directly, so the model does not depend on the
            // text binding pushing the value.
            _Document.Laboratory.LdtDirectory = _tbLabLdtDirectory.Text;
        }

        /// <summary>
        /// Searches for Lab and fills the tabs if something was found
        /// </summary>
        private void _cbLaboratory_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //get the chosen LabId by using DataValue
            if (_cbLaboratory.SelectedItem != null)
            {
                // DataValue is the LabID taken from ValueMember and is cast as a long.
                long labId = (long)this._cbLaboratory.SelectedItem.DataValue;

                //load lab corresponding to LabId                
                _Document.LoadLab(labId);
            }
        }

        /// <summary>
        /// Handling for lab changed
        /// </summary>
        private void OnLabChanged(object sender, EventArgs pArgs)
        {
            // Layout is suspended while the cooperation rows, the binding and the test identifier
            // rows are rebuilt for the new lab, so the panel is not laid out once per step.
            SuspendLayout();
            _SetByPrg = true;
            CreateCooperations();
            SetBindingSource();
            Refresh();
            _SetByPrg = false;
            ResumeLayout();
        }

        /// <summary>
        /// change the lab type of the selected lab
        /// </summary>
        private void _cbLabType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_cbLabType.Value != null)
            {
                // Value is null when no entry is selected, and the cast happens only when it is
                // not.
                this._Document.Laboratory.LabType = (LabType)this._cbLabType.Value;
            }
        }

        /// <summary>
        /// Handling labtype text changed
        /// </summary>
        private void _cbLabType_TextChanged(object sender, EventArgs e)
        {
            SetLabelsOfMandatoryFieldsRed();
        }

        /// <summary>
        /// Handling labname text changed
        /// </summary>
        private void _tbLabName_TextChanged(object sender, EventArgs e)
        {
            SetLabelsOfMandatoryFieldsRed();
        }

        /// <summary>
        /// handling lab short key text changed
        /// </summary>
        private void _tbLabShortKey_TextChanged(object sender, EventArgs e)
        {
            SetLabelsOfMandatoryFieldsRed();
        }

        /// <summary>
        /// Handling lab street text changed
        /// </summary>
        private void _tbLabStreet_TextChanged(object sender, EventArgs e)
        {
            SetLabelsOfMandatoryFieldsRed();
        }
        /// <summary>
        /// Handling lab house number text changed
        /// </summary>
        private void _tbLabHouseNr_TextChanged(object sender, EventArgs e)
        {
            SetLabelsOfMandatoryFieldsRed();
        }
        /// <summary>
        /// Handling postal code text changed
        /// </summary>
        private void _tbLabPostalCode_TextChanged(object sender, EventArgs e)
        {
            SetLabelsOfMandatoryFieldsRed();
        }
        /// <summary>
        /// Handling event for lab city text changed
        /// </summary>
        private void _tbLabCity_TextChanged(object sender, EventArgs e)
        {
            SetLabelsOfMandatoryFieldsRed();
        }
        /// <summary>
        /// Handling labstreet number red
        /// </summary>
        private void _ulLabHouseNr_TextChanged(object sender, EventArgs e)
        {
            SetLabelsOfMandatoryFieldsRed();
        }
        /// <summary>
        /// Handling labstreet number red
        /// </summary>
        private void _ulLabCity_TextChanged(object sender, EventArgs e)
        {
            SetLabelsOfMandatoryFieldsRed();
        }
        /// <summary>
        /// Bevor die TestIdent Usercontrols gespeichert weren, wird geprüft, dass die Rows bei Änderung von Intern->Extern
        /// Daten in Tabelle behalten werden, jedoch nicht bei der Speicherung auf Null-String gesetzt werden.
        /// Testident wird auf valide geprüft und im LabObjekt neu gesetzt.
        /// </summary>
        private void tlpTestIdents_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Skipped while controls are being changed by the program, so that switching modes
            // does not drop identifiers.
            if (!this._Document.ChangedByPrg)
            {
                List<TestIdent> listEmptyTI = new List<TestIdent>();

                // Delete empty TestIdents from Parameter and TestIdent
                foreach (var TestIdentControl in tlpTestIdents.Controls)
                {
                    if (TestIdentControl is TestIdentUC)
                    {
                        var tIUC = TestIdentControl as TestIdentUC;
                        if (tIUC != null && tIUC.ValidateData())
                        {
                            // Abspeichern im Objekt
                            TestIdent ti = tIUC.TestIdent;
                            // Only identifiers that pass ValidateData and are empty are collected
                            // for removal.
                            if (ti?.IsEmpty == true) listEmptyTI.Add(ti);
                        }
                    }
                }

                if (listEmptyTI.Count > 0)
                {
                    // Lösche TestIdent aus list from lab und lab testIdents
                    this._Document.Laboratory.TestIdents.RemoveAll(delegate (TestIdent p)
                    {
                        // Entries are matched by GUID, so an identifier is removed from the lab's
                        // list even when it is not the same object.
                        return listEmptyTI.Exists(delegate (TestIdent l) { return l.GUID.Equals(p.GUID); });
                    });
                }
            }
        }

        /// <summary>
        /// Handling for enable or disable groupbox testident depending on checkbox state
        /// </summary>
        private void cbInternal_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._SetByPrg)
            {
                this._gbTestIdents.Enabled = cbInternal.Checked;

                if (!cbInternal.Checked)
                {
                    // Alle existierenden Testidents aus der Datenbank zum Löschen vormerken
                    foreach (TestIdent testIdent in _Document.Laboratory.TestIdents)
                    {
                        // Only identifiers with an Id above 0, which are already stored, are
                        // marked for deletion. New ones are simply dropped with the list.
                        if (testIdent.Id > 0)
                        {
                            this._Document.Laboratory.DeletedTestIdents.Add(testIdent);
                        }
                    }
                    // Clear TestIdents und TestIdenttabelle wenn Labor Extern ist
                    this._Document.Laboratory.TestIdents.Clear();
                    ClearAllTestIdentRows();
                    // Even an external lab keeps one blank row, so the table is never empty.
                    AddTestIdentRow();
                }
            }                     
        }



    }
}
