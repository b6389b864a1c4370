using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    internal class ChartDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox _TimeGroupBox;
        private System.Windows.Forms.Label _DatesLabel;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _ToDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _FromDate;
        private System.Windows.Forms.ListView _DatesListView;
        private System.Windows.Forms.GroupBox _CurveGroupBox;
        private System.Windows.Forms.Button _PrintButton;
        private System.Windows.Forms.Button _CloseButton;
        private ChartControl _ChartControl;
        private System.Windows.Forms.Button _RefreshButton;

        private System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.PatientHistoryEntry> _HistoryEntries;
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.PatientHistoryEntry> HistoryEntries
        {
            get { return _HistoryEntries; }
            set { this._HistoryEntries = value; }
        }

        private System.DateTime _MinDate;
        private System.DateTime _MaxDate;
        private Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.ChartDisplayMode _DisplayMode;
        public Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.ChartDisplayMode DisplayMode
        {
            get { return _DisplayMode; }
            set { _DisplayMode = value; }
        }

        public ChartDialog(System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.PatientHistoryEntry> entries, Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.ChartDisplayMode mode)
        {
            InitializeComponent();
            this._HistoryEntries = entries;
            this._DisplayMode = mode;
            InitControls();
            InitChart();
        }

        private void InitControls()
        {
            // ListView initialisieren
            this._DatesListView.Clear();

            if (this._HistoryEntries != null && this._HistoryEntries.Count > 0)
            {
                this._MinDate = System.DateTime.MaxValue;
                this._MaxDate = System.DateTime.MinValue;

                foreach (Dorrezo.Evlerio.Beo.PatientManagement.PatientHistoryEntry phe in this._HistoryEntries)
                {
                    if (phe.Date < this._MinDate) this._MinDate = phe.Date.GetValueOrDefault();
                    if (phe.Date > this._MaxDate) this._MaxDate = phe.Date.GetValueOrDefault();

                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                    lvi.Text = phe.Date.GetValueOrDefault().ToShortDateString();
                    lvi.Tag = phe;
                    this._DatesListView.Items.Add(lvi);
                }

                this._FromDate.MinDate = this._MinDate;
                this._FromDate.MaxDate = this._MaxDate;
                this._FromDate.Value = this._MinDate;

                this._ToDate.MinDate = this._MinDate;
                this._ToDate.MaxDate = this._MaxDate;
                this._ToDate.Value = this._MaxDate;
            }


        }

        private void InitChart()
        {
            System.Collections.Generic.SortedDictionary<System.DateTime, GraphItem> data = new System.Collections.Generic.SortedDictionary<System.DateTime, GraphItem>();

            foreach (Dorrezo.Evlerio.Beo.PatientManagement.PatientHistoryEntry phe in this._HistoryEntries)
            {
                System.Collections.Generic.Dictionary<string, float> values = new System.Collections.Generic.Dictionary<string, float>();

                switch (this._DisplayMode)
                {
                    case Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.ChartDisplayMode.BloodPressure:
                        values.Add("BPSyst", float.Parse(phe.BPSyst.ToString()));
                        values.Add("BPDiast", float.Parse(phe.BPDiast.ToString()));
                        break;
                    case Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.ChartDisplayMode.Height:
                        values.Add("Height", float.Parse(phe.Height.ToString()));
                        break;
                    case Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.ChartDisplayMode.Weight:
                        values.Add("Weight", float.Parse(phe.Weight.ToString()));
                        break;
                    case Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.ChartDisplayMode.SmokingData:
                        break;
                    default:
                        break;
                }

                // Create GraphItem
                GraphItem item = new GraphItem(values);
                data.Add(phe.Date.GetValueOrDefault(), item);
            }

            System.Collections.Generic.Dictionary<string, System.Drawing.Color> colorDefinition = new System.Collections.Generic.Dictionary<string, System.Drawing.Color>();
            colorDefinition.Add("BPSyst", System.Drawing.Color.Red);
            colorDefinition.Add("BPDiast", System.Drawing.Color.Blue);
            colorDefinition.Add("Weight", System.Drawing.Color.Green);
            colorDefinition.Add("Height", System.Drawing.Color.Orange);
            this._ChartControl.CurveColors = colorDefinition;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartDialog));
            this._TimeGroupBox = new System.Windows.Forms.GroupBox();
            this._DatesLabel = new System.Windows.Forms.Label();
            this._ToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._FromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._DatesListView = new System.Windows.Forms.ListView();
            this._CurveGroupBox = new System.Windows.Forms.GroupBox();
            this._ChartControl = new Dorrezo.Evlerio.Module.Patient.PatientManagement.ChartControl();
            this._PrintButton = new System.Windows.Forms.Button();
            this._CloseButton = new System.Windows.Forms.Button();
            this._RefreshButton = new System.Windows.Forms.Button();
            this._TimeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._FromDate)).BeginInit();
            this._CurveGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _TimeGroupBox
            // 
            this._TimeGroupBox.Controls.Add(this._DatesLabel);
            this._TimeGroupBox.Controls.Add(this._ToDate);
            this._TimeGroupBox.Controls.Add(this._FromDate);
            this._TimeGroupBox.Controls.Add(this._DatesListView);
            resources.ApplyResources(this._TimeGroupBox, "_TimeGroupBox");
            this._TimeGroupBox.Name = "_TimeGroupBox";
            this._TimeGroupBox.TabStop = false;
            // 
            // _DatesLabel
            // 
            resources.ApplyResources(this._DatesLabel, "_DatesLabel");
            this._DatesLabel.Name = "_DatesLabel";
            // 
            // _ToDate
            // 
            resources.ApplyResources(this._ToDate, "_ToDate");
            this._ToDate.Name = "_ToDate";
            // 
            // _FromDate
            // 
            resources.ApplyResources(this._FromDate, "_FromDate");
            this._FromDate.Name = "_FromDate";
            // 
            // _DatesListView
            // 
            resources.ApplyResources(this._DatesListView, "_DatesListView");
            this._DatesListView.Name = "_DatesListView";
            this._DatesListView.UseCompatibleStateImageBehavior = false;
            // 
            // _CurveGroupBox
            // 
            this._CurveGroupBox.Controls.Add(this._ChartControl);
            resources.ApplyResources(this._CurveGroupBox, "_CurveGroupBox");
            this._CurveGroupBox.Name = "_CurveGroupBox";
            this._CurveGroupBox.TabStop = false;
            // 
            // _ChartControl
            // 
            this._ChartControl.BackColor = System.Drawing.Color.White;
            this._ChartControl.BirthDate = null;
            this._ChartControl.CurveColors = ((System.Collections.Generic.Dictionary<string, System.Drawing.Color>)(resources.GetObject("_ChartControl.CurveColors")));
            this._ChartControl.CustomValues = ((System.Collections.Generic.List<float>)(resources.GetObject("_ChartControl.CustomValues")));
            this._ChartControl.LeftMargin = 0;
            resources.ApplyResources(this._ChartControl, "_ChartControl");
            this._ChartControl.LowerMargin = 0;
            this._ChartControl.MaxVal = 2F;
            this._ChartControl.MinVal = 0F;
            this._ChartControl.Name = "_ChartControl";
            this._ChartControl.RightMargin = 0;
            this._ChartControl.Title = "";
            this._ChartControl.UpperMargin = 0;
            this._ChartControl.UseAgeLabel = false;
            this._ChartControl.UseCustomValueList = false;
            this._ChartControl.ValueList = null;
            this._ChartControl.ValueSteps = 5;
            this._ChartControl.XLabel = "";
            this._ChartControl.YLabel = null;
            // 
            // _PrintButton
            // 
            resources.ApplyResources(this._PrintButton, "_PrintButton");
            this._PrintButton.Name = "_PrintButton";
            this._PrintButton.UseVisualStyleBackColor = true;
            // 
            // _CloseButton
            // 
            resources.ApplyResources(this._CloseButton, "_CloseButton");
            this._CloseButton.Name = "_CloseButton";
            this._CloseButton.UseVisualStyleBackColor = true;
            // 
            // _RefreshButton
            // 
            resources.ApplyResources(this._RefreshButton, "_RefreshButton");
            this._RefreshButton.Name = "_RefreshButton";
            this._RefreshButton.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._RefreshButton);
            this.Controls.Add(this._CloseButton);
            this.Controls.Add(this._PrintButton);
            this.Controls.Add(this._CurveGroupBox);
            this.Controls.Add(this._TimeGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ChartDialog";
            this._TimeGroupBox.ResumeLayout(false);
            this._TimeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._FromDate)).EndInit();
            this._CurveGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
