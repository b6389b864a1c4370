using System.ComponentModel;
using System.Windows.Forms;
namespace Dorrezo.Evlerio.Module.Medication.Search
{
    partial class SearchFilterEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel pnlSpecialFiters;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbZulNrAll;
        private System.Windows.Forms.RadioButton rbNoZulNr;
        private System.Windows.Forms.RadioButton rbHasZulNr;
        private System.Windows.Forms.Panel pnlNutzenbewertungen;
        private System.Windows.Forms.RadioButton rbNBAll;
        private System.Windows.Forms.RadioButton rbNoNB;
        private System.Windows.Forms.RadioButton rbHasNB;
        private System.Windows.Forms.Label lblFilterZulassungsnummer;
        private System.Windows.Forms.Label lblFilterNutzenbewertungen;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.FlowLayoutPanel panelContent;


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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchFilterEditControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rbHasZulNr = new System.Windows.Forms.RadioButton();
            this.rbNBAll = new System.Windows.Forms.RadioButton();
            this.rbNoNB = new System.Windows.Forms.RadioButton();
            this.rbHasNB = new System.Windows.Forms.RadioButton();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.pnlSpecialFiters = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbZulNrAll = new System.Windows.Forms.RadioButton();
            this.rbNoZulNr = new System.Windows.Forms.RadioButton();
            this.pnlNutzenbewertungen = new System.Windows.Forms.Panel();
            this.lblFilterZulassungsnummer = new System.Windows.Forms.Label();
            this.lblFilterNutzenbewertungen = new System.Windows.Forms.Label();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.panelContent = new System.Windows.Forms.FlowLayoutPanel();
            this.panelButtons.SuspendLayout();
            this.pnlSpecialFiters.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlNutzenbewertungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbHasZulNr
            // 
            resources.ApplyResources(this.rbHasZulNr, "rbHasZulNr");
            this.rbHasZulNr.Name = "rbHasZulNr";
            this.rbHasZulNr.TabStop = true;
            this.toolTip1.SetToolTip(this.rbHasZulNr, resources.GetString("rbHasZulNr.ToolTip"));
            this.rbHasZulNr.UseVisualStyleBackColor = true;
            // 
            // rbNBAll
            // 
            resources.ApplyResources(this.rbNBAll, "rbNBAll");
            this.rbNBAll.Checked = true;
            this.rbNBAll.Name = "rbNBAll";
            this.rbNBAll.TabStop = true;
            this.toolTip1.SetToolTip(this.rbNBAll, resources.GetString("rbNBAll.ToolTip"));
            this.rbNBAll.UseVisualStyleBackColor = true;
            // 
            // rbNoNB
            // 
            resources.ApplyResources(this.rbNoNB, "rbNoNB");
            this.rbNoNB.Name = "rbNoNB";
            this.rbNoNB.TabStop = true;
            this.toolTip1.SetToolTip(this.rbNoNB, resources.GetString("rbNoNB.ToolTip"));
            this.rbNoNB.UseVisualStyleBackColor = true;
            // 
            // rbHasNB
            // 
            resources.ApplyResources(this.rbHasNB, "rbHasNB");
            this.rbHasNB.Name = "rbHasNB";
            this.rbHasNB.TabStop = true;
            this.toolTip1.SetToolTip(this.rbHasNB, resources.GetString("rbHasNB.ToolTip"));
            this.rbHasNB.UseVisualStyleBackColor = true;
            // 
            // panelButtons
            // 
            this.panelButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtons.Controls.Add(this.pnlSpecialFiters);
            this.panelButtons.Controls.Add(this.buttonRemove);
            this.panelButtons.Controls.Add(this.buttonAdd);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // pnlSpecialFiters
            // 
            this.pnlSpecialFiters.Controls.Add(this.panel1);
            this.pnlSpecialFiters.Controls.Add(this.pnlNutzenbewertungen);
            this.pnlSpecialFiters.Controls.Add(this.lblFilterZulassungsnummer);
            this.pnlSpecialFiters.Controls.Add(this.lblFilterNutzenbewertungen);
            resources.ApplyResources(this.pnlSpecialFiters, "pnlSpecialFiters");
            this.pnlSpecialFiters.Name = "pnlSpecialFiters";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbZulNrAll);
            this.panel1.Controls.Add(this.rbNoZulNr);
            this.panel1.Controls.Add(this.rbHasZulNr);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rbZulNrAll
            // 
            resources.ApplyResources(this.rbZulNrAll, "rbZulNrAll");
            this.rbZulNrAll.Checked = true;
            this.rbZulNrAll.Name = "rbZulNrAll";
            this.rbZulNrAll.TabStop = true;
            this.toolTip1.SetToolTip(this.rbZulNrAll, resources.GetString("rbZulNrAll.ToolTip"));
            this.rbZulNrAll.UseVisualStyleBackColor = true;
            // 
            // rbNoZulNr
            // 
            resources.ApplyResources(this.rbNoZulNr, "rbNoZulNr");
            this.rbNoZulNr.Name = "rbNoZulNr";
            this.rbNoZulNr.TabStop = true;
            this.toolTip1.SetToolTip(this.rbNoZulNr, resources.GetString("rbNoZulNr.ToolTip"));
            this.rbNoZulNr.UseVisualStyleBackColor = true;
            // 
            // pnlNutzenbewertungen
            // 
            this.pnlNutzenbewertungen.Controls.Add(this.rbNBAll);
            this.pnlNutzenbewertungen.Controls.Add(this.rbNoNB);
            this.pnlNutzenbewertungen.Controls.Add(this.rbHasNB);
            resources.ApplyResources(this.pnlNutzenbewertungen, "pnlNutzenbewertungen");
            this.pnlNutzenbewertungen.Name = "pnlNutzenbewertungen";
            // 
            // lblFilterZulassungsnummer
            // 
            resources.ApplyResources(this.lblFilterZulassungsnummer, "lblFilterZulassungsnummer");
            this.lblFilterZulassungsnummer.Name = "lblFilterZulassungsnummer";
            // 
            // lblFilterNutzenbewertungen
            // 
            resources.ApplyResources(this.lblFilterNutzenbewertungen, "lblFilterNutzenbewertungen");
            this.lblFilterNutzenbewertungen.Name = "lblFilterNutzenbewertungen";
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.BackgroundImage = global::Dorrezo.Evlerio.Module.Medication.SR.delete_16;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // panelContent
            // 
            resources.ApplyResources(this.panelContent, "panelContent");
            this.panelContent.Name = "panelContent";
            // 
            // SearchFilterEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelButtons);
            this.Name = "SearchFilterEditControl";
            this.panelButtons.ResumeLayout(false);
            this.pnlSpecialFiters.ResumeLayout(false);
            this.pnlSpecialFiters.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlNutzenbewertungen.ResumeLayout(false);
            this.pnlNutzenbewertungen.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
