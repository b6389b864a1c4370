/*
 * Lets the user pick a ProcedureType from a list box in a modal dialog. The constructor fills the
 * list from the enum by member-name prefix. With the device exchange license function, only names
 * starting with xHp are listed; otherwise all other names are listed, and viv names depend on the
 * ShowPridevexForms setting. AskForProcedureType restores a minimized main window, preselects the
 * first entry and shows the dialog over the main window. It returns the chosen type, or None. The
 * OK button is enabled only while the selected entry carries a type other than None.
 */
#region Using

using System;
using System.Windows.Forms;
using System.Configuration;
using System.ComponentModel;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common;

#endregion // Using

namespace Dorrezo.Evlerio.Module.General.Gdt
{
    /// <summary>
    /// This Dialog lets the user choose the procedure type to carry out.
    /// </summary>
    public class GdtProcedureLannetor : DialogBase
    {
        #region Private Member
        private Container components = null;
        private Label label1;
        private TextBox tbImport;
        private Label label2;
        private Label label3;
        private TextBox tbExport;
        private ListBox lbActions;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Drag Ctor.
        /// </summary>
        public GdtProcedureLannetor()
        {
            // The list box must exist before the items below are added to it.
            InitializeComponent();

            String s = String.Empty;

            if (AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.P4MGDTExchangeWithDevice ))
            {
                foreach (ProcedureType type in Enum.GetValues(typeof(ProcedureType)))
                {
                    s = ProcedureTypeConverter.TypeToHumanReadableString(type);
                    // Filtering works on the enum member name; the readable text s is only what
                    // the list shows.
                    if (type.ToString().StartsWith("xHp"))
                    {
                        // Each entry pairs the display text with the enum value, which
                        // AskForProcedureType later reads back from Tag.
                        lbActions.Items.Add(new TextObjectPair<ProcedureType>(s, type));
                    }
                }
            }
            else
            {
                // The setting is read only in this branch, so with the device function present a
                // missing key does not matter.
                AppSettingsReader rdr = new AppSettingsReader();
                // AppSettingsReader throws when the ShowPridevexForms key is missing or not a
                // bool.
                bool showVivForms = (bool)rdr.GetValue("ShowPridevexForms", typeof(bool));

                foreach (ProcedureType type in Enum.GetValues(typeof(ProcedureType)))
                {
                    s = ProcedureTypeConverter.TypeToHumanReadableString(type);
                    // Without the device function, all entries except "xHp" ones are listed. "viv"
                    // entries appear only when ShowPridevexForms is true.
                    if ((type.ToString().StartsWith("xHp") == false &&
                        type.ToString().StartsWith("viv") == false) ||
                        (type.ToString().StartsWith("viv") && showVivForms))
                    {
                        lbActions.Items.Add(new TextObjectPair<ProcedureType>(s, type));
                    }
                }
            }
        }
        #endregion // Konstruktor

        #region Public (SET/GET)
        /// <summary>
        /// Gets or sets the import file name. This is only for displaying purposes.
        /// </summary>
        public String ImportFile
        {
            // tbImport is read-only and out of the tab order, so only this setter changes its
            // text.
            get { return tbImport.Text; }
            set { tbImport.Text = value; }
        }

        /// <summary>
        /// Gets or sets the export file name. This is only for displaying purposes.
        /// </summary>
        public String ExportFile
        {
            get { return tbExport.Text; }
            set { tbExport.Text = value; }
        }
        #endregion // Public (SET/GET)

        #region Private Method
        /// <summary>
        /// Ensures that the <see cref="ILayoutManager"/> is not showing the <see cref="ProcedureType"/> choose Lannetor behind the main window.
        /// </summary>
        private void EnsureMainWindowShowed()
        {
            // Without a main window there is nothing to restore.
            if (AppRuntime.MainWindow == null)
            {
                return;
            }

            // Only a minimized main window is shown again and brought to the front, so the dialog
            // does not open behind it; a normal or maximized window is left as it is.
            if (AppRuntime.MainWindow.WindowState == FormWindowState.Minimized)
            {
                AppRuntime.MainWindow.WindowState = FormWindowState.Normal;
                AppRuntime.MainWindow.Show();
                AppRuntime.LayoutManager.BringMainWindowToFront();
            }
        }
        #endregion // Private Method
        
        #region Public Method
        /// <summary>
        /// Asks the user to choose a <see cref="ProcedureType"/> from a list.
        /// </summary>
        /// <returns>The selected <see cref="ProcedureType"/>.</returns>
        public ProcedureType AskForProcedureType()
        {
            EnsureMainWindowShowed();

            // OK starts disabled. When the selection changes to the first entry,
            // LbActions_SelectedIndexChanged enables OK if that entry's type is not None.
            this.OkButtonEnabled = false;

            // With an empty list nothing is selected and OK stays disabled.
            if(lbActions.Items.Count > 0)
                lbActions.SelectedIndex = 0;
            
            // Focus on the list lets the user choose with the keyboard at once.
            ActiveControl = lbActions;

            if (this.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
            {
                // The selection handler enables OK only for a selected TextObjectPair, so the cast
                // yields the chosen entry.
                return (lbActions.SelectedItem as TextObjectPair<ProcedureType>).Tag;
            }
            else
            {
                // Any result other than OK, such as Cancel or closing the window, gives
                // ProcedureType.None.
                return ProcedureType.None;
            }
        }
        #endregion // Public Method
        
        #region Event
        private void LbActions_SelectedIndexChanged(object sender, EventArgs e)
        {
            TextObjectPair<ProcedureType> pair = lbActions.SelectedItem as TextObjectPair<ProcedureType>;

            if (pair != null)
            {
                // An entry whose tag is None keeps OK disabled; any other type enables it.
                OkButtonEnabled = (pair.Tag != ProcedureType.None);
            }
            else
            {
                OkButtonEnabled = false;
            }
        }
        #endregion // Event

        #region Windows Code
        #region ' Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion // Dispose

        #region ' InitializeComponent
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GdtProcedureLannetor));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbImport = new System.Windows.Forms.TextBox();
            this.tbExport = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbActions = new System.Windows.Forms.ListBox();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.lbActions);
            this.ContentPanel.Controls.Add(this.label3);
            this.ContentPanel.Controls.Add(this.tbExport);
            this.ContentPanel.Controls.Add(this.tbImport);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.label1);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbImport
            // 
            resources.ApplyResources(this.tbImport, "tbImport");
            this.tbImport.Name = "tbImport";
            this.tbImport.ReadOnly = true;
            this.tbImport.TabStop = false;
            // 
            // tbExport
            // 
            resources.ApplyResources(this.tbExport, "tbExport");
            this.tbExport.Name = "tbExport";
            this.tbExport.ReadOnly = true;
            this.tbExport.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lbActions
            // 
            this.lbActions.FormattingEnabled = true;
            resources.ApplyResources(this.lbActions, "lbActions");
            this.lbActions.Name = "lbActions";
            this.lbActions.SelectedIndexChanged += new System.EventHandler(this.LbActions_SelectedIndexChanged);
            // 
            // GdtProcedureLannetor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GdtProcedureLannetor";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion // InitializeComponent
        #endregion // Windows Code
    }
}
