/*
 * Builds an editable table of records: InitView checks that HeaderControl, RowControl and Data are
 * set, then creates one header, one row per record and a trailing template row bound to a fresh
 * instance of the list's element type, and places them in a TableLayoutPanel. Row events feed back
 * into this control: adding inserts a row before the template and adds the record to Data, while
 * cancel and remove take it out of Data and the panel. After each change CalculateLayoutHeight
 * either grows the nearest enclosing non-table UserControl to fit every row or switches scrolling
 * on or off. Delete checkboxes of permitted rows go into one list shared with the header. The
 * three properties must be set before InitView is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;
using Dorrezo.Evlerio.Win;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Security;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class TableControlUC : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Instantiated with Activator in InitView; it must derive directly from TableHeaderUC,
        /// because only the immediate base type is compared.
        /// </summary>
        private Type _HeaderControl = null;
        /// <summary>
        /// Instantiated with Activator for every row; it must derive directly from TableRowUC, and
        /// it needs a public parameterless constructor.
        /// </summary>
        private Type _RowControl = null;
        /// <summary>
        /// Rows in display order; after InitView the last entry is the template row, and new rows
        /// are inserted just before it.
        /// </summary>
        private List<TableRowUC> _Rows = null;
        /// <summary>
        /// Must be a constructed generic list, because InitView reads its first generic argument to
        /// build the template record.
        /// </summary>
        private IList _Data = null;
        private MutterpassDocument _Mother;
        private Boolean _ToggleDetail = false;
        /// <summary>
        /// First enclosing UserControl that is not a table; it is cached on the first successful
        /// search and reused after that.
        /// </summary>
        private UserControl _parentUserControl = null;
        /// <summary>
        /// Vertical offset added to the parent's height; it stays null until it is computed once
        /// from the parent.
        /// </summary>
        private int? _additionalHeaderFieldShift = null;
        private TableHeaderUC _Header = null;
        /// <summary>
        /// Maps a row's signature checkbox to the delete checkbox created for that row when the
        /// user lacks permission.
        /// </summary>
        private Hashtable _InactiveDeleteCheckBoxes = null;

        private IContainer components = null;
        private Panel _pnHeader;
        private TableLayoutPanel _pnRows;

        #region Constructor

        public TableControlUC()
        {
            InitializeComponent();
        }

        #endregion

        #region INotifyPropertyChanged Members

        [Browsable(false)]
        public bool HasChanges
        {
            // True whenever Data holds any record, not only after edits; this throws if Data is
            // still null.
            get { return _Data.Count > 0; }
        }

        public event PropertyChangedEventHandler PropertyChanged = null;

        #endregion

        #region Properties

        [Browsable(false)]
        public Type HeaderControl
        {
            get
            {
                return _HeaderControl;
            }
            set
            {
                _HeaderControl = value;
            }
        }

        [Browsable(false)]
        public Type RowControl
        {
            get
            {
                return _RowControl;
            }
            set
            {
                _RowControl = value;
            }
        }

        [Browsable(false)]
        public IList Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }

        [Category("Misc"), Browsable(true)]
        [Description("Zeigt an, ob immer nur eine (True) oder mehrere (False) Zeilen expandiert werden können.")]
        public Boolean ToggleDetail
        {
            set
            {
                _ToggleDetail = value;
            }
            get
            {
                return _ToggleDetail;
            }
        }

        #endregion

        #region Methods

        public void InitView(MutterpassDocument pMutterpass)
        {
            _Mother = pMutterpass;
            // BaseType.Equals accepts only a direct subclass, so a type two levels below
            // TableHeaderUC is rejected too.
            if (_HeaderControl == null ||
                !HeaderControl.BaseType.Equals(typeof(TableHeaderUC)))
            {
                throw new InvalidOperationException("Property <HeaderControl> ist nicht gesetzt");
            }

            if (_RowControl == null ||
                !RowControl.BaseType.Equals(typeof(TableRowUC)))
            {
                throw new InvalidOperationException("Property <RowControl> ist nicht gesetzt");
            }

            if (_Data == null)
            {
                throw new InvalidOperationException("Property <Data> ist nicht gesetzt");
            }

            // init header control
            _pnHeader.Controls.Clear();
            TableHeaderUC lHeader = (TableHeaderUC)Activator.CreateInstance(_HeaderControl);
            _pnHeader.Controls.Add(lHeader);
            // The header panel takes its height from the instance's designed height before docking
            // fills it.
            _pnHeader.Height = lHeader.Height;
            lHeader.Dock = DockStyle.Fill;
            _Header = lHeader;

            // init row controls
            _Rows = new List<TableRowUC>();
            int lLayoutHeightTotal = 0;
            TableRowUC lRow = null;
            ArrayList lActiveDeleteCheckBoxes = new ArrayList();
            _InactiveDeleteCheckBoxes = new Hashtable();
            Control lSignatureCheckBox = null;
            Control lInactiveDeleteCheckBox = null;

            // Existing records are shown collapsed, with Cancel hidden and Save relabelled as a
            // close button.
            foreach (object lRecord in Data)
            {
                lRow = (TableRowUC)Activator.CreateInstance(_RowControl);
                lRow.Data = lRecord;
                // The back reference is set to the document for every record, as for new ones.
                if (lRecord is BusinessObject &&
                    _Mother != null &&
                    lRecord is IHasBackReference)
                {
                    ((IHasBackReference)lRecord).SetBackReference(_Mother);
                }

                // Set before InitView so that the row initialises in summary view.
                lRow.CurrentViewState = TableRowUC.ViewState.SummaryView;
                lRow.InitView();
                _Rows.Add(lRow);
                lRow.ViewStateChanged += new ViewStateChangedEventHandler(TableRowUC_ViewStateChanged);
                lRow.AddNewRecord += new AddNewRecordEventHandler(TableRowUC_AddNewRecord);
                lRow.CancelRecord += new CancelRecordEventHandler(TableRowUC_CancelRecord);
                lRow.RemoveRecord += new RemoveRecordEventHandler(TableRowUC_RemoveRecord);
                // This running total is not read afterwards; the layout height is recomputed from
                // the panel's controls.
                lLayoutHeightTotal = lLayoutHeightTotal + lRow.Height;

                // Buttons anpassen
                if (lRow.CancelButton != null)
                {
                    lRow.CancelButton.Visible = false;
                }
                if (lRow.SaveButton != null)
                {
                    lRow.SaveButton.Visible = true;
                    lRow.SaveButton.Text = SR.Table_CloseButtonText;
                }

                // UpdateMode auf OnPropertyChange, damit der Index der Radiobuttons korrekt gesetzt wird
                InitDataBindUpdateMode(lRow);
                lRow.InitLinkStyle();

                #region Delete-Checkbox anlegen

                // Permitted rows get a delete checkbox that the header's master checkbox controls;
                // the other rows get one created with false, tied to their signature checkbox.
                if (HasDeletePermission(lRecord))
                {
                    lActiveDeleteCheckBoxes.Add(lRow.AppendDeleteCheckBox(true));
                }
                else
                {
                    lInactiveDeleteCheckBox = lRow.AppendDeleteCheckBox(false);

                    lSignatureCheckBox = lRow.GetSignatureCheckBox();
                    if (lSignatureCheckBox != null)
                    {
                        // Hashtable.Add throws if the same signature checkbox instance is
                        // registered twice.
                        _InactiveDeleteCheckBoxes.Add(lSignatureCheckBox, lInactiveDeleteCheckBox);
                        if (lSignatureCheckBox is UltraCheckEditor)
                            ((UltraCheckEditor)lSignatureCheckBox).CheckedChanged += new EventHandler(SignatureCheckBox_CheckedChanged);
                        else if (lSignatureCheckBox is CheckBox)
                            ((CheckBox)lSignatureCheckBox).CheckedChanged += new EventHandler(SignatureCheckBox_CheckedChanged);
                    }
                }

                #endregion
            }

            // Füge Template Zeile hinzu
            TableRowUC lRowTemplate = (TableRowUC)Activator.CreateInstance(_RowControl);
            // For a List<ExaminationBO> this yields ExaminationBO, so the template is bound to a
            // new empty ExaminationBO. A non-generic IList gives an empty array, and the index
            // throws.
            Type[] lTypeParams = _Data.GetType().GetGenericArguments();
            lRowTemplate.Data = Activator.CreateInstance(lTypeParams[0]);
            // The template is not wired to Cancel or Remove, gets no InitView call and skips the
            // permission check; it only raises AddNewRecord.
            lRowTemplate.CurrentViewState = TableRowUC.ViewState.SummaryView;
            lRowTemplate.ViewStateChanged += new ViewStateChangedEventHandler(TableRowUC_ViewStateChanged);
            lRowTemplate.AddNewRecord += new AddNewRecordEventHandler(TableRowUC_AddNewRecord);
            lRowTemplate.RegisterToolTips();
            lRowTemplate.InitLinkStyle();

            lRowTemplate.AppendDeleteCheckBox(false);

            // Added last, so the template is the final row in _Rows, in the row styles and in the
            // panel's control order.
            _Rows.Add(lRowTemplate);
            lLayoutHeightTotal = lLayoutHeightTotal + lRowTemplate.Height;
            // Table width follows the template row plus 20 pixels, which matches the 20 pixels the
            // header adds for its checkbox.
            this.Width = lRowTemplate.Width + 20;

            // Header-CheckBox an entsprechende Position setzen
            int lDeleteCheckBoxPosX = lRowTemplate.GetXPosOfDeleteCheckBox();
            // The list is handed over by reference, so later calls to AddDependingDeleteCheckBox
            // on the header extend this same list.
            lHeader.AppendDeleteCheckBox(lDeleteCheckBoxPosX, lActiveDeleteCheckBoxes);

            // init Layout
            TableRowUC[] lControlList = new TableRowUC[_Rows.Count];
            _Rows.CopyTo(lControlList, 0);
            // The designer sets GrowStyle to FixedSize, so every row must be declared up front;
            // the add handler increments RowCount for the same reason.
            _pnRows.LayoutSettings.RowCount = _Rows.Count;

            TableLayoutRowStyleCollection lTableLayoutRowStyles = _pnRows.RowStyles;
            lTableLayoutRowStyles.Clear();
            for (int i = 0; i < _Rows.Count; i++)
            {
                RowStyle lRowStyle = new RowStyle(SizeType.AutoSize, lControlList[i].Height);
                lTableLayoutRowStyles.Add(lRowStyle);
            }

            _pnRows.Controls.AddRange(lControlList);
            for (int i = 0; i < _Rows.Count; i++)
            {
                _pnRows.LayoutSettings.SetRow(lControlList[i], i);
            }

            // Places the rows directly below the header panel.
            _pnRows.Top = _pnHeader.Height;

            // Runs after all rows are in the panel, because the height is summed over
            // _pnRows.Controls.
            CalculateLayoutHeight();
        }

        public void NotifyChanged(string pPropertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(pPropertyName));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        protected virtual void NotifyChanged(params string[] pPropertyNames)
        {
            foreach (string lPropertyName in pPropertyNames)
            {
                OnPropertyChanged(new PropertyChangedEventArgs(lPropertyName));
            }
        }

        /// <summary>
        /// Only ExaminationBO records are restricted. A null OrgID_Root allows deletion; otherwise
        /// the record's root organisation must equal the current user's RootOID. Any other record
        /// type is always deletable.
        /// </summary>
        private bool HasDeletePermission(object currentRecord)
        {
            if (currentRecord is ExaminationBO)
            {
                if (((ExaminationBO)currentRecord).OrgID_Root == null)
                    return true;
                else
                    return World.Instance.CurrentUser.Organisation.RootOID.Equals(((ExaminationBO)currentRecord).OrgID_Root);
            }
            else
                return true;
        }

        /// <summary>
        /// Raised by a row with the record it created. Only BusinessObject records are added to
        /// Data and given the back reference; other data still gets a displayed row.
        /// </summary>
        void TableRowUC_AddNewRecord(object sender, AddNewRecordEventArgs e)
        {
            if (e.Data != null)
            {
                TableRowUC lRow = (TableRowUC)Activator.CreateInstance(_RowControl);
                lRow.Data = e.Data;
                if (e.Data is BusinessObject)
                {
                    Data.Add(e.Data);
                    if (e.Data is IHasBackReference)
                        ((IHasBackReference)e.Data).SetBackReference(_Mother);
                }

                lRow.InitView();
                // With three records plus the template (Count 4), the new row goes to index 3, the
                // template moves to index 4, and SetRow below places the row in layout row 3
                // (Count minus 2).
                _Rows.Insert(_Rows.Count - 1, lRow);
                lRow.ViewStateChanged += new ViewStateChangedEventHandler(TableRowUC_ViewStateChanged);
                lRow.AddNewRecord += new AddNewRecordEventHandler(TableRowUC_AddNewRecord);
                lRow.CancelRecord += new CancelRecordEventHandler(TableRowUC_CancelRecord);
                lRow.RemoveRecord += new RemoveRecordEventHandler(TableRowUC_RemoveRecord);

                // Buttons anpassen
                _pnRows.LayoutSettings.RowCount++;

                if (lRow.CancelButton != null)
                {
                    lRow.CancelButton.Visible = true;
                    lRow.CancelButton.Text = SR.Table_CancelButtonText;
                }
                if (lRow.SaveButton != null)
                {
                    lRow.SaveButton.Visible = true;
                    lRow.SaveButton.Text = SR.SaveButtonText;
                }

                // UpdateMode auf OnPropertyChange, damit der Index der Radiobuttons korrekt gesetzt wird
                InitDataBindUpdateMode(lRow);
                lRow.InitLinkStyle();

                //(initial eingeschaltete) Delete-Checkbox anlegen
                _Header.AddDependingDeleteCheckBox(lRow.AppendDeleteCheckBox(true));

                RowStyle lRowStyle = new RowStyle(SizeType.AutoSize, lRow.Height);
                // Inserted before the template's style so that styles stay aligned with row order.
                this._pnRows.RowStyles.Insert(this._pnRows.RowStyles.Count - 1, lRowStyle);

                _pnRows.Controls.Add(lRow);
                // Controls.Add appends at the end; moving the row to index Count minus 2 puts it
                // back in front of the template.
                _pnRows.Controls.SetChildIndex(lRow, _pnRows.Controls.Count - 2);
                _pnRows.LayoutSettings.SetRow(lRow, _Rows.Count - 2);

                // ViewState aller anderen Zeilen umschalten
                _Rows[_Rows.Count - 1].CurrentViewState = TableRowUC.ViewState.SummaryView;
                lRow.CurrentViewState = TableRowUC.ViewState.DetailView;

                // Data has gained a record, so bound listeners of HasChanges are told to re-read
                // it.
                NotifyChanged("HasChanges");
            }
        }

        /// <summary>
        /// Discards a new, unsaved record. The row is re-initialised, then removed from the panel
        /// and the list before recomputing, since CalculateLayoutHeight sums the panel's remaining
        /// controls.
        /// </summary>
        void TableRowUC_CancelRecord(object sender, CancelRecordEventArgs e)
        {
            if (e.Data != null)
            {
                Data.Remove(e.Data);
                NotifyChanged("HasChanges");

                ((TableRowUC)sender).InitView();
                _pnRows.Controls.Remove((TableRowUC)sender);
                _Rows.Remove((TableRowUC)sender);
                // reihenfolge beachten
                CalculateLayoutHeight();
                // Index 0 always exists, because the template row is never removed.
                ScrollToDetail(_Rows[0]);
            }
        }

        /// <summary>
        /// Same removal as cancel but without re-initialising the row; it handles RemoveRecord,
        /// which uses CancelRecordEventArgs.
        /// </summary>
        void TableRowUC_RemoveRecord(object sender, CancelRecordEventArgs e)
        {
            if (e.Data != null)
            {
                Data.Remove(e.Data);
                NotifyChanged("HasChanges");

                _pnRows.Controls.Remove((TableRowUC)sender);
                _Rows.Remove((TableRowUC)sender);
                CalculateLayoutHeight();
                ScrollToDetail(_Rows[0]);
            }
        }

        /// <summary>
        /// Keeps at most one detail row when ToggleDetail is set, then resizes and scrolls to the
        /// row that raised the event.
        /// </summary>
        void TableRowUC_ViewStateChanged(object sender, ViewStateChangedEventArgs e)
        {
            if (_ToggleDetail)
            {
                foreach (TableRowUC lRow in _pnRows.Controls)
                {
                    if (lRow.Id != e.Id &&
                        lRow.CurrentViewState == TableRowUC.ViewState.DetailView)
                    {
                        // Detached while collapsing so that the change does not re-enter this
                        // handler for the other row; it is re-attached straight after.
                        lRow.ViewStateChanged -= new ViewStateChangedEventHandler(TableRowUC_ViewStateChanged);
                        lRow.CurrentViewState = TableRowUC.ViewState.SummaryView;
                        lRow.ViewStateChanged += new ViewStateChangedEventHandler(TableRowUC_ViewStateChanged);
                    }
                }
            }
            CalculateLayoutHeight();
            ScrollToDetail((TableRowUC)sender);
        }

        private void ScrollToDetail(TableRowUC row)
        {
            this._pnRows.ScrollControlIntoView(row);
        }

        /// <summary>
        /// Sums each row's height plus its top and bottom margins. The template height ends up as
        /// the height of the last control, which is the template. When a host UserControl is found
        /// it grows to fit the rows; otherwise the rows panel scrolls if they exceed the space
        /// below the header.
        /// </summary>
        private void CalculateLayoutHeight()
        {
            int lLayoutHeightTotal = 0;
            int lLayoutHeightTemplate = 0;

            foreach (TableRowUC lRow in _pnRows.Controls)
            {
                lLayoutHeightTotal = lLayoutHeightTotal + lRow.Height + lRow.Margin.Top + lRow.Margin.Bottom;
                lLayoutHeightTemplate = lRow.Height;
            }

            // wir suchen nach einem Parent-Control, welches größer sein darf (pnMain)
            Control lParent = this;
            // If the parent is already cached the search loop is skipped, and the cached control
            // is used below.
            bool found = (_parentUserControl != null) ? true : false;
            while (lParent != null && !found)
            {
                // The walk starts at this control, which is skipped as a TableControlUC, so it
                // reaches the first outer UserControl.
                if (lParent is UserControl && !(lParent is TableControlUC))
                    found = true;
                else
                    lParent = lParent.Parent;
            }
            if (found)
            {
                this._pnRows.AutoScroll = false;

                // diese Änderungen nur einmalig vorgenommen werden
                if (_parentUserControl == null)
                {
                    _parentUserControl = (UserControl)lParent;
                }

                // Parent-Control
                SetAdditionalHeaderFieldShift(_parentUserControl);
                // Example: three rows of 40 pixels with 3-pixel margins give 138; adding a header
                // of 25, a template of 40 and a shift of 10 sets the parent's height to 213.
                _parentUserControl.SetBounds(
                    _parentUserControl.Location.X,
                    _parentUserControl.Location.Y,
                    _parentUserControl.Width,
                    lLayoutHeightTotal + this._pnHeader.Height + lLayoutHeightTemplate + (_additionalHeaderFieldShift.Value));

                // immer maximale Höhe
                this.Height = _parentUserControl.Height;
                this._pnRows.Height = _parentUserControl.Height;
            }
            else
            {
                // Without a host UserControl, scrolling is enabled only when the rows are taller
                // than the client area below the header.
                int virtualTableHeight = this.ClientSize.Height - this._pnHeader.Height;
                if (lLayoutHeightTotal > virtualTableHeight)
                {
                    this._pnRows.AutoScroll = true;
                }
                else
                {
                    this._pnRows.AutoScroll = false;
                }
            }
        }

        /// <summary>
        /// Uses the Y position of the first TableHeaderUC among the parent's child controls, in the
        /// order UserControlUtil returns them, and falls back to 0 when there is none. It runs only
        /// once.
        /// </summary>
        private void SetAdditionalHeaderFieldShift(UserControl parentUserControl)
        {
            if (_additionalHeaderFieldShift == null)
            {
                _additionalHeaderFieldShift = 0;
                //ermittle Höhe des darüberliegenden Controls (Abstand der Datenbankfelder)
                ArrayList lControls = new ArrayList();
                UserControlUtil.AddChildControls(parentUserControl, lControls);
                foreach (Control lControl in lControls)
                {
                    if (lControl is TableHeaderUC)
                    {
                        _additionalHeaderFieldShift = lControl.Location.Y;
                        break;
                    }
                }
            }
        }

        private void InitDataBindUpdateMode(Control parentControl)
        {
            UserControlUtil.InitDataBindUpdateMode(parentControl);
        }

        /// <summary>
        /// Fires for rows lacking delete permission. The Focused test ignores programmatic changes,
        /// so only a user-driven change enables that row's delete checkbox and puts it under the
        /// header's master checkbox, whichever way the box was toggled.
        /// </summary>
        private void SignatureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Focused) // nur bei einem Mausklick
            {
                UltraCheckEditor lCheckBox = (UltraCheckEditor)_InactiveDeleteCheckBoxes[sender];

                _Header.AddDependingDeleteCheckBox(lCheckBox);
                lCheckBox.Enabled = true;
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TableControlUC));
            this._pnHeader = new Panel();
            this._pnRows = new TableLayoutPanel();
            this.SuspendLayout();
            // 
            // _pnHeader
            // 
            this._pnHeader.BackColor = Color.Transparent;
            resources.ApplyResources(this._pnHeader, "_pnHeader");
            this._pnHeader.Name = "_pnHeader";
            // 
            // _pnRows
            // 
            resources.ApplyResources(this._pnRows, "_pnRows");
            this._pnRows.BackColor = Color.Transparent;
            this._pnRows.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            this._pnRows.Name = "_pnRows";
            // 
            // TableControlUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this._pnRows);
            this.Controls.Add(this._pnHeader);
            this.Name = "TableControlUC";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
