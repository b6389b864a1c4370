/*
 * Presents default printer profiles a client does not have yet, one editable row per profile. Fill
 * checks the passed-in profiles against five fixed standard-printer combinations of printer type,
 * page size and orientation. It creates a profile for each missing combination and rebuilds the
 * table panel with one DefineProfilePrinterControl per profile. Each row reports edits through its
 * data-changed event, and valid edits raise AllowForward. ControlInformation and HasValidData read
 * back only the rows whose data is valid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Common.Diagnostics;
using Orientation = Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.Orientation;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants
{
    /// <summary>
    /// Keeps the control out of the designer toolbox; it is created in code with the profiles to
    /// show.
    /// </summary>
    [ToolboxItem(false)]
    public class PrinterProfileAssistantControl : UserControl, IPrinterProfileAssistantControl
    {
        #region Delegates, Events
        /// <summary>
        /// Backing delegate for AllowForward; the public event forwards add and remove here so the
        /// class can take a snapshot of the subscribers when raising it.
        /// </summary>
        private event EventHandler _AllowForward;

        public event EventHandler AllowForward
        {
            add { _AllowForward += value; }
            remove { _AllowForward -= value; }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Write-only; only Fill reads the value, so changing it affects profiles created by later
        /// Fill calls, not rows already shown.
        /// </summary>
        public string ClientName
        {
            set { _ClientName = value; }
        }

        /// <summary>
        /// Gibt an, ob gültige Daten eingegeben worden sind
        /// </summary>
        public bool HasValidData
        {
            get
            {
                // ControlInformation builds a fresh list on each call, so this walks every row;
                // the result is true once at least one row holds valid data, and false when all
                // rows are invalid or the panel is empty.
                return ControlInformation != null && ControlInformation.Count > 0;
            }
        }

        /// <summary>
        /// Rebuilt on every get from the panel's current rows; rows whose DataValid is false are
        /// left out, so the list can be shorter than the number of rows shown.
        /// </summary>
        public List<PrinterProfile> ControlInformation
        {
            get
            {
                List<PrinterProfile> pp = new List<PrinterProfile>();

                // The loop casts every child of the panel, so the panel must hold only
                // DefineProfilePrinterControl instances, as Fill and InitProfileControl ensure;
                // any other control type would throw InvalidCastException.
                foreach (DefineProfilePrinterControl control in _tblLayoutPanel.Controls)
                {
                    if (control.DataValid)
                    {
                        pp.Add(control.Profile);
                    }
                }
                return pp;
            }
        }

        public int ControlCount { get; set; }

        #endregion

        #region Private Fields

        private string _ClientName;

        private IContainer components = null;
        private GroupBox groupBox1;
        private TableLayoutPanel _tblLayoutPanel;

        #endregion

        #region Constructor

        public PrinterProfileAssistantControl(List<PrinterProfile> existingPP, string clientName)
        {
            // Stored before Fill runs because Fill copies it into each new profile;
            // InitializeComponent must also come first, since it creates the table panel that Fill
            // repopulates.
            _ClientName = clientName;
            InitializeComponent();
            Fill(existingPP);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds the missing default profiles, then replaces every row of the panel with one row
        /// per missing profile; existingPP must not be null. Example: if existingPP already holds
        /// the AcroBat standard profile and the Ticket profile with ticket page size, the three
        /// LaserJet defaults remain, giving three rows of 120 pixels each; if all five are present
        /// the panel ends up empty and HasValidData is false.
        /// </summary>
        public void Fill(List<PrinterProfile> existingPP)
        {
            // Read once per call and shared by every new profile, so all of them belong to the
            // currently selected cost center.
            long costCenterId = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
            List<PrinterProfile> profiles = new List<PrinterProfile>();

            // Each check looks for an existing standard-printer profile with the same printer type
            // and, where listed, the same page size and orientation; only when none matches is a
            // new profile with ID 0 added.
            if (!existingPP.Exists(delegate (PrinterProfile p)
            {
                return p.PrinterType == PrinterType.AcroBat
                    && p.StandardPrinter == StandardPrinterType.StandardPrinter;
            }))
            {
                // Kassenvordruck
                profiles.Add(new PrinterProfile
                {
                    ClientName = _ClientName
                    , CostCenterId = costCenterId
                    , Orientation = Orientation.Default
                    , PageSize = PageSize.A4
                    , PrinterProfileName = "Kassenvordruckprofil"
                    , PrinterType = PrinterType.AcroBat
                    , StandardPrinter = StandardPrinterType.StandardPrinter
                    , ID = 0
                });
            }

            if (!existingPP.Exists(delegate (PrinterProfile p)
            {
                return p.PrinterType == PrinterType.Ticket
                    && p.StandardPrinter == StandardPrinterType.StandardPrinter
                    && p.PageSize == PageSize.PageSizeTicket;
            }))
            {
                // Volldruck
                profiles.Add(new PrinterProfile
                {
                    ClientName = _ClientName
                    , CostCenterId = costCenterId
                    , Orientation = Orientation.Default
                    , PageSize = PageSize.PageSizeTicket
                    , PrinterProfileName = "Volldruckprofil"
                    , PrinterType = PrinterType.Ticket
                    , StandardPrinter = StandardPrinterType.StandardPrinter
                    , ID = 0
                });
            }

            if (!existingPP.Exists(delegate (PrinterProfile p)
            {
                return p.PrinterType == PrinterType.LaserJet
                    && p.StandardPrinter == StandardPrinterType.StandardPrinter
                    && p.PageSize == PageSize.PageSizeTicket;
            }))
            {
                // Blankovordruck A4
                profiles.Add(new PrinterProfile
                {
                    ClientName = _ClientName
                    , CostCenterId = costCenterId
                    , Orientation = Orientation.Default
                    , PageSize = PageSize.PageSizeTicket
                    , PrinterProfileName = "Blankoprofil A4"
                    , PrinterType = PrinterType.LaserJet
                    , StandardPrinter = StandardPrinterType.StandardPrinter
                    , ID = 0
                });
            }

            // The two A5 defaults share a name and differ only by orientation, so each check
            // includes orientation; otherwise an existing profile of one orientation would
            // suppress the other.
            if (!existingPP.Exists(delegate (PrinterProfile p)
            {
                return p.PrinterType == PrinterType.LaserJet
                    && p.StandardPrinter == StandardPrinterType.StandardPrinter
                    && p.PageSize == PageSize.PageSizeShortTicket
                    && p.Orientation == Orientation.Portrait;
            }))
            {
                // Blankovordruck A5
                profiles.Add(new PrinterProfile
                {
                    ClientName = _ClientName
                    , CostCenterId = costCenterId
                    , Orientation = Orientation.Portrait
                    , PageSize = PageSize.PageSizeShortTicket
                    , PrinterProfileName = "Blankoprofil A5"
                    , PrinterType = PrinterType.LaserJet
                    , StandardPrinter = StandardPrinterType.StandardPrinter
                    , ID = 0
                });
            }

            if (!existingPP.Exists(delegate (PrinterProfile p)
            {
                return p.PrinterType == PrinterType.LaserJet
                    && p.StandardPrinter == StandardPrinterType.StandardPrinter
                    && p.PageSize == PageSize.PageSizeShortTicket
                    && p.Orientation == Orientation.Landscape;
            }))
            {
                // Blankovordruck A5
                profiles.Add(new PrinterProfile
                {
                    ClientName = _ClientName
                    , CostCenterId = costCenterId
                    , Orientation = Orientation.Landscape
                    , PageSize = PageSize.PageSizeShortTicket
                    , PrinterProfileName = "Blankoprofil A5"
                    , PrinterType = PrinterType.LaserJet
                    , StandardPrinter = StandardPrinterType.StandardPrinter
                    , ID = 0
                });
            }

            try
            {
                // Copying the children to an array lets them be disposed after the collection is
                // cleared, rather than while enumerating the live collection that disposal would
                // change.
                Control[] oldControls = new Control[_tblLayoutPanel.Controls.Count];
                _tblLayoutPanel.Controls.CopyTo(oldControls, 0);
                _tblLayoutPanel.Controls.Clear();
                foreach (Control oldControl in oldControls)
                {
                    oldControl.Dispose();
                }
                // Row styles are reset and one absolute 120-pixel style is added per profile,
                // keeping RowStyles and RowCount in step with the rows added.
                _tblLayoutPanel.RowCount = profiles.Count;
                _tblLayoutPanel.RowStyles.Clear();

                profiles.ForEach(delegate (PrinterProfile profile)
                {
                    _tblLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 120));
                    _tblLayoutPanel.Controls.Add(InitProfileControl(profile));
                });
            }
            catch (Win32Exception x)
            {
                // A Win32Exception during the rebuild is logged and swallowed; the panel keeps
                // whatever rows were added before the failure, and other exception types
                // propagate.
                Log.Error(SR.LoadInstalledPrinterError, x);
            }
        }


        protected override void Dispose(bool disposing)
        {
            // The client name is dropped on every call, and the designer container is disposed
            // only when managed resources are being released.
            _ClientName = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Docking to Fill makes the row take its whole 120-pixel table cell; subscribing here is
        /// what lets row edits reach AllowForward.
        /// </summary>
        private DefineProfilePrinterControl InitProfileControl(PrinterProfile profile)
        {
            var control = new DefineProfilePrinterControl(false)
            {
                Profile = profile,
                Dock = DockStyle.Fill
            };
            control.PrinterProfile_DataChanged += new EventHandler(DefineProfilePrinterControl_DataChanged);

            return control;
        }

        void DefineProfilePrinterControl_DataChanged(object sender, EventArgs e)
        {
            // _AllowForward is invoked only when a handler is attached.
            EventHandler handler = _AllowForward;
            // Copying to a local first keeps the null check and the call on the same delegate.
            // Edits that leave the sending row invalid raise nothing, and sender must be a
            // DefineProfilePrinterControl because it is cast unchecked.
            if (((DefineProfilePrinterControl)sender).DataValid && handler != null)
                handler(this, e);
        }


        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterProfileAssistantControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._tblLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._tblLayoutPanel);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _tblLayoutPanel
            // 
            resources.ApplyResources(this._tblLayoutPanel, "_tblLayoutPanel");
            this._tblLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
            this._tblLayoutPanel.Name = "_tblLayoutPanel";
            // 
            // PrinterProfileAssistantControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "PrinterProfileAssistantControl";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region IPrinterProfileAssistantControl Members


        /// <summary>
        /// These explicit interface members forward straight to the Control properties, so the
        /// assistant is shown, hidden, enabled and disabled like any other control.
        /// </summary>
        bool IPrinterProfileAssistantControl.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        bool IPrinterProfileAssistantControl.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        #endregion
    }
}
