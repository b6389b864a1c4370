/*
 * Hosts the printer profiles screen: a table docked to fill the space above a details area docked
 * at the bottom, with a presenter created over the view itself. Window events are passed on to
 * that presenter. Showing the UI binds the ribbon commands, while hiding and closing first ask the
 * presenter to validate pending edits and stop if it refuses. A cost-center selection change from
 * the user management service refills the view. Questions are shown through MessageDialog with
 * this view as owner.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Gui;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings
{
    /// <summary>
    /// Keeps the control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class PrinterProfilesView : SubView, IPrinterProfilesView
    {
        private PrinterProfilesPresenter _Presenter;

        public PrinterProfilesView()
        {
            InitializeComponent();
            // Created after InitializeComponent because the presenter's constructor already uses
            // the table and the details area.
            _Presenter = new PrinterProfilesPresenter(this);

            // The service field is set by its initializer before this body runs; when no service
            // is registered, cost-center changes are not followed.
            if (_UmService != null)
            {
                _UmService.CostCenterSelectionChanged += UmService_CostCenterSelectionChanged;
            }
        }

        #region IPrinterProfilesView Members

        public IPrinterProfilesTable PrinterProfilesTable
        {
            get { return _PrinterProfilesTable; }
        }

        public IPrinterProfileDetailsArea PrinterProfileDetailsArea
        {
            get
            {
                return _PrinterProfileDetailsArea;
            }
        }

        Document IPrinterProfilesView.Document
        {
            get { return Document; }
        }

        #endregion

        /// <summary>
        /// Unsubscribes and drops the service reference so the closed view stops refilling on
        /// cost-center changes.
        /// </summary>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            base.OnClosed(e);
            if (_UmService != null)
            {
                _UmService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;
                _UmService = null;
            }
        }

        protected override void OnShowUI(System.EventArgs e)
        {
            base.OnShowUI(e);
            _Presenter.BindRibbonButtonsCommand();
        }

        protected override void OnHideUI(System.EventArgs e)
        {
            // When the user refuses to leave the edit, the base handler is skipped and the ribbon
            // buttons stay enabled.
            if (!_Presenter.ValidatingView())
            {
                return;
            }

            base.OnHideUI(e);
            _Presenter.EnableRibbonButtons(false);
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Cancels the close when pending edits were neither saved nor discarded.
            e.Cancel = !_Presenter.ValidatingView();
            base.OnClosing(e);
        }

        public DialogResult ShowYesNoMessage(string infoMessage)
        {
            return MessageDialog.YesNo(this, infoMessage);
        }

        public DialogResult ShowYesNoCancelMessage(string infoMessage)
        {
            return MessageDialog.YesNoCancel(this, infoMessage);
        }

        /// <summary>
        /// Unlike the two questions, the error box is shown without this view as its owner.
        /// </summary>
        public void ShowErrorMessage(string errorMessage)
        {
            MessageDialog.ShowError(errorMessage);
        }

        private void UmService_CostCenterSelectionChanged(object sender, System.EventArgs e)
        {
            _Presenter.FillView();
        }

        private IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            _Presenter = null;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _PrinterProfileDetailsArea = new PrinterProfileDetailsArea();
            _PrinterProfilesTable = new PrinterProfilesTableView();
            base.SuspendLayout();

            // _PrinterProfileDetailsArea
            _PrinterProfileDetailsArea.Dock = DockStyle.Bottom;
            _PrinterProfileDetailsArea.Location = new System.Drawing.Point(0, 257);
            _PrinterProfileDetailsArea.Name = "_PrinterProfileDetailsArea";
            // Its height stays the area's own, scaled with its font as its group box is: Mono does
            // not scale a height set here, and the box, docked to the area's foot, lay over its top.
            _PrinterProfileDetailsArea.TabIndex = 2;

            // _PrinterProfilesTable
            _PrinterProfilesTable.Dock = DockStyle.Fill;
            _PrinterProfilesTable.Location = new System.Drawing.Point(0, 0);
            _PrinterProfilesTable.Name = "_PrinterProfilesTable";
            _PrinterProfilesTable.Size = new System.Drawing.Size(761, 257);
            _PrinterProfilesTable.TabIndex = 3;

            // PrinterProfilesView
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_PrinterProfilesTable);
            Controls.Add(_PrinterProfileDetailsArea);
            Name = "PrinterProfilesView";
            Size = new System.Drawing.Size(761, 397);
            base.ResumeLayout(false);

        }

        private IContainer components;
        private PrinterProfileDetailsArea _PrinterProfileDetailsArea;
        private PrinterProfilesTableView _PrinterProfilesTable;

        #endregion
    }
}
