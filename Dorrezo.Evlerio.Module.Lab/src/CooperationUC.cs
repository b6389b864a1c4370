/*
 * A WinForms user control that shows one CooperationElementUC row for each cost center of the
 * current user, each row tied to the document's laboratory. MoreInitialization takes the document,
 * builds the rows, sets their enabled state and then subscribes to LaboratoryChanged, in that
 * order, because the later steps read _Document. When the laboratory changes, the rows are rebuilt
 * and Refresh applies the display mode to them again. Cost centers with no existing cooperation
 * get a new one, so every cost center gets a row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Lab;
using Dorrezo.Evlerio.Security;
using Infragistics.Win.Misc;


namespace Dorrezo.Evlerio.Module.Lab
{
    [ToolboxItem(false)]
    public class CooperationUC : BaseLabControl
    {
        #region Fields

        /// <summary>
        /// Assigned only in MoreInitialization by an `as` cast. The other methods dereference it,
        /// so they need that call to have run first with a LabManagementDocument.
        /// </summary>
        private LabManagementDocument _Document;
        private IContainer components;
        private UltraGroupBox _gbCooperation;
        private UltraLabel _ulRemark;
        private Panel _pnCooperation;
        private LabHelper _LabHelper = LabHelper.GetInstance();

        #endregion Fields

        #region Construction

        public CooperationUC()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent, which sets the label to placeholder text.
            this._ulRemark.Text = SR.MandantenVerknuepfungHinweis;
        }
        #endregion Construction

        #region Methods (public/override)

        internal override void MoreInitialization()
        {
            base.MoreInitialization();
            _Document = this.Document as LabManagementDocument;
            // The rows are built before EnableDisableControls so that its loop over the panel also
            // reaches them.
            this.CreateCooperations();
            this.EnableDisableControls();
            this.RegisterEvents();
        }

        public void EnableDisableControls()
        {
            switch (_Document.CurrentDisplayMode)
            {
                case LabHelper.DisplayMode.Read:
                    {
                        // The loop covers every child of the panel, including the remark label.
                        // Display modes not listed in the switch leave Enabled as it is.
                        foreach (Control control in _pnCooperation.Controls)
                        {
                            control.Enabled = false;
                        }
                        break;
                    }
                case LabHelper.DisplayMode.New:
                case LabHelper.DisplayMode.Edit:
                    {
                        foreach (Control control in _pnCooperation.Controls)
                        {
                            control.Enabled = true;
                        }
                        break;
                    }
            }

            // Farben setzen wrg. Anzeige
            this._gbCooperation.HeaderAppearance.ResetForeColor();
            if (_Document.CurrentDisplayMode == LabHelper.DisplayMode.Read)
            {
                // ResetForeColor runs first, so leaving Read mode restores the default header
                // colour instead of keeping this grey.
                this._gbCooperation.HeaderAppearance.ForeColor = Color.FromArgb(173, 170, 156);
            }

        }

        public override void Refresh()
        {
            base.Refresh();
            // Applies the display mode again to the controls that are there now, for example after
            // rows have been rebuilt.
            EnableDisableControls();
        }

        #endregion Methods (public/override)

        #region Methods (protected)

        internal override void RegisterEvents()
        {
            // DeRegisterEvents removes this same handler.
            _Document.LaboratoryChanged += OnLaboratoryChanged;
        }

        internal override void DeRegisterEvents()
        {
            _Document.LaboratoryChanged -= OnLaboratoryChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods (protected)

        #region Methods (private)
        private void CreateCooperations()
        {
            // Bestehende Kooperationen löschen
            for (int i = _pnCooperation.Controls.Count - 1; i >= 0; i--)
            {
                // The loop runs backwards so that RemoveAt does not shift entries not yet visited.
                // Only cooperation rows are removed; the remark label stays.
                if (_pnCooperation.Controls[i] is CooperationElementUC)
                {
                    Control removedElement = _pnCooperation.Controls[i];
                    _pnCooperation.Controls.RemoveAt(i);
                    // Removing a control from the collection does not dispose it, so the row is
                    // disposed here.
                    removedElement.Dispose();
                }
            }

            // Nach und nach Checkboxen einblenden
            int intXpos = 17;  //Startposition für die Checkboxen
            // The rows start below the remark label, which spans y 18 to 39. With three cost
            // centers they sit at y 55, 90 and 125. AutoScroll on the panel reaches rows past its
            // 231 px height.
            int intYpos = 55;
            foreach (CostCenter costCenter in World.Instance.CurrentUser.CostCenters)
            {
                // Gibt es bereits eine bereits existierende Kooperation
                LabCostCenterCooperation labCostCenterCooperation = this._LabHelper.FindExistingCooperation(costCenter.ID, this._Document.Laboratory);
                // Falls nicht, neue Kooperation erzeugen
                if (labCostCenterCooperation == null)
                {
                    // With no stored cooperation, the new object is built from this laboratory's
                    // ID and the cost center's ID.
                    labCostCenterCooperation = new LabCostCenterCooperation(null, this._Document.Laboratory.LabID, costCenter.ID, false, String.Empty);
                }

                // Neues Steuerelement erzeugen und einblenden
                CooperationElementUC newElement = new CooperationElementUC(labCostCenterCooperation, this._Document.Laboratory, costCenter.Name);
                _pnCooperation.Controls.Add(newElement);
                newElement.Location = new System.Drawing.Point(intXpos, intYpos);
                newElement.BringToFront();

                // Neue YPosition für das nächste Control berechnen
                intYpos = intYpos + 35;
            }
        }

        private void InitializeComponent()
        {
            this._gbCooperation = new UltraGroupBox();
            this._pnCooperation = new Panel();
            this._ulRemark = new UltraLabel();
            ((ISupportInitialize)(this._gbCooperation)).BeginInit();
            this._gbCooperation.SuspendLayout();
            this._pnCooperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbCooperation
            // 
            this._gbCooperation.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this._gbCooperation.Controls.Add(this._pnCooperation);
            this._gbCooperation.Location = new System.Drawing.Point(0, 0);
            this._gbCooperation.Name = "_gbCooperation";
            this._gbCooperation.Size = new System.Drawing.Size(800, 250);
            this._gbCooperation.TabIndex = 0;
            this._gbCooperation.Text = "Mandantenverknüpfung";
            // 
            // _pnCooperation
            // 
            this._pnCooperation.AutoScroll = true;
            this._pnCooperation.Controls.Add(this._ulRemark);
            this._pnCooperation.Dock = DockStyle.Fill;
            this._pnCooperation.Location = new System.Drawing.Point(3, 16);
            this._pnCooperation.Name = "_pnCooperation";
            this._pnCooperation.Size = new System.Drawing.Size(794, 231);
            this._pnCooperation.TabIndex = 0;
            // 
            // _ulRemark
            // 
            this._ulRemark.Location = new System.Drawing.Point(17, 18);
            this._ulRemark.Name = "_ulRemark";
            this._ulRemark.Size = new System.Drawing.Size(758, 21);
            this._ulRemark.TabIndex = 0;
            this._ulRemark.Text = "Text";
            // 
            // CooperationUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this._gbCooperation);
            this.Name = "CooperationUC";
            this.Size = new System.Drawing.Size(800, 250);
            ((ISupportInitialize)(this._gbCooperation)).EndInit();
            this._gbCooperation.ResumeLayout(false);
            this._pnCooperation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Methods (private)

        #region Method (Event Handler)

        private void OnLaboratoryChanged(object sender, EventArgs pArgs)
        {
            // Layout is suspended so that adding each row does not trigger its own layout pass.
            SuspendLayout();
            CreateCooperations();
            this.Refresh();
            ResumeLayout();
        }
        #endregion Method (Event Handler)
    }
}
