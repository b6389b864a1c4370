using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using ServiceManager = Dorrezo.Evlerio.Client.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{
    /// <summary>
    /// Asks before a form is printed which of its form profiles (form on a printer profile) to
    /// print with; the form's standard profile is preselected. Print allows the print with the
    /// chosen profile's settings, Cancel (or no profile) does not.
    /// </summary>
    public class FormPrintDialog : Form
    {
        private readonly ComboBox _Profiles = new ComboBox();
        private readonly ProfileSettingsResult _Result = new ProfileSettingsResult();

        public FormPrintDialog(FormIdentity formIdentity)
        {
            Text = "Drucken: " + formIdentity.FormDisplayName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 110);

            Label prompt = new Label { Location = new Point(12, 12), Size = new Size(396, 20), Text = "Druckerprofil:" };
            _Profiles.DropDownStyle = ComboBoxStyle.DropDownList;
            _Profiles.FormattingEnabled = true;
            _Profiles.Location = new Point(12, 34);
            _Profiles.Size = new Size(396, 21);
            _Profiles.Format += delegate (object sender, ListControlConvertEventArgs e)
            {
                FormProfile profile = (FormProfile)e.ListItem;
                e.Value = profile.PrinterProfile != null ? profile.PrinterProfile.ToString() : profile.FormularDisplayName;
            };

            Button print = new Button { Text = "Drucken", DialogResult = DialogResult.OK, Location = new Point(252, 74), Size = new Size(75, 25) };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(333, 74), Size = new Size(75, 25) };
            AcceptButton = print;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { prompt, _Profiles, print, cancel });

            using (IFormPrintDialogService service = ServiceManager.GetService<IFormPrintDialogService>())
            {
                FormProfile[] profiles = service.GetAllFormProfilesByIdentity(formIdentity) ?? new FormProfile[0];
                _Profiles.Items.AddRange(profiles);
                FormProfile standard = service.GetDefaultFormProfileByIdentity(formIdentity);
                int index = standard == null ? -1 : Array.FindIndex(profiles, p => p.ToString() == standard.ToString() && Equals(p.PrinterProfile?.ToString(), standard.PrinterProfile?.ToString()));
                _Profiles.SelectedIndex = index >= 0 ? index : (profiles.Length > 0 ? 0 : -1);
            }
            print.Enabled = _Profiles.Items.Count > 0;
            print.Click += delegate
            {
                using (IFormPrintDialogService service = ServiceManager.GetService<IFormPrintDialogService>())
                {
                    _Result.PrintingSettings = service.CreateProfileSettingsByFormProfile((FormProfile)_Profiles.SelectedItem);
                }
                _Result.IsPrintingAllowed = _Result.PrintingSettings != null;
            };
        }

        /// <summary>
        /// The chosen settings; printing is allowed only after Print with a profile.
        /// </summary>
        public ProfileSettingsResult GetProfileSettingsResult()
        {
            return _Result;
        }
    }
}
