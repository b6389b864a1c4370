/*
 * Lab selection row of a lab order: a label and a combo box that lists laboratories.
 * MoreInitialization takes the LabJournalDocument, enables the controls in New or Edit mode, and
 * fills the combo from the document's lab lists. When the user commits a choice, the lab ID is
 * saved as the user's last lab and passed to the document with SetLab4Order.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Lab
{
    /// <summary>
    /// OrderLabSelectionUC
    /// </summary>
    [ToolboxItem(false)]
    public class OrderLabSelectionUC : BaseLabControl
    {
        LabJournalDocument _Document;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _ulLaboratory;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _cbLaboratory;

        #region |1. Constructor and Dispose|

        public OrderLabSelectionUC()
        {
            InitializeComponent();
        }
        #endregion

        #region |2. Properties|

        #endregion

        #region |3. Methods|
        internal override void MoreInitialization()
        {
            base.MoreInitialization();
            // The cast gives null for any other document type, and every later use of _Document
            // then fails, so the host must supply a LabJournalDocument.
            _Document = Document as LabJournalDocument;
            EnableDisableControls();
            InitCombobox();
        }
        public void EnableDisableControls()
        {
            LabHelper.DisplayMode displayMode =  _Document.CurrentDisplayMode;
            // Only New and Edit enable the controls; in any other mode they keep whatever enabled
            // state they already have.
            switch (displayMode)
            {
                case LabHelper.DisplayMode.New:
                case LabHelper.DisplayMode.Edit:
                    EnableDisableControls(true);
                    break;
                default:
                    break;
            }
        }

        public bool MoreThanOneLab()
        {
            // Counts the bound items, so it is 0 when InitCombobox found no labs or ran in a mode
            // other than New or Edit.
            return (_cbLaboratory.Items.Count > 1);
        }

        public void FocusLabSelection()
        {
            _cbLaboratory.Focus();
        }

        public override void Refresh(){
            base.Refresh();
            EnableDisableControls();
        }
        #endregion

        #region |helpers|

        private void InitCombobox()
        {
            List<Laboratory> labList = new List<Laboratory>();
            // Edit lists every lab from LabList and New only ActiveLabList. Other modes keep the
            // empty list, which disables the combo below.
            switch (_Document.CurrentDisplayMode)
            {
                case LabHelper.DisplayMode.Edit:
                    labList = _Document.LabList;
                    break;
                case LabHelper.DisplayMode.New:
                    labList = _Document.ActiveLabList;
                    break;
                default:
                    break;
            }

            if (labList.Count > 0)
            {
                _cbLaboratory.DataSource = labList;
                _cbLaboratory.DisplayMember = "Name";
                _cbLaboratory.ValueMember = "LabID";
                if (_Document.Order.Lab != null)
                {
                    // Preselects the order's existing lab by its LabID, which is the ValueMember
                    // set just above.
                    _cbLaboratory.Value = _Document.Order.Lab.LabID;
                }
            }
            else
            {
                _cbLaboratory.Enabled = false;
            }
        }
        
        private void UpdateLabData(long pLabId){
            // Reads the current user's property container for System/LabJournal/New/ and stores
            // the chosen lab under LastLab, but only for IDs above 0. The order itself is updated
            // with SetLab4Order in every case, including an ID of 0.
            IPropertyContainer myProtPC = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(@"System/LabJournal/New/")), false);
            //Quick hack to avoid NullReferenceException
            if ((myProtPC != null)&&(pLabId>0))
            {
                myProtPC.SetInt64(UncPathHelper.ExtractKey("LastLab"), pLabId);
                AppRuntime.PropertyService.SaveProperties(myProtPC);
            }
            _Document.SetLab4Order(pLabId);
        }
        
        #endregion

        #region |GUI-Events|

        private void _cbLaboratory_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_cbLaboratory.SelectedItem != null)
            {
                // DataValue holds the LabID, so this unboxing cast needs the ID to be stored as a
                // long.
                long labId = (long)_cbLaboratory.SelectedItem.DataValue;
                UpdateLabData(labId);
            }
        }

        #endregion

        #region |4. Dispose and InitializeComponent |

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null ) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support 
        /// </summary> 
        private void InitializeComponent()
        {
            this._ulLaboratory = new Infragistics.Win.Misc.UltraLabel();
            this._cbLaboratory = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this._cbLaboratory)).BeginInit();
            this.SuspendLayout();
            // 
            // _ulLaboratory
            // 
            this._ulLaboratory.Location = new System.Drawing.Point(5, 13);
            this._ulLaboratory.Name = "_ulLaboratory";
            this._ulLaboratory.Size = new System.Drawing.Size(61, 21);
            this._ulLaboratory.TabIndex = 0;
            this._ulLaboratory.Text = "Labor:";
            // 
            // _cbLaboratory
            // 
            this._cbLaboratory.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this._cbLaboratory.AutoSize = false;
            this._cbLaboratory.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._cbLaboratory.Location = new System.Drawing.Point(72, 10);
            this._cbLaboratory.MaxDropDownItems = 15;
            this._cbLaboratory.Name = "_cbLaboratory";
            this._cbLaboratory.Size = new System.Drawing.Size(250, 21);
            this._cbLaboratory.TabIndex = 1;
            this._cbLaboratory.SelectionChangeCommitted += new System.EventHandler(this._cbLaboratory_SelectionChangeCommitted);
            // 
            // OrderLabSelectionUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cbLaboratory);
            this.Controls.Add(this._ulLaboratory);
            this.Name = "OrderLabSelectionUC";
            this.Size = new System.Drawing.Size(800, 40);
            ((System.ComponentModel.ISupportInitialize)(this._cbLaboratory)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
