/*
 * Holds a single checkbox, Rachitische Zeichen, bound through bindingSource1 to the matching U5BO
 * property. The control is sized 210 by 17 to fit that one row.
 */
#pragma warning disable 1591

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI {
    
    partial class BSkelettsystemU5UC {
        
        /// <summary>
        /// IContainer für Komponenten; wird für das automatische Aufräumen, d. h. für die Garbage Collection verwendet.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Checkbox: Rachitische Zeichen.
        /// </summary>
        private global::System.Windows.Forms.CheckBox _chU5BodyRachitischeZeichen;
        
        internal global::System.Windows.Forms.BindingSource bindingSource1;
        
        /// <summary>
        /// bindingSource1 is created inside components, so this call also disposes it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            this._chU5BodyRachitischeZeichen = new global::System.Windows.Forms.CheckBox();
            this.bindingSource1 = new global::System.Windows.Forms.BindingSource(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyRachitischeZeichen
            // 
            this._chU5BodyRachitischeZeichen.AutoSize = true;
            this._chU5BodyRachitischeZeichen.DataBindings.Add(new global::System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyRachitischeZeichen", true));
            this._chU5BodyRachitischeZeichen.Location = new global::System.Drawing.Point(0, 0);
            this._chU5BodyRachitischeZeichen.Name = "_chU5BodyRachitischeZeichen";
            this._chU5BodyRachitischeZeichen.Size = new global::System.Drawing.Size(124, 17);
            this._chU5BodyRachitischeZeichen.TabIndex = 0;
            this._chU5BodyRachitischeZeichen.Text = "Rachitische Zeichen";
            this._chU5BodyRachitischeZeichen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(global::Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // BSkelettsystemU5UC
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyRachitischeZeichen);
            this.Name = "BSkelettsystemU5UC";
            this.Size = new global::System.Drawing.Size(210, 17);
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

#pragma warning restore 1591
