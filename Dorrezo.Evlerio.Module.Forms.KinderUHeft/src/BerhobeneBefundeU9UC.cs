/*
 * Shows four growth and weight findings as a column of check boxes bound through bindingSource1 to
 * U9BO properties. The control has no event handlers, so the only link between a box and the
 * record is its CheckState binding.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Growth and weight findings, each bound to its own U9BO property. The boxes do not exclude
    /// one another, so Untergewicht and Übergewicht can both be ticked.
    /// </summary>
    public class BerhobeneBefundeU9UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only InitializeComponent runs here, so there is no starting logic and the boxes begin
        /// unchecked.
        /// </summary>
        public BerhobeneBefundeU9UC()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Because bindingSource1 was created with components as its container, disposing
            // components releases it too, before the base control disposes its children.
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
            this._chU9BodyUebergewicht = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU9BodyUntergewicht = new System.Windows.Forms.CheckBox();
            this._chU9BodyHochwuchs = new System.Windows.Forms.CheckBox();
            this._chU9BodyMinderwuchs = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyUebergewicht
            // 
            this._chU9BodyUebergewicht.AutoSize = true;
            this._chU9BodyUebergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyUebergewicht", true));
            this._chU9BodyUebergewicht.Location = new System.Drawing.Point(0, 17);
            this._chU9BodyUebergewicht.Name = "_chU9BodyUebergewicht";
            this._chU9BodyUebergewicht.Size = new System.Drawing.Size(86, 17);
            this._chU9BodyUebergewicht.TabIndex = 1;
            this._chU9BodyUebergewicht.Text = "Übergewicht";
            this._chU9BodyUebergewicht.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // _chU9BodyUntergewicht
            // 
            this._chU9BodyUntergewicht.AutoSize = true;
            this._chU9BodyUntergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyUntergewicht", true));
            this._chU9BodyUntergewicht.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyUntergewicht.Name = "_chU9BodyUntergewicht";
            this._chU9BodyUntergewicht.Size = new System.Drawing.Size(89, 17);
            this._chU9BodyUntergewicht.TabIndex = 0;
            this._chU9BodyUntergewicht.Text = "Untergewicht";
            this._chU9BodyUntergewicht.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyHochwuchs
            // 
            this._chU9BodyHochwuchs.AutoSize = true;
            this._chU9BodyHochwuchs.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyHochwuchs", true));
            this._chU9BodyHochwuchs.Location = new System.Drawing.Point(0, 51);
            this._chU9BodyHochwuchs.Name = "_chU9BodyHochwuchs";
            this._chU9BodyHochwuchs.Size = new System.Drawing.Size(83, 17);
            this._chU9BodyHochwuchs.TabIndex = 3;
            this._chU9BodyHochwuchs.Text = "Hochwuchs";
            this._chU9BodyHochwuchs.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyMinderwuchs
            // 
            this._chU9BodyMinderwuchs.AutoSize = true;
            this._chU9BodyMinderwuchs.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyMinderwuchs", true));
            this._chU9BodyMinderwuchs.Location = new System.Drawing.Point(0, 34);
            this._chU9BodyMinderwuchs.Name = "_chU9BodyMinderwuchs";
            this._chU9BodyMinderwuchs.Size = new System.Drawing.Size(89, 17);
            this._chU9BodyMinderwuchs.TabIndex = 2;
            this._chU9BodyMinderwuchs.Text = "Minderwuchs";
            this._chU9BodyMinderwuchs.UseVisualStyleBackColor = true;
            // 
            // BerhobeneBefundeU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyHochwuchs);
            this.Controls.Add(this._chU9BodyMinderwuchs);
            this.Controls.Add(this._chU9BodyUebergewicht);
            this.Controls.Add(this._chU9BodyUntergewicht);
            this.Name = "BerhobeneBefundeU9UC";
            this.Size = new System.Drawing.Size(210, 70);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The boxes are stacked at y = 0, 17, 34 and 51 as Untergewicht, Übergewicht, Minderwuchs
        /// and Hochwuchs, with TabIndex 0 to 3 in the same order. The last box ends at 51 + 17 =
        /// 68, inside the 70-pixel control. The fields are declared in a different order, which has
        /// no effect on the layout.
        /// </summary>
        private System.Windows.Forms.CheckBox _chU9BodyUebergewicht;
        private System.Windows.Forms.CheckBox _chU9BodyUntergewicht;
        private System.Windows.Forms.CheckBox _chU9BodyHochwuchs;
        private System.Windows.Forms.CheckBox _chU9BodyMinderwuchs;
        /// <summary>
        /// Only a type until a U9BO instance is assigned; with no record the bindings have nothing
        /// to read.
        /// </summary>
        internal System.Windows.Forms.BindingSource bindingSource1;

    }
}
