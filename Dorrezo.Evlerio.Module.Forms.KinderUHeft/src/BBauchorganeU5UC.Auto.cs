/*
 * Builds the abdominal-organ panel from six checkboxes. Each checkbox binds its CheckState through
 * bindingSource1 to a property of U5BO. The source is given the U5BO type rather than a record, so
 * the bindings resolve before any data is attached. Hernie and its right and left boxes share the
 * top row at x 0, 140 and 180. The other three boxes stack 17 pixels apart below that row.
 */
#pragma warning disable 1591

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI {
    
    partial class BBauchorganeU5UC {
        
        /// <summary>
        /// IContainer für Komponenten; wird für das automatische Aufräumen, d. h. für die Garbage Collection verwendet.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Checkbox: Hernie.
        /// </summary>
        private global::System.Windows.Forms.CheckBox _chU5BodyHernie;
        
        /// <summary>
        /// Checkbox: Hernie rechts.
        /// </summary>
        private global::System.Windows.Forms.CheckBox _chU5BodyHernieRechts;
        
        /// <summary>
        /// Checkbox: Hernie links.
        /// </summary>
        private global::System.Windows.Forms.CheckBox _chU5BodyHernieLinks;
        
        /// <summary>
        /// Checkbox: Leber.
        /// </summary>
        private global::System.Windows.Forms.CheckBox _chU5BodyLebervergroesserung;
        
        /// <summary>
        /// Checkbox: Milz.
        /// </summary>
        private global::System.Windows.Forms.CheckBox _chU5BodyMilzvergroesserung;
        
        /// <summary>
        /// Checkbox: Andere path. auffällig.
        /// </summary>
        private global::System.Windows.Forms.CheckBox _chU5BodyAndererPathBefund;
        
        internal global::System.Windows.Forms.BindingSource bindingSource1;
        
        /// <summary>
        /// The components container owns bindingSource1, so disposing the container here also
        /// releases the binding source.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// BeginInit and SuspendLayout hold off binding and layout until every property is set. The
        /// Hernie CheckedChanged handler is the only event wired here.
        /// </summary>
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            this._chU5BodyHernieRechts = new global::System.Windows.Forms.CheckBox();
            this.bindingSource1 = new global::System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyHernieLinks = new global::System.Windows.Forms.CheckBox();
            this._chU5BodyAndererPathBefund = new global::System.Windows.Forms.CheckBox();
            this._chU5BodyMilzvergroesserung = new global::System.Windows.Forms.CheckBox();
            this._chU5BodyLebervergroesserung = new global::System.Windows.Forms.CheckBox();
            this._chU5BodyHernie = new global::System.Windows.Forms.CheckBox();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyHernieRechts
            // 
            this._chU5BodyHernieRechts.AutoSize = true;
            this._chU5BodyHernieRechts.DataBindings.Add(new global::System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHernieRechts", true));
            this._chU5BodyHernieRechts.Location = new global::System.Drawing.Point(140, 0);
            this._chU5BodyHernieRechts.Name = "_chU5BodyHernieRechts";
            this._chU5BodyHernieRechts.Size = new global::System.Drawing.Size(38, 17);
            this._chU5BodyHernieRechts.TabIndex = 1;
            this._chU5BodyHernieRechts.Text = "re.";
            this._chU5BodyHernieRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(global::Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // _chU5BodyHernieLinks
            // 
            this._chU5BodyHernieLinks.AutoSize = true;
            this._chU5BodyHernieLinks.DataBindings.Add(new global::System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHernieLinks", true));
            this._chU5BodyHernieLinks.Location = new global::System.Drawing.Point(180, 0);
            this._chU5BodyHernieLinks.Name = "_chU5BodyHernieLinks";
            this._chU5BodyHernieLinks.Size = new global::System.Drawing.Size(33, 17);
            this._chU5BodyHernieLinks.TabIndex = 2;
            this._chU5BodyHernieLinks.Text = "li.";
            this._chU5BodyHernieLinks.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyAndererPathBefund
            // 
            this._chU5BodyAndererPathBefund.AutoSize = true;
            this._chU5BodyAndererPathBefund.DataBindings.Add(new global::System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyAndererPathBefund", true));
            this._chU5BodyAndererPathBefund.Location = new global::System.Drawing.Point(0, 51);
            this._chU5BodyAndererPathBefund.Name = "_chU5BodyAndererPathBefund";
            this._chU5BodyAndererPathBefund.Size = new global::System.Drawing.Size(126, 17);
            this._chU5BodyAndererPathBefund.TabIndex = 5;
            this._chU5BodyAndererPathBefund.Text = "anderer path. Befund";
            this._chU5BodyAndererPathBefund.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyMilzvergroesserung
            // 
            this._chU5BodyMilzvergroesserung.AutoSize = true;
            this._chU5BodyMilzvergroesserung.DataBindings.Add(new global::System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyMilzvergroesserung", true));
            this._chU5BodyMilzvergroesserung.Location = new global::System.Drawing.Point(0, 34);
            this._chU5BodyMilzvergroesserung.Name = "_chU5BodyMilzvergroesserung";
            this._chU5BodyMilzvergroesserung.Size = new global::System.Drawing.Size(107, 17);
            this._chU5BodyMilzvergroesserung.TabIndex = 4;
            this._chU5BodyMilzvergroesserung.Text = "Milzvergrößerung";
            this._chU5BodyMilzvergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyLebervergroesserung
            // 
            this._chU5BodyLebervergroesserung.AutoSize = true;
            this._chU5BodyLebervergroesserung.DataBindings.Add(new global::System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyLebervergroesserung", true));
            this._chU5BodyLebervergroesserung.Location = new global::System.Drawing.Point(0, 17);
            this._chU5BodyLebervergroesserung.Name = "_chU5BodyLebervergroesserung";
            this._chU5BodyLebervergroesserung.Size = new global::System.Drawing.Size(116, 17);
            this._chU5BodyLebervergroesserung.TabIndex = 3;
            this._chU5BodyLebervergroesserung.Text = "Lebervergrößerung";
            this._chU5BodyLebervergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyHernie
            // 
            this._chU5BodyHernie.AutoSize = true;
            this._chU5BodyHernie.DataBindings.Add(new global::System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHernie", true));
            this._chU5BodyHernie.Location = new global::System.Drawing.Point(0, 0);
            this._chU5BodyHernie.Name = "_chU5BodyHernie";
            this._chU5BodyHernie.Size = new global::System.Drawing.Size(57, 17);
            this._chU5BodyHernie.TabIndex = 0;
            this._chU5BodyHernie.Text = "Hernie";
            this._chU5BodyHernie.UseVisualStyleBackColor = true;
            this._chU5BodyHernie.CheckedChanged += new global::System.EventHandler(this._chU5BodyHernie_CheckedChanged);
            // 
            // BBauchorganeU5UC
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyHernieRechts);
            this.Controls.Add(this._chU5BodyHernieLinks);
            this.Controls.Add(this._chU5BodyAndererPathBefund);
            this.Controls.Add(this._chU5BodyMilzvergroesserung);
            this.Controls.Add(this._chU5BodyLebervergroesserung);
            this.Controls.Add(this._chU5BodyHernie);
            this.Name = "BBauchorganeU5UC";
            this.Size = new global::System.Drawing.Size(210, 68);
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

#pragma warning restore 1591
