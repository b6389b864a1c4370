namespace Dorrezo.Evlerio.Module.Medication
{
    partial class MedicationOptionsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MedicationOptionsView));
            this.medicationOptionsControl = new global::Dorrezo.Evlerio.Module.Medication.MedicationOptionsControl();
            this.SuspendLayout();
            // 
            // medicationOptionsControl
            // 
            resources.ApplyResources(this.medicationOptionsControl, "medicationOptionsControl");
            this.medicationOptionsControl.Name = "medicationOptionsControl";

            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.medicationOptionsControl);
            this.Name = "MedicationOptionsView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal MedicationOptionsControl medicationOptionsControl;

    }
}
