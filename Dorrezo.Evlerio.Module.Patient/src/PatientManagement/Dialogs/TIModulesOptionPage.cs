/*
 * Shows, for the cost center currently selected in the user management service, whether its site
 * has each TI application and component, as one Ja/Nein radio pair per item. OnLoad reads twelve
 * boolean properties and checks the matching button in each pair. ApplyChanges writes each pair's
 * Ja state back under the same keys and saves the container. Both methods get their container
 * through GetCostCenterContainer. The key strings in OnLoad and ApplyChanges must stay identical,
 * or a saved value will not be read back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Infragistics.Win.Misc;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs {
    public class TIModulesOptionPage : OptionPage {

        private GroupBox gbAnwendungen;
        /// <summary>
        /// Each pair sits in its own Panel because WinForms radio buttons are mutually exclusive
        /// only within one parent container, so checking Ja in a panel clears that panel's Nein.
        /// </summary>
        private RadioButton rbEpaNein;
        /// <summary>
        /// Created with Visible set to false. The ePA choice is loaded into and saved from only
        /// rbEpa3Ja and rbEpaNein, so this button's state does not reach the property container.
        /// </summary>
        private RadioButton rbEpaJa;
        private Label label1;
        private RadioButton rbeRPNachweisNein;
        private RadioButton rbeRPNachweisJa;
        /// <summary>
        /// Holds all four ePA buttons, so checking any one of them unchecks the other three,
        /// including the hidden ones.
        /// </summary>
        private Panel pnlePA;
        /// <summary>
        /// Also created hidden. Like rbEpaJa, it is neither set in OnLoad nor read in ApplyChanges.
        /// </summary>
        private RadioButton rbEpa2Ja;
        private Panel pnleRP;
        private Label lbleRP;
        private Label lblePA;
        private System.Windows.Forms.ToolTip toolTip1;
        private Panel pnlNFDM;
        private RadioButton rbNFDMNein;
        private RadioButton rbNFDMJa;
        private Label lblNFDM;
        private Panel pnleMP;
        private RadioButton rbeMPNein;
        private RadioButton rbeMPJa;
        private Label lbleMP;
        private Panel pnleAU;
        private RadioButton rbeAUNein;
        private RadioButton rbeAUJa;
        private Label lbleAU;
        private Panel pnlKIM;
        private RadioButton rbKIMNein;
        private RadioButton rbKIMJa;
        private Label lblKIM;
        private GroupBox gbKomponenten;
        private Panel pnlHBA;
        private RadioButton rbHBANein;
        private RadioButton rbHBAJa;
        private Label lblHBA;
        private Panel pnlSMCB;
        private RadioButton rbSMCBNein;
        private RadioButton rbSMCBJa;
        private Label lblSMCB;
        private Panel pnlTerminal;
        private RadioButton rbTerminalNein;
        private RadioButton rbTerminalJa;
        private Label lblTerminal;
        private Label label6;
        private Panel pnleAB;
        private RadioButton rbeABNein;
        private RadioButton rbeABJa;
        private Label lbleAB;
        private RadioButton rbEpa3Ja;
        private Panel panel1;
        private RadioButton rbeVDGANein;
        private RadioButton rbeVDGAJa;
        private Label lbleVDGA;
        private Panel panel2;
        private RadioButton rbTIMNein;
        private RadioButton rbTIMJa;
        private Label label2;
        /// <summary>
        /// Owns toolTip1, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. No pair has a checked button until OnLoad runs.
        /// </summary>
        public TIModulesOptionPage() {

            InitializeComponent();
        }

        /// <summary>
        /// Adds nothing to the base page setup.
        /// </summary>
        protected override void InitializePage() {

            base.InitializePage();
        }

        /// <summary>
        /// Calls base.OnLoad first, then fills every pair from the stored values. The fallback
        /// passed to GetBoolean is used when the container supplies no value. It is true for the
        /// first ten keys and false for eVDGA and TIM, so a cost center with nothing stored shows
        /// Ja for ten rows and Nein for those two.
        /// </summary>
        protected override void OnLoad(EventArgs e) {

            base.OnLoad(e);

            IPropertyContainer propertyContainer = GetCostCenterContainer();

            // True checks the v.3 button and false checks Nein. For example, a stored false for
            // ePA_3_0 checks rbEpaNein, and ApplyChanges then saves ePA_3_0 as false again.
            bool ePA_3_0 = propertyContainer.GetBoolean("ePA_3_0", true);

            if (ePA_3_0) {
                this.rbEpa3Ja.Checked = true;
            } else {
                this.rbEpaNein.Checked = true;
            }

            bool eRP = propertyContainer.GetBoolean("eRP", true);

            if (eRP) {
                this.rbeRPNachweisJa.Checked = true;
            } else {
                this.rbeRPNachweisNein.Checked = true;
            }

            bool NFDM = propertyContainer.GetBoolean("NFDM", true);

            if (NFDM) {
                this.rbNFDMJa.Checked = true;
            } else {
                this.rbNFDMNein.Checked = true;
            }

            bool eMP = propertyContainer.GetBoolean("eMP", true);

            if (eMP) {
                this.rbeMPJa.Checked = true;
            } else {
                this.rbeMPNein.Checked = true;
            }

            bool KIM = propertyContainer.GetBoolean("KIM", true);

            if (KIM) {
                this.rbKIMJa.Checked = true;
            } else {
                this.rbKIMNein.Checked = true;
            }

            bool eAU = propertyContainer.GetBoolean("eAU", true);

            if (eAU) {
                this.rbeAUJa.Checked = true;
            } else {
                this.rbeAUNein.Checked = true;
            }

            bool eAB = propertyContainer.GetBoolean("eAB", true);

            if (eAB) {
                this.rbeABJa.Checked = true;
            } else {
                this.rbeABNein.Checked = true;
            }

            bool kTvorhanden = propertyContainer.GetBoolean("KTvorhanden", true);

            if (kTvorhanden) {
                this.rbTerminalJa.Checked = true;
            } else {
                this.rbTerminalNein.Checked = true;
            }

            bool sMCBvorhanden = propertyContainer.GetBoolean("SMCBvorhanden", true);

            if (sMCBvorhanden) {
                this.rbSMCBJa.Checked = true;
            } else {
                this.rbSMCBNein.Checked = true;
            }

            bool hBAvorhanden = propertyContainer.GetBoolean("HBAvorhanden", true);

            if (hBAvorhanden) {
                this.rbHBAJa.Checked = true;
            } else {
                this.rbHBANein.Checked = true;
            }

            // Unlike the keys above, this one and TIM fall back to false.
            bool eVDGA = propertyContainer.GetBoolean("eVDGA", false);

            if (eVDGA) {
                this.rbeVDGAJa.Checked = true;
            } else {
                this.rbeVDGANein.Checked = true;
            }

            bool TIM = propertyContainer.GetBoolean("TIM", false);

            if (TIM) {
                this.rbTIMJa.Checked = true;
            } else {
                this.rbTIMNein.Checked = true;
            }

        }

        /// <summary>
        /// Each key is saved as the Checked value of its Ja button alone. Because OnLoad checks
        /// exactly one button per pair, an unchanged page writes back the same values it showed.
        /// </summary>
        protected override void ApplyChanges() {

            base.ApplyChanges();

            // Fetches the container again rather than reusing the one from OnLoad, so the values
            // go to whichever cost center is selected at apply time.
            IPropertyContainer propertyContainer = GetCostCenterContainer();

            propertyContainer.SetBoolean("ePA_3_0", this.rbEpa3Ja.Checked);
            propertyContainer.SetBoolean("eRP", this.rbeRPNachweisJa.Checked);
            propertyContainer.SetBoolean("NFDM", this.rbNFDMJa.Checked);
            propertyContainer.SetBoolean("eMP", this.rbeMPJa.Checked);
            propertyContainer.SetBoolean("KIM", this.rbKIMJa.Checked);
            propertyContainer.SetBoolean("eAU", this.rbeAUJa.Checked);
            propertyContainer.SetBoolean("eAB", this.rbeABJa.Checked);
            propertyContainer.SetBoolean("KTvorhanden", this.rbTerminalJa.Checked);
            propertyContainer.SetBoolean("SMCBvorhanden", this.rbSMCBJa.Checked);
            propertyContainer.SetBoolean("HBAvorhanden", this.rbHBAJa.Checked);
            propertyContainer.SetBoolean("eVDGA", this.rbeVDGAJa.Checked);
            propertyContainer.SetBoolean("TIM", this.rbTIMJa.Checked);

            // Writes all twelve values set above through the application's property service in one
            // call.
            AppRuntime.PropertyService.SaveProperties(propertyContainer);
        }

        /// <summary>
        /// Looks up the ID of the selected cost center and asks the property service for that cost
        /// center's container at the TI_Modules path built by UncPathHelper. Each call performs a
        /// fresh lookup, and nothing is cached in a field.
        /// </summary>
        private static IPropertyContainer GetCostCenterContainer() {
            IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
            long selectedCostCenterId = userService.GetSelectedCostCenter().ID;
            IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(selectedCostCenterId,
                UncPathHelper.BuildDbsUncPath(@"/TI_Modules/"), true);

            return propertyContainer;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The components container is disposed only when disposing is true, which happens on
            // explicit disposal rather than finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gbAnwendungen = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbeVDGANein = new System.Windows.Forms.RadioButton();
            this.rbeVDGAJa = new System.Windows.Forms.RadioButton();
            this.lbleVDGA = new System.Windows.Forms.Label();
            this.pnleAB = new System.Windows.Forms.Panel();
            this.rbeABNein = new System.Windows.Forms.RadioButton();
            this.rbeABJa = new System.Windows.Forms.RadioButton();
            this.lbleAB = new System.Windows.Forms.Label();
            this.pnleAU = new System.Windows.Forms.Panel();
            this.rbeAUNein = new System.Windows.Forms.RadioButton();
            this.rbeAUJa = new System.Windows.Forms.RadioButton();
            this.lbleAU = new System.Windows.Forms.Label();
            this.pnlKIM = new System.Windows.Forms.Panel();
            this.rbKIMNein = new System.Windows.Forms.RadioButton();
            this.rbKIMJa = new System.Windows.Forms.RadioButton();
            this.lblKIM = new System.Windows.Forms.Label();
            this.pnleMP = new System.Windows.Forms.Panel();
            this.rbeMPNein = new System.Windows.Forms.RadioButton();
            this.rbeMPJa = new System.Windows.Forms.RadioButton();
            this.lbleMP = new System.Windows.Forms.Label();
            this.pnlNFDM = new System.Windows.Forms.Panel();
            this.rbNFDMNein = new System.Windows.Forms.RadioButton();
            this.rbNFDMJa = new System.Windows.Forms.RadioButton();
            this.lblNFDM = new System.Windows.Forms.Label();
            this.pnleRP = new System.Windows.Forms.Panel();
            this.rbeRPNachweisNein = new System.Windows.Forms.RadioButton();
            this.rbeRPNachweisJa = new System.Windows.Forms.RadioButton();
            this.lbleRP = new System.Windows.Forms.Label();
            this.pnlePA = new System.Windows.Forms.Panel();
            this.rbEpa3Ja = new System.Windows.Forms.RadioButton();
            this.lblePA = new System.Windows.Forms.Label();
            this.rbEpa2Ja = new System.Windows.Forms.RadioButton();
            this.rbEpaNein = new System.Windows.Forms.RadioButton();
            this.rbEpaJa = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbKomponenten = new System.Windows.Forms.GroupBox();
            this.pnlHBA = new System.Windows.Forms.Panel();
            this.rbHBANein = new System.Windows.Forms.RadioButton();
            this.rbHBAJa = new System.Windows.Forms.RadioButton();
            this.lblHBA = new System.Windows.Forms.Label();
            this.pnlSMCB = new System.Windows.Forms.Panel();
            this.rbSMCBNein = new System.Windows.Forms.RadioButton();
            this.rbSMCBJa = new System.Windows.Forms.RadioButton();
            this.lblSMCB = new System.Windows.Forms.Label();
            this.pnlTerminal = new System.Windows.Forms.Panel();
            this.rbTerminalNein = new System.Windows.Forms.RadioButton();
            this.rbTerminalJa = new System.Windows.Forms.RadioButton();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbTIMNein = new System.Windows.Forms.RadioButton();
            this.rbTIMJa = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.gbAnwendungen.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnleAB.SuspendLayout();
            this.pnleAU.SuspendLayout();
            this.pnlKIM.SuspendLayout();
            this.pnleMP.SuspendLayout();
            this.pnlNFDM.SuspendLayout();
            this.pnleRP.SuspendLayout();
            this.pnlePA.SuspendLayout();
            this.gbKomponenten.SuspendLayout();
            this.pnlHBA.SuspendLayout();
            this.pnlSMCB.SuspendLayout();
            this.pnlTerminal.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAnwendungen
            // 
            this.gbAnwendungen.Controls.Add(this.panel2);
            this.gbAnwendungen.Controls.Add(this.panel1);
            this.gbAnwendungen.Controls.Add(this.pnleAB);
            this.gbAnwendungen.Controls.Add(this.pnleAU);
            this.gbAnwendungen.Controls.Add(this.pnlKIM);
            this.gbAnwendungen.Controls.Add(this.pnleMP);
            this.gbAnwendungen.Controls.Add(this.pnlNFDM);
            this.gbAnwendungen.Controls.Add(this.pnleRP);
            this.gbAnwendungen.Controls.Add(this.pnlePA);
            this.gbAnwendungen.Controls.Add(this.label1);
            this.gbAnwendungen.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAnwendungen.Location = new System.Drawing.Point(0, 0);
            this.gbAnwendungen.Name = "gbAnwendungen";
            this.gbAnwendungen.Size = new System.Drawing.Size(466, 372);
            this.gbAnwendungen.TabIndex = 0;
            this.gbAnwendungen.TabStop = false;
            this.gbAnwendungen.Text = "TI-Fachanwendungen";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbeVDGANein);
            this.panel1.Controls.Add(this.rbeVDGAJa);
            this.panel1.Controls.Add(this.lbleVDGA);
            this.panel1.Location = new System.Drawing.Point(18, 286);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 42);
            this.panel1.TabIndex = 10;
            // 
            // rbeVDGANein
            // 
            this.rbeVDGANein.AutoSize = true;
            this.rbeVDGANein.Location = new System.Drawing.Point(264, 5);
            this.rbeVDGANein.Name = "rbeVDGANein";
            this.rbeVDGANein.Size = new System.Drawing.Size(47, 17);
            this.rbeVDGANein.TabIndex = 2;
            this.rbeVDGANein.TabStop = true;
            this.rbeVDGANein.Text = "Nein";
            this.rbeVDGANein.UseVisualStyleBackColor = true;
            // 
            // rbeVDGAJa
            // 
            this.rbeVDGAJa.AutoSize = true;
            this.rbeVDGAJa.Location = new System.Drawing.Point(210, 5);
            this.rbeVDGAJa.Name = "rbeVDGAJa";
            this.rbeVDGAJa.Size = new System.Drawing.Size(36, 17);
            this.rbeVDGAJa.TabIndex = 1;
            this.rbeVDGAJa.TabStop = true;
            this.rbeVDGAJa.Text = "Ja";
            this.rbeVDGAJa.UseVisualStyleBackColor = true;
            // 
            // lbleVDGA
            // 
            this.lbleVDGA.Location = new System.Drawing.Point(3, 7);
            this.lbleVDGA.Name = "lbleVDGA";
            this.lbleVDGA.Size = new System.Drawing.Size(190, 29);
            this.lbleVDGA.TabIndex = 4;
            this.lbleVDGA.Text = "die elektronische Verordnung von Gesundheits-Apps (eVDGA)";
            // 
            // pnleAB
            // 
            this.pnleAB.Controls.Add(this.rbeABNein);
            this.pnleAB.Controls.Add(this.rbeABJa);
            this.pnleAB.Controls.Add(this.lbleAB);
            this.pnleAB.Location = new System.Drawing.Point(18, 253);
            this.pnleAB.Name = "pnleAB";
            this.pnleAB.Size = new System.Drawing.Size(442, 29);
            this.pnleAB.TabIndex = 9;
            // 
            // rbeABNein
            // 
            this.rbeABNein.AutoSize = true;
            this.rbeABNein.Location = new System.Drawing.Point(264, 5);
            this.rbeABNein.Name = "rbeABNein";
            this.rbeABNein.Size = new System.Drawing.Size(47, 17);
            this.rbeABNein.TabIndex = 2;
            this.rbeABNein.TabStop = true;
            this.rbeABNein.Text = "Nein";
            this.rbeABNein.UseVisualStyleBackColor = true;
            // 
            // rbeABJa
            // 
            this.rbeABJa.AutoSize = true;
            this.rbeABJa.Location = new System.Drawing.Point(210, 5);
            this.rbeABJa.Name = "rbeABJa";
            this.rbeABJa.Size = new System.Drawing.Size(36, 17);
            this.rbeABJa.TabIndex = 1;
            this.rbeABJa.TabStop = true;
            this.rbeABJa.Text = "Ja";
            this.rbeABJa.UseVisualStyleBackColor = true;
            // 
            // lbleAB
            // 
            this.lbleAB.AutoSize = true;
            this.lbleAB.Location = new System.Drawing.Point(3, 7);
            this.lbleAB.Name = "lbleAB";
            this.lbleAB.Size = new System.Drawing.Size(167, 13);
            this.lbleAB.TabIndex = 4;
            this.lbleAB.Text = "den elektronischen Arztbrief (eAB)";
            // 
            // pnleAU
            // 
            this.pnleAU.Controls.Add(this.rbeAUNein);
            this.pnleAU.Controls.Add(this.rbeAUJa);
            this.pnleAU.Controls.Add(this.lbleAU);
            this.pnleAU.Location = new System.Drawing.Point(18, 214);
            this.pnleAU.Name = "pnleAU";
            this.pnleAU.Size = new System.Drawing.Size(442, 37);
            this.pnleAU.TabIndex = 8;
            // 
            // rbeAUNein
            // 
            this.rbeAUNein.AutoSize = true;
            this.rbeAUNein.Location = new System.Drawing.Point(264, 12);
            this.rbeAUNein.Name = "rbeAUNein";
            this.rbeAUNein.Size = new System.Drawing.Size(47, 17);
            this.rbeAUNein.TabIndex = 2;
            this.rbeAUNein.TabStop = true;
            this.rbeAUNein.Text = "Nein";
            this.rbeAUNein.UseVisualStyleBackColor = true;
            // 
            // rbeAUJa
            // 
            this.rbeAUJa.AutoSize = true;
            this.rbeAUJa.Location = new System.Drawing.Point(210, 12);
            this.rbeAUJa.Name = "rbeAUJa";
            this.rbeAUJa.Size = new System.Drawing.Size(36, 17);
            this.rbeAUJa.TabIndex = 1;
            this.rbeAUJa.TabStop = true;
            this.rbeAUJa.Text = "Ja";
            this.rbeAUJa.UseVisualStyleBackColor = true;
            // 
            // lbleAU
            // 
            this.lbleAU.Location = new System.Drawing.Point(3, 7);
            this.lbleAU.Name = "lbleAU";
            this.lbleAU.Size = new System.Drawing.Size(202, 26);
            this.lbleAU.TabIndex = 4;
            this.lbleAU.Text = "die elektronische Arbeitsunfähigkeitsbescheinigung (eAU)";
            // 
            // pnlKIM
            // 
            this.pnlKIM.Controls.Add(this.rbKIMNein);
            this.pnlKIM.Controls.Add(this.rbKIMJa);
            this.pnlKIM.Controls.Add(this.lblKIM);
            this.pnlKIM.Location = new System.Drawing.Point(18, 185);
            this.pnlKIM.Name = "pnlKIM";
            this.pnlKIM.Size = new System.Drawing.Size(442, 27);
            this.pnlKIM.TabIndex = 7;
            // 
            // rbKIMNein
            // 
            this.rbKIMNein.AutoSize = true;
            this.rbKIMNein.Location = new System.Drawing.Point(264, 5);
            this.rbKIMNein.Name = "rbKIMNein";
            this.rbKIMNein.Size = new System.Drawing.Size(47, 17);
            this.rbKIMNein.TabIndex = 2;
            this.rbKIMNein.TabStop = true;
            this.rbKIMNein.Text = "Nein";
            this.rbKIMNein.UseVisualStyleBackColor = true;
            // 
            // rbKIMJa
            // 
            this.rbKIMJa.AutoSize = true;
            this.rbKIMJa.Location = new System.Drawing.Point(210, 5);
            this.rbKIMJa.Name = "rbKIMJa";
            this.rbKIMJa.Size = new System.Drawing.Size(36, 17);
            this.rbKIMJa.TabIndex = 1;
            this.rbKIMJa.TabStop = true;
            this.rbKIMJa.Text = "Ja";
            this.rbKIMJa.UseVisualStyleBackColor = true;
            // 
            // lblKIM
            // 
            this.lblKIM.AutoSize = true;
            this.lblKIM.Location = new System.Drawing.Point(3, 7);
            this.lblKIM.Name = "lblKIM";
            this.lblKIM.Size = new System.Drawing.Size(190, 13);
            this.lblKIM.TabIndex = 4;
            this.lblKIM.Text = "Kommunikation im Medizinwesen (KIM)";
            // 
            // pnleMP
            // 
            this.pnleMP.Controls.Add(this.rbeMPNein);
            this.pnleMP.Controls.Add(this.rbeMPJa);
            this.pnleMP.Controls.Add(this.lbleMP);
            this.pnleMP.Location = new System.Drawing.Point(18, 157);
            this.pnleMP.Name = "pnleMP";
            this.pnleMP.Size = new System.Drawing.Size(442, 27);
            this.pnleMP.TabIndex = 6;
            // 
            // rbeMPNein
            // 
            this.rbeMPNein.AutoSize = true;
            this.rbeMPNein.Location = new System.Drawing.Point(264, 5);
            this.rbeMPNein.Name = "rbeMPNein";
            this.rbeMPNein.Size = new System.Drawing.Size(47, 17);
            this.rbeMPNein.TabIndex = 2;
            this.rbeMPNein.TabStop = true;
            this.rbeMPNein.Text = "Nein";
            this.rbeMPNein.UseVisualStyleBackColor = true;
            // 
            // rbeMPJa
            // 
            this.rbeMPJa.AutoSize = true;
            this.rbeMPJa.Location = new System.Drawing.Point(210, 5);
            this.rbeMPJa.Name = "rbeMPJa";
            this.rbeMPJa.Size = new System.Drawing.Size(36, 17);
            this.rbeMPJa.TabIndex = 1;
            this.rbeMPJa.TabStop = true;
            this.rbeMPJa.Text = "Ja";
            this.rbeMPJa.UseVisualStyleBackColor = true;
            // 
            // lbleMP
            // 
            this.lbleMP.AutoSize = true;
            this.lbleMP.Location = new System.Drawing.Point(3, 7);
            this.lbleMP.Name = "lbleMP";
            this.lbleMP.Size = new System.Drawing.Size(202, 13);
            this.lbleMP.TabIndex = 4;
            this.lbleMP.Text = "den eletronischen Medikationsplan (eMP)";
            // 
            // pnlNFDM
            // 
            this.pnlNFDM.Controls.Add(this.rbNFDMNein);
            this.pnlNFDM.Controls.Add(this.rbNFDMJa);
            this.pnlNFDM.Controls.Add(this.lblNFDM);
            this.pnlNFDM.Location = new System.Drawing.Point(18, 128);
            this.pnlNFDM.Name = "pnlNFDM";
            this.pnlNFDM.Size = new System.Drawing.Size(442, 27);
            this.pnlNFDM.TabIndex = 5;
            // 
            // rbNFDMNein
            // 
            this.rbNFDMNein.AutoSize = true;
            this.rbNFDMNein.Location = new System.Drawing.Point(264, 5);
            this.rbNFDMNein.Name = "rbNFDMNein";
            this.rbNFDMNein.Size = new System.Drawing.Size(47, 17);
            this.rbNFDMNein.TabIndex = 2;
            this.rbNFDMNein.TabStop = true;
            this.rbNFDMNein.Text = "Nein";
            this.rbNFDMNein.UseVisualStyleBackColor = true;
            // 
            // rbNFDMJa
            // 
            this.rbNFDMJa.AutoSize = true;
            this.rbNFDMJa.Location = new System.Drawing.Point(210, 5);
            this.rbNFDMJa.Name = "rbNFDMJa";
            this.rbNFDMJa.Size = new System.Drawing.Size(36, 17);
            this.rbNFDMJa.TabIndex = 1;
            this.rbNFDMJa.TabStop = true;
            this.rbNFDMJa.Text = "Ja";
            this.rbNFDMJa.UseVisualStyleBackColor = true;
            // 
            // lblNFDM
            // 
            this.lblNFDM.AutoSize = true;
            this.lblNFDM.Location = new System.Drawing.Point(3, 7);
            this.lblNFDM.Name = "lblNFDM";
            this.lblNFDM.Size = new System.Drawing.Size(189, 13);
            this.lblNFDM.TabIndex = 4;
            this.lblNFDM.Text = "das Notfalldaten-Management (NFDM)";
            // 
            // pnleRP
            // 
            this.pnleRP.Controls.Add(this.rbeRPNachweisNein);
            this.pnleRP.Controls.Add(this.rbeRPNachweisJa);
            this.pnleRP.Controls.Add(this.lbleRP);
            this.pnleRP.Location = new System.Drawing.Point(18, 99);
            this.pnleRP.Name = "pnleRP";
            this.pnleRP.Size = new System.Drawing.Size(442, 27);
            this.pnleRP.TabIndex = 4;
            // 
            // rbeRPNachweisNein
            // 
            this.rbeRPNachweisNein.AutoSize = true;
            this.rbeRPNachweisNein.Location = new System.Drawing.Point(264, 5);
            this.rbeRPNachweisNein.Name = "rbeRPNachweisNein";
            this.rbeRPNachweisNein.Size = new System.Drawing.Size(47, 17);
            this.rbeRPNachweisNein.TabIndex = 2;
            this.rbeRPNachweisNein.TabStop = true;
            this.rbeRPNachweisNein.Text = "Nein";
            this.rbeRPNachweisNein.UseVisualStyleBackColor = true;
            // 
            // rbeRPNachweisJa
            // 
            this.rbeRPNachweisJa.AutoSize = true;
            this.rbeRPNachweisJa.Location = new System.Drawing.Point(210, 5);
            this.rbeRPNachweisJa.Name = "rbeRPNachweisJa";
            this.rbeRPNachweisJa.Size = new System.Drawing.Size(36, 17);
            this.rbeRPNachweisJa.TabIndex = 1;
            this.rbeRPNachweisJa.TabStop = true;
            this.rbeRPNachweisJa.Text = "Ja";
            this.rbeRPNachweisJa.UseVisualStyleBackColor = true;
            // 
            // lbleRP
            // 
            this.lbleRP.AutoSize = true;
            this.lbleRP.Location = new System.Drawing.Point(3, 7);
            this.lbleRP.Name = "lbleRP";
            this.lbleRP.Size = new System.Drawing.Size(157, 13);
            this.lbleRP.TabIndex = 4;
            this.lbleRP.Text = "das elektronische Rezept (eRP)";
            // 
            // pnlePA
            // 
            this.pnlePA.Controls.Add(this.rbEpa3Ja);
            this.pnlePA.Controls.Add(this.lblePA);
            this.pnlePA.Controls.Add(this.rbEpa2Ja);
            this.pnlePA.Controls.Add(this.rbEpaNein);
            this.pnlePA.Controls.Add(this.rbEpaJa);
            this.pnlePA.Location = new System.Drawing.Point(18, 45);
            this.pnlePA.Name = "pnlePA";
            this.pnlePA.Size = new System.Drawing.Size(442, 48);
            this.pnlePA.TabIndex = 3;
            // 
            // rbEpa3Ja
            // 
            this.rbEpa3Ja.AutoSize = true;
            this.rbEpa3Ja.Location = new System.Drawing.Point(210, 5);
            this.rbEpa3Ja.Name = "rbEpa3Ja";
            this.rbEpa3Ja.Size = new System.Drawing.Size(102, 17);
            this.rbEpa3Ja.TabIndex = 5;
            this.rbEpa3Ja.TabStop = true;
            this.rbEpa3Ja.Text = "Ja, &v.3 (ePA4all)";
            this.toolTip1.SetToolTip(this.rbEpa3Ja, "ePA in der zweiten Ausbaustufe seit 2022");
            this.rbEpa3Ja.UseVisualStyleBackColor = true;
            // 
            // lblePA
            // 
            this.lblePA.AutoSize = true;
            this.lblePA.Location = new System.Drawing.Point(3, 7);
            this.lblePA.Name = "lblePA";
            this.lblePA.Size = new System.Drawing.Size(185, 13);
            this.lblePA.TabIndex = 4;
            this.lblePA.Text = "die elektronische Patientenakte (ePA)";
            // 
            // rbEpa2Ja
            // 
            this.rbEpa2Ja.AutoSize = true;
            this.rbEpa2Ja.Location = new System.Drawing.Point(356, 28);
            this.rbEpa2Ja.Name = "rbEpa2Ja";
            this.rbEpa2Ja.Size = new System.Drawing.Size(57, 17);
            this.rbEpa2Ja.TabIndex = 3;
            this.rbEpa2Ja.TabStop = true;
            this.rbEpa2Ja.Text = "J&a, v.2";
            this.toolTip1.SetToolTip(this.rbEpa2Ja, "ePA in der zweiten Ausbaustufe seit 2022");
            this.rbEpa2Ja.UseVisualStyleBackColor = true;
            this.rbEpa2Ja.Visible = false;
            // 
            // rbEpaNein
            // 
            this.rbEpaNein.AutoSize = true;
            this.rbEpaNein.Location = new System.Drawing.Point(210, 29);
            this.rbEpaNein.Name = "rbEpaNein";
            this.rbEpaNein.Size = new System.Drawing.Size(47, 17);
            this.rbEpaNein.TabIndex = 2;
            this.rbEpaNein.TabStop = true;
            this.rbEpaNein.Text = "&Nein";
            this.rbEpaNein.UseVisualStyleBackColor = true;
            // 
            // rbEpaJa
            // 
            this.rbEpaJa.AutoSize = true;
            this.rbEpaJa.Location = new System.Drawing.Point(356, 7);
            this.rbEpaJa.Name = "rbEpaJa";
            this.rbEpaJa.Size = new System.Drawing.Size(57, 17);
            this.rbEpaJa.TabIndex = 1;
            this.rbEpaJa.TabStop = true;
            this.rbEpaJa.Text = "&Ja, v.1";
            this.toolTip1.SetToolTip(this.rbEpaJa, "Die ePA in der ersten Ausbaustufe");
            this.rbEpaJa.UseVisualStyleBackColor = true;
            this.rbEpaJa.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(15, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(445, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Diese Betriebsstätte verfügt über die erforderlichen Komponenten und Dienste für " +
                "den Zugriff auf:";
            // 
            // gbKomponenten
            // 
            this.gbKomponenten.Controls.Add(this.pnlHBA);
            this.gbKomponenten.Controls.Add(this.pnlSMCB);
            this.gbKomponenten.Controls.Add(this.pnlTerminal);
            this.gbKomponenten.Controls.Add(this.label6);
            this.gbKomponenten.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbKomponenten.Location = new System.Drawing.Point(0, 372);
            this.gbKomponenten.Name = "gbKomponenten";
            this.gbKomponenten.Size = new System.Drawing.Size(466, 139);
            this.gbKomponenten.TabIndex = 1;
            this.gbKomponenten.TabStop = false;
            this.gbKomponenten.Text = "TI-Komponenten";
            // 
            // pnlHBA
            // 
            this.pnlHBA.Controls.Add(this.rbHBANein);
            this.pnlHBA.Controls.Add(this.rbHBAJa);
            this.pnlHBA.Controls.Add(this.lblHBA);
            this.pnlHBA.Location = new System.Drawing.Point(18, 94);
            this.pnlHBA.Name = "pnlHBA";
            this.pnlHBA.Size = new System.Drawing.Size(442, 27);
            this.pnlHBA.TabIndex = 6;
            // 
            // rbHBANein
            // 
            this.rbHBANein.AutoSize = true;
            this.rbHBANein.Location = new System.Drawing.Point(342, 5);
            this.rbHBANein.Name = "rbHBANein";
            this.rbHBANein.Size = new System.Drawing.Size(47, 17);
            this.rbHBANein.TabIndex = 2;
            this.rbHBANein.TabStop = true;
            this.rbHBANein.Text = "Nein";
            this.rbHBANein.UseVisualStyleBackColor = true;
            // 
            // rbHBAJa
            // 
            this.rbHBAJa.AutoSize = true;
            this.rbHBAJa.Location = new System.Drawing.Point(288, 5);
            this.rbHBAJa.Name = "rbHBAJa";
            this.rbHBAJa.Size = new System.Drawing.Size(36, 17);
            this.rbHBAJa.TabIndex = 1;
            this.rbHBAJa.TabStop = true;
            this.rbHBAJa.Text = "Ja";
            this.rbHBAJa.UseVisualStyleBackColor = true;
            // 
            // lblHBA
            // 
            this.lblHBA.AutoSize = true;
            this.lblHBA.Location = new System.Drawing.Point(3, 7);
            this.lblHBA.Name = "lblHBA";
            this.lblHBA.Size = new System.Drawing.Size(271, 13);
            this.lblHBA.TabIndex = 4;
            this.lblHBA.Text = "mindestens ein elektronischer Heilberufsausweis (eHBA)";
            // 
            // pnlSMCB
            // 
            this.pnlSMCB.Controls.Add(this.rbSMCBNein);
            this.pnlSMCB.Controls.Add(this.rbSMCBJa);
            this.pnlSMCB.Controls.Add(this.lblSMCB);
            this.pnlSMCB.Location = new System.Drawing.Point(18, 65);
            this.pnlSMCB.Name = "pnlSMCB";
            this.pnlSMCB.Size = new System.Drawing.Size(442, 27);
            this.pnlSMCB.TabIndex = 5;
            // 
            // rbSMCBNein
            // 
            this.rbSMCBNein.AutoSize = true;
            this.rbSMCBNein.Location = new System.Drawing.Point(342, 5);
            this.rbSMCBNein.Name = "rbSMCBNein";
            this.rbSMCBNein.Size = new System.Drawing.Size(47, 17);
            this.rbSMCBNein.TabIndex = 2;
            this.rbSMCBNein.TabStop = true;
            this.rbSMCBNein.Text = "Nein";
            this.rbSMCBNein.UseVisualStyleBackColor = true;
            // 
            // rbSMCBJa
            // 
            this.rbSMCBJa.AutoSize = true;
            this.rbSMCBJa.Location = new System.Drawing.Point(288, 5);
            this.rbSMCBJa.Name = "rbSMCBJa";
            this.rbSMCBJa.Size = new System.Drawing.Size(36, 17);
            this.rbSMCBJa.TabIndex = 1;
            this.rbSMCBJa.TabStop = true;
            this.rbSMCBJa.Text = "Ja";
            this.rbSMCBJa.UseVisualStyleBackColor = true;
            // 
            // lblSMCB
            // 
            this.lblSMCB.AutoSize = true;
            this.lblSMCB.Location = new System.Drawing.Point(3, 7);
            this.lblSMCB.Name = "lblSMCB";
            this.lblSMCB.Size = new System.Drawing.Size(238, 13);
            this.lblSMCB.TabIndex = 4;
            this.lblSMCB.Text = "mindestens eine Institutions-/Praxiskarte (SMC-B)";
            // 
            // pnlTerminal
            // 
            this.pnlTerminal.Controls.Add(this.rbTerminalNein);
            this.pnlTerminal.Controls.Add(this.rbTerminalJa);
            this.pnlTerminal.Controls.Add(this.lblTerminal);
            this.pnlTerminal.Location = new System.Drawing.Point(18, 34);
            this.pnlTerminal.Name = "pnlTerminal";
            this.pnlTerminal.Size = new System.Drawing.Size(442, 28);
            this.pnlTerminal.TabIndex = 4;
            // 
            // rbTerminalNein
            // 
            this.rbTerminalNein.AutoSize = true;
            this.rbTerminalNein.Location = new System.Drawing.Point(341, 5);
            this.rbTerminalNein.Name = "rbTerminalNein";
            this.rbTerminalNein.Size = new System.Drawing.Size(47, 17);
            this.rbTerminalNein.TabIndex = 2;
            this.rbTerminalNein.TabStop = true;
            this.rbTerminalNein.Text = "Nein";
            this.rbTerminalNein.UseVisualStyleBackColor = true;
            // 
            // rbTerminalJa
            // 
            this.rbTerminalJa.AutoSize = true;
            this.rbTerminalJa.Location = new System.Drawing.Point(287, 5);
            this.rbTerminalJa.Name = "rbTerminalJa";
            this.rbTerminalJa.Size = new System.Drawing.Size(36, 17);
            this.rbTerminalJa.TabIndex = 1;
            this.rbTerminalJa.TabStop = true;
            this.rbTerminalJa.Text = "Ja";
            this.rbTerminalJa.UseVisualStyleBackColor = true;
            // 
            // lblTerminal
            // 
            this.lblTerminal.AutoSize = true;
            this.lblTerminal.Location = new System.Drawing.Point(3, 7);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new System.Drawing.Size(227, 13);
            this.lblTerminal.TabIndex = 4;
            this.lblTerminal.Text = "mindestens ein netzwerkfähiges Kartenterminal";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(15, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(391, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "In der Betriebsstätte sind folgende TI-Komponenten vorhanden:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbTIMNein);
            this.panel2.Controls.Add(this.rbTIMJa);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(18, 334);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(442, 29);
            this.panel2.TabIndex = 11;
            // 
            // rbTIMNein
            // 
            this.rbTIMNein.AutoSize = true;
            this.rbTIMNein.Location = new System.Drawing.Point(264, 5);
            this.rbTIMNein.Name = "rbTIMNein";
            this.rbTIMNein.Size = new System.Drawing.Size(47, 17);
            this.rbTIMNein.TabIndex = 2;
            this.rbTIMNein.TabStop = true;
            this.rbTIMNein.Text = "Nein";
            this.rbTIMNein.UseVisualStyleBackColor = true;
            // 
            // rbTIMJa
            // 
            this.rbTIMJa.AutoSize = true;
            this.rbTIMJa.Location = new System.Drawing.Point(210, 5);
            this.rbTIMJa.Name = "rbTIMJa";
            this.rbTIMJa.Size = new System.Drawing.Size(36, 17);
            this.rbTIMJa.TabIndex = 1;
            this.rbTIMJa.TabStop = true;
            this.rbTIMJa.Text = "Ja";
            this.rbTIMJa.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "TI-Messenger (TIM)";
            // 
            // TIModulesOptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbKomponenten);
            this.Controls.Add(this.gbAnwendungen);
            this.Name = "TIModulesOptionPage";
            this.Size = new System.Drawing.Size(466, 530);
            this.gbAnwendungen.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnleAB.ResumeLayout(false);
            this.pnleAB.PerformLayout();
            this.pnleAU.ResumeLayout(false);
            this.pnleAU.PerformLayout();
            this.pnlKIM.ResumeLayout(false);
            this.pnlKIM.PerformLayout();
            this.pnleMP.ResumeLayout(false);
            this.pnleMP.PerformLayout();
            this.pnlNFDM.ResumeLayout(false);
            this.pnlNFDM.PerformLayout();
            this.pnleRP.ResumeLayout(false);
            this.pnleRP.PerformLayout();
            this.pnlePA.ResumeLayout(false);
            this.pnlePA.PerformLayout();
            this.gbKomponenten.ResumeLayout(false);
            this.pnlHBA.ResumeLayout(false);
            this.pnlHBA.PerformLayout();
            this.pnlSMCB.ResumeLayout(false);
            this.pnlSMCB.PerformLayout();
            this.pnlTerminal.ResumeLayout(false);
            this.pnlTerminal.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }

}
