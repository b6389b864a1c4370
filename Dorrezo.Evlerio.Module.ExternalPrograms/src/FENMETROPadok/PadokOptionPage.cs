/*
 * Settings page for the same two values FENMETROProcess reads. InitializePage loads the program
 * path and the PEDV flag from PadokUtil's container, and ApplyChanges writes them back and saves.
 * The path box is read-only, so it changes only through the file dialog or is cleared by Delete or
 * Backspace. After saving, the patient.gmcpadok UI action is enabled only if the chosen file
 * exists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System.IO;

namespace Dorrezo.Evlerio.Module.ExternalPrograms.FENMETROPadok
{
    [ToolboxItem(false)]
    public partial class PadokOptionPage : Dorrezo.Evlerio.Client.DocumentView.OptionPage
    {
        public PadokOptionPage()
        {
            InitializeComponent();
        } 

        private void ButtonOpenFileDialog_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
            dialog.Title = "Bitte Pfad zur Padok.exe wählen";
            dialog.Multiselect = false;
            dialog.Filter = ExternalProgramsStrings.Arriba_OpenFileDialogFilter;

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxFileName.Text = dialog.FileName;
            }           
            }
        }

        /// <summary>
        /// When no container is available, only the default path is shown and the checkbox keeps
        /// its designer state, which is unchecked.
        /// </summary>
        protected override void InitializePage()
        {
            base.InitializePage();
            IPropertyContainer container = PadokUtil.GetPropertyContainer();
            String defaultValue = PadokUtil.GetFENMETRODefaultPath();
            if (container != null)
            {
                string FENMETROFilePath = container.GetString(FENMETROConstants.FENMETROPropertyFilePath, defaultValue);
                this.textBoxFileName.Text = FENMETROFilePath;

                bool usePEDV = container.GetBoolean(FENMETROConstants.FENMETROPropertyUsePEDV, false);
                this.cbUsePEDV.Checked = usePEDV;
            }
            else
            {
                this.textBoxFileName.Text = defaultValue;
            }
        }        
        
        /// <summary>
        /// Without a container nothing is saved and the action's enabled state is left as it was.
        /// </summary>
        protected override void ApplyChanges()
        {
            base.ApplyChanges();
            IPropertyContainer container = PadokUtil.GetPropertyContainer();
            if (container != null)
            {
                container.SetProperty(FENMETROConstants.FENMETROPropertyFilePath, this.textBoxFileName.Text);
                // The flag is stored as the text from bool.ToString, True or False, and is read
                // back with GetBoolean.
                container.SetProperty(FENMETROConstants.FENMETROPropertyUsePEDV, this.cbUsePEDV.Checked.ToString());
                AppRuntime.PropertyService.SaveProperties(container);
                
                // A cleared path is empty, so File.Exists is false and the action gets disabled.
                var fenmetroEnabled = File.Exists(this.textBoxFileName.Text);

                var uiService = ServiceManager.GetService<IUIService>();
                var fenmetroAction = uiService["patient.gmcpadok"];

                fenmetroAction.Enabled = fenmetroEnabled;
            }
        }

        /// <summary>
        /// Clears the Padok path if user press the delete or back key.
        /// </summary>
        private void TextBoxFileName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                this.textBoxFileName.Text = string.Empty;
            }
        }
    }
}
