using SR = Dorrezo.Evlerio.Module.UserManagement.SR;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
   partial class CostCenterAnnexListForCareProvider
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CostCenterAnnexListForCareProvider ) );
         this.panel1 = new System.Windows.Forms.Panel();
         this.lblNBS = new System.Windows.Forms.Label();
         this.dataGridCostCenterAnnex = new System.Windows.Forms.DataGridView();
         this.panel1.SuspendLayout();
         ( (System.ComponentModel.ISupportInitialize)( this.dataGridCostCenterAnnex ) ).BeginInit();
         this.SuspendLayout();
         // 
         // panel1
         // 
         this.panel1.Controls.Add( this.lblNBS );
         this.panel1.Controls.Add( this.dataGridCostCenterAnnex );
         resources.ApplyResources( this.panel1, "panel1" );
         this.panel1.Name = "panel1";
         // 
         // lblNBS
         // 
         resources.ApplyResources( this.lblNBS, "lblNBS" );
         this.lblNBS.Name = "lblNBS";
         // 
         // dataGridCostCenterAnnex
         // 
         this.dataGridCostCenterAnnex.AllowUserToAddRows = false;
         this.dataGridCostCenterAnnex.AllowUserToDeleteRows = false;
         this.dataGridCostCenterAnnex.AllowUserToResizeRows = false;
         resources.ApplyResources( this.dataGridCostCenterAnnex, "dataGridCostCenterAnnex" );
         this.dataGridCostCenterAnnex.BackgroundColor = System.Drawing.SystemColors.ControlLight;
         this.dataGridCostCenterAnnex.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dataGridCostCenterAnnex.Name = "dataGridCostCenterAnnex";
         this.dataGridCostCenterAnnex.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dataGridCostCenterAnnex_CellContentClick );
         this.dataGridCostCenterAnnex.CurrentCellDirtyStateChanged += new System.EventHandler( this.dataGridCostCenterAnnex_CurrentCellDirtyStateChanged );
         // 
         // $this
         // 
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this.panel1 );
         this.Name = "CostCenterAnnexListForCareProvider";
         this.panel1.ResumeLayout( false );
         this.panel1.PerformLayout();
         ( (System.ComponentModel.ISupportInitialize)( this.dataGridCostCenterAnnex ) ).EndInit();
         this.ResumeLayout( false );

      }

      #endregion

      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.DataGridView dataGridCostCenterAnnex;
      private System.Windows.Forms.Label lblNBS;
   }
}
