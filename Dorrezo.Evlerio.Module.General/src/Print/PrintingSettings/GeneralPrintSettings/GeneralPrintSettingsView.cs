using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.GeneralPrintSettings
{
    /// <summary>
    /// The general print options of the selected cost center, stored under
    /// /System/GeneralPrintSettingsView/ of its database store: whether the private prescription
    /// prints in landscape (PrintPrivateReceiptLandscape, read by the prescription forms).
    /// </summary>
    public class GeneralPrintSettingsView : SubView
    {
        private const string _PropertyPath = "/System/GeneralPrintSettingsView/";
        private const string _PrintPrivateReceiptLandscape = "PrintPrivateReceiptLandscape";

        private readonly CheckBox _LandscapeCheckBox;
        private readonly Button _SaveButton;
        private bool _Changed;

        public GeneralPrintSettingsView()
        {
            _LandscapeCheckBox = new CheckBox();
            _LandscapeCheckBox.Location = new Point(20, 20);
            _LandscapeCheckBox.AutoSize = true;
            _LandscapeCheckBox.Text = "Privatrezept im Querformat drucken";
            _LandscapeCheckBox.Checked = LoadProperties().GetBoolean(_PrintPrivateReceiptLandscape, false);
            _LandscapeCheckBox.CheckedChanged += delegate { _Changed = true; };

            _SaveButton = new Button();
            _SaveButton.Location = new Point(20, 55);
            _SaveButton.AutoSize = true;
            _SaveButton.Text = "Speichern";
            _SaveButton.Click += Save;

            Controls.Add(_LandscapeCheckBox);
            Controls.Add(_SaveButton);
        }

        /// <summary>
        /// True while an edit is not saved.
        /// </summary>
        public bool Changed
        {
            get { return _Changed; }
        }

        public void Save(object sender, EventArgs e)
        {
            IPropertyContainer pc = LoadProperties();
            pc.SetBoolean(_PrintPrivateReceiptLandscape, _LandscapeCheckBox.Checked);
            AppRuntime.PropertyService.SaveProperties(pc);
            _Changed = false;
        }

        private static IPropertyContainer LoadProperties()
        {
            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
            return AppRuntime.PropertyService.GetPropertyContainer(userManagementService.GetSelectedCostCenter().ID,
                UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_PropertyPath)), false);
        }
    }
}
