using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Class to display the ICD-10 Coded Diagnoses of the patient on the documentation
    /// </summary>
	public class EmergencyDiagnosesViewer : UserControl
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmergencyDiagnosesViewer));
            this.lvSpecificDocuments = new Dorrezo.Evlerio.Module.Forms.WoundDocumentation.SortableListView();
            this.colHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.colHeaderDiagnoses = new System.Windows.Forms.ColumnHeader();
            this.colHeaderIcd = new System.Windows.Forms.ColumnHeader();
            this.colHeaderQi = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvSpecificDocuments
            // 
            this.lvSpecificDocuments.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lvSpecificDocuments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeaderDate,
            this.colHeaderDiagnoses,
            this.colHeaderIcd,
            this.colHeaderQi});
            resources.ApplyResources(this.lvSpecificDocuments, "lvSpecificDocuments");
            this.lvSpecificDocuments.FullRowSelect = true;
            this.lvSpecificDocuments.GridLines = true;
            this.lvSpecificDocuments.MultiSelect = false;
            this.lvSpecificDocuments.Name = "lvSpecificDocuments";
            this.lvSpecificDocuments.UseCompatibleStateImageBehavior = false;
            this.lvSpecificDocuments.View = System.Windows.Forms.View.Details;
            // 
            // colHeaderDate
            // 
            resources.ApplyResources(this.colHeaderDate, "colHeaderDate");
            // 
            // colHeaderDiagnoses
            // 
            resources.ApplyResources(this.colHeaderDiagnoses, "colHeaderDiagnoses");
            // 
            // colHeaderIcd
            // 
            resources.ApplyResources(this.colHeaderIcd, "colHeaderIcd");
            // 
            // colHeaderQi
            // 
            resources.ApplyResources(this.colHeaderQi, "colHeaderQi");
            // 
            // EmergencyDiagnosesViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvSpecificDocuments);
            this.Name = "EmergencyDiagnosesViewer";
            this.ResumeLayout(false);

		}
		#endregion

		private SortableListView lvSpecificDocuments;
		private System.Windows.Forms.ColumnHeader colHeaderDate;
		private System.Windows.Forms.ColumnHeader colHeaderDiagnoses;
		private System.Windows.Forms.ColumnHeader colHeaderIcd;
		private System.Windows.Forms.ColumnHeader colHeaderQi;

  

        #region Methods

		/// <summary>
		/// Lists the patient's emergency diagnoses.
		/// </summary>
		public EmergencyDiagnosesViewer(Patient patient)
		{
			InitializeComponent();
			LoadEmergencyDiagnoses(patient);
		}

		private void LoadEmergencyDiagnoses(Patient patient)
		{
			IDiagnosisService diagService = (IDiagnosisService) ServiceManager.GetService(typeof(IDiagnosisService)); 
			ICollection<FormDiagnosis> formDiagnoses = diagService.GetEmergencyFormDiagnoses(patient.PatientID, this);

			if(formDiagnoses.Count > 0)
			{
				foreach(FormDiagnosis formdiag in formDiagnoses)
				{
				    string[] item1 = { formdiag.Date.Value.ToShortDateString(), formdiag.DiagnosisText, formdiag.IcdCode, "Exp" };
					lvSpecificDocuments.Items.Add(new ListViewItem(item1));
				}
			}
      
        }



        #endregion
    }
}
