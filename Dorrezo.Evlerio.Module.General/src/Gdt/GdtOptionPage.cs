/*
 * Option page for GDT settings. It shows a selectable GDT client system and a grid of dynamic
 * forms, each of which can be given a code from ALLG71 to ALLG99. Saved codes are read from and
 * written to an XML file under the common application data folder. The constructor fills the
 * client combo box and the grid. ApplyChanges saves the chosen client first and then writes the
 * assigned codes, unless one code is given to more than one form.
 */
namespace Dorrezo.Evlerio.Module.General.Gdt
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Schema;

    using Dorrezo.Evlerio.Beo.Gdt;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Client.Configuration;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Security;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.Services.Gdt;
    using Dorrezo.Evlerio.DataExchange.Xdt.Gdt;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Evlerio.Win;

    /// <summary>
    /// the Gdt option Page
    /// </summary>
    [ToolboxItem(false)]
    public partial class GdtOptionPage : OptionPage
    {
        /// <summary>
        /// Relative path combined with the common application data folder, both when reading and
        /// when writing the assignments.
        /// </summary>
        private const string _CustomProceduresFile = "DORREZO\\VFA\\GDT\\CustomGdtProcedures.xml";

        /// <summary>
        /// initialize the option page.
        /// </summary>
        public GdtOptionPage()
        {
            this.InitializeComponent();

            //Loads and adds the systemnames of the enum gdtsystems.
            foreach (GdtClient item in Enum.GetValues(typeof(GdtClient)))
            {
                // Every GdtClient value is offered, and the currently configured client is
                // preselected.
                _cbxSystemName.Items.Add(item);
            }

            this._cbxSystemName.SelectedItem = GdtClientInfo.GetGdtClient();

            this.FillDynFormGrid();
        }

        /// <summary>
        /// FillDynFormGrid method
        /// </summary>
        private void FillDynFormGrid()
        {
            IFormInfoService _EvlerioDynFormService = Dorrezo.Common.Services.ServiceManager.GetService<IFormInfoService>();
            FormInfo[] adfoergebnis = _EvlerioDynFormService.GetFormInformations();
            IPatientManagementService _patientManagmentService = ServiceManager.GetService<IPatientManagementService>();
            // Saved assignments are loaded once and used both to preselect each row's code and to
            // limit the codes offered in each combo box.
            List<GdtProcedureType> customProcedureTypes = GetCustomGdtProcedures();

            string selectedNumber = string.Empty;
            int _CurrentRow = 0;

            if (_EvlerioDynFormService != null)
            {
                // Columns are created before any row is added, because the row code below fills
                // cells 0 to 3 by index.
                this.SetUpDynFromGridView();

                foreach (FormInfo erg in adfoergebnis)
                {
                    // A form's code is the Type of a saved procedure whose IdentName equals the
                    // form's unique name. If several match, the last one wins.
                    foreach (GdtProcedureType procedure in customProcedureTypes)
                    {
                        if (procedure.IdentName == erg.UniqueName)
                        {
                            selectedNumber = procedure.Type;
                        }
                    }

                    _CurrentRow = _dgDynFormForms.Rows.Add();
                    DataGridViewComboBoxCell tmp = new DataGridViewComboBoxCell();
                    FillComboBox(selectedNumber, ref tmp, customProcedureTypes);
                    _dgDynFormForms.Rows[_CurrentRow].Cells[0] = tmp;
                    _dgDynFormForms.Rows[_CurrentRow].Cells[1].Value = erg.DisplayName;
                    _dgDynFormForms.Rows[_CurrentRow].Cells[1].ToolTipText = erg.Description;
                    _dgDynFormForms.Rows[_CurrentRow].Cells[2].Value = erg.ValidFrom.ToShortDateString();
                    // The hidden fourth column keeps the form's unique name, which
                    // WriteAssignedProceduresToXml stores as IdentName.
                    _dgDynFormForms.Rows[_CurrentRow].Cells[3].Value = erg.UniqueName;

                    if (!string.IsNullOrEmpty(selectedNumber))
                    {
                        // Rows with a saved code are shown light blue, and the code is preselected
                        // in the combo cell.
                        _dgDynFormForms.Rows[_CurrentRow].DefaultCellStyle.BackColor = Color.LightBlue;
                        _dgDynFormForms.Rows[_CurrentRow].Cells[0].Value = selectedNumber;
                        _dgDynFormForms.Rows[_CurrentRow].Cells[0].Tag = selectedNumber;
                    }
                    else
                    {
                        _dgDynFormForms.Rows[_CurrentRow].DefaultCellStyle.BackColor = Color.White;
                    }

                    // Reset so that a form without a saved code does not inherit the code of the
                    // previous row.
                    selectedNumber = string.Empty;
                }
            }
        }

        private List<GdtProcedureType> GetCustomGdtProcedures()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), _CustomProceduresFile);

            List<GdtProcedureType> procedureTypes = new List<GdtProcedureType>(); 
            if (File.Exists(path))
            {
                procedureTypes.AddRange(SerializeGdtProcedureType.ReadXml(path));
            }

            return procedureTypes;
        }

        private void FillComboBox(string selectedNumber, ref DataGridViewComboBoxCell comboCell, List<GdtProcedureType> gdtProcedures)
        {
            string standardString = "ALLG";
            // Offers the 29 codes ALLG71 to ALLG99.
            for (int i = 71; i < 100; i++)
            {
                comboCell.Items.Add(standardString + i);
            }

            foreach (GdtProcedureType procedure in gdtProcedures)
            {
                // Codes saved for other forms are removed, but the row's own code is kept. If form
                // A has ALLG72 and form B has ALLG75, B's list lacks ALLG72 but still contains
                // ALLG75. Only saved codes are filtered, not unsaved choices in other rows, so
                // duplicates can still reach the save step.
                if (procedure.Type != selectedNumber)
                {
                    comboCell.Items.Remove(procedure.Type);
                }
            }
        }

        /// <summary>
        /// Setup for the DyForm DataGridView
        /// </summary>
        private void SetUpDynFromGridView()
        {


            // Column order matters: code combo box, name, valid-from date, then the hidden unique
            // name.
            DataGridViewColumn column1 = new DataGridViewColumn(new DataGridViewComboBoxCell());
            DataGridViewColumn column2 = new DataGridViewColumn(new DataGridViewTextBoxCell());
            DataGridViewColumn column3 = new DataGridViewColumn(new DataGridViewTextBoxCell());
            DataGridViewColumn column4 = new DataGridViewColumn(new DataGridViewTextBoxCell());
            
            column1.ReadOnly = false;
            column1.HeaderText = "Nummer";
            column1.Width = 80;
            column2.ReadOnly = true;
            column2.HeaderText = "Name";
            column2.Width = 204;
            column3.ReadOnly = true;
            column3.HeaderText = "Gültig ab";
            column4.ReadOnly = true;
            column4.Visible = false;
            column4.Width = 20;

            _dgDynFormForms.Columns.Add(column1);
            _dgDynFormForms.Columns.Add(column2);
            _dgDynFormForms.Columns.Add(column3);
            _dgDynFormForms.Columns.Add(column4);
        }

        /// <summary>
        /// Writes the assigned procedures to the custom procedures file.
        /// </summary>
        private void WriteAssignedProceduresToXml()
        {
            List<GdtProcedureType> customImportProcedureTypes = new List<GdtProcedureType>();
            foreach (DataGridViewRow row in _dgDynFormForms.Rows)
            {
                // Only rows with a chosen code are saved, as dynamic procedure types. The
                // valid-from date is parsed back from its short-date text.
                if (null != row.Cells[0].Value)
                {
                    GdtProcedureType type = new GdtProcedureType();
                    type.Load = GdtProcedureType.LoadAttribute.isDynamic;
                    type.Type = row.Cells[0].Value.ToString();
                    type.DisplayName = row.Cells[1].Value.ToString();
                    type.ValidFrom = Convert.ToDateTime(row.Cells[2].Value);
                    type.IdentName = row.Cells[3].Value.ToString();
                    customImportProcedureTypes.Add(type);
                }
            }

            // When no row has a code the file is not written, so an existing file stays as it was.
            // When one code is assigned to several forms an error is shown and the file is not
            // written either.
            if (customImportProcedureTypes.Count > 0)
            {
                // A false result stops the save before the file path is built.
                if (!this.CheckForDuplicates(customImportProcedureTypes))
                {
                    MessageDialog.ShowError("Eine GDT-Nummer ist mehreren Formularen zugeordnet. Die Zuordnungen wurden nicht gespeichert.");
                    return;
                }

                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), _CustomProceduresFile);

                SerializeGdtProcedureType.WriteXml(path, customImportProcedureTypes);
            }
        }

        private bool CheckForDuplicates(List<GdtProcedureType> procedures)
        {
            // Compares every pair, including each entry with itself. Pairs with the same IdentName
            // are skipped, so only a code shared by two different forms counts. Forms "A" and "B"
            // both set to ALLG80 make the result false.
            foreach (GdtProcedureType procedureOne in procedures)
            {
                foreach (GdtProcedureType procedureTwo in procedures)
                {
                    if (procedureOne.IdentName != procedureTwo.IdentName)
                    {
                        if (procedureOne.Type == procedureTwo.Type)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        protected override void ApplyChanges()
        {
            base.ApplyChanges();

            // The client choice is saved before the assignments, so it is kept even when duplicate
            // codes block writing the XML file.
            GdtClientInfo.SetGdtClient((GdtClient)this._cbxSystemName.SelectedItem);
            this.WriteAssignedProceduresToXml();
        }

        /// <summary>
        /// the event is fire when two controls are shown, for example textbox and combobox.
        /// </summary>
        /// <param name="sender">Object with the event</param>
        /// <param name="e">Eventarguments</param>
        private void _dgDynFormForms_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        /// <summary>
        /// event fired when the combobox index changed.
        /// </summary>
        /// <param name="sender">Object with the event</param>
        /// <param name="e">Eventarguments</param>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
