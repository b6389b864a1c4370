/*
 * Lets the user choose between reading a KVK and entering its data manually, for one patient in
 * one quarter. Both choice buttons share GetKvkData_Click, and the bool in each button's Tag tells
 * the handler which one was pressed. The handler gets the patient and Schein services and has the
 * patient service create a KVK for the first date of the quarter. A GKV card is stored, its
 * address fields are copied onto the patient, and the patient is saved before the dialog closes
 * with OK. Any other insurance type shows an error and closes with Cancel, and so does a null
 * card.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public class KvKDataRequestDialog : Form 
    {
        #region Felder
        /// <summary>
        /// Patient, zu dem die KVK-Daten angefordert werden
        /// </summary>
        private Patient _Patient;
        /// <summary>
        /// <see cref="Quarter"/>, in dem sich der Patienten befindet
        /// </summary>
        private int _Quarter;
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private Label labelKvkDataRequest;
        private Button buttonReadKvk;
        private Button buttonInsertManuel;
        private Button buttonCancel;
        #endregion

        #region Properties
        /// <summary>
        /// <see cref="Patient"/>, der im <see cref="KvKDataRequestDialog"/> die KVK-Daten erhält.
        /// </summary>
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient
        {
            // Returns the same object that GetKvkData_Click changes, so after OK the caller sees
            // the copied card fields. The parameterless constructor leaves this null.
            get
            {
                return this._Patient;
            }
        }
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Erstellt eine <see cref="KvKDataRequestDialog"/>-Instanz.
        /// </summary>
        public KvKDataRequestDialog()
        {
            InitializeComponent();
            this.pictureBox1.Image = SystemIcons.Information.ToBitmap();
            // GetKvkData_Click reads these Tags to decide which button was clicked. readDataManuel
            // is true for buttonReadKvk and false for buttonInsertManuel, because it is taken
            // straight from Tag.
            this.buttonReadKvk.Tag = true;
            this.buttonInsertManuel.Tag = false;
        }

        /// <summary>
        /// Erstellt eine <see cref="KvKDataRequestDialog"/>-Instanz zu einem übergebenen <see cref="Patient"/>.
        /// Zu diesem Patienten sollen Sie KVK-Daten im übergebenen <see cref="ScheinDialog.Quarter">Quartal</see> abfragen.
        /// </summary>
        /// <param name="patient">Patient, dem KVK-Daten zugeordnet werden sollen.</param>
        /// <param name="quarter"><see cref="Quarter"/>, in dem der Patient zugeordnet ist.</param>
        public KvKDataRequestDialog(Patient patient, int quarter) : this()
        {
            // this() has already run InitializeComponent and set the Tags before these fields are
            // assigned.
            this._Patient = patient;
            this._Quarter = quarter;
        }
        #endregion

        #region Methoden
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void GetKvkData_Click(object sender, EventArgs e)
        {
            //nur Falls sender vom Typ Button ist - keinesfalls Cast verwenden, da sich sonst der Standalone-Aufruf verschluckt.
            if (!(sender is Button button))
                return;
            
            //manuell erfasste Daten übergeben
            bool readDataManuel = (button.Tag != null && (bool)button.Tag);
            var patientService = ServiceManager.GetService<IPatientManagementService>();
            var scheinService = ServiceManager.GetService<IScheinManagementService>();
            // If either service is missing, the handler returns without setting DialogResult, so
            // the dialog stays open.
            if (patientService == null || scheinService == null)
                return;

            // The dialog is passed as the last argument, and the date passed is the first date of
            // the stored quarter.
            KVK kvk = patientService.CreateKvk(this._Patient, readDataManuel, scheinService.GetFirstDateOfQuarter(_Quarter), this);


            if (kvk != null)
            {
                if (kvk.GetInsuranceType() == InsuranceTypes.GKV)
                {
                    // A card for a quarter other than the current one gets its Quarter set to that
                    // quarter's first date. For the current quarter, the value from CreateKvk is
                    // kept.
                    if (_Quarter != scheinService.GetCurrentQuarter())
                    {
                        kvk.Quarter = scheinService.GetFirstDateOfQuarter(_Quarter);
                    }
                    // The card is inserted first. The patient is then given the card and its
                    // address and mailbox fields, and is saved once at the end.
                    patientService.InsertKvk(kvk);
                    _Patient.KVK = kvk;
                    _Patient.City = kvk.City;
                    _Patient.ZipCode = kvk.ZipCode;
                    _Patient.NameAffix = kvk.NameAffix;
                    _Patient.Title = kvk.Title;
                    _Patient.StreetOhneHN = kvk.StreetOhneHN;
                    _Patient.HausNummer = kvk.Hausnummer;
                    _Patient.VorsatzWort = kvk.Vorsatzwort;
                    _Patient.AnschriftZusatz = kvk.AnschriftZusatz;
                    _Patient.PostFach = kvk.Postfach;
                    _Patient.PostFachZipCode = kvk.PostfachZipCode;
                    _Patient.PostFachCity = kvk.PostfachCity;
                    _Patient.PostFachWLC = kvk.PostfachWLC;

                    patientService.UpdatePatient(_Patient);

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // The error is shown with an empty message, and nothing is stored or updated
                    // for a card that is not GKV.
                    MessageDialog.ShowError(this, string.Empty);
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
            else
            {
                // A null card closes the dialog with Cancel and no message.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion

        #region Vom Windows Form Designer generierter Code

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KvKDataRequestDialog));
            pictureBox1 = new PictureBox();
            labelKvkDataRequest = new Label();
            buttonReadKvk = new Button();
            buttonInsertManuel = new Button();
            buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // labelKvkDataRequest
            // 
            resources.ApplyResources(labelKvkDataRequest, "labelKvkDataRequest");
            labelKvkDataRequest.Name = "labelKvkDataRequest";
            // 
            // buttonReadKvk
            // 
            resources.ApplyResources(buttonReadKvk, "buttonReadKvk");
            buttonReadKvk.Name = "buttonReadKvk";
            buttonReadKvk.UseVisualStyleBackColor = true;
            buttonReadKvk.Click += new System.EventHandler(this.GetKvkData_Click);
            // 
            // buttonInsertManuel
            // 
            resources.ApplyResources(buttonInsertManuel, "buttonInsertManuel");
            buttonInsertManuel.Name = "buttonInsertManuel";
            buttonInsertManuel.UseVisualStyleBackColor = true;
            buttonInsertManuel.Click += new System.EventHandler(this.GetKvkData_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // KvKDataRequestDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(buttonCancel);
            Controls.Add(buttonInsertManuel);
            Controls.Add(buttonReadKvk);
            Controls.Add(labelKvkDataRequest);
            Controls.Add(pictureBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "KvKDataRequestDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
