using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Summary description for BOhrenU6UC.
    /// </summary>
    public partial class BOhrenU6UC
    {
        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU6BodyHoerreaktionFehltLinks = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU6BodyHoerreaktionFehltRechts = new System.Windows.Forms.CheckBox();
            this._chU6BodyHoerreaktionFehlt = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU6BodyHoerreaktionFehltLinks
            // 
            this._chU6BodyHoerreaktionFehltLinks.AutoSize = true;
            this._chU6BodyHoerreaktionFehltLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyHoerreaktionFehltLinks", true));
            this._chU6BodyHoerreaktionFehltLinks.Location = new System.Drawing.Point(180, 0);
            this._chU6BodyHoerreaktionFehltLinks.Name = "_chU6BodyHoerreaktionFehltLinks";
            this._chU6BodyHoerreaktionFehltLinks.Size = new System.Drawing.Size(33, 17);
            this._chU6BodyHoerreaktionFehltLinks.TabIndex = 2;
            this._chU6BodyHoerreaktionFehltLinks.Text = "li.";
            this._chU6BodyHoerreaktionFehltLinks.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // _chU6BodyHoerreaktionFehltRechts
            // 
            this._chU6BodyHoerreaktionFehltRechts.AutoSize = true;
            this._chU6BodyHoerreaktionFehltRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyHoerreaktionFehltRechts", true));
            this._chU6BodyHoerreaktionFehltRechts.Location = new System.Drawing.Point(140, 0);
            this._chU6BodyHoerreaktionFehltRechts.Name = "_chU6BodyHoerreaktionFehltRechts";
            this._chU6BodyHoerreaktionFehltRechts.Size = new System.Drawing.Size(38, 17);
            this._chU6BodyHoerreaktionFehltRechts.TabIndex = 1;
            this._chU6BodyHoerreaktionFehltRechts.Text = "re.";
            this._chU6BodyHoerreaktionFehltRechts.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyHoerreaktionFehlt
            // 
            this._chU6BodyHoerreaktionFehlt.AutoSize = true;
            this._chU6BodyHoerreaktionFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyHoerreaktionFehlt", true));
            this._chU6BodyHoerreaktionFehlt.Location = new System.Drawing.Point(0, 0);
            this._chU6BodyHoerreaktionFehlt.Name = "_chU6BodyHoerreaktionFehlt";
            this._chU6BodyHoerreaktionFehlt.Size = new System.Drawing.Size(104, 17);
            this._chU6BodyHoerreaktionFehlt.TabIndex = 0;
            this._chU6BodyHoerreaktionFehlt.Text = "Hörreaktion fehlt";
            this._chU6BodyHoerreaktionFehlt.UseVisualStyleBackColor = true;
            this._chU6BodyHoerreaktionFehlt.CheckedChanged += new System.EventHandler(this._chU6BodyHoerreaktionFehlt_CheckedChanged);
            // 
            // BOhrenU6UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU6BodyHoerreaktionFehltLinks);
            this.Controls.Add(this._chU6BodyHoerreaktionFehltRechts);
            this.Controls.Add(this._chU6BodyHoerreaktionFehlt);
            this.Name = "BOhrenU6UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Control Declarations

        internal System.Windows.Forms.BindingSource bindingSource1;
        private CheckBox _chU6BodyHoerreaktionFehltLinks;
        private CheckBox _chU6BodyHoerreaktionFehltRechts;
        private CheckBox _chU6BodyHoerreaktionFehlt;

        #endregion
    }
}
