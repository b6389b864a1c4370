/*
 * Shows two check boxes for a limited-spine-mobility finding and a chest malformation finding,
 * each binding its CheckState to a U6BO property through bindingSource1. It has no logic beyond
 * layout and disposal.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BBrustkorbU6UC : Mutterpass.UI.ErrorProviderControl
    {
        private IContainer components;
        private CheckBox _chU6BodyFehlbildungFehlhaltungBrustkorb;
        private CheckBox _chU6BodyBeweglichkeitDerWirbelsaeule;
        internal BindingSource bindingSource1;

        public BBrustkorbU6UC()
        {
            InitializeComponent();
        }

        #region Disposed-Methode

        /// <summary>
        /// bindingSource1 was created inside components, so disposing the container also disposes
        /// it. The child controls are left to base.Dispose.
        /// </summary>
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
            this._chU6BodyFehlbildungFehlhaltungBrustkorb = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU6BodyBeweglichkeitDerWirbelsaeule = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU6BodyFehlbildungFehlhaltungBrustkorb
            // 
            this._chU6BodyFehlbildungFehlhaltungBrustkorb.AutoSize = true;
            this._chU6BodyFehlbildungFehlhaltungBrustkorb.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyFehlbildungFehlhaltungBrustkorb", true));
            this._chU6BodyFehlbildungFehlhaltungBrustkorb.Location = new System.Drawing.Point(0, 31);
            this._chU6BodyFehlbildungFehlhaltungBrustkorb.Name = "_chU6BodyFehlbildungFehlhaltungBrustkorb";
            this._chU6BodyFehlbildungFehlhaltungBrustkorb.Size = new System.Drawing.Size(162, 17);
            this._chU6BodyFehlbildungFehlhaltungBrustkorb.TabIndex = 1;
            this._chU6BodyFehlbildungFehlhaltungBrustkorb.Text = "Fehlbildung oder Fehlhaltung";
            this._chU6BodyFehlbildungFehlhaltungBrustkorb.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // _chU6BodyBeweglichkeitDerWirbelsaeule
            // 
            this._chU6BodyBeweglichkeitDerWirbelsaeule.AutoSize = true;
            this._chU6BodyBeweglichkeitDerWirbelsaeule.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyBeweglichkeitDerWirbelsaeule", true));
            this._chU6BodyBeweglichkeitDerWirbelsaeule.Location = new System.Drawing.Point(0, 0);
            this._chU6BodyBeweglichkeitDerWirbelsaeule.Name = "_chU6BodyBeweglichkeitDerWirbelsaeule";
            this._chU6BodyBeweglichkeitDerWirbelsaeule.Size = new System.Drawing.Size(171, 30);
            this._chU6BodyBeweglichkeitDerWirbelsaeule.TabIndex = 0;
            this._chU6BodyBeweglichkeitDerWirbelsaeule.Text = "eingeschränkte Beweglichkeit \r\nder Wirbelsäule";
            this._chU6BodyBeweglichkeitDerWirbelsaeule.UseVisualStyleBackColor = true;
            // 
            // BBrustkorbU6UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU6BodyFehlbildungFehlhaltungBrustkorb);
            this.Controls.Add(this._chU6BodyBeweglichkeitDerWirbelsaeule);
            this.Name = "BBrustkorbU6UC";
            this.Size = new System.Drawing.Size(210, 55);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
