/*
 * Edits the settings of an external PDF signing application: its start path, the parameter strings
 * for signing and for verifying, and the exchange folder. The values are stored per workstation in
 * a property container. A SecSigner installation path passed to the constructor or set through
 * SecSignerInstallationPath can prefill the fields with its default parameters. Load fills the
 * boxes but keeps those SecSigner defaults if they are already shown. Validate turns the start
 * path and exchange folder labels red when their file or folder is missing, and Save writes the
 * boxes back.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.IO;
using Microsoft.Win32;
using System.Globalization;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace SOLVORO.Evlerio.GUI.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für eabSignatureConfigOptionPageWPF.xaml
    /// </summary>
    public partial class eabSignatureConfigOptionPageWPF : UserControl
    {
        private string _SecSignerInstallPath = null;
        private const int _propertySystemPartyID = 0; //0 => Key ist systemweit, ansonsten Arztpartei-ID
        private const string _secSignerParametersSignature = "%PDFFileName%~!!!embedinpdf!!!";
        private const string _secSignerParametersVerify = "%PDFFileName%~!!!verify!!!";
        /// <summary>
        /// Stores the path in the field only; unlike the SecSignerInstallationPath setter, it does
        /// not fill the text boxes.
        /// </summary>
        public eabSignatureConfigOptionPageWPF(string SecSigner_InstallationPath)
            : this()
        {
            this._SecSignerInstallPath = SecSigner_InstallationPath;
        }

        public eabSignatureConfigOptionPageWPF()
        {
            InitializeComponent();

            // The page is its own binding source, so bindings resolve against this page's
            // properties.
            this.DataContext = this;
        }

        /// <summary>
        /// Dateipfad zum SecSigner
        /// </summary>
        public String SecSignerInstallationPath
        {
            get
            {
                return this._SecSignerInstallPath;
            }
            set
            {
                // The path is kept even when no file exists there; the boxes and the radio button
                // are updated only for an existing file.
                this._SecSignerInstallPath = value;
                if (File.Exists(this._SecSignerInstallPath))
                {
                    this.tbSignerAppStartupPath.Text = this._SecSignerInstallPath;
                    this.tbAppParametersSignature.Text = eabSignatureConfigOptionPageWPF._secSignerParametersSignature;
                    this.tbAppParametersVerify.Text = eabSignatureConfigOptionPageWPF._secSignerParametersVerify;
                    this.rbSeSigner.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Wird der SecSigner auf dem System gefunden?
        /// </summary>
        public Visibility IsSecSignerInstalled
        {
            get
            {
                // Returns Collapsed when the path names an existing file and Visible otherwise, so
                // a bound element shows only while no SecSigner was found.
                if (!String.IsNullOrWhiteSpace(this._SecSignerInstallPath) && File.Exists(this._SecSignerInstallPath))
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Pfad zur Anwendung, welche die Signatur durchführt
        /// </summary>
        public String SignatureAppStartupPath
        {
            get
            {
                return this.tbSignerAppStartupPath.Text;
            }
            set
            {
                this.tbSignerAppStartupPath.Text = value;
            }
        }

        /// <summary>
        /// Parameter für den SecSigner (Anhängen des PDFs an existierendes PDF)
        /// </summary>
        public String SignatureAppParametersSignature
        {
            get
            {
                return this.tbAppParametersSignature.Text;
            }
            set
            {
                this.tbAppParametersSignature.Text = value;
            }
        }

        /// <summary>
        /// Parameter für den SecSigner (Prüfung der Signatur)
        /// </summary>
        public String SignatureAppParametersVerify
        {
            get
            {
                return this.tbAppParametersVerify.Text;
            }
            set
            {
                this.tbAppParametersVerify.Text = value;
            }
        }

        /// <summary>
        /// Pfad unter welchem die zu signierenden PDFs abgelegt werden
        /// </summary>
        public String ExchangePath
        {
            get
            {
                return this.tbExchangePath.Text;
            }
            set
            {
                this.tbExchangePath.Text = value;
            }
        }

        /// <summary>
        /// Validiert die Eingaben dieser Seite, so dass eine signierung funktionieren nann
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // Labels are reset first, so a field that has become valid loses its earlier red.
            this.lblSignerAppStartupPath.Foreground = SystemColors.ControlTextBrush;
            this.lblExchangePath.Foreground = SystemColors.ControlTextBrush;
            // A page with all four fields blank counts as valid, and no label is colored.
            if (this.AllValuesAreEmpty)
            {
                return true;
            }

            String startupPath = this.tbSignerAppStartupPath.Text;
            String exchangePath = this.tbExchangePath.Text;
            bool isValid = true;

            // Both checks always run, so both labels can turn red at once; for example, an
            // existing start file with a missing exchange folder colors only the exchange label
            // and returns false.
            if (string.IsNullOrWhiteSpace(startupPath) || !File.Exists(startupPath))
            {
                this.lblSignerAppStartupPath.Foreground = new SolidColorBrush(Colors.Red);
                isValid = false;
            }

            if (string.IsNullOrWhiteSpace(exchangePath) || !Directory.Exists(exchangePath))
            {
                this.lblExchangePath.Foreground = new SolidColorBrush(Colors.Red);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Sind die relevanten Eigenschaften komplett leer, ohne Werte? Wenn ja, keine Signierung durchführen!
        /// </summary>
        public bool AllValuesAreEmpty
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.tbSignerAppStartupPath.Text) &&
                    string.IsNullOrWhiteSpace(this.tbExchangePath.Text) &&
                    string.IsNullOrWhiteSpace(this.tbAppParametersSignature.Text) &&
                    string.IsNullOrWhiteSpace(this.tbAppParametersVerify.Text)
                    )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Speichert die Eigenschaften
        /// </summary>
        public void Save()
        {
            // The key path includes the workstation name, so each computer keeps its own settings
            // under the system-wide party ID.
            var container = AppRuntime.PropertyService.GetPropertyContainer(_propertySystemPartyID, UncPathHelper.BuildDbsUncPath("/KVConnect/eAB/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);

            var SignatureAppStartUpPath = this.tbSignerAppStartupPath.Text;
            var SignatureAppExchangePath = this.tbExchangePath.Text;
            var SignatureAppParameters = this.tbAppParametersSignature.Text;
            var SignatureAppParametersVerify = this.tbAppParametersVerify.Text;
            // Start path and exchange path are written even when empty, while the two parameter
            // strings below are written only when not blank.
            container.SetProperty("SignatureAppStartUpPath", SignatureAppStartUpPath);
            container.SetProperty("SignatureAppExchangePath", SignatureAppExchangePath);
            if (!string.IsNullOrWhiteSpace(SignatureAppParameters))
            {
                container.SetProperty("SignatureAppParameters", SignatureAppParameters);
            }

            if (!string.IsNullOrWhiteSpace(SignatureAppParametersVerify))
            {
                container.SetProperty("SignatureAppParametersVerify", SignatureAppParametersVerify);
            }

            // Nothing is persisted until SaveProperties is called with the container.
            AppRuntime.PropertyService.SaveProperties(container);
        }

        /// <summary>
        /// Lädt die Eigenschaften
        /// </summary>
        public void Load()
        {
            // Uses the same container as Save; keys that are absent come back as String.Empty.
            var container = AppRuntime.PropertyService.GetPropertyContainer(_propertySystemPartyID, UncPathHelper.BuildDbsUncPath("/KVConnect/eAB/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);

            String SignatureAppStartUpPath = container.GetString("SignatureAppStartUpPath", String.Empty);
            // A stored start path replaces the box only when the box does not already show the
            // SecSigner install path. The comparison is case-sensitive, so a differently cased
            // path counts as different and is replaced.
            if (!string.IsNullOrWhiteSpace(SignatureAppStartUpPath)
                && string.Compare(this.tbSignerAppStartupPath.Text, this._SecSignerInstallPath, ignoreCase: false, culture: CultureInfo.InvariantCulture) != 0) //SignaturePathStartupPath will den SecSigner haben und nicht den aus der DB geholten
            {
                this.tbSignerAppStartupPath.Text = SignatureAppStartUpPath;
            }

            var SignatureAppExchangePath = container.GetString("SignatureAppExchangePath", String.Empty);
            // The exchange path is always taken from storage, even when it is empty.
            this.tbExchangePath.Text = SignatureAppExchangePath;

            var SignatureAppParameters = container.GetString("SignatureAppParameters", String.Empty);
            // Stored parameters are not applied when the box already holds the SecSigner default,
            // so a prefilled SecSigner setup wins over the stored value.
            if (!string.IsNullOrWhiteSpace(SignatureAppParameters)
                && string.Compare(this.tbAppParametersSignature.Text, eabSignatureConfigOptionPageWPF._secSignerParametersSignature, ignoreCase:false, culture:CultureInfo.InvariantCulture) != 0)
            {
                this.tbAppParametersSignature.Text = SignatureAppParameters;
            }


            var SignatureAppParametersVerify = container.GetString("SignatureAppParametersVerify", String.Empty);
            if (!string.IsNullOrWhiteSpace(SignatureAppParametersVerify)
                && string.Compare(this.tbAppParametersVerify.Text, eabSignatureConfigOptionPageWPF._secSignerParametersVerify, ignoreCase:false, culture:CultureInfo.InvariantCulture) != 0)
            {
                this.tbAppParametersVerify.Text = SignatureAppParametersVerify;
            }
            // Runs once after all boxes are filled, so the labels match the final combination of
            // values.
            this.Validate();
        }

        /// <summary>
        /// Signierungs-Anwendung bestimmen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSignerAppStartupPath_TextChanged(object sender, TextChangedEventArgs e)
        {
            //Nur wenn der Text länger als 2 Zeichen ist
            if (!string.IsNullOrWhiteSpace(this.tbSignerAppStartupPath.Text) && this.tbSignerAppStartupPath.Text.Length > 2)
            {
                this.Validate();
            }
        }

        /// <summary>
        /// Exchange-Pfad bestimmen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbExchangePath_TextChanged(object sender, TextChangedEventArgs e)
        {
            //Nur wenn der Text länger als 2 Zeichen ist
            if (!string.IsNullOrWhiteSpace(this.tbExchangePath.Text) && this.tbExchangePath.Text.Length > 2)
            {
                this.Validate();
            }
        }

        private void radioButton_Checked(object sender, RoutedEventArgs e)
        {
            // This handler is shared by the radio buttons. With rbSeSigner checked, the known
            // install path is put into the box, which revalidates through TextChanged if it is
            // longer than two characters.
            if (this.rbSeSigner.IsChecked.HasValue && this.rbSeSigner.IsChecked.Value == true)
            {
                if (!string.IsNullOrWhiteSpace(this._SecSignerInstallPath))
                {
                    this.tbSignerAppStartupPath.Text = this._SecSignerInstallPath;
                }
            }
            else
            {
                // Any other choice clears the start path; Validate is called here because
                // TextChanged skips empty text.
                this.tbSignerAppStartupPath.Text = String.Empty;
                this.Validate();
            }
        }

        private void btnSearchSignerAppPath_Click(object sender, RoutedEventArgs e)
        {
            var lannetor = new OpenFileDialog();
            lannetor.Filter = "Ausführbare Dateien (*.exe)|*.exe|Alle Dateien (*.*)|*.*";
            lannetor.Multiselect = false;
            lannetor.Title = "Bitte Signaturanwendung bestimmen";
            // ShowDialog returns a nullable bool, and only a confirmed choice writes the file
            // name; TextChanged then validates it when it is longer than two characters.
            var result = lannetor.ShowDialog();
            if(result.HasValue && result.Value == true)
            {
                this.tbSignerAppStartupPath.Text = lannetor.FileName;
            }
        }

        private void btnSearchExchangePath_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
