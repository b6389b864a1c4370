using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.Forms
{
    using System.ComponentModel;

    [ToolboxItem(false)]
    public class PraxisgebuehrQuittungControl : UI.FormularControl
    {
        private System.ComponentModel.IContainer components;
        private Dorrezo.Evlerio.Module.Forms.UI.SurgeryStamp surgeryStamp;
        private Dorrezo.Evlerio.Module.Forms.UI.PatientHeader patientHeader;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelPatientHeaderBorderSetter;
        private UI.Ausstellungsdatum panelAusstellungsdatum;
        private UI.Quartal panelQuartal;

        /// <summary>
        /// Creates a new print version.
        /// </summary>
        public PraxisgebuehrQuittungControl()
        {
            this.Initiate();

            this.IsZoomable = true;

            this.InitializeComponent();

            // subscribe to date change in header
            this.CreationDateChanged += new System.EventHandler<UI.PatientHeader.CreationDateChangedEventArgs>(this.PraxisgebuehrQuittungControl_CreationDateChanged);
        }

        /// <summary>
        /// Creates a new print version.
        /// </summary>
        /// <param name="fulfillsVaendg">Gibt an, ob das Formular die VÄndG-Anforderungen erfüllt</param>
        /// <param name="usePrivateHeader">Gibt an, ob der private Patientenkopf verwendet wird</param>
        public PraxisgebuehrQuittungControl(bool fulfillsVaendg, bool usePrivateHeader)
        {
            this.FulfillsVaendg = fulfillsVaendg;
            this.UsePrivateHeader = usePrivateHeader;
            this.Initiate();

            this.IsZoomable = true;

            this.InitializeComponent();

            // subscribe to date change in header
            this.CreationDateChanged += new System.EventHandler<UI.PatientHeader.CreationDateChangedEventArgs>(this.PraxisgebuehrQuittungControl_CreationDateChanged);
        }

        /// <summary>
        /// Method to handle CreationDateChanged-Event from PatientHeader control.
        /// </summary>
        /// <param name="sender">Object that is triggering the event.</param>
        /// <param name="e">CreationDateChangedEventArgs that contains the changed CreationDate</param>
        private void PraxisgebuehrQuittungControl_CreationDateChanged(object sender,
                                                                      UI.PatientHeader.
                                                                          CreationDateChangedEventArgs e)
        {
            if (this.patient is null) { return; } // keine Patientendaten geladen, keine Verarbeitung

            // current creation date for which we check
            System.DateTime ausstellungsDatum = (e.CreationDate != null ? e.CreationDate.Value : System.DateTime.Now);

            if (!(this.kvk is null))
            {
                System.DateTime freeOfChargeUntilDate = this.patient.GetExemptionForCostCenter(this.kvk.CostCenterId).FreeOfChargeUntil != null ?
                        this.patient.GetExemptionForCostCenter(this.kvk.CostCenterId).FreeOfChargeUntil.Value :
                        System.DateTime.MinValue;
            }
            else
            {
                System.DateTime freeOfChargeUntilDate = System.DateTime.MinValue;
            }
        }

        /// <summary>
        /// Re-evaluates the creation date of the parent form instance
        /// once the control has been attached to a parent.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);

            if (this.patient is null) { return; } // keine Patientendaten geladen, keine Verarbeitung

            if (this.Parent is UI.Formular parent &&
                parent.FormularInstanceData != null)
            {
                this.PraxisgebuehrQuittungControl_CreationDateChanged(this,
                                                                      new UI.PatientHeader.
                                                                          CreationDateChangedEventArgs(parent.
                                                                              FormularInstanceData.
                                                                              CreationDate));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer-generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PraxisgebuehrQuittungControl));
            this.surgeryStamp = new Dorrezo.Evlerio.Module.Forms.UI.SurgeryStamp();
            this.patientHeader = new Dorrezo.Evlerio.Module.Forms.UI.PatientHeader();
            this.patientHeader.FulfillsVaendg = this.FulfillsVaendg;
            this.patientHeader.IsPrivateHeader = this.UsePrivateHeader;
            this.panelPatientHeaderBorderSetter = new System.Windows.Forms.Panel();
            this.panelAusstellungsdatum = new Dorrezo.Evlerio.Module.Forms.UI.Ausstellungsdatum();
            this.panelQuartal = new Dorrezo.Evlerio.Module.Forms.UI.Quartal();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // surgeryStamp
            // 
            resources.ApplyResources(this.surgeryStamp, "surgeryStamp");
            this.surgeryStamp.Name = "surgeryStamp";
            this.toolTip.SetToolTip(this.surgeryStamp, resources.GetString("surgeryStamp.ToolTip"));
            // 
            // patientHeader
            // 
            this.patientHeader.BackColor = System.Drawing.Color.Transparent;
            this.patientHeader.BorderSetterControl = this.panelPatientHeaderBorderSetter;
            this.patientHeader.DeviationDownPx = 0;
            this.patientHeader.DeviationRightPx = 0;
            resources.ApplyResources(this.patientHeader, "patientHeader");
            this.patientHeader.Name = "patientHeader";
            this.toolTip.SetToolTip(this.patientHeader, resources.GetString("patientHeader.ToolTip"));
            this.patientHeader.UseAlternativePatientData = true;
            //
            // panelPatientHeaderBorderSetter
            //
            this.panelPatientHeaderBorderSetter.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelPatientHeaderBorderSetter, "panelPatientHeaderBorderSetter");
            this.panelPatientHeaderBorderSetter.Name = "panelPatientHeaderBorderSetter";
            // 
            // panelAusstellungsdatum
            // 
            this.panelAusstellungsdatum.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelAusstellungsdatum, "panelAusstellungsdatum");
            this.panelAusstellungsdatum.Name = "panelAusstellungsdatum";
            // 
            // panelQuartal
            // 
            this.panelQuartal.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelQuartal, "panelQuartal");
            this.panelQuartal.Name = "panelQuartal";
            // 
            // PraxisgebuehrQuittungControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAusstellungsdatum);
            this.Controls.Add(this.panelQuartal);
            this.Controls.Add(this.surgeryStamp);
            this.Controls.Add(this.patientHeader);
            this.Controls.Add(this.panelPatientHeaderBorderSetter);
            this.Name = "PraxisgebuehrQuittungControl";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
