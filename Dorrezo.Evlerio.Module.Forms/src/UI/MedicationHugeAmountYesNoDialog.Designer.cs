namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The medication huge amount yes no dialog.
    /// </summary>
    public partial class MedicationHugeAmountYesNoDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private Button buttonYes;
        private Button buttonNo;
        private RichTextBox richTextBoxPackages;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MedicationHugeAmountYesNoDialog));
            this.buttonYes = new Button();
            this.buttonNo = new Button();
            this.richTextBoxPackages = new RichTextBox();
            this.SuspendLayout();

            // buttonYes
            resources.ApplyResources(this.buttonYes, "buttonYes");
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.UseVisualStyleBackColor = true;
            this.buttonYes.Click += new System.EventHandler(this.ButtonYes_Click);

            // buttonNo
            resources.ApplyResources(this.buttonNo, "buttonNo");
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.UseVisualStyleBackColor = true;
            this.buttonNo.Click += new System.EventHandler(this.ButtonNo_Click);

            // richTextBoxPackages
            resources.ApplyResources(this.richTextBoxPackages, "richTextBoxPackages");
            this.richTextBoxPackages.BackColor = SystemColors.Control;
            this.richTextBoxPackages.BorderStyle = BorderStyle.None;
            this.richTextBoxPackages.Name = "richTextBoxPackages";

            // MedicationHugeAmountYesNoDialog
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.richTextBoxPackages);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.buttonYes);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MedicationHugeAmountYesNoDialog";
            this.ResumeLayout(false);
        }
    }
}
