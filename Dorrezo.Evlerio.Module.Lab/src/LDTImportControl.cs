/*
 * Hosts the LDT import screen as one control by stacking three child user controls (settings,
 * status and findings) in a single-column table. MoreInitialization creates each child, hands it
 * this control and Document through BaseInit4UC, runs its own MoreInitialization, and places it in
 * rows 0 to 2. After that, EnableDisableControls, Refresh and Close pass each call on to all three
 * children.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport;

namespace Dorrezo.Evlerio.Module.Lab
{
    /// <summary>
    /// GUI-Repräsentant für den Import von evlerio-LABOR-LDT-Dateien.
    /// Dieser Control besteht aus drei UC: Config, Execute und Findings.
    /// Weil man nur ein Control auf dem SUI haben kann...
    /// </summary>
    [ToolboxItem(false)]
    public class LDTImportControl : BaseLabControl
    {
        /// <summary>
        /// These stay null until MoreInitialization runs, so calling EnableDisableControls, Refresh
        /// or Close before then throws a NullReferenceException.
        /// </summary>
        private LDTImportSettingsUC _LDTImportSettingsUC;
        private LDTImportStatusUC _LDTImportStatusUC;
        private LDTImportFindingUC _LDTImportFindingUC;

        private IContainer components = null;
        private TableLayoutPanel _tlpContent;

        public LDTImportControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Calls base first, presumably so Document is ready before each child is handed it; each
        /// child gets BaseInit4UC before its own MoreInitialization.
        /// </summary>
        internal override void MoreInitialization()
        {
            base.MoreInitialization();

            _LDTImportSettingsUC = new LDTImportSettingsUC();
            _LDTImportSettingsUC.BaseInit4UC(this, Document);
            _LDTImportSettingsUC.MoreInitialization();

            _LDTImportStatusUC = new LDTImportStatusUC();
            _LDTImportStatusUC.BaseInit4UC(this, Document);
            _LDTImportStatusUC.MoreInitialization();

            _LDTImportFindingUC = new LDTImportFindingUC();
            _LDTImportFindingUC.BaseInit4UC(this, Document);
            _LDTImportFindingUC.MoreInitialization();

            _LDTImportSettingsUC.Dock = DockStyle.Fill;
            _LDTImportStatusUC.Dock = DockStyle.Fill;
            _LDTImportFindingUC.Dock = DockStyle.Fill;

            // The table declares four row styles, but only rows 0 to 2 get content; the fixed
            // 20-pixel fourth row stays empty.
            _tlpContent.Controls.Add(_LDTImportSettingsUC, 0, 0);
            _tlpContent.Controls.Add(_LDTImportStatusUC, 0, 1);
            _tlpContent.Controls.Add(_LDTImportFindingUC, 0, 2);
        }

        public void EnableDisableControls()
        {
            _LDTImportFindingUC.EnableDisableControls();
            _LDTImportSettingsUC.EnableDisableControls();
            _LDTImportStatusUC.EnableDisableControls();
        }

        /// <summary>
        /// Detaches this control's events first, then those of each child; the children are not
        /// disposed here.
        /// </summary>
        public void Close()
        {
            this.DeRegisterEvents();
            _LDTImportFindingUC.DeRegisterEvents();
            _LDTImportSettingsUC.DeRegisterEvents();
            _LDTImportStatusUC.DeRegisterEvents();
        }

        /// <summary>
        /// Re-evaluates the enabled state of every child control after each repaint request.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            EnableDisableControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds only the empty table; the children are added later by MoreInitialization.
        /// </summary>
        private void InitializeComponent()
        {
            this._tlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // _tlpContent
            // 
            this._tlpContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tlpContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tlpContent.ColumnCount = 1;
            this._tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpContent.Location = new System.Drawing.Point(0, 0);
            this._tlpContent.Name = "_tlpContent";
            this._tlpContent.RowCount = 3;
            this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tlpContent.Size = new System.Drawing.Size(800, 490);
            this._tlpContent.TabIndex = 0;
            // 
            // LDTImportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._tlpContent);
            this.Name = "LDTImportControl";
            this.Size = new System.Drawing.Size(800, 493);
            this.ResumeLayout(false);
        }
    }
}
