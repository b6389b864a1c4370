/*
 * Shows four abdominal findings as a 210 by 68 column of check boxes, each bound through the
 * shared bindingSource1 to one U9BO property. It has no logic of its own: InitializeComponent
 * builds the boxes and bindings, and Dispose releases them.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Four abdominal findings; each box's CheckState is bound to the U9BO property named like the
    /// field without its "_ch" prefix.
    /// </summary>
    public class BBauchorganeU9UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Everything is built in InitializeComponent, so any code added here must come after that
        /// call, because the box fields are still null before it.
        /// </summary>
        public BBauchorganeU9UC()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns bindingSource1, so this disposes the binding source, while the base
            // call disposes the check boxes as child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU9BodyAndererPathBefund = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU9BodyMilzvergroesserung = new System.Windows.Forms.CheckBox();
            this._chU9BodyLebervergroesserung = new System.Windows.Forms.CheckBox();
            this._chU9BodyHernien = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyAndererPathBefund
            // 
            this._chU9BodyAndererPathBefund.AutoSize = true;
            this._chU9BodyAndererPathBefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyAndererPathBefund", true));
            this._chU9BodyAndererPathBefund.Location = new System.Drawing.Point(0, 51);
            this._chU9BodyAndererPathBefund.Name = "_chU9BodyAndererPathBefund";
            this._chU9BodyAndererPathBefund.Size = new System.Drawing.Size(126, 17);
            this._chU9BodyAndererPathBefund.TabIndex = 3;
            this._chU9BodyAndererPathBefund.Text = "anderer path. Befund";
            this._chU9BodyAndererPathBefund.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // _chU9BodyMilzvergroesserung
            // 
            this._chU9BodyMilzvergroesserung.AutoSize = true;
            this._chU9BodyMilzvergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyMilzvergroesserung", true));
            this._chU9BodyMilzvergroesserung.Location = new System.Drawing.Point(0, 34);
            this._chU9BodyMilzvergroesserung.Name = "_chU9BodyMilzvergroesserung";
            this._chU9BodyMilzvergroesserung.Size = new System.Drawing.Size(107, 17);
            this._chU9BodyMilzvergroesserung.TabIndex = 2;
            this._chU9BodyMilzvergroesserung.Text = "Milzvergrößerung";
            this._chU9BodyMilzvergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyLebervergroesserung
            // 
            this._chU9BodyLebervergroesserung.AutoSize = true;
            this._chU9BodyLebervergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyLebervergroesserung", true));
            this._chU9BodyLebervergroesserung.Location = new System.Drawing.Point(0, 17);
            this._chU9BodyLebervergroesserung.Name = "_chU9BodyLebervergroesserung";
            this._chU9BodyLebervergroesserung.Size = new System.Drawing.Size(116, 17);
            this._chU9BodyLebervergroesserung.TabIndex = 1;
            this._chU9BodyLebervergroesserung.Text = "Lebervergrößerung";
            this._chU9BodyLebervergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyHernien
            // 
            this._chU9BodyHernien.AutoSize = true;
            this._chU9BodyHernien.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyHernien", true));
            this._chU9BodyHernien.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyHernien.Name = "_chU9BodyHernien";
            this._chU9BodyHernien.Size = new System.Drawing.Size(63, 17);
            this._chU9BodyHernien.TabIndex = 0;
            this._chU9BodyHernien.Text = "Hernien";
            this._chU9BodyHernien.UseVisualStyleBackColor = true;
            // 
            // BBauchorganeU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyAndererPathBefund);
            this.Controls.Add(this._chU9BodyMilzvergroesserung);
            this.Controls.Add(this._chU9BodyLebervergroesserung);
            this.Controls.Add(this._chU9BodyHernien);
            this.Name = "BBauchorganeU9UC";
            this.Size = new System.Drawing.Size(210, 68);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The boxes sit 17 pixels apart, at y = 0, 17, 34 and 51 for Hernien, Leber, Milz and
        /// anderer Befund, so the control height is 51 + 17 = 68, and TabIndex 0 to 3 follows the
        /// same top-to-bottom order.
        /// </summary>
        private System.Windows.Forms.CheckBox _chU9BodyAndererPathBefund;
        private System.Windows.Forms.CheckBox _chU9BodyMilzvergroesserung;
        private System.Windows.Forms.CheckBox _chU9BodyLebervergroesserung;
        private System.Windows.Forms.CheckBox _chU9BodyHernien;
        /// <summary>
        /// Holds only the U9BO type, so the boxes show no record until a U9BO instance is assigned
        /// from inside the assembly.
        /// </summary>
        internal System.Windows.Forms.BindingSource bindingSource1;

    }
}
