/*
 * Shows eight genital findings as check boxes bound through bindingSource1 to U9BO properties.
 * Hodenhochstand and Varikozele each control a pair of side boxes on their own row. Each main
 * box's CheckedChanged handler calls its EnableDisable method, and the constructor calls both
 * methods once so the starting state is right. The only state they share is the boxes' Checked and
 * Enabled values. Phimose and the box for the female genitalia have no rule attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Rows y = 0 and 17 hold a main box at x = 0, re. at x = 140 and li. at x = 180. Phimose sits
    /// at y = 34, and the two-line box at y = 53 with height 30 ends at 83, inside the 87-pixel
    /// control. Tab order runs main, re., li. for each row, then Phimose (6) and the female box
    /// (7).
    /// </summary>
    public class BGeschlechtsorganeU9UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BGeschlechtsorganeU9UC()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which creates the boxes. CheckedChanged fires only
            // on a change, so the starting state must be applied here. The boxes start unchecked,
            // so all four side boxes start disabled.
            this.EnableDisableVarikozele();
            // The two calls touch separate boxes, so their order does not matter.
            this.EnableDisableHodenhochstand();
        }

        /// <summary>
        /// Left and right can be ticked only while Hodenhochstand is ticked. Disabling does not
        /// clear them, so their bound values stay as they were.
        /// </summary>
        private void EnableDisableHodenhochstand()
        {
            // This tests Checked rather than CheckState, and Checked is true for Indeterminate
            // too, so a main box the binding sets to Indeterminate still enables its side boxes.
            if (_chU9BodyHodenhochstand.Checked == false)
            {
                this._chU9BodyHodenhochstandLinks.Enabled = false;
                this._chU9BodyHodenhochstandRechts.Enabled = false;
            }
            else
            {
                this._chU9BodyHodenhochstandLinks.Enabled = true;
                this._chU9BodyHodenhochstandRechts.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for the Varikozele side boxes.
        /// </summary>
        private void EnableDisableVarikozele()
        {
            if (_chU9BodyVarikozele.Checked == false)
            {
                this._chU9BodyVarikozeleLinks.Enabled = false;
                this._chU9BodyVarikozeleRechts.Enabled = false;
            }
            else
            {
                this._chU9BodyVarikozeleLinks.Enabled = true;
                this._chU9BodyVarikozeleRechts.Enabled = true;
            }
        }

        /// <summary>
        /// Also raised when the binding loads a record and changes Checked, so the side boxes
        /// follow the loaded data.
        /// </summary>
        private void _chU9BodyHodenhochstand_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is subscribed in InitializeComponent. Without that subscription, the
            // side boxes would keep the state the constructor gave them.
            this.EnableDisableHodenhochstand();
        }

        /// <summary>
        /// Ticking Varikozele enables re. and li. in the same row at once.
        /// </summary>
        private void _chU9BodyVarikozele_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableVarikozele();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this._chU9BodyHodenhochstandRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU9BodyHodenhochstandLinks = new System.Windows.Forms.CheckBox();
            this._chU9BodyVarikozele = new System.Windows.Forms.CheckBox();
            this._chU9BodyHodenhochstand = new System.Windows.Forms.CheckBox();
            this._chU9BodyAuffaelligkeitenWeiblichenGenitale = new System.Windows.Forms.CheckBox();
            this._chU9BodyPhimose = new System.Windows.Forms.CheckBox();
            this._chU9BodyVarikozeleRechts = new System.Windows.Forms.CheckBox();
            this._chU9BodyVarikozeleLinks = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyHodenhochstandRechts
            // 
            this._chU9BodyHodenhochstandRechts.AutoSize = true;
            this._chU9BodyHodenhochstandRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyHodenhochstandRechts", true));
            this._chU9BodyHodenhochstandRechts.Location = new System.Drawing.Point(140, 0);
            this._chU9BodyHodenhochstandRechts.Name = "_chU9BodyHodenhochstandRechts";
            this._chU9BodyHodenhochstandRechts.Size = new System.Drawing.Size(38, 17);
            this._chU9BodyHodenhochstandRechts.TabIndex = 1;
            this._chU9BodyHodenhochstandRechts.Text = "re.";
            this._chU9BodyHodenhochstandRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // _chU9BodyHodenhochstandLinks
            // 
            this._chU9BodyHodenhochstandLinks.AutoSize = true;
            this._chU9BodyHodenhochstandLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyHodenhochstandLinks", true));
            this._chU9BodyHodenhochstandLinks.Location = new System.Drawing.Point(180, 0);
            this._chU9BodyHodenhochstandLinks.Name = "_chU9BodyHodenhochstandLinks";
            this._chU9BodyHodenhochstandLinks.Size = new System.Drawing.Size(33, 17);
            this._chU9BodyHodenhochstandLinks.TabIndex = 2;
            this._chU9BodyHodenhochstandLinks.Text = "li.";
            this._chU9BodyHodenhochstandLinks.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyVarikozele
            // 
            this._chU9BodyVarikozele.AutoSize = true;
            this._chU9BodyVarikozele.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyVarikozele", true));
            this._chU9BodyVarikozele.Location = new System.Drawing.Point(0, 17);
            this._chU9BodyVarikozele.Name = "_chU9BodyVarikozele";
            this._chU9BodyVarikozele.Size = new System.Drawing.Size(75, 17);
            this._chU9BodyVarikozele.TabIndex = 3;
            this._chU9BodyVarikozele.Text = "Varikozele";
            this._chU9BodyVarikozele.UseVisualStyleBackColor = true;
            this._chU9BodyVarikozele.CheckedChanged += new System.EventHandler(this._chU9BodyVarikozele_CheckedChanged);
            // 
            // _chU9BodyHodenhochstand
            // 
            this._chU9BodyHodenhochstand.AutoSize = true;
            this._chU9BodyHodenhochstand.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyHodenhochstand", true));
            this._chU9BodyHodenhochstand.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyHodenhochstand.Name = "_chU9BodyHodenhochstand";
            this._chU9BodyHodenhochstand.Size = new System.Drawing.Size(108, 17);
            this._chU9BodyHodenhochstand.TabIndex = 0;
            this._chU9BodyHodenhochstand.Text = "Hodenhochstand";
            this._chU9BodyHodenhochstand.UseVisualStyleBackColor = true;
            this._chU9BodyHodenhochstand.CheckedChanged += new System.EventHandler(this._chU9BodyHodenhochstand_CheckedChanged);
            // 
            // _chU9BodyAuffaelligkeitenWeiblichenGenitale
            // 
            this._chU9BodyAuffaelligkeitenWeiblichenGenitale.AutoSize = true;
            this._chU9BodyAuffaelligkeitenWeiblichenGenitale.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyAuffaelligkeitenWeiblichenGenitale", true));
            this._chU9BodyAuffaelligkeitenWeiblichenGenitale.Location = new System.Drawing.Point(0, 53);
            this._chU9BodyAuffaelligkeitenWeiblichenGenitale.Name = "_chU9BodyAuffaelligkeitenWeiblichenGenitale";
            this._chU9BodyAuffaelligkeitenWeiblichenGenitale.Size = new System.Drawing.Size(154, 30);
            this._chU9BodyAuffaelligkeitenWeiblichenGenitale.TabIndex = 7;
            this._chU9BodyAuffaelligkeitenWeiblichenGenitale.Text = "Auffälligkeiten am äußeren \r\nweiblichen Genitale";
            this._chU9BodyAuffaelligkeitenWeiblichenGenitale.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyPhimose
            // 
            this._chU9BodyPhimose.AutoSize = true;
            this._chU9BodyPhimose.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyPhimose", true));
            this._chU9BodyPhimose.Location = new System.Drawing.Point(0, 34);
            this._chU9BodyPhimose.Name = "_chU9BodyPhimose";
            this._chU9BodyPhimose.Size = new System.Drawing.Size(66, 17);
            this._chU9BodyPhimose.TabIndex = 6;
            this._chU9BodyPhimose.Text = "Phimose";
            this._chU9BodyPhimose.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyVarikozeleRechts
            // 
            this._chU9BodyVarikozeleRechts.AutoSize = true;
            this._chU9BodyVarikozeleRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyVarikozeleRechts", true));
            this._chU9BodyVarikozeleRechts.Location = new System.Drawing.Point(140, 17);
            this._chU9BodyVarikozeleRechts.Name = "_chU9BodyVarikozeleRechts";
            this._chU9BodyVarikozeleRechts.Size = new System.Drawing.Size(38, 17);
            this._chU9BodyVarikozeleRechts.TabIndex = 4;
            this._chU9BodyVarikozeleRechts.Text = "re.";
            this._chU9BodyVarikozeleRechts.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyVarikozeleLinks
            // 
            this._chU9BodyVarikozeleLinks.AutoSize = true;
            this._chU9BodyVarikozeleLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyVarikozeleLinks", true));
            this._chU9BodyVarikozeleLinks.Location = new System.Drawing.Point(180, 17);
            this._chU9BodyVarikozeleLinks.Name = "_chU9BodyVarikozeleLinks";
            this._chU9BodyVarikozeleLinks.Size = new System.Drawing.Size(33, 17);
            this._chU9BodyVarikozeleLinks.TabIndex = 5;
            this._chU9BodyVarikozeleLinks.Text = "li.";
            this._chU9BodyVarikozeleLinks.UseVisualStyleBackColor = true;
            // 
            // BGeschlechtsorganeU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyVarikozeleRechts);
            this.Controls.Add(this._chU9BodyVarikozeleLinks);
            this.Controls.Add(this._chU9BodyAuffaelligkeitenWeiblichenGenitale);
            this.Controls.Add(this._chU9BodyPhimose);
            this.Controls.Add(this._chU9BodyHodenhochstandRechts);
            this.Controls.Add(this._chU9BodyHodenhochstandLinks);
            this.Controls.Add(this._chU9BodyVarikozele);
            this.Controls.Add(this._chU9BodyHodenhochstand);
            this.Name = "BGeschlechtsorganeU9UC";
            this.Size = new System.Drawing.Size(210, 87);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Only the Hodenhochstand and Varikozele boxes have event handlers. The other six are
        /// plain bound boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox _chU9BodyHodenhochstandRechts;
        private System.Windows.Forms.CheckBox _chU9BodyHodenhochstandLinks;
        private System.Windows.Forms.CheckBox _chU9BodyVarikozele;
        private System.Windows.Forms.CheckBox _chU9BodyHodenhochstand;
        private System.Windows.Forms.CheckBox _chU9BodyAuffaelligkeitenWeiblichenGenitale;
        private System.Windows.Forms.CheckBox _chU9BodyPhimose;
        private System.Windows.Forms.CheckBox _chU9BodyVarikozeleRechts;
        private System.Windows.Forms.CheckBox _chU9BodyVarikozeleLinks;
        internal System.Windows.Forms.BindingSource bindingSource1;


    }
}
