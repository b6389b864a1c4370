/*
 * Shows one child follow-up examination record as a table row that switches between a one-line
 * summary and an editable detail form. Both views bind to the same BindingSource, so edits in the
 * detail controls show up in the summary labels without copying. InitView must run after Data is
 * set. It points the BindingSource and the error provider at the record and hands the save and
 * cancel buttons to the base row. Clicks on the first summary label and on the two buttons drive
 * the view-state changes.
 */
#region Using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class EpikriseNachuntersuchungKindRowUC : TableRowUC
    {
        private IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpZweituntersuchungKinderIstVerstorbenAm;
        private Button _btSpeichern;
        private Label _ulUntersuchung3Durchgefuehrt;
        private Label _ulIstLautU3Behandlungsbeduerftig;
        private CheckBox _cbZweituntersuchungKinderUntersuchung3Durchgefuehrt;
        private CheckBox _cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig;
        private Label _ulIstVerstorbenAm;
        private Label _ulLebtUndIstGesund;
        private CheckBox _cbZweituntersuchungKinderLebtUndIstGesund;
        private Infragistics.Win.Misc.UltraLabel _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut;
        private Infragistics.Win.Misc.UltraLabel _tbZweituntersuchungKinderIstVerstorbenAmOut;
        private Infragistics.Win.Misc.UltraLabel _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut;
        private Infragistics.Win.Misc.UltraLabel _tbZweituntersuchungKinderLebtUndIstGesundOut;
        /// <summary>
        /// Every summary label and detail editor is bound through this source, so replacing its
        /// DataSource in InitView rebinds all of them in one step.
        /// </summary>
        internal BindingSource _bsZweiteUntersuchungKind;
        private Button _btCancel;
        private GroupBox _gbEpikriseNachuntersuchungKind;
        private Infragistics.Win.Misc.UltraLabel _tbZweituntersuchungKinderVornameOut;
        private Infragistics.Win.Misc.UltraLabel _tbZweituntersuchungKinderNameOut;
        private TextBox _tbZweituntersuchungKinderName;
        private Label _ulGeburtKinderName;
        private TextBox _tbZweituntersuchungKinderVorname;
        private Label _ulGeburtKinderVorname;

        public EpikriseNachuntersuchungKindRowUC()
        {
            InitializeComponent();
            // Death dates later than today are rejected. Today is read again whenever the editor
            // is entered, so a control that stays open past midnight accepts the new day.
            _dtpZweituntersuchungKinderIstVerstorbenAm.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpZweituntersuchungKinderIstVerstorbenAm);
        }

        /// <summary>
        /// Throws InvalidOperationException if Data is null or is not an
        /// EpikriseZweiteUntersuchungKind. The error provider is bound after the data source so it
        /// reports errors for the record just assigned.
        /// </summary>
        public override void InitView()
        {
            if (Data == null)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }
            if (!(Data is EpikriseZweiteUntersuchungKind))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }

            _bsZweiteUntersuchungKind.DataSource = Data;

            _errorProvider.DataSource = _bsZweiteUntersuchungKind;

            CancelButton = _btCancel;
            SaveButton = _btSpeichern;
            RegisterToolTips();
        }

        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            // Saving here only returns the row to the summary view.
            CurrentViewState = ViewState.SummaryView;
        }

        private void _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut_Click(object sender, EventArgs e)
        {
            // There are three cases. In summary view, the placeholder AddRecordText creates a new
            // row. In summary view with data, the click opens the detail view. In detail view, the
            // click closes it back to summary.
            if ((_tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.Text == AddRecordText) &&
                (CurrentViewState == ViewState.SummaryView))
            {
                // in this case we have an empty row (because maybe no data was stored in the database)
                CreateNewRow();
            }
            else if (CurrentViewState == ViewState.SummaryView)
            {
                CurrentViewState = ViewState.DetailView;
            }
            else
            {
                CurrentViewState = ViewState.SummaryView;
            }
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            CancelRow();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the BindingSource, which was created with the
            // container as its owner.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets layout only. The summary panel is 753 by 24 pixels with six bound labels side by
        /// side. The detail panel is 753 by 178 and holds the group box of editors.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance("Link", 1728532);
            _dtpZweituntersuchungKinderIstVerstorbenAm = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            _bsZweiteUntersuchungKind = new BindingSource(components);
            _btSpeichern = new Button();
            _ulUntersuchung3Durchgefuehrt = new Label();
            _ulIstLautU3Behandlungsbeduerftig = new Label();
            _cbZweituntersuchungKinderUntersuchung3Durchgefuehrt = new CheckBox();
            _cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig = new CheckBox();
            _ulIstVerstorbenAm = new Label();
            _ulLebtUndIstGesund = new Label();
            _cbZweituntersuchungKinderLebtUndIstGesund = new CheckBox();
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut = new Infragistics.Win.Misc.UltraLabel();
            _tbZweituntersuchungKinderLebtUndIstGesundOut = new Infragistics.Win.Misc.UltraLabel();
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut = new Infragistics.Win.Misc.UltraLabel();
            _tbZweituntersuchungKinderIstVerstorbenAmOut = new Infragistics.Win.Misc.UltraLabel();
            _btCancel = new Button();
            _gbEpikriseNachuntersuchungKind = new GroupBox();
            _tbZweituntersuchungKinderName = new TextBox();
            _ulGeburtKinderName = new Label();
            _tbZweituntersuchungKinderVorname = new TextBox();
            _ulGeburtKinderVorname = new Label();
            _tbZweituntersuchungKinderVornameOut = new Infragistics.Win.Misc.UltraLabel();
            _tbZweituntersuchungKinderNameOut = new Infragistics.Win.Misc.UltraLabel();
            _pnSummary.SuspendLayout();
            _pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_dtpZweituntersuchungKinderIstVerstorbenAm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_bsZweiteUntersuchungKind)).BeginInit();
            _gbEpikriseNachuntersuchungKind.SuspendLayout();
            SuspendLayout();
            // 
            // _pnSummary
            // 
            _pnSummary.Controls.Add(_tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut);
            _pnSummary.Controls.Add(_tbZweituntersuchungKinderVornameOut);
            _pnSummary.Controls.Add(_tbZweituntersuchungKinderNameOut);
            _pnSummary.Controls.Add(_tbZweituntersuchungKinderIstVerstorbenAmOut);
            _pnSummary.Controls.Add(_tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut);
            _pnSummary.Controls.Add(_tbZweituntersuchungKinderLebtUndIstGesundOut);
            _pnSummary.Size = new System.Drawing.Size(753, 24);
            // 
            // _pnDetail
            // 
            _pnDetail.Controls.Add(_gbEpikriseNachuntersuchungKind);
            _pnDetail.Size = new System.Drawing.Size(753, 178);
            // 
            // _dtpZweituntersuchungKinderIstVerstorbenAm
            // 
            _dtpZweituntersuchungKinderIstVerstorbenAm.DataBindings.Add(new Binding("Text", _bsZweiteUntersuchungKind, "ZweituntersuchungKinderIstVerstorbenAm", true));
            _dtpZweituntersuchungKinderIstVerstorbenAm.Location = new System.Drawing.Point(146, 137);
            _dtpZweituntersuchungKinderIstVerstorbenAm.Name = "_dtpZweituntersuchungKinderIstVerstorbenAm";
            _dtpZweituntersuchungKinderIstVerstorbenAm.Size = new System.Drawing.Size(86, 21);
            _dtpZweituntersuchungKinderIstVerstorbenAm.TabIndex = 5;
            _dtpZweituntersuchungKinderIstVerstorbenAm.Value = null;
            // 
            // _bsZweiteUntersuchungKind
            // 
            _bsZweiteUntersuchungKind.DataSource = typeof(EpikriseZweiteUntersuchungKind);
            // 
            // _btSpeichern
            // 
            _btSpeichern.Location = new System.Drawing.Point(638, 137);
            _btSpeichern.Name = "_btSpeichern";
            _btSpeichern.Size = new System.Drawing.Size(85, 23);
            _btSpeichern.TabIndex = 6;
            _btSpeichern.Text = "Speichern";
            _btSpeichern.UseVisualStyleBackColor = true;
            _btSpeichern.Click += _btSpeichern_Click;
            // 
            // _ulUntersuchung3Durchgefuehrt
            // 
            _ulUntersuchung3Durchgefuehrt.AutoSize = true;
            _ulUntersuchung3Durchgefuehrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _ulUntersuchung3Durchgefuehrt.Location = new System.Drawing.Point(6, 15);
            _ulUntersuchung3Durchgefuehrt.Name = "_ulUntersuchung3Durchgefuehrt";
            _ulUntersuchung3Durchgefuehrt.Size = new System.Drawing.Size(87, 13);
            _ulUntersuchung3Durchgefuehrt.TabIndex = 6;
            _ulUntersuchung3Durchgefuehrt.Text = "U 3 durchgeführt";
            // 
            // _ulIstLautU3Behandlungsbeduerftig
            // 
            _ulIstLautU3Behandlungsbeduerftig.AutoSize = true;
            _ulIstLautU3Behandlungsbeduerftig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _ulIstLautU3Behandlungsbeduerftig.Location = new System.Drawing.Point(6, 114);
            _ulIstLautU3Behandlungsbeduerftig.Name = "_ulIstLautU3Behandlungsbeduerftig";
            _ulIstLautU3Behandlungsbeduerftig.Size = new System.Drawing.Size(136, 13);
            _ulIstLautU3Behandlungsbeduerftig.TabIndex = 8;
            _ulIstLautU3Behandlungsbeduerftig.Text = "ist lt. U 3 behandl.-bedürftig";
            // 
            // _cbZweituntersuchungKinderUntersuchung3Durchgefuehrt
            // 
            _cbZweituntersuchungKinderUntersuchung3Durchgefuehrt.AutoSize = true;
            _cbZweituntersuchungKinderUntersuchung3Durchgefuehrt.DataBindings.Add(new Binding("CheckState", _bsZweiteUntersuchungKind, "ZweituntersuchungKinderUntersuchung3Durchgefuehrt", true));
            _cbZweituntersuchungKinderUntersuchung3Durchgefuehrt.Location = new System.Drawing.Point(146, 14);
            _cbZweituntersuchungKinderUntersuchung3Durchgefuehrt.Name = "_cbZweituntersuchungKinderUntersuchung3Durchgefuehrt";
            _cbZweituntersuchungKinderUntersuchung3Durchgefuehrt.Size = new System.Drawing.Size(15, 14);
            _cbZweituntersuchungKinderUntersuchung3Durchgefuehrt.TabIndex = 0;
            _cbZweituntersuchungKinderUntersuchung3Durchgefuehrt.UseVisualStyleBackColor = true;
            // 
            // _cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig
            // 
            _cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig.AutoSize = true;
            _cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig.DataBindings.Add(new Binding("CheckState", _bsZweiteUntersuchungKind, "ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig", true));
            _cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig.Location = new System.Drawing.Point(146, 114);
            _cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig.Name = "_cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig";
            _cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig.Size = new System.Drawing.Size(15, 14);
            _cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig.TabIndex = 4;
            _cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig.UseVisualStyleBackColor = true;
            // 
            // _ulIstVerstorbenAm
            // 
            _ulIstVerstorbenAm.AutoSize = true;
            _ulIstVerstorbenAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _ulIstVerstorbenAm.Location = new System.Drawing.Point(6, 141);
            _ulIstVerstorbenAm.Name = "_ulIstVerstorbenAm";
            _ulIstVerstorbenAm.Size = new System.Drawing.Size(88, 13);
            _ulIstVerstorbenAm.TabIndex = 9;
            _ulIstVerstorbenAm.Text = "Ist verstorben am";
            // 
            // _ulLebtUndIstGesund
            // 
            _ulLebtUndIstGesund.AutoSize = true;
            _ulLebtUndIstGesund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _ulLebtUndIstGesund.Location = new System.Drawing.Point(6, 90);
            _ulLebtUndIstGesund.Name = "_ulLebtUndIstGesund";
            _ulLebtUndIstGesund.Size = new System.Drawing.Size(96, 13);
            _ulLebtUndIstGesund.TabIndex = 7;
            _ulLebtUndIstGesund.Text = "lebt und ist gesund";
            // 
            // _cbZweituntersuchungKinderLebtUndIstGesund
            // 
            _cbZweituntersuchungKinderLebtUndIstGesund.AutoSize = true;
            _cbZweituntersuchungKinderLebtUndIstGesund.DataBindings.Add(new Binding("CheckState", _bsZweiteUntersuchungKind, "ZweituntersuchungKinderLebtUndIstGesund", true));
            _cbZweituntersuchungKinderLebtUndIstGesund.Location = new System.Drawing.Point(146, 90);
            _cbZweituntersuchungKinderLebtUndIstGesund.Name = "_cbZweituntersuchungKinderLebtUndIstGesund";
            _cbZweituntersuchungKinderLebtUndIstGesund.Size = new System.Drawing.Size(15, 14);
            _cbZweituntersuchungKinderLebtUndIstGesund.TabIndex = 3;
            _cbZweituntersuchungKinderLebtUndIstGesund.UseVisualStyleBackColor = true;
            // 
            // _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance1.TextVAlignAsString = "Middle";
            appearance2.FontData.UnderlineAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Middle";
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.Appearances.Add(appearance1);
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.Appearances.Add(appearance2);
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.DataBindings.Add(new Binding("Text", _bsZweiteUntersuchungKind, "Date", true));
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.Location = new System.Drawing.Point(7, 2);
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.Margin = new Padding(0);
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.Name = "_tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut";
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.Size = new System.Drawing.Size(90, 22);
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.TabIndex = 0;
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.Text = "Neu";
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.WrapText = false;
            _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut.Click += _tbZweituntersuchungKinderUntersuchung3DurchgefuehrtOut_Click;
            // 
            // _tbZweituntersuchungKinderLebtUndIstGesundOut
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Middle";
            _tbZweituntersuchungKinderLebtUndIstGesundOut.Appearances.Add(appearance3);
            _tbZweituntersuchungKinderLebtUndIstGesundOut.Appearances.Add(appearance4);
            _tbZweituntersuchungKinderLebtUndIstGesundOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _tbZweituntersuchungKinderLebtUndIstGesundOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _tbZweituntersuchungKinderLebtUndIstGesundOut.DataBindings.Add(new Binding("Text", _bsZweiteUntersuchungKind, "ZweituntersuchungKinderLebtUndIstGesund", true));
            _tbZweituntersuchungKinderLebtUndIstGesundOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _tbZweituntersuchungKinderLebtUndIstGesundOut.Location = new System.Drawing.Point(291, 2);
            _tbZweituntersuchungKinderLebtUndIstGesundOut.Margin = new Padding(0);
            _tbZweituntersuchungKinderLebtUndIstGesundOut.Name = "_tbZweituntersuchungKinderLebtUndIstGesundOut";
            _tbZweituntersuchungKinderLebtUndIstGesundOut.Size = new System.Drawing.Size(108, 22);
            _tbZweituntersuchungKinderLebtUndIstGesundOut.TabIndex = 1;
            _tbZweituntersuchungKinderLebtUndIstGesundOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _tbZweituntersuchungKinderLebtUndIstGesundOut.WrapText = false;
            // 
            // _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance5.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Middle";
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.Appearances.Add(appearance5);
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.Appearances.Add(appearance6);
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.DataBindings.Add(new Binding("Text", _bsZweiteUntersuchungKind, "ZweituntersuchungKinderIstLautU3Behandlungsbeduerftig", true));
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.Location = new System.Drawing.Point(399, 2);
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.Margin = new Padding(0);
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.Name = "_tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut";
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.Size = new System.Drawing.Size(148, 22);
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.TabIndex = 2;
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _tbZweituntersuchungKinderIstLautU3BehandlungsbeduerftigOut.WrapText = false;
            // 
            // _tbZweituntersuchungKinderIstVerstorbenAmOut
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance7.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance8.TextVAlignAsString = "Middle";
            _tbZweituntersuchungKinderIstVerstorbenAmOut.Appearances.Add(appearance7);
            _tbZweituntersuchungKinderIstVerstorbenAmOut.Appearances.Add(appearance8);
            _tbZweituntersuchungKinderIstVerstorbenAmOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _tbZweituntersuchungKinderIstVerstorbenAmOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _tbZweituntersuchungKinderIstVerstorbenAmOut.DataBindings.Add(new Binding("Text", _bsZweiteUntersuchungKind, "ZweituntersuchungKinderIstVerstorbenAm", true));
            _tbZweituntersuchungKinderIstVerstorbenAmOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _tbZweituntersuchungKinderIstVerstorbenAmOut.Location = new System.Drawing.Point(547, 2);
            _tbZweituntersuchungKinderIstVerstorbenAmOut.Margin = new Padding(0);
            _tbZweituntersuchungKinderIstVerstorbenAmOut.Name = "_tbZweituntersuchungKinderIstVerstorbenAmOut";
            _tbZweituntersuchungKinderIstVerstorbenAmOut.Size = new System.Drawing.Size(108, 22);
            _tbZweituntersuchungKinderIstVerstorbenAmOut.TabIndex = 3;
            _tbZweituntersuchungKinderIstVerstorbenAmOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _tbZweituntersuchungKinderIstVerstorbenAmOut.WrapText = false;
            // 
            // _btCancel
            // 
            _btCancel.Location = new System.Drawing.Point(510, 137);
            _btCancel.Name = "_btCancel";
            _btCancel.Size = new System.Drawing.Size(85, 23);
            _btCancel.TabIndex = 7;
            _btCancel.Text = "Abbruch";
            _btCancel.UseVisualStyleBackColor = true;
            _btCancel.Click += _btCancel_Click;
            // 
            // _gbEpikriseNachuntersuchungKind
            // 
            _gbEpikriseNachuntersuchungKind.Controls.Add(_tbZweituntersuchungKinderName);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_ulGeburtKinderName);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_tbZweituntersuchungKinderVorname);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_ulGeburtKinderVorname);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_ulUntersuchung3Durchgefuehrt);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_btCancel);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_cbZweituntersuchungKinderUntersuchung3Durchgefuehrt);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_dtpZweituntersuchungKinderIstVerstorbenAm);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_ulLebtUndIstGesund);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_btSpeichern);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_cbZweituntersuchungKinderLebtUndIstGesund);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_ulIstLautU3Behandlungsbeduerftig);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_ulIstVerstorbenAm);
            _gbEpikriseNachuntersuchungKind.Controls.Add(_cbZweituntersuchungKinderIstLautU3Behandlungsbeduerftig);
            _gbEpikriseNachuntersuchungKind.Location = new System.Drawing.Point(3, 0);
            _gbEpikriseNachuntersuchungKind.Name = "_gbEpikriseNachuntersuchungKind";
            _gbEpikriseNachuntersuchungKind.Size = new System.Drawing.Size(735, 172);
            _gbEpikriseNachuntersuchungKind.TabIndex = 11;
            _gbEpikriseNachuntersuchungKind.TabStop = false;
            // 
            // _tbZweituntersuchungKinderName
            // 
            _tbZweituntersuchungKinderName.DataBindings.Add(new Binding("Text", _bsZweiteUntersuchungKind, "ZweituntersuchungKinderName", true));
            _tbZweituntersuchungKinderName.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _tbZweituntersuchungKinderName.Location = new System.Drawing.Point(146, 33);
            _tbZweituntersuchungKinderName.Name = "_tbZweituntersuchungKinderName";
            _tbZweituntersuchungKinderName.Size = new System.Drawing.Size(86, 24);
            _tbZweituntersuchungKinderName.TabIndex = 1;
            _tbZweituntersuchungKinderName.Tag = "Integer";
            // 
            // _ulGeburtKinderName
            // 
            _ulGeburtKinderName.AutoSize = true;
            _ulGeburtKinderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _ulGeburtKinderName.Location = new System.Drawing.Point(6, 40);
            _ulGeburtKinderName.Name = "_ulGeburtKinderName";
            _ulGeburtKinderName.Size = new System.Drawing.Size(35, 13);
            _ulGeburtKinderName.TabIndex = 33;
            _ulGeburtKinderName.Text = "Name";
            // 
            // _tbZweituntersuchungKinderVorname
            // 
            _tbZweituntersuchungKinderVorname.DataBindings.Add(new Binding("Text", _bsZweiteUntersuchungKind, "ZweituntersuchungKinderVorname", true));
            _tbZweituntersuchungKinderVorname.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _tbZweituntersuchungKinderVorname.Location = new System.Drawing.Point(146, 60);
            _tbZweituntersuchungKinderVorname.Name = "_tbZweituntersuchungKinderVorname";
            _tbZweituntersuchungKinderVorname.Size = new System.Drawing.Size(86, 24);
            _tbZweituntersuchungKinderVorname.TabIndex = 2;
            _tbZweituntersuchungKinderVorname.Tag = "Integer";
            // 
            // _ulGeburtKinderVorname
            // 
            _ulGeburtKinderVorname.AutoSize = true;
            _ulGeburtKinderVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _ulGeburtKinderVorname.Location = new System.Drawing.Point(6, 66);
            _ulGeburtKinderVorname.Name = "_ulGeburtKinderVorname";
            _ulGeburtKinderVorname.Size = new System.Drawing.Size(49, 13);
            _ulGeburtKinderVorname.TabIndex = 34;
            _ulGeburtKinderVorname.Text = "Vorname";
            // 
            // _tbZweituntersuchungKinderVornameOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            _tbZweituntersuchungKinderVornameOut.Appearances.Add(appearance9);
            _tbZweituntersuchungKinderVornameOut.Appearances.Add(appearance10);
            _tbZweituntersuchungKinderVornameOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _tbZweituntersuchungKinderVornameOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _tbZweituntersuchungKinderVornameOut.DataBindings.Add(new Binding("Text", _bsZweiteUntersuchungKind, "ZweituntersuchungKinderVorname", true));
            _tbZweituntersuchungKinderVornameOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _tbZweituntersuchungKinderVornameOut.Location = new System.Drawing.Point(190, 2);
            _tbZweituntersuchungKinderVornameOut.Margin = new Padding(0);
            _tbZweituntersuchungKinderVornameOut.Name = "_tbZweituntersuchungKinderVornameOut";
            _tbZweituntersuchungKinderVornameOut.Size = new System.Drawing.Size(101, 22);
            _tbZweituntersuchungKinderVornameOut.TabIndex = 5;
            _tbZweituntersuchungKinderVornameOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _tbZweituntersuchungKinderVornameOut.WrapText = false;
            // 
            // _tbZweituntersuchungKinderNameOut
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance12.TextVAlignAsString = "Middle";
            _tbZweituntersuchungKinderNameOut.Appearances.Add(appearance11);
            _tbZweituntersuchungKinderNameOut.Appearances.Add(appearance12);
            _tbZweituntersuchungKinderNameOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _tbZweituntersuchungKinderNameOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _tbZweituntersuchungKinderNameOut.DataBindings.Add(new Binding("Text", _bsZweiteUntersuchungKind, "ZweituntersuchungKinderName", true));
            _tbZweituntersuchungKinderNameOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _tbZweituntersuchungKinderNameOut.Location = new System.Drawing.Point(97, 2);
            _tbZweituntersuchungKinderNameOut.Margin = new Padding(0);
            _tbZweituntersuchungKinderNameOut.Name = "_tbZweituntersuchungKinderNameOut";
            _tbZweituntersuchungKinderNameOut.Size = new System.Drawing.Size(93, 22);
            _tbZweituntersuchungKinderNameOut.TabIndex = 4;
            _tbZweituntersuchungKinderNameOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _tbZweituntersuchungKinderNameOut.WrapText = false;
            // 
            // EpikriseNachuntersuchungKindRowUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "EpikriseNachuntersuchungKindRowUC";
            Size = new System.Drawing.Size(753, 202);
            _pnSummary.ResumeLayout(false);
            _pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_dtpZweituntersuchungKinderIstVerstorbenAm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_bsZweiteUntersuchungKind)).EndInit();
            _gbEpikriseNachuntersuchungKind.ResumeLayout(false);
            _gbEpikriseNachuntersuchungKind.PerformLayout();
            ResumeLayout(false);

        }
    }
}
