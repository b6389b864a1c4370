/*
 * Edits one cost center's cooperation record for a laboratory in a single row. A check box bound
 * to AreCooperating and a text box bound to CustomerNo share one BindingSource, and a label shows
 * the cost center name. Ticking the box unlocks the customer number. The customer-number label
 * turns red while the box is ticked and the number is empty. When the control validates, the
 * record is added to the laboratory's cooperation list unless a cooperation for the same cost
 * center is already found there.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.Lab;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Lab
{
    #region PartialClassRegion
    [ToolboxItem(false)]
    public class CooperationElementUC : BaseLabControl
    #endregion
    {
        #region MemberVariables
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _pnCooperation;
        private Infragistics.Win.Misc.UltraLabel _ulCustomerNo;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ckAreCooperating;
        private System.Windows.Forms.BindingSource _bsLabCostCenterCoop;
        private Dorrezo.Evlerio.Beo.Lab.LabCostCenterCooperation _LabCCCooperation;
        private Infragistics.Win.Misc.UltraLabel _ulCostCenterName;
        private System.Windows.Forms.TextBox _tbCustomerNo;
        private Dorrezo.Evlerio.Beo.Lab.Laboratory _Laboratory;
        private LabHelper _LabHelper = LabHelper.GetInstance();
        #endregion

        #region Constructor
        /// <summary>
        /// The cost center name is only copied into the label and is not bound, so later changes to
        /// the record do not update it.
        /// </summary>
        public CooperationElementUC(Dorrezo.Evlerio.Beo.Lab.LabCostCenterCooperation pCooperation, Dorrezo.Evlerio.Beo.Lab.Laboratory pLab, 
                                                                                         string pCostCenterName)
        {
            InitializeComponent();
            _LabCCCooperation = pCooperation;
            _Laboratory = pLab;
            _ulCostCenterName.Text = pCostCenterName;
            // Replaces the design-time type source with this instance, which makes both bindings
            // read from and write to this record.
            _bsLabCostCenterCoop.DataSource = _LabCCCooperation;
            // Called once here so the label colour matches the bound values right after
            // construction, without waiting for the first edit.
            SetLabelsOfMandatoryFieldsRed();
        }
        #endregion

        #region Methods
        #region SetControls
        /// <summary>
        /// Red only when both conditions hold. A ticked box with empty text gives red. A ticked box
        /// with "1234", or an unticked box with any text, gives black.
        /// </summary>
        private void SetLabelsOfMandatoryFieldsRed()
        {
            // --wenn Kundennummer leer und "liefernde Kostenstelle" true ist, soll das Label der Kundennummer rot sein
            _ulCustomerNo.ForeColor = string.IsNullOrEmpty(_tbCustomerNo.Text) && _ckAreCooperating.Checked ? Color.Red : Color.Black;
        }
        #endregion

        #region Event-Handler 
        private void CooperationElementUC_Validating(object sender, CancelEventArgs e)
        {
            // The lookup is by CostCenterID, so validating the same row repeatedly adds the record
            // only once. The event is never cancelled, so focus can always leave the control.
            if (_LabHelper.FindExistingCooperation(_LabCCCooperation.CostCenterID, _Laboratory) == null)
            {
                _Laboratory.LabCostCenterCooperationList.Add(_LabCCCooperation);
            }
        }

        private void _ckAreCooperating_CheckedChanged(object sender, EventArgs e)
        {
            if (_ckAreCooperating.Checked)
            {
                _tbCustomerNo.ReadOnly = false;
                _tbCustomerNo.BackColor = Color.White;
            }
            else
            {
                // Read-only keeps the current text, so unticking does not clear CustomerNo on the
                // record.
                _tbCustomerNo.ReadOnly = true;
                _tbCustomerNo.BackColor = Color.WhiteSmoke;
            }

            SetLabelsOfMandatoryFieldsRed();
        }

        private void _tbCustomerNo_TextChanged(object sender, EventArgs e)
        {
            SetLabelsOfMandatoryFieldsRed();
        }
        #endregion
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._pnCooperation = new System.Windows.Forms.Panel();
            this._tbCustomerNo = new System.Windows.Forms.TextBox();
            this._bsLabCostCenterCoop = new System.Windows.Forms.BindingSource(this.components);
            this._ulCostCenterName = new Infragistics.Win.Misc.UltraLabel();
            this._ulCustomerNo = new Infragistics.Win.Misc.UltraLabel();
            this._ckAreCooperating = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._pnCooperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsLabCostCenterCoop)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnCooperation
            // 
            this._pnCooperation.Controls.Add(this._tbCustomerNo);
            this._pnCooperation.Controls.Add(this._ulCostCenterName);
            this._pnCooperation.Controls.Add(this._ulCustomerNo);
            this._pnCooperation.Controls.Add(this._ckAreCooperating);
            this._pnCooperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnCooperation.Location = new System.Drawing.Point(0, 0);
            this._pnCooperation.Name = "_pnCooperation";
            this._pnCooperation.Size = new System.Drawing.Size(659, 30);
            this._pnCooperation.TabIndex = 0;
            // 
            // _tbCustomerNo
            // 
            this._tbCustomerNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbCustomerNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLabCostCenterCoop, "CustomerNo", true));
            this._tbCustomerNo.Location = new System.Drawing.Point(381, 5);
            this._tbCustomerNo.MaxLength = 8;
            this._tbCustomerNo.Name = "_tbCustomerNo";
            this._tbCustomerNo.ReadOnly = true;
            this._tbCustomerNo.Size = new System.Drawing.Size(100, 20);
            this._tbCustomerNo.TabIndex = 3;
            this._tbCustomerNo.TextChanged += new System.EventHandler(this._tbCustomerNo_TextChanged);
            // 
            // _bsLabCostCenterCoop
            // 
            this._bsLabCostCenterCoop.DataSource = typeof(Dorrezo.Evlerio.Beo.Lab.LabCostCenterCooperation);
            // 
            // _ulCostCenterName
            // 
            this._ulCostCenterName.Location = new System.Drawing.Point(34, 5);
            this._ulCostCenterName.Name = "_ulCostCenterName";
            this._ulCostCenterName.Size = new System.Drawing.Size(257, 20);
            this._ulCostCenterName.TabIndex = 1;
            this._ulCostCenterName.WrapText = false;
            // 
            // _ulCustomerNo
            // 
            this._ulCustomerNo.AutoSize = true;
            this._ulCustomerNo.Location = new System.Drawing.Point(297, 9);
            this._ulCustomerNo.Name = "_ulCustomerNo";
            this._ulCustomerNo.Size = new System.Drawing.Size(65, 14);
            this._ulCustomerNo.TabIndex = 2;
            this._ulCustomerNo.Text = "Kunden-Nr.:";
            // 
            // _ckAreCooperating
            // 
            this._ckAreCooperating.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsLabCostCenterCoop, "AreCooperating", true));
            this._ckAreCooperating.Location = new System.Drawing.Point(3, 5);
            this._ckAreCooperating.Name = "_ckAreCooperating";
            this._ckAreCooperating.Size = new System.Drawing.Size(25, 20);
            this._ckAreCooperating.TabIndex = 0;
            this._ckAreCooperating.CheckedChanged += new System.EventHandler(this._ckAreCooperating_CheckedChanged);
            // 
            // CooperationElementUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._pnCooperation);
            this.Name = "CooperationElementUC";
            this.Size = new System.Drawing.Size(659, 30);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.CooperationElementUC_Validating);
            this._pnCooperation.ResumeLayout(false);
            this._pnCooperation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsLabCostCenterCoop)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
