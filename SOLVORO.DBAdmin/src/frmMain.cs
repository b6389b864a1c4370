/*
 * Runs the database administration window. Ribbon clicks reach ultraToolbarsManager1_ToolClick,
 * which passes the tool key to ToolProcessing, and that method is the single dispatcher for every
 * action. View keys hide the other views in Form1_Fill_Panel, build the requested control on first
 * use and show it. Password-gated keys stop the background service around database work and
 * restart it afterwards. The constructor arguments are only stored, and frmMain_Load later turns
 * two of them into unattended backup or GALRAVIO runs. The view fields, _AlreadyUnzipped and
 * _DoBackup are shared by these paths, so the order of clicks decides how the update control gets
 * initialised.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


using Microsoft.Win32;
using System.Data.SqlClient;
using System.ServiceProcess;

using Dorrezo.Evlerio.OnlineUpdate ;

using SOLVORO.DBAdmin.Tools;
using SOLVORO.DBAdmin.Controls;



namespace SOLVORO.DBAdmin
{
    /// <summary>
    /// Main window. Each ribbon tool key selects one view in Form1_Fill_Panel. Views are created
    /// lazily and then reused, and only the selected one is left visible. The GALRAVIO view is the
    /// exception: it is disposed instead of hidden.
    /// </summary>
    public class frmMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Each view field stays null until its key is first handled in ToolProcessing. Once built,
        /// a view is docked Fill inside Form1_Fill_Panel and then only toggled through Visible.
        /// _Update is the exception among these fields: the addKV path can dispose it and replace
        /// it with a fresh instance.
        /// </summary>
        private Controls.ctlUpdate _Update = null;
        private Controls.ctlBackup _Backup = null;
        private Controls.ctlRestore _Restore = null;
        private Controls.ctlStatus _Status = null;
        private Controls.ctlQuery _Query = null;
        private Controls.ctlBackupSettings _Backupsettings = null;
        private Controls.ctlSysSettings _Syssettings = null;
        /// <summary>
        /// While this field is non-null, the control has _GALRAVIO_galravioUpdateCompleted
        /// attached. Every path that disposes it detaches that handler first and then sets the
        /// field back to null, so a later ExecuteGALRAVIOUpdate builds a new instance.
        /// </summary>
        private SOLVORO.DBAdmin.Controls.ctlGALRAVIO _GALRAVIO = null;
        /// <summary>
        /// Set only by the five-argument constructor. It drives the unattended backup in
        /// frmMain_Load and the Application.Exit call inside the backupdatabase case.
        /// </summary>
        private bool _BackupDBAndExit = false;
        /// <summary>
        /// Read only by the update case. When true, the first Init of an update control already
        /// receives true, the same value later Inits get.
        /// </summary>
        private bool _unzipOnlyIfEmpty = false;
        /// <summary>
        /// Passed unchanged into every ctlUpdate constructor in this form, including the one on the
        /// structure-update path. The GALRAVIO constructor chains a null here.
        /// </summary>
        private string _addKVRegions= null;
        /// <summary>
        /// Stays false until the first Init of an update control, after which it is always true.
        /// </summary>
        private bool _AlreadyUnzipped = false;
        /// <summary>
        /// Used only by the update case and by the addKV rebuild. The structure-update keys
        /// construct ctlUpdate with "" instead of this value.
        /// </summary>
        private string _nurEinKatalog = ""; 
        /// <summary>
        /// Travels with _nurEinKatalog: it is the second ctlUpdate constructor argument on the same
        /// two paths and is replaced by "" on the structure-update path.
        /// </summary>
        private string _AlternativeZIP = "";

        /// <summary>
        /// Written only by the one-argument constructor. frmMain_Load reads it to start the run,
        /// ExecuteGALRAVIOUpdate reads it to trigger StartGALRAVIOUpdate, and the completion
        /// handler reads it to close the form.
        /// </summary>
        private bool ExecuteGALRAVIOUpdateAndExit = false;
        public bool HasError = false;
        /// <summary>
        /// Last status from ctlGALRAVIO, exposed through GALRAVIOUpdateStatus.
        /// </summary>
        private int _galravioUpdateStatus = 0;

        /// <summary>
        /// Whether updates run with a prior backup. Mirrors the btnDoBackup state button.
        /// </summary>
        private bool _DoBackup = true;

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns ultraToolbarsManager1, appStylistRuntime1 and ultraTabbedMdiManager1, because they
        /// are built with this container, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Common parent of every view control. Because each view is docked Fill inside it, the
        /// view that is Visible covers the whole client area below the ribbon.
        /// </summary>
        private System.Windows.Forms.Panel Form1_Fill_Panel;
        /// <summary>
        /// Hosts the ribbon. The Key given to each tool in InitializeComponent is the exact string
        /// ToolProcessing switches on, so renaming a key there means changing the matching case as
        /// well.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime1;
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraTabbedMdiManager1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed explicitly. The view controls are children
            // of Form1_Fill_Panel, and that panel is in this form's Controls, so base.Dispose
            // releases them as child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("end");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("tabaktualisierung");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupstatus");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("status");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("update");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("update");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("btnDoBackup", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("addKV");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("galravio");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab2 = new Infragistics.Win.UltraWinToolbars.RibbonTab("tabsicherung");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupsicherung");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("backupdatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("restore");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("backupsettings");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab3 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbon1");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DetachDB");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AttachDB");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SysAdmin");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup5 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StrukturUpdate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StrukturUpdatePNP");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StrukturUpdateForDate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StrukturUpdatePNPForDate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SilentUpdates");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AllHZV");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup6 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("syssettings");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("status");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("restore");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("update");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("end");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("backupdatabase");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("btnDoBackup", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("addKV");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AttachDB");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DetachDB");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SysAdmin");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StrukturUpdate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StrukturUpdatePNP");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StrukturUpdateForDate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StrukturUpdatePNPForDate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("backupsettings");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("syssettings");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SilentUpdates");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AllHZV");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("galravio");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.Form1_Fill_Panel = new System.Windows.Forms.Panel();
            this._frmMain_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmMain_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmMain_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmMain_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.appStylistRuntime1 = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
            this.ultraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // Form1_Fill_Panel
            // 
            this.Form1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Form1_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Form1_Fill_Panel.Location = new System.Drawing.Point(4, 158);
            this.Form1_Fill_Panel.Name = "Form1_Fill_Panel";
            this.Form1_Fill_Panel.Size = new System.Drawing.Size(767, 384);
            this.Form1_Fill_Panel.TabIndex = 1;
            // 
            // _frmMain_Toolbars_Dock_Area_Left
            // 
            this._frmMain_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmMain_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmMain_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmMain_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmMain_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._frmMain_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 158);
            this._frmMain_Toolbars_Dock_Area_Left.Name = "_frmMain_Toolbars_Dock_Area_Left";
            this._frmMain_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 384);
            this._frmMain_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Slide;
            this.ultraToolbarsManager1.MiniToolbar.AutoShow = Infragistics.Win.UltraWinToolbars.MiniToolbarAutoShow.Never;
            this.ultraToolbarsManager1.MiniToolbar.Settings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ribbonTab1.Caption = "Aktualisierung";
            ribbonGroup1.Caption = "Katalog-Status";
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
            ribbonGroup2.Caption = "Aktualisierung";
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            stateButtonTool1,
            buttonTool4,
            buttonTool5});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            ribbonTab2.Caption = "Sicherung";
            ribbonGroup3.Caption = "Datenbanksicherung";
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8});
            ribbonTab2.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup3});
            ribbonTab3.Caption = "Werkzeuge";
            ribbonGroup4.Caption = "Datenbank";
            ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11});
            ribbonGroup5.Caption = "Datenbank Struktur";
            ribbonGroup5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17});
            ribbonGroup6.Caption = "System";
            ribbonGroup6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool18});
            ribbonTab3.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup4,
            ribbonGroup5,
            ribbonGroup6});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1,
            ribbonTab2,
            ribbonTab3});
            this.ultraToolbarsManager1.Ribbon.QuickAccessToolbar.Settings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ShowShortcutsInToolTips = true;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            this.ultraToolbarsManager1.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            buttonTool19.SharedPropsInternal.Caption = "Status";
            appearance14.Image = resources.GetObject("appearance14.Image");
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance17.Image = resources.GetObject("appearance17.Image");
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool20.SharedPropsInternal.Caption = "Wiederherstellen";
            buttonTool20.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool21.SharedPropsInternal.Caption = "P4M Datenbank";
            buttonTool21.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool22.SharedPropsInternal.Caption = "Beenden";
            appearance13.Image = resources.GetObject("appearance13.Image");
            buttonTool23.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance16.Image = resources.GetObject("appearance16.Image");
            buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool23.SharedPropsInternal.Caption = "Sicherung";
            buttonTool23.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool2.SharedPropsInternal.Caption = "Mit Datensicherung";
            stateButtonTool2.SharedPropsInternal.ToolTipText = "Ein oder Ausschalten einer Datensicherung vor Aktualisierung";
            buttonTool24.SharedPropsInternal.Caption = "KV Bezirk(e) hinzufügen";
            buttonTool24.SharedPropsInternal.ToolTipText = "Hinzufügen von Daten für ausgewählte KV Bezirke";
            buttonTool25.SharedPropsInternal.Caption = "Attach DB";
            buttonTool25.SharedPropsInternal.ToolTipText = "Datenbank Attach";
            buttonTool26.SharedPropsInternal.Caption = "Detach DB";
            buttonTool26.SharedPropsInternal.ToolTipText = "Datenbank Detach";
            buttonTool27.SharedPropsInternal.Caption = "SysAdmin";
            buttonTool27.SharedPropsInternal.ToolTipText = "Sysadmin Rolle hinzufügen";
            buttonTool28.SharedPropsInternal.Caption = "Struktur Update";
            buttonTool29.SharedPropsInternal.Caption = "Struktur PNP";
            buttonTool30.SharedPropsInternal.Caption = "Struktur Test";
            buttonTool31.SharedPropsInternal.Caption = "Struktur PNP Test";
            buttonTool32.SharedPropsInternal.Caption = "Einstellungen";
            buttonTool33.SharedPropsInternal.Caption = "Einstellungen";
            buttonTool34.SharedPropsInternal.Caption = "Online Updates wiederholen";
            buttonTool35.SharedPropsInternal.Caption = "Alle HZV Verträge aktivieren";
            buttonTool36.SharedPropsInternal.Caption = "GALRAVIO Datenbank";
            buttonTool36.SharedPropsInternal.Visible = false;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            stateButtonTool2,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36});
            this.ultraToolbarsManager1.UseLargeImagesOnMenu = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _frmMain_Toolbars_Dock_Area_Right
            // 
            this._frmMain_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmMain_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmMain_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmMain_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmMain_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._frmMain_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(771, 158);
            this._frmMain_Toolbars_Dock_Area_Right.Name = "_frmMain_Toolbars_Dock_Area_Right";
            this._frmMain_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 384);
            this._frmMain_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmMain_Toolbars_Dock_Area_Top
            // 
            this._frmMain_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmMain_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmMain_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmMain_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmMain_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmMain_Toolbars_Dock_Area_Top.Name = "_frmMain_Toolbars_Dock_Area_Top";
            this._frmMain_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(775, 158);
            this._frmMain_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmMain_Toolbars_Dock_Area_Bottom
            // 
            this._frmMain_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmMain_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._frmMain_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmMain_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmMain_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._frmMain_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 542);
            this._frmMain_Toolbars_Dock_Area_Bottom.Name = "_frmMain_Toolbars_Dock_Area_Bottom";
            this._frmMain_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(775, 4);
            this._frmMain_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraTabbedMdiManager1
            // 
            this.ultraTabbedMdiManager1.MdiParent = this;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 546);
            this.Controls.Add(this.Form1_Fill_Panel);
            this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(398, 337);
            this.Name = "frmMain";
            this.Text = "Elvodor One Datenbank Administration";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only stores the start-up options. No view is built and no database work runs here. Those
        /// steps wait for frmMain_Load or for a ribbon click.
        /// </summary>
        public frmMain(bool unzipOnlyIfEmpty, string nurEinKatalog, string AlternativeZIP, bool BackupDBAndExit, string AddKVRegions)
        {
            InitializeComponent();

            // The values are stored as given, without validation. Null strings flow on into the
            // ctlUpdate constructors.
            _unzipOnlyIfEmpty = unzipOnlyIfEmpty;
            _nurEinKatalog = nurEinKatalog;
            _AlternativeZIP = AlternativeZIP;
            _addKVRegions = AddKVRegions;
            _BackupDBAndExit = BackupDBAndExit;

            // ColorScheme is a static Infragistics setting, so this affects every Infragistics
            // control in the process, not just this form.
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Custom;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenuButtonImage = SR.ElvoDorOneDBAdmin.ToBitmap();
        }
        /// <summary>
        /// Unattended GALRAVIO mode. Chaining sets the catalogue, archive and region values to null, not
        /// to the empty strings the fields start with.
        /// </summary>
        public frmMain(bool _executeGALRAVIOUpdateAndExit) : this(false,null,null,false,null)
        {
            // Assigned after the chained constructor has finished, so the flag is already set when
            // frmMain_Load runs.
            ExecuteGALRAVIOUpdateAndExit = _executeGALRAVIOUpdateAndExit;
        }
        #endregion

        #region eventhandling
        /// <summary>
        /// Single entry point for ribbon clicks. The tool's Key, not its caption, selects the
        /// action.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            this.ToolProcessing(e.Tool.Key);
        } 

        /// <summary>
        /// All ribbon clicks and the unattended start-up paths come through here. A key that
        /// matches no case is ignored.
        /// </summary>
        private void ToolProcessing(string ToolKey)
        {
            // The cases fall into two kinds. The first group shares the password prompt and then
            // dispatches again on the same key. View cases hide the other views, lazily create
            // their own control, show it and return.
            switch (ToolKey)
            {
                case "AttachDB":
                case "DetachDB":
                // SysRole is handled exactly like SysAdmin.
                case "SysRole":
                case "SysAdmin":
                case "StrukturUpdate":
                case "StrukturUpdatePNP":
                case "StrukturUpdateForDate":
                case "StrukturUpdatePNPForDate":
                case "syssettings":
                case "SilentUpdates":
                case "AllHZV":
                    {
                        // pwd starts empty and is filled by the dialog through ref. Any result
                        // other than OK resets it, so a partly typed entry from a cancelled prompt
                        // is never compared.
                        string pwd = "";
                        if (SOLVORO.DBAdmin.Tools.InputBox.Show("Passwortgeschützte Funktion", "&Passwort:", ref pwd, true) != DialogResult.OK)
                            pwd = "";

                        // Every key routed to this block needs the password. A cancelled prompt
                        // clears the entry, so cancelling always ends in the wrong-password
                        // message.
                        if (pwd == "<ADMIN_PASSWORD>")
                        {
                            // The service helper is created only after the password check passes,
                            // so a wrong password touches neither the service nor the database.
                            EvlerioServiceTools _ast = new EvlerioServiceTools();
                            // The service state is read once, before the action. Only a service
                            // that was running gets stopped, and only that one gets restarted
                            // afterwards, so a stopped service stays stopped.
                            bool _isStarted = _ast.GetEvlerioServiceStatus() == EvlerioStatus.EvlerioIsStarted;
                            // Filled through ref by the attach and detach helpers and shown only
                            // when they return a positive value.
                            string strError = "";

                            // Second dispatch on the same key. The syssettings and default
                            // branches return directly, and the other branches break out and end
                            // at the outer break.
                            switch (ToolKey)
                            {
                                case "AttachDB":
                                    {
                                        if (_isStarted)
                                            _ast.StopEvlerioService() ;
                                        // A positive return counts as failure, and strError holds
                                        // the text shown to the user.
                                        if (SOLVORO.DBAdmin.Tools.DBManagementTools.AttachEvlerioDatabase(ref strError) > 0)
                                        System.Windows.Forms.MessageBox.Show(strError) ;
                                    // The restart follows the attach whether it succeeded or
                                    // failed, so a failed attach still brings a previously running
                                    // service back.
                                    if (_isStarted)
                                        _ast.StartEvlerioService();
                                    
                                }
                                break;
                                // Here the service is stopped when running. The shown code does
                                // not start it again afterwards.
                                case "DetachDB":
                                    {
                                        if (_isStarted)
                                            _ast.StopEvlerioService() ;
                                    // Same result check as attach: a return above zero shows
                                    // strError, and zero or less shows nothing.
                                    if (SOLVORO.DBAdmin.Tools.DBManagementTools.DetachEvlerioDatabase(ref strError) > 0)
                                        System.Windows.Forms.MessageBox.Show(strError);
                                }
                                break;
                                case "SysRole":
                                case "SysAdmin":
                                    {
                                    // Runs while the service keeps whatever state it had, since
                                    // _isStarted is read above but not used in this branch.
                                    SOLVORO.DBAdmin.Tools.DBManagementTools.SetSrvRoleSysadmin() ;
                                }
                                break;
                                case "AllHZV":
                                    {
                                    // Stopping first means the UPDATE below runs while the service
                                    // is not using the table, whenever it had been running.
                                    if (_isStarted)
                                    {
                                        _ast.StopEvlerioService() ;
                                    }
                                    // Sets HAPRelevant to 1 on every HA_Contract row, with no
                                    // filter, while the service is stopped.
                                    SOLVORO.DBAdmin.Tools.DBManagementTools.ExecSQLfromString("UPDATE HA_Contract set HAPRelevant=1" );
                                    if (_isStarted)
                                    {
                                        _ast.StartEvlerioService() ;
                                    }

                                    // This message is shown whether or not the service was running
                                    // beforehand.
                                    System.Windows.Forms.MessageBox.Show("HZV Verträge wurden aktiviert. Evlerio Dienst wurde neu gestartetet.");
                                    }
                                    break;
                                case "SilentUpdates":
                                    {
                                        // The service is stopped before the version row is removed
                                        // and the update runs, and it is restarted only
                                        // afterwards.
                                        if (_isStarted)
                                    {
                                        _ast.StopEvlerioService() ;
                                    }
                                    // The product version is wrapped in a T-SQL string literal. A
                                    // null version becomes an empty string, and single quotes are
                                    // doubled, so 1.2'3 is sent as '1.2''3'.
                                    SOLVORO.DBAdmin.Tools.DBManagementTools.ExecSQLfromString("EXEC COMM_DeleteVersionOfDatabase '" + ("" + DBManagementTools.GetProduktVersion()).Replace("'", "''") + "'");
                                    // Executed synchronously here, and its boolean result alone
                                    // picks which of the two messages appears.
                                    UpdateProcess update = new UpdateProcess();
                                    // The service restart further down happens whether the update
                                    // succeeded or failed.
                                    bool updateOk = update.Execute();

                                    if (!updateOk)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Fehler! Die Updates konnten nicht installiert werden.");

                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show("Die Updates wurden installiert.");
                                    }

                                    if (_isStarted)
                                    {
                                        _ast.StartEvlerioService() ;
                                    }

                                }
                                break;
                                // The settings view hides all other views. It neither disposes nor
                                // hides the GALRAVIO control.
                                case "syssettings":
                                    {
                                        // Each view that exists is hidden before the settings view
                                        // is shown, so only one of them remains visible.
                                        if (_Status != null) _Status.Visible = false;
                                        if (_Restore != null) _Restore.Visible = false;
                                        if (_Backup != null) _Backup.Visible = false;
                                        if (_Query != null) _Query.Visible = false;
                                        if (_Backupsettings != null) _Backupsettings.Visible = false;
                                        if (_Update != null) _Update.Visible = false;


                                        // Created once and reused afterwards, so any values
                                        // entered in it survive switching away and back.
                                        if (_Syssettings == null)
                                        {
                                            _Syssettings = new SOLVORO.DBAdmin.Controls.ctlSysSettings();
                                            _Syssettings.Dock = DockStyle.Fill;
                                            this.Form1_Fill_Panel.Controls.Add(this._Syssettings);
                                        }
                                        _Syssettings.Visible = true;

                                        return;
                                    }
                                // Reached only by the four Struktur keys, because every other key
                                // in the password group has its own inner case.
                                default:
                                    {
                                        // Structure updates share the update view with the update
                                        // button, so the other views are hidden first.
                                        if (_Status != null) _Status.Visible = false;
                                        if (_Restore != null) _Restore.Visible = false;
                                        if (_Backup != null) _Backup.Visible = false;
                                        if (_Query != null) _Query.Visible = false;

                                        if (_GALRAVIO != null)
                                        {
                                            // Switching away from the GALRAVIO view unhooks the
                                            // completion handler and disposes the control. The
                                            // next ExecuteGALRAVIOUpdate then builds a fresh one with
                                            // its own autostart value. Removal uses a new delegate
                                            // instance, which still matches because delegates
                                            // compare by target and method.
                                            _GALRAVIO.galravioUpdateCompleted -= new ctlGALRAVIO.GALRAVIOUpdateCompletedEventHandler(_GALRAVIO_galravioUpdateCompleted);
                                            _GALRAVIO.Dispose();
                                            _GALRAVIO = null;
                                        }
                                        // Hidden here because the update view is about to take
                                        // over the panel.
                                        if (_Backupsettings != null) _Backupsettings.Visible = false;
                                        if (_Syssettings != null) _Syssettings.Visible = false;


                                        if (_Update == null)
                                        {
                                            // Unlike the update button, this path builds the
                                            // control with empty catalogue and archive values and
                                            // calls Init2, not Init. A control that already
                                            // exists, even one from the update button, is reused
                                            // as it is.
                                            _Update = new SOLVORO.DBAdmin.Controls.ctlUpdate("", "", _addKVRegions);
                                            _Update.Dock = DockStyle.Fill;
                                            this.Form1_Fill_Panel.Controls.Add(this._Update);
                                        }

                                        // Called on every structure-update click, including when
                                        // the control already existed and Init was called on it
                                        // earlier through the update button.
                                        _Update.Init2();

                                        // The second AutoStart argument is true for the two PNP
                                        // keys and false for the others. The fourth is the typed
                                        // date for the ForDate keys and "" otherwise.
                                        switch (ToolKey)
                                        {
                                            // Example: StrukturUpdate calls AutoStart(true, false,
                                            // true, ""), and StrukturUpdatePNP differs only in the
                                            // second argument.
                                            case "StrukturUpdate":
                                                _Update.AutoStart(true, false, true, "");
                                                break;
                                            case "StrukturUpdatePNP":
                                                _Update.AutoStart(true, true, true, "");
                                                break;
                                            case "StrukturUpdateForDate":
                                                {
                                                    string datum = "";
                                                    // The date is passed on as typed, in the requested
                                                    // tt.mm.jjjj format. Cancelling skips AutoStart, but
                                                    // the update control is still shown.
                                                    if (SOLVORO.DBAdmin.Tools.InputBox.Show("GetDate setzen", "&Datum (tt.mm.jjjj):", ref datum, false) == DialogResult.OK)
                                                    {
                                                        _Update.AutoStart(true, false, true, datum);
                                                    }
                                                    break;
                                                }
                                            case "StrukturUpdatePNPForDate":
                                                {
                                                    // Same prompt as the non-PNP date case. Only the
                                                    // second AutoStart argument differs.
                                                    string datum = "";
                                                    if (SOLVORO.DBAdmin.Tools.InputBox.Show("GetDate setzen", "&Datum (tt.mm.jjjj):", ref datum, false) == DialogResult.OK)
                                                    {
                                                        _Update.AutoStart(true, true, true, datum);
                                                    }
                                                    break;
                                                }
                                        }

                                        // Set after AutoStart for every Struktur key, including a
                                        // cancelled date prompt.
                                        _Update.Visible = true;
                                        return;
                                    }
                            }
                        }
                        else
                            MessageBox.Show("Das Passwort ist falsch!");
                    }
                    break;
                // Needs no password. It opens its own connection for the region selector and can
                // rebuild the update control afterwards.
                case "addKV":
                    {
                        // The connection comes from DBUtils, not from the update control, so the
                        // selector does not depend on any view having been opened.
                        SOLVORO.DBAdmin.Tools.DBUtils DBU = new SOLVORO.DBAdmin.Tools.DBUtils();
                        bool connectionOk = true;
                        try
                        {
                            // The using block disposes the connection at its end, after the
                            // selector has been disposed and the update control rebuilt.
                            using (SqlConnection conn = DBU.GetConnection())
                            {
                                // Opens the connection only when it is closed. A failed open is
                                // reported to the user and the region selector is not shown. A
                                // SqlException from anywhere else in this block ends the
                                // application.
                                if (conn.State == System.Data.ConnectionState.Closed)
                                {
                                    try
                                    {
                                        conn.Open();
                                    }
                                    catch (Exception)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Verbindung zur Datenbank kann nicht hergestellt werden!");
                                        connectionOk = false;
                                    }
                                }

                                // connectionOk also stays true when GetConnection returned an
                                // already open connection, and in that case the selector opens
                                // directly.
                                if (connectionOk)
                                {
                                    // Shown modally, so the rebuild below starts only after the
                                    // user closes the selector.
                                    frmKVSelector fKVS = new frmKVSelector();
                                    // The selector gets the already open connection, and is
                                    // disposed after the modal dialog returns, while the using
                                    // block is still holding that connection.
                                    fKVS.SetConnAndInit(conn);
                                    fKVS.ShowDialog();
                                    fKVS.Dispose();
                                    // Without an existing update control, addKV ends once the
                                    // selector closes, and no update control is created.
                                    if (_Update != null)
                                    {
                                        // Polls every 250 ms and pumps the message loop, so the
                                        // window stays responsive until the existing update
                                        // control reports that its unzip has finished. The control
                                        // is only removed after that.
                                        while (!_Update.UnzipFinished)
                                        {
                                            System.Threading.Thread.Sleep(250);
                                            Application.DoEvents();
                                        }
                                        // Removed from the panel before disposal, so the panel
                                        // never holds a disposed child.
                                        this.Form1_Fill_Panel.Controls.Remove(this._Update);
                                        _Update.Dispose();
                                        _Update = null;
                                        // Rebuilds the update control with the start-up catalogue
                                        // and archive values. By this point _AlreadyUnzipped has
                                        // already been set once, so the new control is initialised
                                        // without unzipping again.
                                        _Update = new SOLVORO.DBAdmin.Controls.ctlUpdate(_nurEinKatalog, _AlternativeZIP, _addKVRegions);
                                        _Update.Dock = DockStyle.Fill;
                                        this.Form1_Fill_Panel.Controls.Add(this._Update);
                                        // If the previous control came only from a Struktur key,
                                        // _AlreadyUnzipped is still false at this point. For
                                        // example, StrukturUpdate and then addKV leads to
                                        // Init(false). After the update button it is true.
                                        _Update.Init(_AlreadyUnzipped);
                                        // Set after Init, so any later Init in this form receives
                                        // true.
                                        _AlreadyUnzipped = true;
                                        // Carries the current backup toggle over to the new
                                        // control, which would otherwise not get this setting.
                                        _Update.SetBackup(_DoBackup);
                                    }
                                }
                            }

                        }
                        catch (SqlException)
                        {
                            System.Windows.Forms.MessageBox.Show("Verbindung zur Datenbank kann nicht hergestellt werden!");
                            Application.Exit();
                        }
                    }
                    break;
                case "btnDoBackup":
                    {
                        // Reads the button's checked state after the click. The value is pushed to
                        // an existing update control here, or applied through SetBackup when the
                        // update control is created later.
                        _DoBackup = ((Infragistics.Win.UltraWinToolbars.StateButtonTool)this.ultraToolbarsManager1.Tools["btnDoBackup"]).Checked;
                        // Without an existing control, only the field changes. The update case and
                        // the addKV rebuild apply it through SetBackup when they create one.
                        if (_Update != null)
                            _Update.SetBackup(_DoBackup);
                    }
                    break;
                // The galravio tool is created with Visible set to false in InitializeComponent.
                // This case calls ExecuteGALRAVIOUpdate with autostart false.
                case "galravio":
                    this.ExecuteGALRAVIOUpdate(false);

                    break;
                // Standard view switch: every other view is hidden, the GALRAVIO control is
                // detached and disposed, and the status view is created on first use.
                case "status":
                    {
                        if (_Update != null) _Update.Visible = false;
                        if (_Backup != null) _Backup.Visible = false;
                        if (_Restore != null) _Restore.Visible = false;
                        if (_Query != null) _Query.Visible = false;
                        if (_Backupsettings != null) _Backupsettings.Visible = false;
                        if (_Syssettings != null) _Syssettings.Visible = false;
                        if (_GALRAVIO != null)
                        {
                            _GALRAVIO.galravioUpdateCompleted -= new ctlGALRAVIO.GALRAVIOUpdateCompletedEventHandler(_GALRAVIO_galravioUpdateCompleted);
                            _GALRAVIO.Dispose();
                            _GALRAVIO = null;
                        }
                        // Built once. Later status clicks show the same instance again.
                        if (_Status == null)
                        {
                            _Status = new SOLVORO.DBAdmin.Controls.ctlStatus();
                            _Status.Dock = DockStyle.Fill;
                            this.Form1_Fill_Panel.Controls.Add(this._Status);
                        }

                        _Status.Visible = true;
                        return;
                    }
                // Also reached from frmMain_Load when backup-and-exit was requested, and then the
                // backup view is the first view created.
                case "backupdatabase":
                    {
                        if (_Update != null) _Update.Visible = false;
                        if (_Status != null) _Status.Visible = false;
                        if (_Restore != null) _Restore.Visible = false;
                        if (_Query != null) _Query.Visible = false;
                        if (_Backupsettings != null) _Backupsettings.Visible = false;
                        if (_Syssettings != null) _Syssettings.Visible = false;
                        if (_GALRAVIO != null)
                        {
                            _GALRAVIO.galravioUpdateCompleted -= new ctlGALRAVIO.GALRAVIOUpdateCompletedEventHandler(_GALRAVIO_galravioUpdateCompleted);
                            _GALRAVIO.Dispose();
                            _GALRAVIO = null;
                        }

                        // On later clicks the existing instance is shown, and the exit branch
                        // below does not run again.
                        if (_Backup == null)
                        {
                            _Backup = new SOLVORO.DBAdmin.Controls.ctlBackup();
                            _Backup.Dock = DockStyle.Fill;
                            this.Form1_Fill_Panel.Controls.Add(this._Backup);

                            // Backup-and-exit runs only when the backup control is first created.
                            // Application.Exit is called as soon as Startbackup returns.
                            if (_BackupDBAndExit)
                            {
                                // Startbackup is followed directly by Application.Exit, and the
                                // Visible assignment below runs only after those calls return.
                                _Backup.Startbackup();
                                Application.Exit();
                            }
                        }

                        _Backup.Visible = true;
                        return;
                    }
                // Same switch pattern as status. It hides the other views, disposes the GALRAVIO
                // control and reuses a single restore instance.
                case "restore":
                    {
                        if (_Update != null) _Update.Visible = false;
                        if (_Status != null) _Status.Visible = false;
                        if (_Query != null) _Query.Visible = false;
                        if (_Backup != null) _Backup.Visible = false;
                        if (_Backupsettings != null) _Backupsettings.Visible = false;
                        if (_Syssettings != null) _Syssettings.Visible = false;
                        if (_GALRAVIO != null)
                        {
                            _GALRAVIO.galravioUpdateCompleted -= new ctlGALRAVIO.GALRAVIOUpdateCompletedEventHandler(_GALRAVIO_galravioUpdateCompleted);
                            _GALRAVIO.Dispose();
                            _GALRAVIO = null;
                        }
                        if (_Restore == null)
                        {
                            _Restore = new SOLVORO.DBAdmin.Controls.ctlRestore();
                            _Restore.Dock = DockStyle.Fill;
                            this.Form1_Fill_Panel.Controls.Add(this._Restore);
                        }

                        _Restore.Visible = true;
                        return;
                    }
                // Same switch pattern. No ribbon tool in InitializeComponent has this key.
                case "query":
                    {
                        if (_Update != null) _Update.Visible = false;
                        if (_Status != null) _Status.Visible = false;
                        if (_Restore != null) _Restore.Visible = false;
                        if (_Backup != null) _Backup.Visible = false;
                        if (_Backupsettings != null) _Backupsettings.Visible = false;
                        if (_Syssettings != null) _Syssettings.Visible = false;
                        if (_GALRAVIO != null)
                        {
                            _GALRAVIO.galravioUpdateCompleted -= new ctlGALRAVIO.GALRAVIOUpdateCompletedEventHandler(_GALRAVIO_galravioUpdateCompleted);
                            _GALRAVIO.Dispose();
                            _GALRAVIO = null;
                        }
                        if (_Query == null)
                        {
                            _Query = new SOLVORO.DBAdmin.Controls.ctlQuery();
                            _Query.Dock = DockStyle.Fill;
                            this.Form1_Fill_Panel.Controls.Add(this._Query);
                        }

                        _Query.Visible = true;
                        return;
                    }
                // Same switch pattern, for the backup settings view.
                case "backupsettings":
                    {
                        if (_Update != null) _Update.Visible = false;
                        if (_Status != null) _Status.Visible = false;
                        if (_Restore != null) _Restore.Visible = false;
                        if (_Backup != null) _Backup.Visible = false;
                        if (_Query != null) _Query.Visible = false;
                        if (_Syssettings != null) _Syssettings.Visible = false;
                        if (_GALRAVIO != null)
                        {
                            _GALRAVIO.galravioUpdateCompleted -= new ctlGALRAVIO.GALRAVIOUpdateCompletedEventHandler(_GALRAVIO_galravioUpdateCompleted);
                            _GALRAVIO.Dispose();
                            _GALRAVIO = null;
                        }
                        if (_Backupsettings == null)
                        {
                            _Backupsettings = new SOLVORO.DBAdmin.Controls.ctlBackupSettings();
                            _Backupsettings.Dock = DockStyle.Fill;
                            this.Form1_Fill_Panel.Controls.Add(this._Backupsettings);
                        }

                        _Backupsettings.Visible = true;
                        return;
                    }
                // Main entry to the update view. The control is built with the start-up catalogue,
                // archive and region values and gets Init instead of Init2.
                case "update":
                    {
                        if (_Status != null) _Status.Visible = false;
                        if (_Restore != null) _Restore.Visible = false;
                        if (_Backup != null) _Backup.Visible = false;
                        if (_Query != null) _Query.Visible = false;
                        if (_Backupsettings != null) _Backupsettings.Visible = false;
                        if (_Syssettings != null) _Syssettings.Visible = false;
                        if (_GALRAVIO != null)
                        {
                            _GALRAVIO.galravioUpdateCompleted -= new ctlGALRAVIO.GALRAVIOUpdateCompletedEventHandler(_GALRAVIO_galravioUpdateCompleted);
                            _GALRAVIO.Dispose();
                            _GALRAVIO = null;
                        }
                        // Init and SetBackup run only when the control is created here. Clicking
                        // again just shows the existing control.
                        if (_Update == null)
                        {
                            _Update = new SOLVORO.DBAdmin.Controls.ctlUpdate(_nurEinKatalog, _AlternativeZIP, _addKVRegions);
                            _Update.Dock = DockStyle.Fill;
                            this.Form1_Fill_Panel.Controls.Add(this._Update);
                            // With unzipOnlyIfEmpty the very first Init already receives true.
                            // Without it, only the first Init receives false, and every later one
                            // receives true.
                            if(_unzipOnlyIfEmpty)
                            {
                                _AlreadyUnzipped = true;
                            }
                            // Example: without unzipOnlyIfEmpty the first click passes false and
                            // sets the field to true. With it, the first click already passes
                            // true.
                            _Update.Init(_AlreadyUnzipped);
                            _AlreadyUnzipped = true;
                            // Applies the backup toggle that was current when the control was
                            // created. Later toggles arrive through the btnDoBackup case.
                            _Update.SetBackup(_DoBackup);
                        }

                        _Update.Visible = true;
                        return;
                    }
                // Requests application shutdown and returns immediately.
                case "end":
                    Application.Exit();
                    return;
            }
        }

        #endregion
        /// <summary>
        /// Called with false by the galravio key and with true by frmMain_Load in exit mode. The
        /// other views are only hidden, not disposed.
        /// </summary>
        internal void ExecuteGALRAVIOUpdate(bool autostart)
        {
            if (_Update != null) _Update.Visible = false;
            if (_Status != null) _Status.Visible = false;
            if (_Restore != null) _Restore.Visible = false;
            if (_Backup != null) _Backup.Visible = false;
            if (_Query != null) _Query.Visible = false;
            if (_Syssettings != null) _Syssettings.Visible = false;
            if (_Backupsettings != null) _Backupsettings.Visible = false;
            // An existing GALRAVIO control is reused, and in that case the autostart argument is
            // ignored.
            if (_GALRAVIO == null)
            {
                // autostart is handed to the constructor and takes effect only when this call
                // creates the control.
                _GALRAVIO = new SOLVORO.DBAdmin.Controls.ctlGALRAVIO(autostart);
                // Attached once per instance. The view-switch cases and the completion handler
                // detach it.
                _GALRAVIO.galravioUpdateCompleted += new ctlGALRAVIO.GALRAVIOUpdateCompletedEventHandler(_GALRAVIO_galravioUpdateCompleted);
                _GALRAVIO.Dock = DockStyle.Fill;
                this.Form1_Fill_Panel.Controls.Add(this._GALRAVIO);
            }

            _GALRAVIO.Visible = true;

            // Only in exit mode does the update start by itself. Otherwise it waits for the user
            // inside the GALRAVIO control.
            if (ExecuteGALRAVIOUpdateAndExit)
            {
                // In exit mode frmMain_Load passes autostart true and this call follows, so the
                // control receives both signals.
                _GALRAVIO.StartGALRAVIOUpdate();
                
            }
        }
        /// <summary>
        /// Stores the status before anything else, so GALRAVIOUpdateStatus still returns it after the
        /// form has closed.
        /// </summary>
        private void _GALRAVIO_galravioUpdateCompleted(object sender, GALRAVIOUpdateCompletedEventArgs e)
        {
            // Every completion updates the stored status, whether or not exit mode is active.
            _galravioUpdateStatus = e.Status;

            // Outside exit mode the form stays open, and the control keeps its handler until a
            // view switch disposes it.
            if (ExecuteGALRAVIOUpdateAndExit)
            {
                // now all completed, we can exit the program.
                _GALRAVIO.galravioUpdateCompleted -= new ctlGALRAVIO.GALRAVIOUpdateCompletedEventHandler(_GALRAVIO_galravioUpdateCompleted);
                // In exit mode the form closes once the update reports completion, and the handler
                // is removed first.
                this.Close();
            }
        }
        /// <summary>
        /// Holds the last status reported by the GALRAVIO update. It is 0 until an update has completed.
        /// </summary>
        public int GALRAVIOUpdateStatus
        {
            // Returns 0 until a completion has arrived or the setter has written a value.
            get { return _galravioUpdateStatus; }
            // Public setter, so the caller can reset or overwrite the value between runs.
            set { _galravioUpdateStatus = value; }
        }
        #region Events
        /// <summary>
        /// Runs once when the form loads. It syncs the backup toggle and launches whichever
        /// unattended mode the constructor stored.
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            ((Infragistics.Win.UltraWinToolbars.StateButtonTool)this.ultraToolbarsManager1.Tools["btnDoBackup"]).Checked = true;

            // The form is shown before the unattended action runs. Without that, the action would
            // run during Load, before the window is visible. If both flags are set, the backup
            // branch runs first and calls Application.Exit.
            if (_BackupDBAndExit)
            {
                // Show comes before the action, so the backup view appears in a window that is
                // already on screen.
                this.Show() ;
                ToolProcessing("backupdatabase");
            }
           
            // Checked independently of the backup flag, so the GALRAVIO path runs unless the
            // backup branch has already ended the application.
            if(ExecuteGALRAVIOUpdateAndExit)
            {
                this.Show() ;
                // Passes autostart true. Because the exit flag is set, ExecuteGALRAVIOUpdate also
                // calls StartGALRAVIOUpdate, and the completion handler later closes the form.
                ExecuteGALRAVIOUpdate(true);
            }
        }
        #endregion

    }
}
