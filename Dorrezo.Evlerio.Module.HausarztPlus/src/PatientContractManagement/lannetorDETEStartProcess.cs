/*
 * Asks the user to pick a reason from a fixed list before a process starts, and exposes the chosen
 * text. The first list entry stands for "no choice". The constructor selects it,
 * PhysicianAlternation returns an empty string for it, and accepting with it asks for a yes/no
 * confirmation before the dialog closes with OK.
 */
using System;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
   /// <summary>
   /// Dialog für die Auswahl eines Arztwechselgrunds vor dem Start des DETE-Prozesses
   /// </summary>
   public class lannetorDETEStartProcess : System.Windows.Forms.Form
   {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Panel panel2;
      private Infragistics.Win.Misc.UltraButton _ubCancel;
      private Infragistics.Win.Misc.UltraButton _ubAccept;
      private System.Windows.Forms.Label lblInfo1;
      private System.Windows.Forms.ComboBox cmbPhysicianAlternation;

      public lannetorDETEStartProcess()
      {
         this.InitializeComponent();
         // The items are added in InitializeComponent, so index 0, the no-choice entry, can only
         // be selected after that call.
         this.cmbPhysicianAlternation.SelectedIndex = 0;
      }

      #region Properties
      /// <summary>
      /// Ausgewählter Arztgrund
      /// </summary>
      public string PhysicianAlternation
      {
         get
         {
            string retVal = string.Empty;
            // Index 0, the no-choice entry, and index -1 both yield an empty string; only real
            // reasons return their text.
            if (this.cmbPhysicianAlternation.SelectedIndex > 0)
            {
               retVal = this.cmbPhysicianAlternation.SelectedItem.ToString();
            }
            return retVal;
         }
      }
      #endregion

      #region Eventhandler
      /// <summary>
      /// The button also carries DialogResult Cancel and is the form's CancelButton, so pressing
      /// Escape ends here too.
      /// </summary>
      private void _ubCancel_Click(object sender, EventArgs e)
      {
         this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.Close();
      }

      private void _ubAccept_Click(object sender, EventArgs e)
      {
         if (this.cmbPhysicianAlternation.SelectedIndex > 0)
         {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
         }
         else
         {
            // Answering No sets no DialogResult, so the form stays open for another choice.
            var ret = Dorrezo.Evlerio.Client.UI.MessageDialog.YesNo(this,
            "Sind Sie sicher, dass sie keinen Arztwechselgrund auswählen wollen?.");
            if (ret == System.Windows.Forms.DialogResult.Yes)
            {
               this.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.Close();
            }
         }
      }

      #endregion

      protected override void Dispose(bool disposing)
      {
         if (disposing && this.components != null)
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.panel1 = new System.Windows.Forms.Panel();
         this.cmbPhysicianAlternation = new System.Windows.Forms.ComboBox();
         this.lblInfo1 = new System.Windows.Forms.Label();
         this.panel2 = new System.Windows.Forms.Panel();
         this._ubCancel = new Infragistics.Win.Misc.UltraButton();
         this._ubAccept = new Infragistics.Win.Misc.UltraButton();
         this.tableLayoutPanel1.SuspendLayout();
         this.panel1.SuspendLayout();
         this.panel2.SuspendLayout();
         this.SuspendLayout();
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.ColumnCount = 1;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 2;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
         this.tableLayoutPanel1.Size = new System.Drawing.Size(418, 103);
         this.tableLayoutPanel1.TabIndex = 0;
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.cmbPhysicianAlternation);
         this.panel1.Controls.Add(this.lblInfo1);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel1.Location = new System.Drawing.Point(3, 3);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(412, 62);
         this.panel1.TabIndex = 1;
         // 
         // cmbPhysicianAlternation
         // 
         this.cmbPhysicianAlternation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.cmbPhysicianAlternation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbPhysicianAlternation.FormattingEnabled = true;
         this.cmbPhysicianAlternation.Items.AddRange(new object[] {
            "<Keine Auswahl>",
            "Wohnortwechsel des Versicherten",
            "Gestörtes Vertrauensverhältnis",
            "Praxisaufgabe/-schließung/Wegzug des Betreuarztes",
            "Arztwechsel innerhalb BAG/MVZ",
            "Ende der Bindefrist von 12 Monaten",
            "HZV-Teilnahmeende des bisherigen Betreuarztes"});
         this.cmbPhysicianAlternation.Location = new System.Drawing.Point(12, 30);
         this.cmbPhysicianAlternation.Name = "cmbPhysicianAlternation";
         this.cmbPhysicianAlternation.Size = new System.Drawing.Size(391, 21);
         this.cmbPhysicianAlternation.TabIndex = 2;
         // 
         // lblInfo1
         // 
         this.lblInfo1.Location = new System.Drawing.Point(6, 6);
         this.lblInfo1.Name = "lblInfo1";
         this.lblInfo1.Size = new System.Drawing.Size(281, 20);
         this.lblInfo1.TabIndex = 1;
         this.lblInfo1.Text = "Bitte wählen Sie einen Arztwechselgrund aus";
         // 
         // panel2
         // 
         this.panel2.Controls.Add(this._ubCancel);
         this.panel2.Controls.Add(this._ubAccept);
         this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel2.Location = new System.Drawing.Point(3, 71);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(412, 29);
         this.panel2.TabIndex = 0;
         // 
         // _ubCancel
         // 
         this._ubCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this._ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this._ubCancel.Location = new System.Drawing.Point(328, 4);
         this._ubCancel.Name = "_ubCancel";
         this._ubCancel.Size = new System.Drawing.Size(75, 22);
         this._ubCancel.TabIndex = 1;
         this._ubCancel.Text = "Abbrechen";
         this._ubCancel.Click += new System.EventHandler(this._ubCancel_Click);
         // 
         // _ubAccept
         // 
         this._ubAccept.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this._ubAccept.AutoSize = true;
         this._ubAccept.Location = new System.Drawing.Point(229, 4);
         this._ubAccept.Name = "_ubAccept";
         this._ubAccept.Size = new System.Drawing.Size(93, 24);
         this._ubAccept.TabIndex = 0;
         this._ubAccept.Text = "Prozess starten";
         this._ubAccept.Click += new System.EventHandler(this._ubAccept_Click);
         // 
         // lannetorDETEStartProcess
         // 
         this.AcceptButton = this._ubAccept;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this._ubCancel;
         this.ClientSize = new System.Drawing.Size(418, 103);
         this.Controls.Add(this.tableLayoutPanel1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "lannetorDETEStartProcess";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "DETE Prozess starten";
         this.tableLayoutPanel1.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         this.panel2.ResumeLayout(false);
         this.panel2.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}
