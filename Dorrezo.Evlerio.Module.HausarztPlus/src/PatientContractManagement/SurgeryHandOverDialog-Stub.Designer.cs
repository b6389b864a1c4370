using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
   partial class SurgeryHandOverDialog
   {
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurgeryHandOverDialog));
         this.components = new System.ComponentModel.Container();
         this._bsCareProvider = new System.Windows.Forms.BindingSource(this.components);
         this.label1 = new System.Windows.Forms.Label();
         this.tbDoctor = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.dtpDate = new System.Windows.Forms.DateTimePicker();
         this.ContentPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._bsCareProvider)).BeginInit();
         this.SuspendLayout();
         // 
         // ContentPanel
         // 
         resources.ApplyResources(this.ContentPanel, "ContentPanel");
         this.ContentPanel.Controls.Add(this.dtpDate);
         this.ContentPanel.Controls.Add(this.label2);
         this.ContentPanel.Controls.Add(this.tbDoctor);
         this.ContentPanel.Controls.Add(this.label1);
         // 
         // BtnPanel
         // 
         resources.ApplyResources(this.BtnPanel, "BtnPanel");
         // 
         // CancelBtn
         // 
         resources.ApplyResources(this.CancelBtn, "CancelBtn");
         // 
         // OkBtn
         // 
         resources.ApplyResources(this.OkBtn, "OkBtn");
         // 
         // SurgeryHandOverDialog
         // 
         this._bsCareProvider.DataSource = typeof(CareProviderWrapper);

         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // tbDoctor
         // 
         resources.ApplyResources(this.tbDoctor, "tbDoctor");
         this.tbDoctor.Name = "tbDoctor";
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // dtpDate
         // 
         this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
         resources.ApplyResources(this.dtpDate, "dtpDate");
         this.dtpDate.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
         this.dtpDate.Name = "dtpDate";
         this.dtpDate.ShowUpDown = true;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "SurgeryHandOverDialog";
         this.ContentPanel.ResumeLayout(false);
         this.ContentPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this._bsCareProvider)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion
   }
}
