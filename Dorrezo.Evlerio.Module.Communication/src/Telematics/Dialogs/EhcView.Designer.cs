namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
    partial class EhcView
    {
        /// <summary> 
        /// Set La variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar todos Los recursos que se están utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EhcView));
            this._panelContractData = new System.Windows.Forms.Panel();
            this._panelEPrescription = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _panelContractData
            // 
            resources.ApplyResources(this._panelContractData, "_panelContractData");
            this._panelContractData.Name = "_panelContractData";
            // 
            // _panelEPrescription
            // 
            resources.ApplyResources(this._panelEPrescription, "_panelEPrescription");
            this._panelEPrescription.Name = "_panelEPrescription";
            // 
            // EhcView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._panelEPrescription);
            this.Controls.Add(this._panelContractData);
            this.Name = "EhcView";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel _panelContractData;
        private System.Windows.Forms.Panel _panelEPrescription;
    }
}
