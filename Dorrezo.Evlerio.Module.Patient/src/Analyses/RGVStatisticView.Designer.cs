namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
    using Dorrezo.Evlerio.Beo.Analyses;
    using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.Tools;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;
    using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
    using Dorrezo.Evlerio.Services.PropertyService.Common;
    using Dorrezo.Evlerio.Win;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    /// <summary>
    /// View showing the guideline value statistic (RGV) per care provider
    /// </summary>
    [ToolboxItem(false)]
    public class RGVStatisticView : AnalysesSubView, IDisposable
    {
        /// <summary>
        /// Property path of the settings of this view
        /// </summary>
        private string _AnalysesListKey = "/System/RGVStatisticView/";

        /// <summary>
        /// Key for remembering the max.number of rows per page
        /// </summary>
        private string _PagingKey = "PagingRowCount";
        private int _PagingMaxRowCount;

        /// <summary>
        /// options about practice
        /// </summary>
        private PatientReceiptOptions _PatientReceiptOptions = null;

        private bool _Disposed = false;

        private RGVStatistic _Data = null;

        private IButtonControl _FormerAcceptButton;

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxCareProviders;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btStart;
        private PagingControl _CountControl;
        private System.Windows.Forms.Label _lblTime;
        private System.Windows.Forms.RadioButton _rbQuarter;
        private System.Windows.Forms.ComboBox _cbQuartal;
        private System.Windows.Forms.Button pbRGVOptions;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="RGVStatisticView"/> class.
        /// </summary>
        public RGVStatisticView()
        {
            this.InitializeComponent();

            if (this.UmService != null)
            {
                this.UmService.CostCenterSelectionChanged += this.userService_CostCenterSelectionChanged;
            }
        }

        private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            this.Init();
        }

        #region Properties

        /// <summary>
        /// Gets the cost center.
        /// </summary>
        /// <value>The cost center.</value>
        public CostCenterBase CostCenter
        {
            get
            {
                return ((AnalysesDocument)Document).CostCenter;
            }
        }

        /// <summary>
        /// Gets the default sub view key.
        /// </summary>
        /// <value>The default sub view key.</value>
        public static string DefaultSubViewKey
        {
            get
            {
                return "RGVStatisticView";
            }
        }

        #endregion

        /// <summary>
        /// fills the grid with data
        /// </summary>
        private void FillGrid(KeyValuePair<int, int> index)
        {
            this.SetWaitCursor(true);

            DataSet ds = new DataSet("List");
            DataTable dtDummy = new DataTable("dummy");
            DataTable dtData = new DataTable("details");
            DataTable dtSummary = new DataTable("summary");
            DataTable dtHints = new DataTable("hints");

            // dtDummy
            dtDummy.Columns.Add("parent", typeof(long));
            // dtData
            dtData.Columns.Add("parent", typeof(long));
            dtData.Columns.Add("container", typeof(RGVStatisticPatient));
            dtData.Columns.Add("careprovider", typeof(string));
            dtData.Columns.Add("description", typeof(string));
            dtData.Columns.Add("rgv", typeof(decimal));
            dtData.Columns.Add("drugs", typeof(decimal));
            dtData.Columns.Add("remedies", typeof(decimal));
            dtData.Columns.Add("rest", typeof(decimal));
            dtData.Columns.Add("percentage", typeof(decimal));
            // dtSummary
            dtSummary.Columns.Add("parent", typeof(long));
            dtSummary.Columns.Add("careprovider", typeof(string));
            dtSummary.Columns.Add("description", typeof(string));
            dtSummary.Columns.Add("value1", typeof(decimal));
            dtSummary.Columns.Add("value2", typeof(decimal));
            dtSummary.Columns.Add("value3", typeof(decimal));
            dtSummary.Columns.Add("value4", typeof(decimal));
            // dt_hints
            dtHints.Columns.Add("parent", typeof(long));
            dtHints.Columns.Add("description", typeof(string));
            string sCPName = string.Empty;
            decimal percentage = 0;

            DataRow dr = null;

            #region Erste Tabelle der DataSet
            dr = dtDummy.NewRow();
            dr["parent"] = 0;
            dtDummy.Rows.Add(dr);

            ds.Tables.Add(dtDummy);
            #endregion

            List<long> careProviders = new List<long>();
            for (int i = index.Key - 1; i < index.Value && i < this._Data.CareProviderCount; i++)
            {
                careProviders.Add((long)this._Data.CareProviders[i]);
            }

            #region Zweite Tabelle der DataSet
            foreach (long cpID in careProviders)
            {
                RGVStatisticOptions option = this._Data.GetCareProviderOption(cpID);
                CareProvider careprovider = CareProvider.FindByID(cpID);
                decimal rest = 0;
                if (option != null)
                {
                    #region Richtwert
                    if (option.IsPraxisIndividuell)
                    {
                        rest = this._Data.SumRGV(cpID) - (this._Data.SumDrugPrize(cpID) + this._Data.SumRemedyPrize(cpID));
                        rest = rest < 0 ? 0 : rest;
                        percentage = this._Data.SumRGV(cpID) > 0 ? Math.Round(((this._Data.SumDrugPrize(cpID) + this._Data.SumRemedyPrize(cpID)) / this._Data.SumRGV(cpID)) * 100, 2, MidpointRounding.AwayFromZero) : 0;
                        dr = dtData.NewRow();
                        dr["parent"] = 0;
                        dr["container"] = null;
                        dr["careprovider"] = careprovider.ToString();
                        dr["description"] = "Richtwert";
                        dr["rgv"] = this._Data.SumRGV(cpID);
                        dr["drugs"] = this._Data.SumDrugPrize(cpID);
                        dr["remedies"] = this._Data.SumRemedyPrize(cpID);
                        dr["percentage"] = percentage;
                        dr["rest"] = rest;
                        dtData.Rows.Add(dr);
                    }
                    #endregion
                    #region VersichertenStatus
                    else if (option.IsVersichertenStatus)
                    {
                        decimal prize = this._Data.SumRGV(cpID, InsurantTypes.Member) + this._Data.SumRGV(cpID, InsurantTypes.FamilyMember) + this._Data.SumRGV(cpID, InsurantTypes.Pensioner);
                        #region M
                        if (option.Mitglieder > 0)
                        {
                            rest = this._Data.SumRGV(cpID, InsurantTypes.Member) - (this._Data.SumDrugPrize(cpID, InsurantTypes.Member) + this._Data.SumRemedyPrize(cpID, InsurantTypes.Member));
                            rest = rest < 0 ? 0 : rest;
                            percentage = prize > 0 ? Math.Round(((this._Data.SumDrugPrize(cpID, InsurantTypes.Member) + this._Data.SumRemedyPrize(cpID, InsurantTypes.Member)) / prize) * 100, 2, MidpointRounding.AwayFromZero) : 0;
                            dr = dtData.NewRow();
                            dr["parent"] = 0;
                            dr["container"] = null;
                            dr["careprovider"] = careprovider.ToString();
                            dr["description"] = "M";
                            dr["rgv"] = this._Data.SumRGV(cpID, InsurantTypes.Member);
                            dr["drugs"] = this._Data.SumDrugPrize(cpID, InsurantTypes.Member);
                            dr["remedies"] = this._Data.SumRemedyPrize(cpID, InsurantTypes.Member);
                            dr["percentage"] = percentage;
                            dr["rest"] = rest;
                            dtData.Rows.Add(dr);
                        }
                        #endregion
                        #region F
                        if (option.Familienmitglieder > 0)
                        {
                            rest = this._Data.SumRGV(cpID, InsurantTypes.FamilyMember) - (this._Data.SumDrugPrize(cpID, InsurantTypes.FamilyMember) + this._Data.SumRemedyPrize(cpID, InsurantTypes.FamilyMember));
                            rest = rest < 0 ? 0 : rest;
                            percentage = this._Data.SumRGV(cpID, InsurantTypes.FamilyMember) > 0 ? Math.Round(((this._Data.SumDrugPrize(cpID, InsurantTypes.FamilyMember) + this._Data.SumRemedyPrize(cpID, InsurantTypes.FamilyMember)) / prize) * 100, 2, MidpointRounding.AwayFromZero) : 0;
                            dr = dtData.NewRow();
                            dr["parent"] = 0;
                            dr["container"] = null;
                            dr["careprovider"] = careprovider.ToString();
                            dr["description"] = "F";
                            dr["rgv"] = this._Data.SumRGV(cpID, InsurantTypes.FamilyMember);
                            dr["drugs"] = this._Data.SumDrugPrize(cpID, InsurantTypes.FamilyMember);
                            dr["remedies"] = this._Data.SumRemedyPrize(cpID, InsurantTypes.FamilyMember);
                            dr["percentage"] = percentage;
                            dr["rest"] = rest;
                            dtData.Rows.Add(dr);
                        }
                        #endregion
                        #region R
                        if (option.Rentner > 0)
                        {
                            rest = this._Data.SumRGV(cpID, InsurantTypes.Pensioner) - (this._Data.SumDrugPrize(cpID, InsurantTypes.Pensioner) + this._Data.SumRemedyPrize(cpID, InsurantTypes.Pensioner));
                            rest = rest < 0 ? 0 : rest;
                            percentage = this._Data.SumRGV(cpID, InsurantTypes.Pensioner) > 0 ? Math.Round(((this._Data.SumDrugPrize(cpID, InsurantTypes.Pensioner) + this._Data.SumRemedyPrize(cpID, InsurantTypes.Pensioner)) / prize) * 100, 2, MidpointRounding.AwayFromZero) : 0;
                            dr = dtData.NewRow();
                            dr["parent"] = 0;
                            dr["container"] = null;
                            dr["careprovider"] = careprovider.ToString();
                            dr["description"] = "R";
                            dr["rgv"] = this._Data.SumRGV(cpID, InsurantTypes.Pensioner);
                            dr["drugs"] = this._Data.SumDrugPrize(cpID, InsurantTypes.Pensioner);
                            dr["remedies"] = this._Data.SumRemedyPrize(cpID, InsurantTypes.Pensioner);
                            dr["percentage"] = percentage;
                            dr["rest"] = rest;
                            dtData.Rows.Add(dr);
                        }
                        #endregion 
                    }
                    #endregion
                    #region AltersGruppe
                    else if (option.IsAltersGruppe)
                    {
                        decimal prize = this._Data.SumRGV(cpID, option.A1V, option.A1B) + this._Data.SumRGV(cpID, option.A2V, option.A2B) + this._Data.SumRGV(cpID, option.A3V, option.A3B) + this._Data.SumRGV(cpID, option.A4V, option.A4B);
                        #region AG01
                        if (option.A1V >= 0 || option.A1B > 0)
                        {
                            rest = this._Data.SumRGV(cpID, option.A1V, option.A1B) - (this._Data.SumDrugPrize(cpID, option.A1V, option.A1B) + this._Data.SumRemedyPrize(cpID, option.A1V, option.A1B));
                            rest = rest < 0 ? 0 : rest;
                            percentage = this._Data.SumRGV(cpID, option.A1V, option.A1B) > 0 ? Math.Round(((this._Data.SumDrugPrize(cpID, option.A1V, option.A1B) + this._Data.SumRemedyPrize(cpID, option.A1V, option.A1B)) / prize) * 100, 2, MidpointRounding.AwayFromZero) : 0;
                            dr = dtData.NewRow();
                            dr["parent"] = 0;
                            dr["container"] = null;
                            dr["careprovider"] = careprovider.ToString();
                            dr["description"] = "AG 1";
                            dr["rgv"] = this._Data.SumRGV(cpID, option.A1V, option.A1B);
                            dr["drugs"] = this._Data.SumDrugPrize(cpID, option.A1V, option.A1B);
                            dr["remedies"] = this._Data.SumRemedyPrize(cpID, option.A1V, option.A1B);
                            dr["percentage"] = percentage;
                            dr["rest"] = rest;
                            dtData.Rows.Add(dr);
                        }
                        #endregion
                        #region AG02
                        if (option.A2V >= 0 || option.A2B > 0)
                        {
                            rest = this._Data.SumRGV(cpID, option.A2V, option.A2B) - (this._Data.SumDrugPrize(cpID, option.A2V, option.A2B) + this._Data.SumRemedyPrize(cpID, option.A2V, option.A2B));
                            rest = rest < 0 ? 0 : rest;
                            percentage = this._Data.SumRGV(cpID, option.A2V, option.A2B) > 0 ? Math.Round(((this._Data.SumDrugPrize(cpID, option.A2V, option.A2B) + this._Data.SumRemedyPrize(cpID, option.A2V, option.A2B)) / prize) * 100, 2, MidpointRounding.AwayFromZero) : 0;
                            dr = dtData.NewRow();
                            dr["parent"] = 0;
                            dr["container"] = null;
                            dr["careprovider"] = careprovider.ToString();
                            dr["description"] = "AG 2";
                            dr["rgv"] = this._Data.SumRGV(cpID, option.A2V, option.A2B);
                            dr["drugs"] = this._Data.SumDrugPrize(cpID, option.A2V, option.A2B);
                            dr["remedies"] = this._Data.SumRemedyPrize(cpID, option.A2V, option.A2B);
                            dr["percentage"] = percentage;
                            dr["rest"] = rest;
                            dtData.Rows.Add(dr);
                        }
                        #endregion
                        #region AG03
                        if (option.A3V >= 0 || option.A3B > 0)
                        {
                            rest = this._Data.SumRGV(cpID, option.A3V, option.A3B) - (this._Data.SumDrugPrize(cpID, option.A3V, option.A3B) + this._Data.SumRemedyPrize(cpID, option.A3V, option.A3B));
                            rest = rest < 0 ? 0 : rest;
                            percentage = this._Data.SumRGV(cpID, option.A3V, option.A3B) > 0 ? Math.Round(((this._Data.SumDrugPrize(cpID, option.A3V, option.A3B) + this._Data.SumRemedyPrize(cpID, option.A3V, option.A3B)) / prize) * 100, 2, MidpointRounding.AwayFromZero) : 0;
                            dr = dtData.NewRow();
                            dr["parent"] = 0;
                            dr["container"] = null;
                            dr["careprovider"] = careprovider.ToString();
                            dr["description"] = "AG 3";
                            dr["rgv"] = this._Data.SumRGV(cpID, option.A3V, option.A3B);
                            dr["drugs"] = this._Data.SumDrugPrize(cpID, option.A3V, option.A3B);
                            dr["remedies"] = this._Data.SumRemedyPrize(cpID, option.A3V, option.A3B);
                            dr["percentage"] = percentage;
                            dr["rest"] = rest;
                            dtData.Rows.Add(dr);
                        }
                        #endregion
                        #region AG04
                        if (option.A4V >= 0 || option.A4B > 0)
                        {
                            rest = this._Data.SumRGV(cpID, option.A4V, option.A4B) - (this._Data.SumDrugPrize(cpID, option.A4V, option.A4B) + this._Data.SumRemedyPrize(cpID, option.A4V, option.A4B));
                            rest = rest < 0 ? 0 : rest;
                            percentage = this._Data.SumRGV(cpID, option.A4V, option.A4B) > 0 ? Math.Round(((this._Data.SumDrugPrize(cpID, option.A4V, option.A4B) + this._Data.SumRemedyPrize(cpID, option.A4V, option.A4B)) / prize) * 100, 2, MidpointRounding.AwayFromZero) : 0;
                            dr = dtData.NewRow();
                            dr["parent"] = 0;
                            dr["container"] = null;
                            dr["careprovider"] = careprovider.ToString();
                            dr["description"] = "AG 4";
                            dr["rgv"] = this._Data.SumRGV(cpID, option.A4V, option.A4B);
                            dr["drugs"] = this._Data.SumDrugPrize(cpID, option.A4V, option.A4B);
                            dr["remedies"] = this._Data.SumRemedyPrize(cpID, option.A4V, option.A4B);
                            dr["percentage"] = percentage;
                            dr["rest"] = rest;
                            dtData.Rows.Add(dr);
                        }
                        #endregion
                    }
                    #endregion
                    else
                    {
                        MessageDialog.ShowInformation("Die Behandlerspezifischen Einstellungen konnten nicht ermittelt werden.");
                    }
                }
            }

            ds.Tables.Add(dtData);

            ds.Relations.Add(
                new DataRelation("rel_details", ds.Tables["dummy"].Columns["parent"],
                ds.Tables["details"].Columns["parent"]));
            #endregion

            #region Dritte Tabelle der DataSet
            foreach (long cpID in careProviders)
            {
                RGVStatisticOptions option = this._Data.GetCareProviderOption(cpID);
                CareProvider careprovider = CareProvider.FindByID(cpID);
                if (option == null)
                {
                    continue;
                }

                dr = dtSummary.NewRow();
                dr["parent"] = 0;
                dr["careprovider"] = careprovider.ToString();

                #region VS
                if (option.IsVersichertenStatus)
                {
                    dr["description"] = "Durchschnittswerte (M/F/R)";
                    dr["value1"] = this._Data.PatientCountAverage(InsurantTypes.Member) > 0 ? (this._Data.SumDrugPrize(option.CareProviderId, InsurantTypes.Member) + this._Data.SumRemedyPrize(option.CareProviderId, InsurantTypes.Member)) / this._Data.PatientCountAverage(InsurantTypes.Member) : 0;
                    dr["value2"] = this._Data.PatientCountAverage(InsurantTypes.FamilyMember) > 0 ? (this._Data.SumDrugPrize(option.CareProviderId, InsurantTypes.FamilyMember) + this._Data.SumRemedyPrize(option.CareProviderId, InsurantTypes.FamilyMember)) / this._Data.PatientCountAverage(InsurantTypes.FamilyMember) : 0;
                    dr["value3"] = this._Data.PatientCountAverage(InsurantTypes.Pensioner) > 0 ? (this._Data.SumDrugPrize(option.CareProviderId, InsurantTypes.Pensioner) + this._Data.SumRemedyPrize(option.CareProviderId, InsurantTypes.Pensioner)) / this._Data.PatientCountAverage(InsurantTypes.Pensioner) : 0;
                }
                #endregion
                #region PI
                else if (option.IsPraxisIndividuell)
                {
                    dr["description"] = "Durchschnittswerte Richwert";
                    dr["value1"] = this._Data.PatientCountCareProvider(option.CareProviderId) > 0 ? (this._Data.SumDrugPrize(option.CareProviderId) + this._Data.SumRemedyPrize(option.CareProviderId)) / this._Data.PatientCountCareProvider(option.CareProviderId) : 0;
                }
                #endregion
                #region AG
                else if (option.IsAltersGruppe)
                {
                    dr["description"] = "Durchschnittswerte AG";
                    dr["value1"] = this._Data.PatientCountAverage(option.A1V, option.A1B) > 0 ? (this._Data.SumDrugPrize(option.CareProviderId, option.A1V, option.A1B) + this._Data.SumRemedyPrize(option.CareProviderId, option.A1V, option.A1B)) / this._Data.PatientCountAverage(option.A1V, option.A1B) : 0;
                    dr["value2"] = this._Data.PatientCountAverage(option.A2V, option.A2B) > 0 ? (this._Data.SumDrugPrize(option.CareProviderId, option.A2V, option.A2B) + this._Data.SumRemedyPrize(option.CareProviderId, option.A2V, option.A2B)) / this._Data.PatientCountAverage(option.A2V, option.A2B) : 0;
                    dr["value3"] = this._Data.PatientCountAverage(option.A3V, option.A3B) > 0 ? (this._Data.SumDrugPrize(option.CareProviderId, option.A3V, option.A3B) + this._Data.SumRemedyPrize(option.CareProviderId, option.A3V, option.A3B)) / this._Data.PatientCountAverage(option.A3V, option.A3B) : 0;
                    dr["value4"] = this._Data.PatientCountAverage(option.A4V, option.A4B) > 0 ? (this._Data.SumDrugPrize(option.CareProviderId, option.A4V, option.A4B) + this._Data.SumRemedyPrize(option.CareProviderId, option.A4V, option.A4B)) / this._Data.PatientCountAverage(option.A4V, option.A4B) : 0;
                }
                #endregion

                dtSummary.Rows.Add(dr);
            }
            // ... and create the relation
            ds.Tables.Add(dtSummary);
            ds.Relations.Add(
                new DataRelation("rel_summary", ds.Tables["dummy"].Columns["parent"],
                ds.Tables["summary"].Columns["parent"]));
            #endregion

            #region Vierte Tabelle der DataSet
            foreach (long cpID in careProviders)
            {
                string hint = string.Empty;
                percentage = this.BudgetAboveCriticalPercentage(cpID);
                #region Hinweis
                if (percentage >= 125)
                {
                    hint = string.Format(SR.RGVStatisticView_Header_WarningText, "25");
                }
                else if (percentage >= 115)
                {
                    hint = string.Format(SR.RGVStatisticView_Header_WarningText, "15");
                }
                #endregion
                if (!string.IsNullOrEmpty(hint))
                {
                    dr = dtHints.NewRow();
                    dr["parent"] = 0;
                    dr["description"] = hint;
                    dtHints.Rows.Add(dr);
                }
                // add hint to data set
                if (!ds.Tables.Contains("hints"))
                {
                    ds.Tables.Add(dtHints);
                    ds.Relations.Add(
                        new DataRelation("rel_hints", ds.Tables["dummy"].Columns["parent"],
                        ds.Tables["hints"].Columns["parent"]));
                }
            }
            #endregion

            if (Document != null)
            {
                Document.ChildWindow.ChangeSubViewCaption(Key, SR.RGVStatisticView + (_Data.PatientCount > 0 ? " (" + _Data.PatientCount.ToString() + ")" : string.Empty));
            }

            this.ugData.DataSource = ds;
            if (this.ugData.Rows.Count > 0)
            {
                this.ugData.Rows[0].Selected = true;
                this.ugData.ActiveRow = this.ugData.Rows[0];
            }

            this.ugData.Rows.ExpandAll(true);
            this.SetWaitCursor(false);
        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        public override void InitializeControls()
        {
            base.InitializeControls();
            this.Init();
        }

        internal void Init()
        {
            // PAGING
            this.LoadPagingMaxRowCount();
            this._CountControl.RowCountPerPage = this._PagingMaxRowCount;

            // Accounting
            comboBoxCareProviders.DataSource = null;
            comboBoxCareProviders.Enabled = false;
            /* Behandler in die comboBox zuweisen */
            StatisticHelper.FillCareProviders(CostCenter, comboBoxCareProviders, false, null);

            _rbQuarter.Checked = true;
            _cbQuartal.Items.Clear();
            _cbQuartal.Items.AddRange(StatisticHelper.GetQuarterItems(8, 0));
            _cbQuartal.SelectedIndex = 0;
            this.ugData.DataSource = null;

            IPatientReceiptManagementService prm = ServiceManager.GetService<IPatientReceiptManagementService>();
            if (prm == null)
            {
                Trace.WriteLine("PRM service not found");
            }
            else
            {
                _PatientReceiptOptions = prm.GetPatientReceiptOptions(CostCenter.ID);
            }
        }

        /// <summary>
        /// Loads the statistic data for the given request.
        /// </summary>
        internal void LoadData(RGVStatisticRequest r)
        {
            this.SetWaitCursor(true);
            using (IAnalysesService analysesService = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
            {
                this._Data = analysesService.GetRGVStatistic(r);
            }

            this.SetPagingTotalRowCount(this._Data.CareProviderCount);

            this.ugData.Focus();
            this.ugData.Select();
            this.SetWaitCursor(false);
        }

        /// <summary>
        /// Loads the options of the selected care provider for the selected quarter
        /// </summary>
        /// <returns></returns>
        private RGVStatisticOptions GetRGVOptions()
        {
            long careproviderID = 0;
            StatisticHelper.QuarterItem item = this._cbQuartal.SelectedItem as StatisticHelper.QuarterItem;

            // Behandlerfilter
            if (this.comboBoxCareProviders.SelectedIndex > -1)
            {
                if ((long)this.comboBoxCareProviders.SelectedValue == -1)
                {
                    careproviderID = 0;
                }
                else
                {
                    careproviderID = (long)this.comboBoxCareProviders.SelectedValue;
                }
            }

            if (careproviderID <= 0)
            {
                const string msg = "Bitte wählen Sie einen Behandler aus";
                MessageDialog.ShowInformation(msg);
                return null;
            }

            RGVStatisticOptions options = new RGVStatisticOptions();

            using (IAnalysesService analysesService = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
            {
                options = analysesService.LoadRGVStatisticOptions(this.UmService.GetSelectedCostCenter().ID, careproviderID, item.QuarterIndex);
            }

            return options;
        }

        private decimal BudgetAboveCriticalPercentage(long careProviderId)
        {
            return this._Data.SumRGV(careProviderId) > 0 ? Math.Round(((this._Data.SumDrugPrize(careProviderId) + this._Data.SumRemedyPrize(careProviderId)) / this._Data.SumRGV(careProviderId)) * 100, 2, MidpointRounding.AwayFromZero) : 0;
        }

        /// <summary>
        /// load PagingMaxRowCount
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(this._AnalysesListKey)), false);
            if (pc == null)
            {
                throw new ArgumentNullException("property container");
            }

            this._PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey(this._PagingKey), 10);
        }

        /// <summary>
        /// Refills the grid with the current page.
        /// </summary>
        internal void RefreshGrid()
        {
            this.FillGrid(new KeyValuePair<int, int>(this._CountControl.CurrentPageStartIndex, this._CountControl.CurrentPageEndIndex));

            if (this.ugData.Rows.Count > 0)
            {
                this.ugData.Rows[0].Selected = true;
                this.ugData.ActiveRow = this.ugData.Rows[0];
            }
        }

        /// <summary>
        /// sets the button btStart as default accept button if enabled.
        /// </summary>
        /// <param name="enable">if <c>true</c> will set the btStart as default accept button.</param>
        public void SetAccountingStartButtonAsAcceptButton(bool enable)
        {
            if (enable)
            {
                this._FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                AppRuntime.MainWindow.AcceptButton = this.btStart;
                this.btStart.Focus();
                this.btStart.Select();
            }
            else
            {
                AppRuntime.MainWindow.AcceptButton = this._FormerAcceptButton;
            }
        }

        /// <summary>
        /// Saves the max. number of rows per page
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(this._AnalysesListKey)), false);
            if (pc == null)
            {
                throw new ArgumentNullException("property container");
            }

            pc.SetInt32(this._PagingKey, this._PagingMaxRowCount);

            AppRuntime.PropertyService.SaveProperties(pc);
        }

        /// <summary>
        /// Sets the total row count.
        /// </summary>
        /// <param name="totalRowCount">The new total row count.</param>
        public override void SetPagingTotalRowCount(int totalRowCount)
        {
            base.SetPagingTotalRowCount(totalRowCount);
            this._CountControl.TotalRowCount = totalRowCount;
        }

        /// <summary>
        /// SetWaitCursor
        /// </summary>
        /// <param name="set">if true set CursorType to WaitCursor</param>
        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                this.Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// style grid
        /// </summary>
        /// <param name="layout">layout of grid for modify</param>
        private void SizeGrid(Infragistics.Win.UltraWinGrid.UltraGridLayout layout)
        {
            SortedList<string, int> hints = new SortedList<string, int>();
            hints.Add("patient", 11);
            hints.Add("birthdate", 8);
            hints.Add("scheinquarter", 8);
            hints.Add("leistungdate", 8);
            hints.Add("leistung", 20);
            hints.Add("careprovider", 10);
            hints.Add("errormessage", 20);

            GridHelper.StyleUltraGridLayout(layout, hints);
        }

        /// <summary>
        /// Shows PDF viewer with given pdf data.
        /// </summary>
        /// <param name="data">PDF document binary data.</param>
        /// <param name="title">Title of PDF document.</param>
        internal void ShowPdfViewer(Byte[] data, string title)
        {
            if (data != null && data.Length > 0)
            {
                PdfService.ShowPDFInAnyViewer(data, title, false);
            }
        }

        #region IOperation Members

        private Byte[] GetPrintingData()
        {
            long careproviderID = 0;

            if ((long)this.comboBoxCareProviders.SelectedValue != -1)
            {
                careproviderID = (long)this.comboBoxCareProviders.SelectedValue;
            }

            DateTime dateFrom = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, DateTime.MinValue);
            DateTime dateTo = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, DateTime.MinValue);
            if (dateFrom.AddMonths(RGVStatisticRequest.NumberOfMonthStatic) < dateTo)
            {
                dateFrom = dateTo.AddMonths(-RGVStatisticRequest.NumberOfMonthStatic);
            }
            AnalysesPrintRGVStatistic prn = new AnalysesPrintRGVStatistic();
            prn.CreatePrintingData(CostCenter, careproviderID > 0 ? CareProvider.FindByID(careproviderID) : null, dateFrom, dateTo, _Data);
            Byte[] result = prn.Print();

            return result;
        }

        /// <summary>
        /// Prints the statistic, shows its preview or the print settings.
        /// </summary>
        /// <param name="descriptor">The print document descriptor.</param>
        /// <param name="showPreview">if <c>true</c> the preview is shown.</param>
        /// <param name="showSettings">if <c>true</c> the print settings are shown.</param>
        /// <returns>The descriptor, or null if there is no data.</returns>
        internal IPrintDocumentDescriptor PrintRGVStatistic(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }

            long printNo = descriptor.DocumentID;
            try
            {
                Byte[] barrBytes = GetPrintingData();

                string filename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "RGV" + ".pdf");
                System.IO.File.WriteAllBytes(filename, barrBytes);

                IPdfHandlingService pdfService = ServiceManager.GetService<IPdfHandlingService>();

                using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService printService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
                {
                    if (printService == null)
                    {
                        throw new Exception("print service not found.");
                    }

                    Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult settings = printService.CreatePrintSettings(descriptor);
                    if (showPreview)
                    {
                        pdfService.ShowPDFInAnyViewer(filename, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        if (showSettings)
                        {
                            settings = printService.ShowPrintSettings(descriptor);
                        }
                        if (settings.IsPrintingAllowed)
                        {
                            pdfService.Print(filename, settings.PrintingSettings.ProfilePrinterSettings, settings.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }

            return descriptor;
        }

        internal void PrintRGVStatistic(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.RGVStatisticView);
            this.PrintRGVStatistic(descriptor, false, false);
        }

        internal void PrintPreviewRGVStatistic(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.RGVStatisticView);
            descriptor.DocumentVersion = "1.0";
            this.PrintRGVStatistic(descriptor, true, false);
        }

        internal void PrintSettingsRGVStatistic(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.RGVStatisticView);
            this.PrintRGVStatistic(descriptor, false, true);
        }

        internal void PrintRGVStatistic2CentralPrint(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.RGVStatisticView);
            if (this._Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return;
            }
            if (descriptor == null)
            {
                throw new ArgumentNullException("NULL");
            }

            using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService printService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
            {
                if (printService == null)
                {
                    throw new Exception("print service not found.");
                }

                printService.Put2CentralPrintWithContent(descriptor, this.GetPrintingData());
            }
        }

        #endregion

        #region Event handling

        private void _CountControl_CollapseAll(object sender, EventArgs e)
        {
            this.ugData.Rows.CollapseAll(true);
        }

        private void _CountControl_ExpandAll(object sender, EventArgs e)
        {
            this.ugData.Rows.ExpandAll(true);
        }

        private void _CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            KeyValuePair<int, int> pair = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);

            // if RowCountPerPage (MaxRowCount) changed save it
            if (this._PagingMaxRowCount != e.RowCountPerPage)
            {
                this._PagingMaxRowCount = e.RowCountPerPage;
                this.SavePagingMaxRowCount();
            }
            // if data exist, fill grid
            if (pair.Value >= pair.Key)
            {
                this.FillGrid(pair);
            }
            // else no data and no expand possible
            else
            {
                if (pair.Key == 1 && pair.Value == 0)
                {
                    this.ugData.DataSource = null;
                    if (Document != null)
                    {
                        Document.ChildWindow.ChangeSubViewCaption(Key, SR.RGVStatisticView);
                    }
                }
            }
        }

        /// <summary>
        /// GridInitializeLayout
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                #region Erste Tabelle der Layout
                // Set override
                e.Layout.Override.AllowUpdate = DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                e.Layout.AutoFitStyle = AutoFitStyle.None;

                // Handle the dummy locker rows
                e.Layout.Bands[0].Columns["parent"].Hidden = true;
                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                #endregion

                #region Zweite Tabelle
                e.Layout.Bands[1].Override.RowSelectors = DefaultableBoolean.False;
                e.Layout.Bands[1].SummaryFooterCaption = string.Empty;
                e.Layout.Bands[1].Summaries.Clear();
                // Print summaries
                if (_Data.PatientCount > 0)
                {
                    #region Summaries
                    // Add sum of RGV
                    e.Layout.Bands[1].Summaries.Add(
                        "sumRGV",
                        SummaryType.Sum,
                        e.Layout.Bands[1].Columns["rgv"]);
                    e.Layout.Bands[1].Summaries["sumRGV"].DisplayFormat = "{0:##0.00 €}";
                    e.Layout.Bands[1].Summaries["sumRGV"].Appearance.TextHAlign = HAlign.Right;
                    e.Layout.Bands[1].Summaries["sumRGV"].Appearance.ForeColor = Color.Blue;

                    // Add sum of Drugs
                    e.Layout.Bands[1].Summaries.Add(
                        "sumDrugs",
                        SummaryType.Sum,
                        e.Layout.Bands[1].Columns["drugs"]);
                    e.Layout.Bands[1].Summaries["sumDrugs"].DisplayFormat = "{0:##0.00 €}";
                    e.Layout.Bands[1].Summaries["sumDrugs"].Appearance.TextHAlign = HAlign.Right;
                    e.Layout.Bands[1].Summaries["sumDrugs"].Appearance.ForeColor = Color.Blue;

                    // Add sum of Remedies
                    e.Layout.Bands[1].Summaries.Add(
                        "sumRemedies",
                        SummaryType.Sum,
                        e.Layout.Bands[1].Columns["remedies"]);
                    e.Layout.Bands[1].Summaries["sumRemedies"].DisplayFormat = "{0:##0.00 €}";
                    e.Layout.Bands[1].Summaries["sumRemedies"].Appearance.TextHAlign = HAlign.Right;
                    e.Layout.Bands[1].Summaries["sumRemedies"].Appearance.ForeColor = Color.Blue;

                    // Add rest budget of Sum(RGV) - Sum(Drugs+Remedies)
                    e.Layout.Bands[1].Summaries.Add(
                        "sumRest",
                        SummaryType.Custom,
                        new RGVStatisticAverage(SumColumn.RestBudget, this._Data),
                        e.Layout.Bands[1].Columns["rest"],
                        SummaryPosition.Center,
                        null);
                    e.Layout.Bands[1].Summaries["sumRest"].DisplayFormat = "{0:##0.00 €}";
                    e.Layout.Bands[1].Summaries["sumRest"].Appearance.TextHAlign = HAlign.Right;
                    e.Layout.Bands[1].Summaries["sumRest"].Appearance.ForeColor = Color.Blue;

                    // Add Percentage
                    e.Layout.Bands[1].Summaries.Add(
                        "totalPercentage",
                        SummaryType.Custom,
                        new RGVStatisticAverage(SumColumn.TotalPercentage, this._Data),
                        e.Layout.Bands[1].Columns["percentage"],
                        SummaryPosition.UseSummaryPositionColumn,
                        null);
                    e.Layout.Bands[1].Summaries["totalPercentage"].DisplayFormat = "{0:##0.00}";
                    e.Layout.Bands[1].Summaries["totalPercentage"].Appearance.TextHAlign = HAlign.Right;
                    e.Layout.Bands[1].Summaries["totalPercentage"].Appearance.ForeColor = Color.Blue;
                    #endregion
                }

                // Settings columns
                e.Layout.Bands[1].Columns["container"].Hidden = true;
                e.Layout.Bands[1].Columns["parent"].Hidden = true;
                e.Layout.Bands[1].Columns["container"].Header.Caption = SR.RGVStatisticView_Header_Container;
                e.Layout.Bands[1].Columns["careprovider"].Header.Caption = SR.RGVStatisticView_Header_CareProvider;
                e.Layout.Bands[1].Columns["description"].Header.Caption = SR.RGVStatisticView_Header_Description;
                e.Layout.Bands[1].Columns["rgv"].Header.Caption = SR.RGVStatisticView_Header_RGV;
                e.Layout.Bands[1].Columns["drugs"].Header.Caption = SR.RGVStatisticView_Header_Drugs;
                e.Layout.Bands[1].Columns["remedies"].Header.Caption = SR.RGVStatisticView_Header_Remedies;
                e.Layout.Bands[1].Columns["percentage"].Header.Caption = SR.RGVStatisticView_Header_Percentage;
                e.Layout.Bands[1].Columns["careprovider"].CellAppearance.TextHAlign = HAlign.Left;
                e.Layout.Bands[1].Columns["careprovider"].MinWidth = 60;
                e.Layout.Bands[1].Columns["careprovider"].MaxWidth = 200;
                e.Layout.Bands[2].Columns["description"].CellAppearance.TextHAlign = HAlign.Left;
                e.Layout.Bands[2].Columns["description"].MinWidth = 100;
                e.Layout.Bands[2].Columns["description"].MaxWidth = 200;
                e.Layout.Bands[1].Columns["rgv"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[1].Columns["rgv"].MinWidth = 50;
                e.Layout.Bands[1].Columns["rgv"].MaxWidth = 200;
                e.Layout.Bands[1].Columns["rgv"].Format = "##0.00 €";
                e.Layout.Bands[1].Columns["drugs"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[1].Columns["drugs"].MinWidth = 50;
                e.Layout.Bands[1].Columns["drugs"].MaxWidth = 200;
                e.Layout.Bands[1].Columns["drugs"].Format = "##0.00 €";
                e.Layout.Bands[1].Columns["remedies"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[1].Columns["remedies"].MinWidth = 50;
                e.Layout.Bands[1].Columns["remedies"].MaxWidth = 200;
                e.Layout.Bands[1].Columns["remedies"].Format = "##0.00 €";
                e.Layout.Bands[1].Columns["rest"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[1].Columns["rest"].MinWidth = 50;
                e.Layout.Bands[1].Columns["rest"].MaxWidth = 200;
                e.Layout.Bands[1].Columns["rest"].Format = "##0.00 €";
                e.Layout.Bands[1].Columns["percentage"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[1].Columns["percentage"].MinWidth = 50;
                e.Layout.Bands[1].Columns["percentage"].MaxWidth = 200;
                // Unset default sort column
                e.Layout.Bands[1].SortedColumns.Clear();
                #endregion

                #region Dritte tabelle
                long careproviderID = 0;
                // Behandlerfilter
                if (this.comboBoxCareProviders.SelectedIndex > -1)
                {
                    if ((long)this.comboBoxCareProviders.SelectedValue == -1)
                    {
                        careproviderID = 0;
                    }
                    else
                    {
                        careproviderID = (long)this.comboBoxCareProviders.SelectedValue;
                    }
                }

                RGVStatisticOptions option = this._Data.GetCareProviderOption(careproviderID) ?? new RGVStatisticOptions();

                // Hide band selectors
                e.Layout.Bands[2].Override.RowSelectors = DefaultableBoolean.False;
                e.Layout.Bands[2].Columns["parent"].Hidden = true;
                if (option.IsPraxisIndividuell)
                {
                    e.Layout.Bands[2].Columns["value2"].Hidden = true;
                    e.Layout.Bands[2].Columns["value3"].Hidden = true;
                    e.Layout.Bands[2].Columns["value4"].Hidden = true;
                }
                else if (option.IsVersichertenStatus)
                {
                    e.Layout.Bands[2].Columns["value4"].Hidden = true;
                }
                e.Layout.Bands[2].Columns["careprovider"].Header.Caption = SR.RGVStatisticView_Header_CareProvider;
                e.Layout.Bands[2].Columns["description"].Header.Caption = SR.RGVStatisticView_Header_Description;
                if (option.IsPraxisIndividuell)
                {
                    e.Layout.Bands[1].Columns["rest"].Header.Caption = string.Format(SR.RGVStatisticView_Header_Rest, string.Empty);
                    e.Layout.Bands[2].Columns["value1"].Header.Caption = "Richtwert";
                }
                else if (option.IsVersichertenStatus)
                {
                    e.Layout.Bands[1].Columns["rest"].Header.Caption = string.Format(SR.RGVStatisticView_Header_Rest, " (M/F/R)");
                    e.Layout.Bands[2].Columns["value1"].Header.Caption = "M";
                    e.Layout.Bands[2].Columns["value2"].Header.Caption = "F";
                    e.Layout.Bands[2].Columns["value3"].Header.Caption = "R";
                }
                else if (option.IsAltersGruppe)
                {
                    e.Layout.Bands[1].Columns["rest"].Header.Caption = string.Format(SR.RGVStatisticView_Header_Rest, " (AG)");
                    e.Layout.Bands[2].Columns["value1"].Header.Caption = "AG 1";
                    e.Layout.Bands[2].Columns["value2"].Header.Caption = "AG 2";
                    e.Layout.Bands[2].Columns["value3"].Header.Caption = "AG 3";
                    e.Layout.Bands[2].Columns["value4"].Header.Caption = "AG 4";
                }
                e.Layout.Bands[2].Columns["careprovider"].CellAppearance.TextHAlign = HAlign.Left;
                e.Layout.Bands[2].Columns["careprovider"].MinWidth = 60;
                e.Layout.Bands[2].Columns["careprovider"].MaxWidth = 200;
                e.Layout.Bands[2].Columns["description"].CellAppearance.TextHAlign = HAlign.Left;
                e.Layout.Bands[2].Columns["description"].MinWidth = 100;
                e.Layout.Bands[2].Columns["description"].MaxWidth = 200;
                e.Layout.Bands[2].Columns["value1"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[2].Columns["value1"].MinWidth = 50;
                e.Layout.Bands[2].Columns["value1"].MaxWidth = 200;
                e.Layout.Bands[2].Columns["value1"].Format = "##0.00 €";
                e.Layout.Bands[2].Columns["value2"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[2].Columns["value2"].MinWidth = 50;
                e.Layout.Bands[2].Columns["value2"].MaxWidth = 200;
                e.Layout.Bands[2].Columns["value2"].Format = "##0.00 €";
                e.Layout.Bands[2].Columns["value3"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[2].Columns["value3"].MinWidth = 50;
                e.Layout.Bands[2].Columns["value3"].MaxWidth = 200;
                e.Layout.Bands[2].Columns["value3"].Format = "##0.00 €";
                e.Layout.Bands[2].Columns["value4"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[2].Columns["value4"].MinWidth = 50;
                e.Layout.Bands[2].Columns["value4"].MaxWidth = 200;
                e.Layout.Bands[2].Columns["value4"].Format = "##0.00 €";
                // Unset default sort column
                e.Layout.Bands[2].SortedColumns.Clear();
                #endregion

                #region Vierte patient table if exits
                if (e.Layout.Bands.Count > 3)
                {
                    // Hide band selectors
                    e.Layout.Bands[3].Override.RowSelectors = DefaultableBoolean.False;
                    e.Layout.Bands[3].Columns["parent"].Hidden = true;

                    e.Layout.Bands[3].Columns["description"].Header.Caption = "Hinweis";
                    e.Layout.Bands[3].Columns["description"].CellAppearance.ForeColor = Color.Red;
                    e.Layout.Bands[3].Columns["description"].CellAppearance.TextHAlign = HAlign.Left;
                    e.Layout.Bands[3].Columns["description"].MinWidth = 200;
                    e.Layout.Bands[3].Columns["description"].MaxWidth = 500;
                }
                #endregion
                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// GridResize
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridResize(object sender, EventArgs e)
        {
            if (this.ugData.DisplayLayout == null)
            {
            }
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            RGVStatisticRequest request = new RGVStatisticRequest();

            long careproviderID = 0;

            // Behandlerfilter
            if (this.comboBoxCareProviders.SelectedIndex > -1)
            {
                if ((long)this.comboBoxCareProviders.SelectedValue == -1)
                {
                    careproviderID = 0;
                }
                else
                {
                    careproviderID = (long)this.comboBoxCareProviders.SelectedValue;
                }

                // wenn all: -1, wenn former: careproviderID
                request.CareProviderId = careproviderID != 0 ? careproviderID : -1;

                request.CostCenterId = this.CostCenter.ID;
                request.From = StatisticHelper.GetStartDate(this._rbQuarter.Checked, this._cbQuartal.SelectedItem as StatisticHelper.QuarterItem, DateTime.MinValue);
                request.Until = StatisticHelper.GetEndDate(this._rbQuarter.Checked, this._cbQuartal.SelectedItem as StatisticHelper.QuarterItem, DateTime.MinValue);
                if (request.From.Value.AddMonths(RGVStatisticRequest.NumberOfMonthStatic) < request.Until.Value)
                {
                    request.From = request.Until.Value.AddMonths(-RGVStatisticRequest.NumberOfMonthStatic);
                }

                this.LoadData(request);
            }
            else
            {
                MessageDialog.ShowInformation("Bitte wählen Sie einen Behandler aus");
            }
        }

        private void CloseDocument(object sender, CommandEventArgs e)
        {
            // close mdiChild
            this.Document.ChildWindow.Close();
        }

        /// <summary>
        /// Overridden. Called when the view is shown in the application.
        /// </summary>
        /// <param name="e">An empty event argument.</param>
        protected override void OnShowUI(System.EventArgs e)
        {
            try
            {
                UiService.ShowTab("ribbon.main");
                ApplicationCommand command = UiService["General.Analyses.Refresh"];
                if (command != null)
                {
                    UiService.GetMenu(SR.MenuPrintRefreshKey, SR.MenuCentralPrintEditKey).LinkedCommand = command;
                    command.CommandHandler = this.OnRefresh;
                    command.Enabled = true;
                }

                command = UiService.BindCommand(
                    "ribbon.cancel",
                    "Patient.RootData.Cancel",
                    this.CloseDocument);
                command.Enabled = true;

                UiService[SR.CPV_Preview].Visible = true;
                UiService[SR.CPV_Settings].Visible = true;

                command = UiService.BindCommand(
                    SR.RibbonPrintKey,
                    SR.CPV_Print,
                    this.PrintRGVStatistic);
                command.Enabled = true;

                command = UiService.BindCommand(
                    SR.RibbonPrintPreviewKey,
                    SR.CPV_Preview,
                    this.PrintPreviewRGVStatistic);
                command.Enabled = true;

                command = UiService.BindCommand(
                    SR.RibbonPrintSettingsKey,
                    SR.CPV_Settings,
                    this.PrintSettingsRGVStatistic);
                command.Enabled = true;

                command = UiService.BindCommand(
                    SR.RibbonCentralPrintKey,
                    SR.RibbonCentralPrintKey,
                    this.PrintRGVStatistic2CentralPrint);
                command.Enabled = true;

                if (this.ugData.ActiveRow != null)
                {
                    this.ugData.Focus();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("{0}: {1}", "OnShowUI (RGVStatisticView)", ex.Message));
            }

            base.OnShowUI(e);
            ((AnalysesDocument)this.Document).ForceUpdateTitle(string.Format("{0}", SR.RGVStatisticView));
            this.SetAccountingStartButtonAsAcceptButton(true);
        }

        protected override void OnHideUI(EventArgs e)
        {
            UiService["General.Analyses.Refresh"].Enabled = false;
            this.UiService["CPV.Print"].Enabled = false;
            this.UiService["CPV.Preview"].Enabled = false;
            this.UiService["CPV.Settings"].Enabled = false;
            this.UiService["CPV.Preview"].Visible = false;
            this.UiService["CPV.Settings"].Visible = false;

            this.UiService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);
            ((AnalysesDocument)this.Document).ForceUpdateTitle(string.Format("{0}", SR.Analyses));
            this.SetAccountingStartButtonAsAcceptButton(false);
        }

        #region Handling of refresh

        /// <summary>
        /// Called when the refresh command is executed.
        /// </summary>
        /// <param name="sender">The sending document.</param>
        /// <param name="e">Additional command arguments.</param>
        private void OnRefresh(object sender, CommandEventArgs e)
        {
            this.btStart_Click(null, null);
        }

        #endregion

        /// <summary>
        /// Handles the AfterCellActivate event of the ugSelection control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An empty event argument.</param>
        private void GridAfterCellActivate(object sender, EventArgs e)
        {
            // open patient document dialog if column is patient

            if (this.ugData.ActiveCell == null || this.ugData.ActiveCell.Column == null || string.Compare(this.ugData.ActiveCell.Column.Key, "patient") != 0)
            {
                return;
            }

            long patientId = (long)this.ugData.ActiveCell.Row.Cells["patientid"].Value;
            if (patientId > 0)
            {
                PhrService.OpenPatientDocument(patientId, PatientSubviewChoice.General);
            }
            // deselect cell
            this.ugData.ActiveCell.Refresh();
            this.ugData.ActiveCell = null;

            // select the active row
            if (this.ugData.ActiveRow != null)
            {
                this.ugData.ActiveRow.Selected = true;
            }
        }

        /// <summary>
        /// Handles the AfterRowActivate event of the ugPatients control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ugPatients_AfterRowActivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the BeforeRowDeactivate event of the ugPatients control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void ugPatients_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Handles the InitializeRow event of the ugPatients control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.InitializeRowEventArgs"/> instance containing the event data.</param>
        private void ugPatients_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.ReInitialize)
            {
                return;
            }

            try
            {

                if (e.Row.Band == this.ugData.DisplayLayout.Bands[0])
                {
                }
                else if (e.Row.Band == this.ugData.DisplayLayout.Bands[1])
                {
                }
                else if (e.Row.Band == this.ugData.DisplayLayout.Bands[2])
                {

                }
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>
        /// Handles the Leave event of the ugPatients control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An empty event argument.</param>
        private void ugPatients_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the MouseDoubleClick event of the ugPatients control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void ugPatients_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // select active row and handle it
            if (e.Button == MouseButtons.Left)
            {
                UltraGridRow activeRow = GridHelper.GetRowAtPoint(this.ugData, e.Location);
                if (activeRow != null)
                {
                    switch (activeRow.Band.Index)
                    {
                        // first band - individual accounting data
                        case 0:
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the ugPatients control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void ugPatients_MouseDown(object sender, MouseEventArgs e)
        {
            // if right click set row active
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow activeRow = GridHelper.GetRowAtPoint(this.ugData, e.Location);
                if (activeRow != null)
                {
                    activeRow.Selected = true;
                    this.ugData.ActiveRow = activeRow;
                }
            }
        }

        #endregion

        private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            _cbQuartal.Enabled = _rbQuarter.Checked;
        }

        private void pbRGVOptions_Click(object sender, EventArgs e)
        {
            long careproviderID = 0;
            StatisticHelper.QuarterItem item = this._cbQuartal.SelectedItem as StatisticHelper.QuarterItem;

            // Behandlerfilter
            if (this.comboBoxCareProviders.SelectedIndex > -1)
            {
                if ((long)this.comboBoxCareProviders.SelectedValue == -1)
                {
                    careproviderID = 0;
                }
                else
                {
                    careproviderID = (long)this.comboBoxCareProviders.SelectedValue;
                }
            }

            if (careproviderID <= 0)
            {
                string msg = "Bitte wählen Sie einen Behandler aus";
                MessageDialog.ShowInformation(msg);
                return;
            }

            RGVStatisticOptions options = this.GetRGVOptions();
            if (options != null)
            {
                RGVOptionsDialog diag = new RGVOptionsDialog(options);
                if (diag.ShowDialog(this) == DialogResult.OK)
                {
                    options = diag.Options;
                    using (IAnalysesService analysesService = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
                    {
                        analysesService.SaveRGVStatisticOptions(options);
                    }
                }
                diag.Dispose();
                diag = null;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// releases the resources.
        /// </summary>
        /// <param name="disposing">True if calling from Dispose() method</param>
        protected override void Dispose(bool disposing)
        {
            if (!this._Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.UmService != null)
                        {
                            this.UmService.CostCenterSelectionChanged -= this.userService_CostCenterSelectionChanged;
                        }

                        if (AppRuntime.MainWindow.AcceptButton == this.btStart) { this.SetAccountingStartButtonAsAcceptButton(false); }

                        if (this.components != null)
                        {
                            this.components.Dispose();
                        }
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }

                this._Disposed = true;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RGVStatisticView));
            this.panel1 = new System.Windows.Forms.Panel();
            this._CountControl = new PagingControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pbRGVOptions = new System.Windows.Forms.Button();
            this._lblTime = new System.Windows.Forms.Label();
            this._rbQuarter = new System.Windows.Forms.RadioButton();
            this._cbQuartal = new System.Windows.Forms.ComboBox();
            this.btStart = new System.Windows.Forms.Button();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this._CountControl);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // _CountControl
            // 
            resources.ApplyResources(this._CountControl, "_CountControl");
            this._CountControl.BackColor = System.Drawing.Color.Transparent;
            this._CountControl.Name = "_CountControl";
            this._CountControl.PagingChanged += new System.EventHandler<PagingChangedEventArgs>(this._CountControl_PagingChanged);
            this._CountControl.CollapseAll += new System.EventHandler(this._CountControl_CollapseAll);
            this._CountControl.ExpandAll += new System.EventHandler(this._CountControl_ExpandAll);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.pbRGVOptions);
            this.groupBox1.Controls.Add(this._lblTime);
            this.groupBox1.Controls.Add(this._rbQuarter);
            this.groupBox1.Controls.Add(this._cbQuartal);
            this.groupBox1.Controls.Add(this.btStart);
            this.groupBox1.Controls.Add(this.comboBoxCareProviders);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pbRGVOptions
            // 
            resources.ApplyResources(this.pbRGVOptions, "pbRGVOptions");
            this.pbRGVOptions.Image = global::Dorrezo.Evlerio.Module.Patient.IR.Eintragstypenverwaltung_16;
            this.pbRGVOptions.Name = "pbRGVOptions";
            this.pbRGVOptions.UseVisualStyleBackColor = true;
            this.pbRGVOptions.Click += new System.EventHandler(this.pbRGVOptions_Click);
            // 
            // _lblTime
            // 
            resources.ApplyResources(this._lblTime, "_lblTime");
            this._lblTime.Name = "_lblTime";
            // 
            // _rbQuarter
            // 
            resources.ApplyResources(this._rbQuarter, "_rbQuarter");
            this._rbQuarter.Name = "_rbQuarter";
            this._rbQuarter.TabStop = true;
            this._rbQuarter.UseVisualStyleBackColor = true;
            this._rbQuarter.CheckedChanged += new System.EventHandler(this._rbQuarter_CheckedChanged);
            // 
            // _cbQuartal
            // 
            resources.ApplyResources(this._cbQuartal, "_cbQuartal");
            this._cbQuartal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbQuartal.FormattingEnabled = true;
            this._cbQuartal.Name = "_cbQuartal";
            // 
            // btStart
            // 
            resources.ApplyResources(this.btStart, "btStart");
            this.btStart.Name = "btStart";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // comboBoxCareProviders
            // 
            resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
            this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCareProviders.FormattingEnabled = true;
            this.comboBoxCareProviders.Name = "comboBoxCareProviders";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ugData
            // 
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugData.Name = "ugData";
            this.ugData.AfterCellActivate += new System.EventHandler(this.GridAfterCellActivate);
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugPatients_InitializeRow);
            this.ugData.AfterRowActivate += new System.EventHandler(this.ugPatients_AfterRowActivate);
            this.ugData.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugPatients_BeforeRowDeactivate);
            this.ugData.Leave += new System.EventHandler(this.ugPatients_Leave);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugPatients_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugPatients_MouseDown);
            this.ugData.Resize += new System.EventHandler(this.GridResize);
            // 
            // RGVStatisticView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.panel1);
            this.Name = "RGVStatisticView";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Class internal GridLayout

        /// <summary>
        /// Custom summary calculator computing rest budget, percentage and averages from the statistic data
        /// </summary>
        internal class RGVStatisticAverage : ICustomSummaryCalculator
        {
            private decimal _totals = 0;
            private string _Description;
            private SumColumn _sumColumn;
            private RGVStatistic _cs;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="sumColumn">The value to calculate.</param>
            /// <param name="cs">The statistic data.</param>
            public RGVStatisticAverage(SumColumn sumColumn, RGVStatistic cs)
            {
                this._sumColumn = sumColumn;
                this._cs = cs;
            }

            #region ICustomSummaryCalculator Members

            /// <summary>
            /// Calculates the summary value.
            /// </summary>
            /// <param name="summarySettings"></param>
            /// <param name="rows"></param>
            public void BeginCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings summarySettings, RowsCollection rows)
            {
                // Reset to zero at beginning to reuse same instance for more than one band row
                this._totals = 0;
                this._Description = string.Empty;

                decimal sum = decimal.Zero;
                RGVStatisticOptions option = this._cs.GetCareProviderOption(this._cs.CareProviders[0]);
                switch (this._sumColumn)
                {
                    #region SumColumn.Average1
                    case SumColumn.Average1:
                        if (option.IsVersichertenStatus)
                        {
                            sum += this._cs.SumDrugPrize(option.CareProviderId, InsurantTypes.Member) + this._cs.SumRemedyPrize(option.CareProviderId, InsurantTypes.Member);
                            this._totals = sum / this._cs.PatientCountAverage(InsurantTypes.Member);
                        }
                        else if (option.IsPraxisIndividuell)
                        {
                            sum += this._cs.SumDrugPrize(option.CareProviderId) + this._cs.SumRemedyPrize(option.CareProviderId);
                            this._totals = sum / this._cs.PatientCountCareProvider(option.CareProviderId);
                        }
                        else if (option.IsAltersGruppe)
                        {
                            sum += this._cs.SumDrugPrize(option.CareProviderId, option.A1V, option.A1B) + this._cs.SumRemedyPrize(option.CareProviderId, option.A1V, option.A1B);
                            this._totals = sum / this._cs.PatientCountAverage(option.A1V, option.A1B);
                        }
                        break;
                    #endregion
                    #region SumColumn.Average2
                    case SumColumn.Average2:
                        if (option.IsVersichertenStatus)
                        {
                            sum += this._cs.SumDrugPrize(option.CareProviderId, InsurantTypes.FamilyMember) + this._cs.SumRemedyPrize(option.CareProviderId, InsurantTypes.FamilyMember);
                            this._totals = sum / this._cs.PatientCountAverage(InsurantTypes.FamilyMember);
                        }
                        else if (option.IsAltersGruppe)
                        {
                            sum += this._cs.SumDrugPrize(option.CareProviderId, option.A2V, option.A2B) + this._cs.SumRemedyPrize(option.CareProviderId, option.A2V, option.A2B);
                            this._totals = sum / this._cs.PatientCountAverage(option.A2V, option.A2B);
                        }
                        break;
                    #endregion
                    #region SumColumn.Average3
                    case SumColumn.Average3:
                        if (option.IsVersichertenStatus)
                        {
                            sum += this._cs.SumDrugPrize(option.CareProviderId, InsurantTypes.Pensioner) + this._cs.SumRemedyPrize(option.CareProviderId, InsurantTypes.Pensioner);
                            this._totals = sum / this._cs.PatientCountAverage(InsurantTypes.Pensioner);
                        }
                        else if (option.IsAltersGruppe)
                        {
                            sum += this._cs.SumDrugPrize(option.CareProviderId, option.A3V, option.A3B) + this._cs.SumRemedyPrize(option.CareProviderId, option.A3V, option.A3B);
                            this._totals = sum / this._cs.PatientCountAverage(option.A3V, option.A3B);
                        }
                        break;
                    #endregion
                    #region SumColumn.Average4
                    case SumColumn.Average4:
                        if (option.IsAltersGruppe)
                        {
                            sum += this._cs.SumDrugPrize(option.CareProviderId, option.A4V, option.A4B) + this._cs.SumRemedyPrize(option.CareProviderId, option.A4V, option.A4B);
                            this._totals = sum / this._cs.PatientCountAverage(option.A4V, option.A4B);
                        }
                        break;
                    #endregion
                    #region SumColumn.TotalPercentage
                    case SumColumn.TotalPercentage:
                        foreach (long cpID in this._cs.CareProviders)
                        {
                            sum += this._cs.SumDrugPrize(cpID) + this._cs.SumRemedyPrize(cpID);
                            this._totals += this._cs.SumRGV(cpID);
                        }
                        this._totals = this._totals > 0 ? Math.Round((sum / this._totals) * 100, 2, MidpointRounding.AwayFromZero) : 0;
                        break;
                    #endregion
                    #region SumColumn.RestBudget
                    case SumColumn.RestBudget:
                        foreach (long cpID in this._cs.CareProviders)
                        {
                            this._totals += this._cs.SumRGV(cpID) - (this._cs.SumDrugPrize(cpID) + this._cs.SumRemedyPrize(cpID));
                        }
                        break;
                    #endregion
                }
            }

            /// <summary>
            /// Nothing to aggregate per row.
            /// </summary>
            /// <param name="summarySettings"></param>
            /// <param name="row"></param>
            public void AggregateCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings summarySettings, UltraGridRow row)
            {
            }

            /// <summary>
            /// Returns the calculated value.
            /// </summary>
            /// <param name="summarySettings"></param>
            /// <param name="rows"></param>
            /// <returns>The calculated summary value.</returns>
            public object EndCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings summarySettings, RowsCollection rows)
            {
                return this._totals;
            }

            #endregion
        }

        internal enum SumColumn
        {
            RestBudget = 0,
            TotalPercentage = 1,
            Average1 = 2,
            Average2 = 3,
            Average3 = 4,
            Average4 = 5
        }

        #endregion
    }
}
