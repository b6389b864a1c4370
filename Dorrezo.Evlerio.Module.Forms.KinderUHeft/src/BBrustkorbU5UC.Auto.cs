/*
 * Creates two checkboxes, Fehlhaltung above Deformierung, each binding its CheckState through
 * bindingSource1 to a property of U5BO. The source gets the U5BO type rather than a record. It
 * belongs to the components container, so Dispose releases it together with the container.
 */
#pragma warning disable 1591

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI {
    
    partial class BBrustkorbU5UC {
        
        /// <summary>
        /// IContainer für Komponenten; wird für das automatische Aufräumen, d. h. für die Garbage Collection verwendet.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Checkbox: Fehlhaltung.
        /// </summary>
        private global::System.Windows.Forms.CheckBox _chU5BodyFehlhaltung;
        
        /// <summary>
        /// Checkbox: Deformierung
        /// </summary>
        private global::System.Windows.Forms.CheckBox _chU5BodyDeformierung;
        
        internal global::System.Windows.Forms.BindingSource bindingSource1;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// BeginInit and SuspendLayout defer binding and layout work until all settings are in
        /// place.
        /// </summary>
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            this._chU5BodyDeformierung = new global::System.Windows.Forms.CheckBox();
            this.bindingSource1 = new global::System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyFehlhaltung = new global::System.Windows.Forms.CheckBox();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyDeformierung
            // 
            this._chU5BodyDeformierung.AutoSize = true;
            this._chU5BodyDeformierung.DataBindings.Add(new global::System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyDeformierung", true));
            this._chU5BodyDeformierung.Location = new global::System.Drawing.Point(0, 17);
            this._chU5BodyDeformierung.Name = "_chU5BodyDeformierung";
            this._chU5BodyDeformierung.Size = new global::System.Drawing.Size(89, 17);
            this._chU5BodyDeformierung.TabIndex = 1;
            this._chU5BodyDeformierung.Text = "Deformierung";
            this._chU5BodyDeformierung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(global::Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // _chU5BodyFehlhaltung
            // 
            this._chU5BodyFehlhaltung.AutoSize = true;
            this._chU5BodyFehlhaltung.DataBindings.Add(new global::System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyFehlhaltung", true));
            this._chU5BodyFehlhaltung.Location = new global::System.Drawing.Point(0, 0);
            this._chU5BodyFehlhaltung.Name = "_chU5BodyFehlhaltung";
            this._chU5BodyFehlhaltung.Size = new global::System.Drawing.Size(81, 17);
            this._chU5BodyFehlhaltung.TabIndex = 0;
            this._chU5BodyFehlhaltung.Text = "Fehlhaltung";
            this._chU5BodyFehlhaltung.UseVisualStyleBackColor = true;
            // 
            // BBrustkorbU5UC
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyDeformierung);
            this.Controls.Add(this._chU5BodyFehlhaltung);
            this.Name = "BBrustkorbU5UC";
            this.Size = new global::System.Drawing.Size(210, 34);
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

#pragma warning restore 1591
