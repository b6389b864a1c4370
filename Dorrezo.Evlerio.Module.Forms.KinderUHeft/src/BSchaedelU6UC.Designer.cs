using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Summary description for BSchaedelU6UC.
    /// </summary>
    public partial class BSchaedelU6UC
    {
        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU6BodyAuffaelligeKopfform = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU6BodyAuffaelligeKopfumfang = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU6BodyAuffaelligeKopfform
            // 
            this._chU6BodyAuffaelligeKopfform.AutoSize = true;
            this._chU6BodyAuffaelligeKopfform.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyAuffaelligeKopfform", true));
            this._chU6BodyAuffaelligeKopfform.Location = new System.Drawing.Point(0, 17);
            this._chU6BodyAuffaelligeKopfform.Name = "_chU6BodyAuffaelligeKopfform";
            this._chU6BodyAuffaelligeKopfform.Size = new System.Drawing.Size(113, 17);
            this._chU6BodyAuffaelligeKopfform.TabIndex = 1;
            this._chU6BodyAuffaelligeKopfform.Text = "auffällige Kopfform";
            this._chU6BodyAuffaelligeKopfform.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // _chU6BodyAuffaelligeKopfumfang
            // 
            this._chU6BodyAuffaelligeKopfumfang.AutoSize = true;
            this._chU6BodyAuffaelligeKopfumfang.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyAuffaelligeKopfumfang", true));
            this._chU6BodyAuffaelligeKopfumfang.Location = new System.Drawing.Point(0, 0);
            this._chU6BodyAuffaelligeKopfumfang.Name = "_chU6BodyAuffaelligeKopfumfang";
            this._chU6BodyAuffaelligeKopfumfang.Size = new System.Drawing.Size(131, 17);
            this._chU6BodyAuffaelligeKopfumfang.TabIndex = 0;
            this._chU6BodyAuffaelligeKopfumfang.Text = "auffälliger Kopfumfang";
            this._chU6BodyAuffaelligeKopfumfang.UseVisualStyleBackColor = true;
            // 
            // BSchaedelU6UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU6BodyAuffaelligeKopfform);
            this.Controls.Add(this._chU6BodyAuffaelligeKopfumfang);
            this.Name = "BSchaedelU6UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Control Declarations

        internal System.Windows.Forms.BindingSource bindingSource1;
        private CheckBox _chU6BodyAuffaelligeKopfform;
        private CheckBox _chU6BodyAuffaelligeKopfumfang;

        #endregion
    }
}
