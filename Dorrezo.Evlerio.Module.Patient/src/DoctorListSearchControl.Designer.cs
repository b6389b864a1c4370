using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Patient
{
    partial class DoctorListSearchControl
    {
        private IContainer components = null;

        private Panel _LayoutPanel;
        private SortedListView _lvSearchResult;
        private ColumnHeader _chName;
        private ColumnHeader _chVorname;
        private Panel _pNavigation;
        private PictureBox _pbStart;
        private PictureBox _pbBack;
        private PictureBox _pbForward;
        private PictureBox _pbEnd;
        private Label _lRowsPerPage;
        private TextBox _tbRowsPerPage;
        private Panel _pNavigationRight;
        private ComboBox _cbGoToPage;
        private ColumnHeader _chContactId;
        private ColumnHeader _chSection;
        private ColumnHeader _chStreet;
        private ColumnHeader _chZipCode;
        private ColumnHeader _chCity;
        private ColumnHeader _chTelephone;
        private ColumnHeader _chTelephone2;
        private ColumnHeader _chFax;
        private ColumnHeader _chLANR;
        private ColumnHeader _chBSNR;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _DoctorListSearchControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _DoctorListSearchControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _DoctorListSearchControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _DoctorListSearchControl_Toolbars_Dock_Area_Bottom;
        private ColumnHeader _chKim;

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DoctorListSearchControl));
            PopupMenuTool popupMenuTool1 = new PopupMenuTool("popupPrintCover");
            ButtonTool buttonTool2 = new ButtonTool("printCover");
            ButtonTool buttonTool1 = new ButtonTool("printCover");
            this._LayoutPanel = new Panel();
            this._pNavigation = new Panel();
            this._pNavigationRight = new Panel();
            this._cbGoToPage = new ComboBox();
            this._lRowsPerPage = new Label();
            this._pbStart = new PictureBox();
            this._pbBack = new PictureBox();
            this._tbRowsPerPage = new TextBox();
            this._pbForward = new PictureBox();
            this._pbEnd = new PictureBox();
            this._lvSearchResult = new SortedListView();
            this._chContactId = new ColumnHeader();
            this._chSection = new ColumnHeader();
            this._chName = new ColumnHeader();
            this._chVorname = new ColumnHeader();
            this._chStreet = new ColumnHeader();
            this._chZipCode = new ColumnHeader();
            this._chCity = new ColumnHeader();
            this._chTelephone = new ColumnHeader();
            this._chTelephone2 = new ColumnHeader();
            this._chFax = new ColumnHeader();
            this._chLANR = new ColumnHeader();
            this._chBSNR = new ColumnHeader();
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new UltraToolbarsManager(this.components);
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._DoctorListSearchControl_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._DoctorListSearchControl_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._DoctorListSearchControl_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._DoctorListSearchControl_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._chKim = new ColumnHeader();
            this._LayoutPanel.SuspendLayout();
            this._pNavigation.SuspendLayout();
            this._pNavigationRight.SuspendLayout();
            ((ISupportInitialize)(this._pbStart)).BeginInit();
            ((ISupportInitialize)(this._pbBack)).BeginInit();
            ((ISupportInitialize)(this._pbForward)).BeginInit();
            ((ISupportInitialize)(this._pbEnd)).BeginInit();
            ((ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // _LayoutPanel
            // 
            this._LayoutPanel.Controls.Add(this._pNavigation);
            this._LayoutPanel.Controls.Add(this._lvSearchResult);
            resources.ApplyResources(this._LayoutPanel, "_LayoutPanel");
            this._LayoutPanel.Name = "_LayoutPanel";
            // 
            // _pNavigation
            // 
            this._pNavigation.Controls.Add(this._pNavigationRight);
            resources.ApplyResources(this._pNavigation, "_pNavigation");
            this._pNavigation.Name = "_pNavigation";
            // 
            // _pNavigationRight
            // 
            this._pNavigationRight.Controls.Add(this._cbGoToPage);
            this._pNavigationRight.Controls.Add(this._lRowsPerPage);
            this._pNavigationRight.Controls.Add(this._pbStart);
            this._pNavigationRight.Controls.Add(this._pbBack);
            this._pNavigationRight.Controls.Add(this._tbRowsPerPage);
            this._pNavigationRight.Controls.Add(this._pbForward);
            this._pNavigationRight.Controls.Add(this._pbEnd);
            resources.ApplyResources(this._pNavigationRight, "_pNavigationRight");
            this._pNavigationRight.Name = "_pNavigationRight";
            // 
            // _cbGoToPage
            // 
            this._cbGoToPage.FormattingEnabled = true;
            resources.ApplyResources(this._cbGoToPage, "_cbGoToPage");
            this._cbGoToPage.Name = "_cbGoToPage";
            this._cbGoToPage.SelectedIndexChanged += new System.EventHandler(this._cbGoToPage_SelectedIndexChanged);
            this._cbGoToPage.KeyPress += new KeyPressEventHandler(this._cbGoToComboBox_KeyPress);
            // 
            // _lRowsPerPage
            // 
            resources.ApplyResources(this._lRowsPerPage, "_lRowsPerPage");
            this._lRowsPerPage.Name = "_lRowsPerPage";
            // 
            // _pbStart
            // 
            this._pbStart.Cursor = Cursors.Hand;
            this._pbStart.Image = IR.Start_Gray_16;
            resources.ApplyResources(this._pbStart, "_pbStart");
            this._pbStart.Name = "_pbStart";
            this._pbStart.TabStop = false;
            this._pbStart.MouseClick += new MouseEventHandler(this._pbStart_MouseClick);
            // 
            // _pbBack
            // 
            this._pbBack.Cursor = Cursors.Hand;
            this._pbBack.Image = IR.Back_Gray_16;
            resources.ApplyResources(this._pbBack, "_pbBack");
            this._pbBack.Name = "_pbBack";
            this._pbBack.TabStop = false;
            this._pbBack.MouseClick += new MouseEventHandler(this._pbBack_MouseClick);
            // 
            // _tbRowsPerPage
            // 
            resources.ApplyResources(this._tbRowsPerPage, "_tbRowsPerPage");
            this._tbRowsPerPage.Name = "_tbRowsPerPage";
            this._tbRowsPerPage.KeyPress += new KeyPressEventHandler(this._tbRowsPerPage_KeyPress);
            // 
            // _pbForward
            // 
            this._pbForward.Cursor = Cursors.Hand;
            this._pbForward.Image = IR.Forward_16;
            resources.ApplyResources(this._pbForward, "_pbForward");
            this._pbForward.Name = "_pbForward";
            this._pbForward.TabStop = false;
            this._pbForward.MouseClick += new MouseEventHandler(this._pbForward_MouseClick);
            // 
            // _pbEnd
            // 
            this._pbEnd.Cursor = Cursors.Hand;
            this._pbEnd.Image = IR.End_16;
            resources.ApplyResources(this._pbEnd, "_pbEnd");
            this._pbEnd.Name = "_pbEnd";
            this._pbEnd.TabStop = false;
            this._pbEnd.MouseClick += new MouseEventHandler(this._pbEnd_MouseClick);
            // 
            // _lvSearchResult
            // 
            this._lvSearchResult.CheckBoxes = true;
            this._lvSearchResult.Columns.AddRange(new ColumnHeader[] {
            this._chContactId,
            this._chSection,
            this._chName,
            this._chVorname,
            this._chStreet,
            this._chZipCode,
            this._chCity,
            this._chTelephone,
            this._chTelephone2,
            this._chFax,
            this._chKim,
            this._chLANR,
            this._chBSNR});
            resources.ApplyResources(this._lvSearchResult, "_lvSearchResult");
            this._lvSearchResult.FullRowSelect = true;
            this._lvSearchResult.GridLines = true;
            this._lvSearchResult.HideSelection = false;
            this._lvSearchResult.MultiSelect = false;
            this._lvSearchResult.Name = "_lvSearchResult";
            this._lvSearchResult.TooltipEnabled = false;
            this._lvSearchResult.UseCompatibleStateImageBehavior = false;
            this._lvSearchResult.View = View.Details;
            this._lvSearchResult.ColumnClick += new ColumnClickEventHandler(this._lvSearchResult_ColumnClick);
            this._lvSearchResult.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this._lvSearchResult_ColumnWidthChanged);
            this._lvSearchResult.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this._lvSearchResult_ColumnWidthChanging);
            this._lvSearchResult.SelectedIndexChanged += new System.EventHandler(this._lvSearchResult_SelectedIndexChanged);
            this._lvSearchResult.KeyPress += new KeyPressEventHandler(this._lvSearchResult_KeyPress);
            this._lvSearchResult.MouseClick += new MouseEventHandler(this._lvSearchResult_MouseClick);
            this._lvSearchResult.MouseDoubleClick += new MouseEventHandler(this._lvSearchResult_MouseDoubleClick);
            // 
            // column headers
            // 
            resources.ApplyResources(this._chContactId, "_chContactId");
            resources.ApplyResources(this._chSection, "_chSection");
            this._chName.Text = SR.PatientSearchView_PatientNameHeaderCaption;
            resources.ApplyResources(this._chName, "_chName");
            this._chVorname.Text = SR.PatientSearchView_PatientFirstNameHeaderCaption;
            resources.ApplyResources(this._chVorname, "_chVorname");
            resources.ApplyResources(this._chStreet, "_chStreet");
            resources.ApplyResources(this._chZipCode, "_chZipCode");
            resources.ApplyResources(this._chCity, "_chCity");
            resources.ApplyResources(this._chTelephone, "_chTelephone");
            resources.ApplyResources(this._chTelephone2, "_chTelephone2");
            resources.ApplyResources(this._chFax, "_chFax");
            resources.ApplyResources(this._chLANR, "_chLANR");
            resources.ApplyResources(this._chBSNR, "_chBSNR");
            // 
            // _PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top
            // 
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top, "_PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top");
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top.Name = "_PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top";
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            popupMenuTool1.Tools.AddRange(new ToolBase[] {
            buttonTool2});
            popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager1.Tools.AddRange(new ToolBase[] {
            popupMenuTool1,
            buttonTool1});
            this.ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(this.UltraToolbarsManager1_ToolClick);
            // 
            // _PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom
            // 
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom, "_PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom");
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom.Name = "_PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom";
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left
            // 
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left, "_PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left");
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left.Name = "_PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left";
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right
            // 
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right, "_PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right");
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right.Name = "_PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right";
            this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DoctorListSearchControl_Toolbars_Dock_Area_Left
            // 
            this._DoctorListSearchControl_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._DoctorListSearchControl_Toolbars_Dock_Area_Left, "_DoctorListSearchControl_Toolbars_Dock_Area_Left");
            this._DoctorListSearchControl_Toolbars_Dock_Area_Left.Name = "_DoctorListSearchControl_Toolbars_Dock_Area_Left";
            this._DoctorListSearchControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DoctorListSearchControl_Toolbars_Dock_Area_Right
            // 
            this._DoctorListSearchControl_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._DoctorListSearchControl_Toolbars_Dock_Area_Right, "_DoctorListSearchControl_Toolbars_Dock_Area_Right");
            this._DoctorListSearchControl_Toolbars_Dock_Area_Right.Name = "_DoctorListSearchControl_Toolbars_Dock_Area_Right";
            this._DoctorListSearchControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DoctorListSearchControl_Toolbars_Dock_Area_Top
            // 
            this._DoctorListSearchControl_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._DoctorListSearchControl_Toolbars_Dock_Area_Top, "_DoctorListSearchControl_Toolbars_Dock_Area_Top");
            this._DoctorListSearchControl_Toolbars_Dock_Area_Top.Name = "_DoctorListSearchControl_Toolbars_Dock_Area_Top";
            this._DoctorListSearchControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _DoctorListSearchControl_Toolbars_Dock_Area_Bottom
            // 
            this._DoctorListSearchControl_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._DoctorListSearchControl_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._DoctorListSearchControl_Toolbars_Dock_Area_Bottom, "_DoctorListSearchControl_Toolbars_Dock_Area_Bottom");
            this._DoctorListSearchControl_Toolbars_Dock_Area_Bottom.Name = "_DoctorListSearchControl_Toolbars_Dock_Area_Bottom";
            this._DoctorListSearchControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _chKim
            // 
            resources.ApplyResources(this._chKim, "_chKim");
            // 
            // DoctorListSearchControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._LayoutPanel);
            this.Controls.Add(this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DoctorListSearchControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DoctorListSearchControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._DoctorListSearchControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PatientWaitingRoomSearchControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._DoctorListSearchControl_Toolbars_Dock_Area_Top);
            this.Name = "DoctorListSearchControl";
            this.Resize += new System.EventHandler(this.DoctorListSearchControl_Resize);
            this._LayoutPanel.ResumeLayout(false);
            this._pNavigation.ResumeLayout(false);
            this._pNavigationRight.ResumeLayout(false);
            this._pNavigationRight.PerformLayout();
            ((ISupportInitialize)(this._pbStart)).EndInit();
            ((ISupportInitialize)(this._pbBack)).EndInit();
            ((ISupportInitialize)(this._pbForward)).EndInit();
            ((ISupportInitialize)(this._pbEnd)).EndInit();
            ((ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
