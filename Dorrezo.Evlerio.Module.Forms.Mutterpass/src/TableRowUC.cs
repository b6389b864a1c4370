/*
 * Provides a table row control that switches between a one-line summary panel and an expanded
 * detail panel, and reports row actions through events. Opening the details or starting a new
 * record is refused while a shared open list, taken from the nearest MutterpassControl ancestor,
 * already holds both this row's Name and the current patient's ID. Entries go into that list on
 * opening and come out on collapsing, cancelling or removing. Setting CurrentViewState runs
 * ChangeViewState, which resizes the control and raises ViewStateChanged. Summary labels get link
 * styling, hover tooltips and text normalisation once InitLinkStyle and RegisterToolTips are
 * called, and an appended delete checkbox records the row in the ancestor's RowsToDelete list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Appearance = Infragistics.Win.Appearance;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class TableRowUC
        : ErrorProviderControl
    {
        /// <summary>
        /// Die aktuelle Anzeigeart der Zeile: detailierte Eingabezeile oder generischer Content.
        /// </summary>
        public enum ViewState
        {
            /// <summary>
            /// SummaryView is 0, so a default ViewState value means the collapsed row.
            /// </summary>
            SummaryView = 0,

            DetailView
        }

        /// <summary>
        /// Compared with a label's text on hover, so the add-record label gets an explanatory
        /// tooltip in place of the plain text.
        /// </summary>
        protected string AddRecordText = SR.Table_AddRecordText;
        /// <summary>
        /// Generated per instance and never reassigned, so ViewStateChangedEventArgs can identify
        /// exactly which row changed.
        /// </summary>
        private Guid _Id = Guid.NewGuid();
        /// <summary>
        /// Caches the ancestor's shared list, so rows under the same MutterpassControl see each
        /// other's open entries.
        /// </summary>
        private ArrayList _DetailIsOpen;
        private ViewState _CurrentViewState;
        private object _Data;
        /// <summary>
        /// Set by AppendDeleteCheckBox and read by GetXPosOfDeleteCheckBox, so it stays null until
        /// a checkbox has been appended.
        /// </summary>
        private Control _LastControlOfRow;
        private MutterpassControl _MpControl;

        public TableRowUC()
        {
            InitializeComponent();
            // Assigns the field directly rather than the property, so no resize happens, no
            // open-list entry is added and no ViewStateChanged is raised during construction.
            _CurrentViewState = ViewState.SummaryView;
        }

        public ViewState CurrentViewState
        {
            get { return _CurrentViewState; }
            set
            {
                // Opening proceeds unless the list already contains both this Name and the patient
                // ID. For example, with "RowA" and 42 present, a second open of "RowA" for patient
                // 42 only shows the tooltip, but "RowB" for patient 42 opens and adds another 42.
                if (value == ViewState.DetailView)
                {
                    // Eingabefelder noch nicht aufgeklappt -> DetailView öffnen

                    if (DetailIsOpen.Count == 0 || !DetailIsOpen.Contains(Name) || !DetailIsOpen.Contains(GetCurrentPatient()))
                    {
                        // Name and patient ID are added as two separate items, and the close paths
                        // remove one of each again.
                        DetailIsOpen.Add(Name);
                        DetailIsOpen.Add(GetCurrentPatient());

                        HideRecordOpenInfo();
                        _CurrentViewState = value;
                        ChangeViewState();
                    }
                    else
                        ShowRecordOpenInfo();
                }
                else
                {
                    // Collapsing removes the entries only when the patient ID is present, but the
                    // state change and re-layout happen either way.
                    if (DetailIsOpen.Contains(GetCurrentPatient()))
                    {
                        DetailIsOpen.Remove(Name);
                        DetailIsOpen.Remove(GetCurrentPatient());
                    }

                    _CurrentViewState = value;
                    ChangeViewState();
                }
            }
        }

        public ArrayList DetailIsOpen
        {
            get
            {
                // When no MutterpassControl ancestor is found, a new empty list is returned
                // without caching it, so the lookup is retried on the next read.
                if (_DetailIsOpen == null)
                {
                    MutterpassControl MpControl = GetMutterpassControl();
                    if (MpControl != null)
                        _DetailIsOpen = MpControl.OpenDetailRows;
                    else return new ArrayList();
                }

                return _DetailIsOpen;
            }
        }

        public object Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public Guid Id
        {
            get { return _Id; }
        }

        [Category("Action")]
        [Description("Wird ausgelöst, wenn die Ansicht der Zeile umgeschaltet wurde")]
        public event ViewStateChangedEventHandler ViewStateChanged;

        [Category("Action")]
        [Description("Wird ausgelöst, wenn eine neue Zeile hinzugefügt wird")]
        public event AddNewRecordEventHandler AddNewRecord;
        [Category("Action")]
        [Description("Wird ausgelöst, wenn eine neue Zeile verworfen wird")]
        public event CancelRecordEventHandler CancelRecord;
        [Category("Action")]
        [Description("Wird ausgelöst, wenn eine Zeile gelöscht wird")]
        public event RemoveRecordEventHandler RemoveRecord;

        internal void InitLinkStyle()
        {
            int i = 0;

            // The counter i advances only for UltraLabels, so the first label in the panel's
            // Controls order gets the underlined link look. Every other label shows normal text
            // and turns blue only on hot-track.
            foreach (Control CurrControl in _pnSummary.Controls)
            {
                if (CurrControl is UltraLabel)
                {
                    ((UltraLabel)CurrControl).Appearances.Clear();

                    // Clearing Appearances first keeps repeated calls from piling up appearance
                    // objects on the label.
                    Appearance NormalAp = new Appearance("DefaultText");
                    NormalAp.TextHAlignAsString = "Left";
                    NormalAp.TextTrimming = TextTrimming.EllipsisCharacter;
                    NormalAp.TextVAlignAsString = "Middle";

                    ((UltraLabel)CurrControl).Appearances.Add(NormalAp);

                    if (i == 0)
                    {
                        Appearance edit = new Appearance("Link");
                        edit.FontData.UnderlineAsString = "True";
                        edit.ForeColor = Color.Blue;
                        edit.ForeColorDisabled = SystemColors.GrayText;
                        edit.TextTrimming = TextTrimming.EllipsisCharacter;
                        edit.TextVAlignAsString = "Middle";

                        ((UltraLabel)CurrControl).Appearance = edit;
                        ((UltraLabel)CurrControl).HotTrackAppearance = edit;
                    }
                    else
                    {
                        Appearance edit = new Appearance("Link");
                        edit.ForeColor = Color.Blue;
                        edit.ForeColorDisabled = SystemColors.GrayText;
                        edit.TextTrimming = TextTrimming.EllipsisCharacter;
                        edit.TextVAlignAsString = "Middle";

                        ((UltraLabel)CurrControl).Appearances.Add(edit);
                        ((UltraLabel)CurrControl).Appearance = NormalAp;
                        ((UltraLabel)CurrControl).HotTrackAppearance = edit;
                    }
                    i++;
                }
            }
        }

        internal UltraCheckEditor AppendDeleteCheckBox(bool enabled)
        {
            // The checkbox is placed 3 pixels right of the rightmost summary control, at the same
            // Y. For example, a last control at X=100 with width 50 gives X=153. The panel then
            // grows by 16, and the row is widened to keep 20 pixels beyond it.
            UltraCheckEditor Del = new UltraCheckEditor();

            _LastControlOfRow = GetLastControlOfRow();
            // With an empty summary panel, the checkbox is returned with its handler attached but
            // is not added to any panel.
            if (_LastControlOfRow != null)
            {
                Del.Location = new Point(_LastControlOfRow.Location.X + _LastControlOfRow.Width + 3, _LastControlOfRow.Location.Y);
                _pnSummary.Controls.Add(Del);
                _pnSummary.Width = _pnSummary.Width + 16;

                if (this.Width < _pnSummary.Width + 20)
                    this.Width = _pnSummary.Width + 20;
            }

            Del.Enabled = enabled;
            Del.CheckedChanged += new EventHandler(rowDeleteCheckBox_CheckedChanged);

            return Del;
        }

        internal Control GetSignatureCheckBox()
        {
            ArrayList UserCtrls = new ArrayList();
            // Collects the detail panel's controls through UserControlUtil and returns the first
            // WinForms or Infragistics checkbox whose Name contains "Unterschrift"
            // (case-sensitive), or null.
            UserControlUtil.AddChildControls(_pnDetail, UserCtrls);

            foreach (Control UserCtrl in UserCtrls)
            {
                if (UserCtrl is UltraCheckEditor || UserCtrl is CheckBox)
                {
                    if (UserCtrl.Name.Contains("Unterschrift"))
                        return UserCtrl;
                }
            }

            return null;
        }

        internal int GetXPosOfDeleteCheckBox()
        {
            // One pixel more than AppendDeleteCheckBox; with the header's +2 this matches the row's
            // 3-pixel margin in _pnRows. Returns 0 until a checkbox has been appended.
            if (_LastControlOfRow != null)
                return _LastControlOfRow.Location.X + _LastControlOfRow.Width + 4;
            else return 0;
        }

        public void RegisterToolTips()
        {
            ArrayList uCtrls = new ArrayList();
            // Each call adds another subscription, so calling it twice runs both handlers twice
            // per event.
            UserControlUtil.AddChildControls(this, uCtrls);

            foreach (Control uCtrl in uCtrls)
            {
                if (uCtrl is Infragistics.Win.Misc.UltraLabel)
                {
                    uCtrl.MouseHover += new System.EventHandler(ctr_MouseHover);
                    uCtrl.TextChanged += new System.EventHandler(ctr_TextChanged);
                }
            }
        }

        private Control GetLastControlOfRow()
        {
            // Keeps the control with the largest X. Because the comparison is strict, the first of
            // several controls at equal X wins, and an empty panel yields null.
            int x = int.MinValue;
            Control c = null;

            foreach (Control u in _pnSummary.Controls)
            {
                if (x < u.Location.X)
                {
                    c = u;
                    x = u.Location.X;
                }
            }

            return c;
        }

        protected void CreateNewRow()
        {
            // Uses the same both-entries test as opening the detail view. It does not add entries
            // itself; that is left to the handlers of AddNewRecord.
            if (DetailIsOpen.Count == 0 || !DetailIsOpen.Contains(Name) || !DetailIsOpen.Contains(GetCurrentPatient()))
            {
                // es ist noch keine Neuaufnahme offen

                HideRecordOpenInfo();

                // Requires _Data to be set and its runtime type to have a public parameterless
                // constructor, otherwise Activator.CreateInstance throws.
                object data = Activator.CreateInstance(_Data.GetType());
                OnAddNewRecord(data);
            }
            else
                ShowRecordOpenInfo();
        }

        protected void CancelRow()
        {
            HideRecordOpenInfo();

            if (DetailIsOpen.Contains(GetCurrentPatient()))
            {
                DetailIsOpen.Remove(Name);
                DetailIsOpen.Remove(GetCurrentPatient());
            }

            // Raises the event with the row's current data, after this row's open-list entries
            // have been released.
            OnCancelRecord(_Data);
        }

        internal void RemoveRow()
        {
            HideRecordOpenInfo();

            if (DetailIsOpen.Contains(GetCurrentPatient()))
            {
                DetailIsOpen.Remove(Name);
                DetailIsOpen.Remove(GetCurrentPatient());
            }

            OnRemoveRecord(_Data);
        }

        private void ChangeViewState()
        {
            ViewState CurrState = CurrentViewState;

            if (CurrState == ViewState.DetailView)
                InitDetailView();
            else InitSummaryView();

            // Benachrichtigung nach außen
            OnViewStateChanged(Id);
        }

        private void InitSummaryView()
        {
            this.SuspendLayout();

            _pnDetail.Visible = false;
            // Hiding the detail panel and fitting the height to the summary panel collapses the
            // row. ResumeLayout(true) then lays out the children right away.
            _pnSummary.Width = this.Width;

            this.Height = _pnSummary.Height;

            this.ResumeLayout(true);
        }

        private void InitDetailView()
        {
            this.SuspendLayout();

            _pnDetail.Visible = true;
            _pnDetail.Width = this.Width;
            // The expanded height is the sum of both panels, with the detail panel stretched to
            // the row's width.
            this.Height = _pnDetail.Height + _pnSummary.Height;

            this.ResumeLayout(true);
        }

        private void ShowRecordOpenInfo()
        {
            try
            {
                _toolTip1.Active = true;
                // The message is attached to the first summary control. The empty catch swallows
                // the exception the indexer throws when the panel has no controls.
                _toolTip1.SetToolTip(_pnSummary.Controls[0], SR.Table_RecordAlreadyOpen);
            }
            catch { }
        }

        private void HideRecordOpenInfo()
        {
            // Also clears the tooltips set on hover, so a label's text tooltip disappears whenever
            // the open-record hint is hidden.
            _toolTip1.RemoveAll();
            _toolTip1.Active = false;
        }

        /// <summary>
        /// Gibt die ID des aktuell geöffneten Patienten zurück.
        /// </summary>
        private long? GetCurrentPatient()
        {
            // Returns null when no IPatientRecordService is registered. That null is then stored
            // and matched in the open list like any other patient ID.
            IPatientRecordService iPatientService = ServiceManager.GetService<IPatientRecordService>();
            if (iPatientService == null)
                return null;

            return iPatientService.CurrentPatient.PatientID;
        }

        private MutterpassControl GetMutterpassControl()
        {
            if (_MpControl == null)
            {
                // Walks up the Parent chain to the first MutterpassControl. Only a found control
                // is cached, so a row not yet parented can succeed on a later call.
                Control uc = Parent;
                while (!(uc is MutterpassControl) && uc != null)
                {
                    uc = uc.Parent;
                }

                if (uc is MutterpassControl)
                    _MpControl = (MutterpassControl)uc;
            }

            return _MpControl;
        }

        /// <summary>
        /// Binds the row's controls to Data; TableControlUC calls it after setting Data. Each row
        /// type overrides it for its own record type.
        /// </summary>
        public virtual void InitView()
        {
        }

        #region Events

        /// <summary>
        /// Löst ein ViewStateChanged-Event aus.
        /// </summary>
        /// <param name="pId">ID der Zeile</param>
        protected virtual void OnViewStateChanged(Guid pId)
        {
            // Each raiser checks for subscribers before invoking, so raising with no handlers
            // attached does nothing.
            if (null != ViewStateChanged)
                ViewStateChanged(this, new ViewStateChangedEventArgs(pId));
        }

        protected virtual void OnAddNewRecord(object pData)
        {
            if (null != AddNewRecord)
                AddNewRecord(this, new AddNewRecordEventArgs(pData));
        }

        protected virtual void OnCancelRecord(object pData)
        {
            if (null != CancelRecord)
                CancelRecord(this, new CancelRecordEventArgs(pData));
        }

        protected virtual void OnRemoveRecord(object pData)
        {
            // RemoveRecord is raised with the row's current data, the same as CancelRecord.
            if (null != RemoveRecord)
                RemoveRecord(this, new CancelRecordEventArgs(pData));
        }

        #endregion

        #region Event handlers

        private void ctr_TextChanged(object sender, EventArgs e)
        {
            string content = ((UltraLabel)sender).Text;

            UltraLabel label = (UltraLabel)sender;

            // boolsche Werte werden als Anzeigetext dargestellt
            if ("TRUE".Equals(content.ToUpper()))
            {
                label.Text = SR.Table_TrueMappingText;
                return;
            }
            else if ("FALSE".Equals(content.ToUpper()))
            {
                label.Text = SR.Table_FalseMappingText;
                return;
            }

            // Newlines become spaces so multi-line values fit on one label line. For example,
            // "A\r\nB" becomes "A B", and the re-entrant call finds no newline and leaves it
            // alone.
            if (content.Contains(Environment.NewLine))
            {
                content = content.Replace(Environment.NewLine, " ");

                label.Text = content.Trim();
            }
        }

        private void ctr_MouseHover(object sender, EventArgs e)
        {
            _toolTip1.RemoveAll();
            string labelText = ((UltraLabel)sender).Text;
            UltraLabel label = (UltraLabel)sender;
            // The tooltip is active only when the measured text is wider than the label minus 4
            // pixels. For a 100-pixel label, text measuring 120 shows it, while text measuring 90
            // (90 < 96) does not.
            using (Graphics g = Graphics.FromHwnd(Handle))
                _toolTip1.Active = label.Size.Width - 4 < (g.MeasureString(labelText, label.Font)).Width;
            _toolTip1.SetToolTip(label, labelText);

            // The add-record label always gets the info tooltip, replacing the plain text set just
            // above.
            if (AddRecordText.Equals(labelText))
            {
                _toolTip1.Active = true;
                _toolTip1.SetToolTip(label, SR.Table_AddNewRecordInfo);
            }
        }

        private void rowDeleteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            MutterpassControl mCtrl = GetMutterpassControl();
            ArrayList RowsToDel = mCtrl.RowsToDelete;

            if (RowsToDel != null)
            {
                // Checking adds this row and unchecking removes it, and the ancestor then
                // re-evaluates whether its delete button is enabled.
                if (((UltraCheckEditor)sender).Checked)
                    RowsToDel.Add(this);
                else RowsToDel.Remove(this);
                mCtrl.CheckDeleteButtonAccessibility();
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries the Guid of the row whose view state changed, so a listener handling several rows
    /// can tell which one raised the event.
    /// </summary>
    public class ViewStateChangedEventArgs
        : EventArgs
    {
        private Guid _Id;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pId">Die ID der Zeile, deren Ansicht umgeschaltet wurde</param>
        public ViewStateChangedEventArgs(Guid pId)
        {
            _Id = pId;
        }

        public Guid Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
    }
}
