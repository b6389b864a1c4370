namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using System;
    using System.Windows.Forms;
    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Module.Medication.Print;

    /// <summary>
    /// Descripción breve de PackageDetailsDialog.
    /// </summary>
    internal partial class PackageDetailsDialog : Form
    {
        /// <summary>
        /// Stays null until Load or the Package setter runs, and printing does nothing while it is
        /// null.
        /// </summary>
        private PackageData _Package = null;

        /// <summary>
        /// Constructors the Pharmaceutical Detailed dialog.
        /// </summary>
        public PackageDetailsDialog()
        {
            this.InitializeComponent();

            this.Icon = AppRuntime.ApplicationIcon;

            this.buttonPrint.Visible = true;
        }

        public PackageData Package
        {
            get { return this._Package; }
            set { this._Package = value; }
        }

        #region Event Handlers
        /// <summary>
        /// Handles the OnClick event of the Ok button and triggers the ok event.
        /// </summary>
        /// <param name="sender">Publisher of the event.</param>
        /// <param name="e">Event parameters.</param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Handles the OnClick event of the Print button and prints the package details.
        /// </summary>
        /// <param name="sender">Publisher of the event.</param>
        /// <param name="e">Event parameters.</param>
        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            if (this._Package != null)
            {
                // Obtener el servicio de manejar PDF
                IPdfHandlingService printService = ServiceManager.GetService<IPdfHandlingService>();
                PharmaceuticalPrintDocument doc = new PharmaceuticalPrintDocument(this._Package);

                // This lookup uses the common service manager, not the client one above. Without a
                // catalogs service, DatabaseUpdateDate is not assigned.
                ICatalogsService catalogs = Dorrezo.Common.Services.ServiceManager.GetService<ICatalogsService>();
                if (catalogs != null)
                {
                    DataSourceInformation metadata = catalogs.GetGALRAVIOMetaData();
                    // Falls back to the current time when the catalogue metadata has no package
                    // update date.
                    doc.DatabaseUpdateDate = metadata.LastPackagesUpdate.HasValue ? metadata.LastPackagesUpdate.Value : DateTime.Now;
                }

                // The first render only finds the page count. A document of two or more pages is
                // rendered again with page numbers, so a single page never carries one.
                int pageCount = 0;
                byte[] pdfData = doc.Print(out pageCount);

                if(pageCount > 1)
                {
                    doc.IncludePageNumbers = true;
                    pdfData = doc.Print(out pageCount);
                }

                // Crea la ruta temporal para abrir el archivo PDF
                string tempFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PharmaceuticalDetails.pdf");
                // A print failure is logged and the user is told that the document was not printed.
                try
                {
                    // Manda a imprimir el archivo PDF
					printService.Print(pdfData, false);
                }
                catch(Exception ex)
                {
                    Dorrezo.Common.Diagnostics.Log.Error(string.Format("Unable to print pharmaceutical details document: '{0}'.", tempFilePath), ex);
                    MessageBox.Show(this, "The document could not be printed.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        //Feature #27972                 
        private void EnablePrintButton()
        {
            this.buttonPrint.Enabled = true;
        }

        /// <summary>
        /// The title is used as a format string, so its {0} receives the package name. Once filled,
        /// the placeholder is gone and a later Load keeps the first name.
        /// </summary>
        public void Load(PackageData package)
        {
            if (package == null) throw new ArgumentNullException("package");
            this._Package = package;
            this.Text = string.Format(this.Text, package.Name);
            this.packageDetailsControl.Load(package);
        }
    }
}
