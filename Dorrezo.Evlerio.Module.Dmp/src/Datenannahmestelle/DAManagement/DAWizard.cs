/*
 * A four-step wizard control for editing a DAData record, together with the DAData holder that its
 * pages share. DAWizard finds each step by the control name "daWizardPage" plus the one-based tab
 * index, so Pages, CurrentPage and the button handlers all depend on that naming. PopulateDA hands
 * one DAData to every page and keeps it. GetDA builds a fresh DAData by letting each page fill it
 * in turn, then copies the GUID of the kept record. Moving forward validates the current page,
 * carries the selected KV areas from page 2 to page 3 and from page 3 to page 4, and on the last
 * page sets the host form's DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{
    /// <summary>
    /// Holds a DmpDatenannahmestelle, its KV area list, and display and tooltip texts for the
    /// pages. The list starts empty rather than null.
    /// </summary>
    public class DAData
    {
        private DmpDatenannahmestelle _DA;
        private List<DmpKvArea> _KvAreaList = new List<DmpKvArea>();

        public string KVDisplayText { get; set; }
        public string KVToolTipText { get; set; }
        public string DMPDisplayText { get; set; }
        public string DMPToolTipText { get; set; }
        public string KTDisplayText { get; set; }
        public string KTToolTipText { get; set; }

        /// <summary>
        /// Looks entries up by KvCode with a linear scan, and get returns the first match or null.
        /// Set replaces only the first entry with that code and does nothing if none matches, so it
        /// cannot add areas.
        /// </summary>
        public DmpKvArea this[long kvCode]
        {
            get
            {
                foreach (DmpKvArea kv in _KvAreaList)
                {
                    if (kv.KvCode == kvCode)
                    {
                        return kv;
                    }
                }
                return null;
            }
            set
            {
                for (int kvIdx = 0; kvIdx < _KvAreaList.Count; kvIdx++)
                {
                    if (_KvAreaList[kvIdx].KvCode == kvCode)
                    {
                        _KvAreaList[kvIdx] = value;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new list of names on each call, in the same order as KvAreas.
        /// </summary>
        public List<string> KvNames
        {
            get
            {
                List<string> kvNames = new List<string>();
                foreach (DmpKvArea kv in _KvAreaList)
                {
                    kvNames.Add(kv.Name);
                }
                return kvNames;
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so a caller's changes alter this object.
        /// </summary>
        public List<DmpKvArea> KvAreas
        {
            get { return this._KvAreaList; }
            set { this._KvAreaList = value; }
        }

        public DmpDatenannahmestelle DA
        {
            get { return this._DA; }
            set { this._DA = value; }
        }

        public DAData()
        {

        }

        public DAData(DmpDatenannahmestelle da)
        {
            this.DA = da;
        }
    }

    [ToolboxItem(false)]
    public class DAWizard : System.Windows.Forms.UserControl
    {

        private Infragistics.Win.Misc.UltraButton AbortButton;
        private Infragistics.Win.Misc.UltraButton ForwardButton;
        private Infragistics.Win.Misc.UltraButton BackButton;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Kept only so it can be forwarded to the pages.
        /// </summary>
        private DAManagementPresenter _Presenter;
        

        /// <summary>
        /// The record given to PopulateDA; GetDA reads only its GUID.
        /// </summary>
        private DAData _DaData;

        public DAWizard()
        {
            InitializeComponent();
        }

        #region Click Events

        private void BackButton_Click(object sender, EventArgs e)
        {
            // Looks up the control named daWizardPage1 on the selected tab. Where no control has
            // that name, the lookup yields null and validation is skipped.
            DaWizardPageBase wizardPage = (DaWizardPageBase)DATabControl.SelectedTab.TabPage.Controls["daWizardPage1"];
            if (wizardPage != null)
            {
                if (!wizardPage.ValidateInput(true)) return;
            }
            // Moves one tab to the left; on the first tab the selection stays unchanged.
            if (DATabControl.SelectedTab.Index > 0)
            {
                DATabControl.SelectedTab = DATabControl.Tabs[DATabControl.SelectedTab.Index - 1];
            }

            SetButtonState();
        }

        private void ForwardButton_Click(object sender, EventArgs e)
        {
            // A page that fails ValidateInput(true) blocks navigation and the finish step.
            if (CurrentPage != null)
            {
                if (!CurrentPage.ValidateInput(true)) return;
            }

            if (IsLastPage)
            {
                // Setting DialogResult on the containing form closes it when it is shown modally.
                FindForm().DialogResult = DialogResult.OK;
                return;
            }
            else
            {
                if (DATabControl.SelectedTab.Index < DATabControl.Tabs.Count - 1)
                {

                    int index = DATabControl.SelectedTab.Index + 1;
                    // index is the target tab. Going to tab 2 copies page 2's SelectedKVs into
                    // page 3, and going to tab 3 copies page 3's selection into page 4. Going to
                    // tab 1 passes nothing on.
                    switch (index)
                    {
                        case 2:
                            List<DmpKvArea> selectedKVAreasP2 = daWizardPage2.SelectedKVs;
                            daWizardPage3.SetSelectedKVAreas(selectedKVAreasP2);
                            break;
                        case 3:
                            List<DmpKvArea> selectedKVAreasP3 = daWizardPage3.SelectedKVs;
                            daWizardPage4.SetSelectedKVAreas(selectedKVAreasP3);
                            break;
                    }
                    DATabControl.SelectedTab = DATabControl.Tabs[index];
                }
            }
            SetButtonState();

        }

        #endregion

        /// <summary>
        /// Updates the buttons from the selected tab index. Forward is re-enabled only on tab 0.
        /// Tab 3 leaves Back as tab 2 set it (enabled), since tab 3 is reached only from tab 2, and
        /// relabels Forward to finalize.
        /// </summary>
        private void SetButtonState()
        {
            switch (DATabControl.SelectedTab.Index)
            {
                default:
                    break;
                case 0:
                    BackButton.Enabled = false;
                    ForwardButton.Enabled = true;
                    ForwardButton.Text = SR.DA_Wizard_Continue;
                    break;
                case 1:
                    BackButton.Enabled = true;
                    ForwardButton.Text = SR.DA_Wizard_Continue;
                    break;
                case 2:
                    BackButton.Enabled = true;
                    ForwardButton.Text = SR.DA_Wizard_Continue;
                    break;
                case 3:
                    ForwardButton.Text = SR.DA_Wizard_Finalize;
                    break;

            }
        }

        /// <summary>
        /// Passes the presenter to each page that Pages finds.
        /// </summary>
        public void SetPresenter(DAManagementPresenter presenter)
        {
            _Presenter = presenter;
            foreach (DaWizardPageBase page in Pages)
            {
                page.SetPresenter(_Presenter);
            }
        }

        #region Interface
        /// <summary>
        /// Every page receives the same instance, so a change one page makes to it is visible to
        /// the others.
        /// </summary>
        public void PopulateDA(DAData data)
        {
            this._DaData = data;
            foreach (DaWizardPageBase page in Pages)
            {
                page.SetDAResult(data);
            }
        }

        /// <summary>
        /// Starts from an empty DAData, and FillDA takes it by ref so a page may replace the
        /// object. The GUID copy needs a page to have set DA, and it makes the result refer to the
        /// record given to PopulateDA. Without that call, the GUID stays as the pages left it.
        /// </summary>
        public DAData GetDA()
        {
            DAData retVal = new DAData();
            foreach (DaWizardPageBase page in Pages)
            {
                page.FillDA(ref retVal);
            }
            if (_DaData != null)
            {
                retVal.DA.DatenannahmestellenGUID = _DaData.DA.DatenannahmestellenGUID;
            }
            return retVal;
        }
        #endregion Interface

        #region Properties
        /// <summary>
        /// True only when the selected tab is the last one, which is index 3 of four tabs.
        /// </summary>
        private bool IsLastPage
        {
            get
            {
                if (DATabControl.SelectedTab.Index != DATabControl.Tabs.Count - 1)
                {
                    return false;
                }
                return true;
            }
        }
        public int PageIndex
        {
            get { return DATabControl.SelectedTab.Index; }
        }

        /// <summary>
        /// Matches control names to tabs, for example tab index 2 maps to daWizardPage3. Tabs
        /// without a matching control are skipped, so the list can be shorter than the tab count,
        /// and it keeps the tab order.
        /// </summary>
        public List<DaWizardPageBase> Pages
        {
            get
            {
                List<DaWizardPageBase> list = new List<DaWizardPageBase>();
                for (int tIdx = 0; tIdx < DATabControl.Tabs.Count; tIdx++)
                {
                    String pageName = $"daWizardPage{tIdx + 1}";
                    DaWizardPageBase page =
                        (DaWizardPageBase)DATabControl.Tabs[tIdx].TabPage.Controls[pageName];
                    if (page != null)
                    {
                        list.Add(page);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Null when the selected tab has no control with the expected name. ForwardButton_Click
        /// checks for this case.
        /// </summary>
        public DaWizardPageBase CurrentPage
        {
            get { return (DaWizardPageBase)DATabControl.SelectedTab.TabPage.Controls[CurrentTabPageName]; }
        }

        private string CurrentTabPageName
        {
            get
            {
                return $"daWizardPage{PageIndex + 1}";
            }
        }
        #endregion  Properties

        #region Dispose pattern methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            DATabPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            daWizardPage1 = new DaWizardPage1();
            DATabPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            daWizardPage2 = new DaWizardPage2();
            DATabPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            daWizardPage3 = new DaWizardPage3();
            DATabPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            daWizardPage4 = new DaWizardPage4();
            DATabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            BottomPanel = new System.Windows.Forms.Panel();
            AbortButton = new Infragistics.Win.Misc.UltraButton();
            ForwardButton = new Infragistics.Win.Misc.UltraButton();
            BackButton = new Infragistics.Win.Misc.UltraButton();
            DATabPage1.SuspendLayout();
            DATabPage2.SuspendLayout();
            DATabPage3.SuspendLayout();
            DATabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(DATabControl)).BeginInit();
            DATabControl.SuspendLayout();
            BottomPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // DATabPage1
            //
            DATabPage1.AutoScroll = true;
            DATabPage1.Controls.Add(daWizardPage1);
            DATabPage1.Location = new System.Drawing.Point(0, 0);
            DATabPage1.Name = "DATabPage1";
            DATabPage1.Size = new System.Drawing.Size(553, 314);

            //
            // daWizardPage1
            //
            daWizardPage1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            daWizardPage1.AutoScroll = true;
            daWizardPage1.BackColor = SystemColors.Window;

            daWizardPage1.Location = new System.Drawing.Point(0, 0);
            daWizardPage1.Name = "daWizardPage1";
            daWizardPage1.Size = new System.Drawing.Size(553, 308);
            daWizardPage1.TabIndex = 0;

            //
            // DATabPage2
            //
            DATabPage2.AutoScroll = true;
            DATabPage2.Controls.Add(daWizardPage2);
            DATabPage2.Location = new System.Drawing.Point(-10000, -10000);
            DATabPage2.Name = "DATabPage2";
            DATabPage2.Size = new System.Drawing.Size(553, 314);

            //
            // daWizardPage2
            //
            daWizardPage2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            daWizardPage2.AutoScroll = true;
            daWizardPage2.AutoSize = true;
            daWizardPage2.BackColor = SystemColors.Window;

            daWizardPage2.Location = new System.Drawing.Point(0, 0);
            daWizardPage2.Name = "daWizardPage2";
            daWizardPage2.Size = new System.Drawing.Size(553, 314);
            daWizardPage2.TabIndex = 0;

            //
            // DATabPage3
            //
            DATabPage3.AutoScroll = true;
            DATabPage3.Controls.Add(daWizardPage3);
            DATabPage3.Location = new System.Drawing.Point(-10000, -10000);
            DATabPage3.Name = "DATabPage3";
            DATabPage3.Size = new System.Drawing.Size(553, 314);

            //
            // daWizardPage3
            //
            daWizardPage3.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            daWizardPage3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            daWizardPage3.BackColor = SystemColors.Window;

            daWizardPage3.Location = new System.Drawing.Point(0, 3);
            daWizardPage3.Name = "daWizardPage3";
            daWizardPage3.Size = new System.Drawing.Size(553, 311);
            daWizardPage3.TabIndex = 0;

            //
            // DATabPage4
            //
            DATabPage4.AutoScroll = true;
            DATabPage4.Controls.Add(daWizardPage4);
            DATabPage4.Location = new System.Drawing.Point(-10000, -10000);
            DATabPage4.Name = "DATabPage4";
            DATabPage4.Size = new System.Drawing.Size(553, 314);

            //
            // daWizardPage4
            //
            daWizardPage4.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            daWizardPage4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            daWizardPage4.BackColor = SystemColors.Window;

            daWizardPage4.Location = new System.Drawing.Point(3, 3);
            daWizardPage4.Name = "daWizardPage4";
            daWizardPage4.Size = new System.Drawing.Size(550, 311);
            daWizardPage4.TabIndex = 0;

            //
            // DATabControl
            //
            DATabControl.Controls.Add(ultraTabSharedControlsPage1);
            DATabControl.Controls.Add(this.DATabPage1);
            DATabControl.Controls.Add(this.DATabPage2);
            DATabControl.Controls.Add(this.DATabPage3);
            DATabControl.Controls.Add(DATabPage4);
            DATabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            DATabControl.Location = new System.Drawing.Point(0, 0);
            DATabControl.Name = "DATabControl";
            DATabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            DATabControl.Size = new System.Drawing.Size(553, 314);
            DATabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            DATabControl.TabIndex = 0;
            ultraTab1.TabPage = DATabPage1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = DATabPage2;
            ultraTab2.Text = "tab2";
            ultraTab3.TabPage = DATabPage3;
            ultraTab3.Text = "tab3";
            ultraTab4.TabPage = DATabPage4;
            ultraTab4.Text = "tab4";
            DATabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                        ultraTab1,
                        ultraTab2,
                        ultraTab3,
                        ultraTab4});
            //
            // ultraTabSharedControlsPage1
            //
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(553, 314);

            //
            // BottomPanel
            //
            BottomPanel.Controls.Add(AbortButton);
            BottomPanel.Controls.Add(ForwardButton);
            BottomPanel.Controls.Add(BackButton);
            BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            BottomPanel.Location = new System.Drawing.Point(0, 314);
            BottomPanel.Name = "BottomPanel";
            BottomPanel.Size = new System.Drawing.Size(553, 38);
            BottomPanel.TabIndex = 1;
            //
            // AbortButton
            //
            AbortButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            AbortButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            AbortButton.Location = new System.Drawing.Point(458, 8);
            AbortButton.Name = "AbortButton";
            AbortButton.Size = new System.Drawing.Size(92, 23);
            AbortButton.TabIndex = 3;
            AbortButton.Text = @"Abbrechen";

            //
            // ForwardButton
            //
            ForwardButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ForwardButton.Location = new System.Drawing.Point(360, 8);
            ForwardButton.Name = "ForwardButton";
            ForwardButton.Size = new System.Drawing.Size(92, 23);
            ForwardButton.TabIndex = 1;
            ForwardButton.Text = @"Weiter";
            ForwardButton.Click += ForwardButton_Click;
            //
            // BackButton
            //
            BackButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BackButton.Enabled = false;
            BackButton.Location = new System.Drawing.Point(262, 8);
            BackButton.Name = "BackButton";
            BackButton.Size = new System.Drawing.Size(92, 23);
            BackButton.TabIndex = 2;
            BackButton.Text = @"Zurück";
            BackButton.Click += BackButton_Click;
            //
            // DAWizard
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(DATabControl);
            this.Controls.Add(BottomPanel);

            this.Name = "DAWizard";
            this.Size = new System.Drawing.Size(553, 352);

            this.DATabPage1.ResumeLayout(false);
            this.DATabPage2.ResumeLayout(false);
            this.DATabPage2.PerformLayout();
            this.DATabPage3.ResumeLayout(false);
            this.DATabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DATabControl)).EndInit();
            this.DATabControl.ResumeLayout(false);
            BottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        Panel BottomPanel;
        Infragistics.Win.UltraWinTabControl.UltraTabPageControl DATabPage1;
        Infragistics.Win.UltraWinTabControl.UltraTabPageControl DATabPage2;
        Infragistics.Win.UltraWinTabControl.UltraTabPageControl DATabPage3;
        Infragistics.Win.UltraWinTabControl.UltraTabPageControl DATabPage4;
        /// <summary>
        /// The Name values set on these controls must keep the daWizardPage{n} pattern that Pages
        /// and CurrentPage search for.
        /// </summary>
        DaWizardPage1 daWizardPage1;
        DaWizardPage2 daWizardPage2;
        DaWizardPage3 daWizardPage3;
        DaWizardPage4 daWizardPage4;
        UltraTabControl DATabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        #endregion

        #endregion


    }
}
