/*
 * Shows underweight and overweight check boxes, each binding its CheckState to a U6BO property
 * through bindingSource1. Nothing links the two boxes, so both can be ticked at once.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BErhobeneBefundeU6UC : Mutterpass.UI.ErrorProviderControl
    {
        private IContainer components;
        private CheckBox _chU6BodyUebergewicht;
        private CheckBox _chU6BodyUntergewicht;
        /// <summary>
        /// Internal, so code in this assembly can give it the U6BO object to edit; here its
        /// DataSource is set only to the type.
        /// </summary>
        internal BindingSource bindingSource1;

        public BErhobeneBefundeU6UC()
        {
            InitializeComponent();
        }

        #region Disposed-Methode

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU6BodyUebergewicht = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU6BodyUntergewicht = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU6BodyUebergewicht
            // 
            this._chU6BodyUebergewicht.AutoSize = true;
            this._chU6BodyUebergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyUebergewicht", true));
            this._chU6BodyUebergewicht.Location = new System.Drawing.Point(0, 17);
            this._chU6BodyUebergewicht.Name = "_chU6BodyUebergewicht";
            this._chU6BodyUebergewicht.Size = new System.Drawing.Size(86, 17);
            this._chU6BodyUebergewicht.TabIndex = 1;
            this._chU6BodyUebergewicht.Text = "Übergewicht";
            this._chU6BodyUebergewicht.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // _chU6BodyUntergewicht
            // 
            this._chU6BodyUntergewicht.AutoSize = true;
            this._chU6BodyUntergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyUntergewicht", true));
            this._chU6BodyUntergewicht.Location = new System.Drawing.Point(0, 0);
            this._chU6BodyUntergewicht.Name = "_chU6BodyUntergewicht";
            this._chU6BodyUntergewicht.Size = new System.Drawing.Size(89, 17);
            this._chU6BodyUntergewicht.TabIndex = 0;
            this._chU6BodyUntergewicht.Text = "Untergewicht";
            this._chU6BodyUntergewicht.UseVisualStyleBackColor = true;
            // 
            // BErhobeneBefundeU6UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU6BodyUebergewicht);
            this.Controls.Add(this._chU6BodyUntergewicht);
            this.Name = "BErhobeneBefundeU6UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
