/*
 * Lays out the weight findings as two checkboxes bound to U5BO. Untergewicht sits on top with tab
 * index 0, and Übergewicht sits below it at y 17. Both write their CheckState through
 * bindingSource1, which the components container owns and Dispose releases.
 */
#pragma warning disable 1591

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI {
    
    partial class BErhobeneBefundeU5UC {
        
        /// <summary>
        /// IContainer für Komponenten; wird für das automatische Aufräumen, d. h. für die Garbage Collection verwendet.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Checkbox: Übergewicht.
        /// </summary>
        private global::System.Windows.Forms.CheckBox _chU5BodyUebergewicht;
        
        /// <summary>
        /// Checkbox: Untergewicht
        /// </summary>
        private global::System.Windows.Forms.CheckBox _chU5BodyUntergewicht;
        
        internal global::System.Windows.Forms.BindingSource bindingSource1;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The controls are created before their settings, inside BeginInit/EndInit and
        /// SuspendLayout, so bindings and layout apply once.
        /// </summary>
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            this._chU5BodyUebergewicht = new global::System.Windows.Forms.CheckBox();
            this.bindingSource1 = new global::System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyUntergewicht = new global::System.Windows.Forms.CheckBox();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyUebergewicht
            // 
            this._chU5BodyUebergewicht.AutoSize = true;
            this._chU5BodyUebergewicht.DataBindings.Add(new global::System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyUebergewicht", true));
            this._chU5BodyUebergewicht.Location = new global::System.Drawing.Point(0, 17);
            this._chU5BodyUebergewicht.Name = "_chU5BodyUebergewicht";
            this._chU5BodyUebergewicht.Size = new global::System.Drawing.Size(86, 17);
            this._chU5BodyUebergewicht.TabIndex = 1;
            this._chU5BodyUebergewicht.Text = "Übergewicht";
            this._chU5BodyUebergewicht.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(global::Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // _chU5BodyUntergewicht
            // 
            this._chU5BodyUntergewicht.AutoSize = true;
            this._chU5BodyUntergewicht.DataBindings.Add(new global::System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyUntergewicht", true));
            this._chU5BodyUntergewicht.Location = new global::System.Drawing.Point(0, 0);
            this._chU5BodyUntergewicht.Name = "_chU5BodyUntergewicht";
            this._chU5BodyUntergewicht.Size = new global::System.Drawing.Size(89, 17);
            this._chU5BodyUntergewicht.TabIndex = 0;
            this._chU5BodyUntergewicht.Text = "Untergewicht";
            this._chU5BodyUntergewicht.UseVisualStyleBackColor = true;
            // 
            // BErhobeneBefundeU5UC
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyUebergewicht);
            this.Controls.Add(this._chU5BodyUntergewicht);
            this.Name = "BErhobeneBefundeU5UC";
            this.Size = new global::System.Drawing.Size(218, 34);
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

#pragma warning restore 1591
