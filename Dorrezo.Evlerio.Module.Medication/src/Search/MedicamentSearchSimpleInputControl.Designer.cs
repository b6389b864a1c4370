using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
	partial class MedicamentSearchSimpleInputControl
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region "Vom Komponenten-Designer generierter Code"

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchSimpleInputControl));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SearchMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolHausliste");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolPatientPackages");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolHausliste");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolPatientPackages");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbAerzteMuster = new System.Windows.Forms.CheckBox();
			this.cbWirkstoffMonosuche = new System.Windows.Forms.CheckBox();
			this.checkBoxShowRebates = new System.Windows.Forms.CheckBox();
			this.flowLayoutPanelSearchDomains = new System.Windows.Forms.FlowLayoutPanel();
			this.radioButtonMedicament = new System.Windows.Forms.RadioButton();
			this.radioButtonSupplier = new System.Windows.Forms.RadioButton();
			this.radioButtonAgent = new System.Windows.Forms.RadioButton();
			this.radioButtonPCN = new System.Windows.Forms.RadioButton();
			this.dropDownButtonSearch = new Infragistics.Win.Misc.UltraDropDownButton();
			this.ILMedicationSearch = new System.Windows.Forms.ImageList(this.components);
			this.comboBoxPackageSizes = new System.Windows.Forms.ComboBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.flowLayoutPanelSearchDomains.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxSimpleSearchInput
			// 
			resources.ApplyResources(this.textBoxSimpleSearchInput, "textBoxSimpleSearchInput");
			// 
			// buttonStartSimpleSearch
			// 
			resources.ApplyResources(this.buttonStartSimpleSearch, "buttonStartSimpleSearch");
			this.buttonStartSimpleSearch.Image = SR.Medikation_16;
			this.buttonStartSimpleSearch.Click += new System.EventHandler(this.ButtonStartSimpleSearch_Click);
			// 
			// ultraToolbarsManager
			// 
			appearance1.Image = "Medikation_16.png";
			this.ultraToolbarsManager.Appearance = appearance1;
			this.ultraToolbarsManager.ImageListLarge = this.ILMedicationSearch;
			this.ultraToolbarsManager.ImageListSmall = this.ILMedicationSearch;
			this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
			this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
			resources.ApplyResources(popupMenuTool2.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
			popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool4});
			popupMenuTool2.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
			buttonTool1.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
			buttonTool3.ForceApplyResources = "SharedPropsInternal";
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            buttonTool1,
            buttonTool3});
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.cbAerzteMuster);
			this.groupBox1.Controls.Add(this.cbWirkstoffMonosuche);
			this.groupBox1.Controls.Add(this.checkBoxShowRebates);
			this.groupBox1.Controls.Add(this.flowLayoutPanelSearchDomains);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// cbAerzteMuster
			// 
			resources.ApplyResources(this.cbAerzteMuster, "cbAerzteMuster");
			this.cbAerzteMuster.Name = "cbAerzteMuster";
			this.cbAerzteMuster.UseVisualStyleBackColor = true;
			// 
			// cbWirkstoffMonosuche
			// 
			resources.ApplyResources(this.cbWirkstoffMonosuche, "cbWirkstoffMonosuche");
			this.cbWirkstoffMonosuche.Name = "cbWirkstoffMonosuche";
			this.cbWirkstoffMonosuche.UseVisualStyleBackColor = true;
			this.cbWirkstoffMonosuche.CheckedChanged += new System.EventHandler(this.cbWirkstoffMonosuche_CheckedChanged);
			// 
			// checkBoxShowRebates
			// 
			resources.ApplyResources(this.checkBoxShowRebates, "checkBoxShowRebates");
			this.checkBoxShowRebates.Name = "checkBoxShowRebates";
			this.checkBoxShowRebates.UseVisualStyleBackColor = true;
			this.checkBoxShowRebates.CheckedChanged += new System.EventHandler(this.CheckBoxShowRebates_CheckedChanged);
			this.checkBoxShowRebates.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RadioButton_KeyDown);
			// 
			// flowLayoutPanelSearchDomains
			// 
			resources.ApplyResources(this.flowLayoutPanelSearchDomains, "flowLayoutPanelSearchDomains");
			this.flowLayoutPanelSearchDomains.Controls.Add(this.radioButtonMedicament);
			this.flowLayoutPanelSearchDomains.Controls.Add(this.radioButtonSupplier);
			this.flowLayoutPanelSearchDomains.Controls.Add(this.radioButtonAgent);
			this.flowLayoutPanelSearchDomains.Controls.Add(this.radioButtonPCN);
			this.flowLayoutPanelSearchDomains.Name = "flowLayoutPanelSearchDomains";
			// 
			// radioButtonMedicament
			// 
			resources.ApplyResources(this.radioButtonMedicament, "radioButtonMedicament");
			this.radioButtonMedicament.Name = "radioButtonMedicament";
			this.radioButtonMedicament.TabStop = true;
			this.radioButtonMedicament.UseVisualStyleBackColor = true;
			this.radioButtonMedicament.CheckedChanged += new System.EventHandler(this.RadioButtonSearchDomain_CheckedChanged);
			this.radioButtonMedicament.Checked = true;
			this.radioButtonMedicament.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RadioButton_KeyDown);
			// 
			// radioButtonSupplier
			// 
			resources.ApplyResources(this.radioButtonSupplier, "radioButtonSupplier");
			this.radioButtonSupplier.Name = "radioButtonSupplier";
			this.radioButtonSupplier.UseVisualStyleBackColor = true;
			this.radioButtonSupplier.CheckedChanged += new System.EventHandler(this.RadioButtonSearchDomain_CheckedChanged);
			this.radioButtonSupplier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RadioButton_KeyDown);
			// 
			// radioButtonAgent
			// 
			resources.ApplyResources(this.radioButtonAgent, "radioButtonAgent");
			this.radioButtonAgent.Name = "radioButtonAgent";
			this.radioButtonAgent.UseVisualStyleBackColor = true;
			this.radioButtonAgent.CheckedChanged += new System.EventHandler(this.RadioButtonSearchDomain_CheckedChanged);
			this.radioButtonAgent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RadioButton_KeyDown);
			// 
			// radioButtonPCN
			// 
			resources.ApplyResources(this.radioButtonPCN, "radioButtonPCN");
			this.radioButtonPCN.Name = "radioButtonPCN";
			this.radioButtonPCN.UseVisualStyleBackColor = true;
			this.radioButtonPCN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RadioButton_KeyDown);
			// 
			// dropDownButtonSearch
			// 
			resources.ApplyResources(this.dropDownButtonSearch, "dropDownButtonSearch");
			appearance2.Image = "Medikation_16.png";
			this.dropDownButtonSearch.Appearance = appearance2;
			this.dropDownButtonSearch.ImageList = this.ILMedicationSearch;
			this.dropDownButtonSearch.Name = "dropDownButtonSearch";
			this.dropDownButtonSearch.PopupItemKey = "SearchMenu";
			this.dropDownButtonSearch.PopupItemProvider = this.ultraToolbarsManager;
			this.dropDownButtonSearch.Click += new System.EventHandler(this.DropDownButtonSearch_Click);
			// 
			// ILMedicationSearch
			// 
			this.ILMedicationSearch.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILMedicationSearch.ImageStream")));
			this.ILMedicationSearch.TransparentColor = System.Drawing.Color.Transparent;
			this.ILMedicationSearch.Images.SetKeyName(0, "Medikation_16.png");
			this.ILMedicationSearch.Images.SetKeyName(1, "Pdf_16.png");
			// 
			// comboBoxPackageSizes
			// 
			resources.ApplyResources(this.comboBoxPackageSizes, "comboBoxPackageSizes");
			this.comboBoxPackageSizes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPackageSizes.FormattingEnabled = true;
			this.comboBoxPackageSizes.Name = "comboBoxPackageSizes";
			// 
			// checkBox1
			// 
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// MedicamentSearchSimpleInputControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.dropDownButtonSearch);
			this.Controls.Add(this.comboBoxPackageSizes);
			this.Controls.Add(this.groupBox1);
			this.Name = "MedicamentSearchSimpleInputControl";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.comboBoxPackageSizes, 0);
			this.Controls.SetChildIndex(this.dropDownButtonSearch, 0);
			this.Controls.SetChildIndex(this.buttonStartSimpleSearch, 0);
			this.Controls.SetChildIndex(this.textBoxSimpleSearchInput, 0);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.flowLayoutPanelSearchDomains.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
        private delegate string GetSelectedPackageSizeDelegate();
        private delegate void InitializePackageSizeSelectionDelegate(List<KeyValuePair<string, string>> allSizes, string defaultPackageSize);
        private delegate void InitializeRebatesCheckBoxDelegate(bool isChecked);
        private delegate void SetControlTextDelegate(Control control, string text);
        private delegate void SetListControlSelectedValueDelegate(ListControl lc, object value);
        private delegate void SetRadioButtonCheckedDelegate(RadioButton rb, bool isChecked);

        private ComboBox comboBoxPackageSizes;
        private Infragistics.Win.Misc.UltraDropDownButton dropDownButtonSearch;
        private CheckBox cbWirkstoffMonosuche;
        private CheckBox checkBox1;
        private CheckBox checkBoxShowRebates;
        private CheckBox cbAerzteMuster;
        private ImageList ILMedicationSearch = null;
	}
}
