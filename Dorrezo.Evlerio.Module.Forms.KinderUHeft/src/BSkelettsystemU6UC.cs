/*
 * Shows one check box for signs of rickets, binding its CheckState to a U6BO property through
 * bindingSource1.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BSkelettsystemU6UC : Mutterpass.UI.ErrorProviderControl
    {
        private IContainer components;
        private CheckBox _chU6BodyRachitischeZeichen;
        internal BindingSource bindingSource1;

        public BSkelettsystemU6UC()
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

        /// <summary>
        /// BeginInit and EndInit bracket the setup so bindingSource1 finishes initializing only
        /// after its DataSource is set. SuspendLayout holds layout until the control is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU6BodyRachitischeZeichen = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU6BodyRachitischeZeichen
            // 
            this._chU6BodyRachitischeZeichen.AutoSize = true;
            this._chU6BodyRachitischeZeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyRachitischezeichen", true));
            this._chU6BodyRachitischeZeichen.Location = new System.Drawing.Point(0, 0);
            this._chU6BodyRachitischeZeichen.Name = "_chU6BodyRachitischeZeichen";
            this._chU6BodyRachitischeZeichen.Size = new System.Drawing.Size(124, 17);
            this._chU6BodyRachitischeZeichen.TabIndex = 0;
            this._chU6BodyRachitischeZeichen.Text = "Rachitische Zeichen";
            this._chU6BodyRachitischeZeichen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // BSkelettsystemU6UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU6BodyRachitischeZeichen);
            this.Name = "BSkelettsystemU6UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
