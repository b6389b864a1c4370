namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
   partial class DocumentTextControl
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
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.label7 = new System.Windows.Forms.Label();
         this.rtbFooter = new System.Windows.Forms.RichTextBox();
         this.label6 = new System.Windows.Forms.Label();
         this.rtbGreetings = new System.Windows.Forms.RichTextBox();
         this.label5 = new System.Windows.Forms.Label();
         this.rtbEndText = new System.Windows.Forms.RichTextBox();
         this.label4 = new System.Windows.Forms.Label();
         this.rtbStartText = new System.Windows.Forms.RichTextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.rtbSalutation = new System.Windows.Forms.RichTextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.rtbHeader = new System.Windows.Forms.RichTextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.cmbDocumentTypes = new System.Windows.Forms.ComboBox();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.label7);
         this.groupBox1.Controls.Add(this.rtbFooter);
         this.groupBox1.Controls.Add(this.label6);
         this.groupBox1.Controls.Add(this.rtbGreetings);
         this.groupBox1.Controls.Add(this.label5);
         this.groupBox1.Controls.Add(this.rtbEndText);
         this.groupBox1.Controls.Add(this.label4);
         this.groupBox1.Controls.Add(this.rtbStartText);
         this.groupBox1.Controls.Add(this.label3);
         this.groupBox1.Controls.Add(this.rtbSalutation);
         this.groupBox1.Controls.Add(this.label2);
         this.groupBox1.Controls.Add(this.rtbHeader);
         this.groupBox1.Controls.Add(this.label1);
         this.groupBox1.Controls.Add(this.cmbDocumentTypes);
         this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.groupBox1.Location = new System.Drawing.Point(0, 0);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(408, 403);
         this.groupBox1.TabIndex = 0;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Texte";
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(15, 339);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(46, 13);
         this.label7.TabIndex = 13;
         this.label7.Text = "Fußzeile";
         // 
         // rtbFooter
         // 
         this.rtbFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.rtbFooter.EnableAutoDragDrop = true;
         this.rtbFooter.Location = new System.Drawing.Point(135, 336);
         this.rtbFooter.Name = "rtbFooter";
         this.rtbFooter.Size = new System.Drawing.Size(266, 60);
         this.rtbFooter.TabIndex = 12;
         this.rtbFooter.Text = "";
         this.rtbFooter.TextChanged += new System.EventHandler(this.LocalControlChanged);
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(15, 308);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(58, 13);
         this.label6.TabIndex = 11;
         this.label6.Text = "Grußformel";
         // 
         // rtbGreetings
         // 
         this.rtbGreetings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.rtbGreetings.EnableAutoDragDrop = true;
         this.rtbGreetings.Location = new System.Drawing.Point(135, 305);
         this.rtbGreetings.Multiline = false;
         this.rtbGreetings.Name = "rtbGreetings";
         this.rtbGreetings.Size = new System.Drawing.Size(266, 25);
         this.rtbGreetings.TabIndex = 10;
         this.rtbGreetings.Text = "";
         this.rtbGreetings.TextChanged += new System.EventHandler(this.LocalControlChanged);
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(15, 228);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(107, 13);
         this.label5.TabIndex = 9;
         this.label5.Text = "Text nach Positionen";
         // 
         // rtbEndText
         // 
         this.rtbEndText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.rtbEndText.EnableAutoDragDrop = true;
         this.rtbEndText.Location = new System.Drawing.Point(135, 225);
         this.rtbEndText.Name = "rtbEndText";
         this.rtbEndText.Size = new System.Drawing.Size(266, 74);
         this.rtbEndText.TabIndex = 8;
         this.rtbEndText.Text = "";
         this.rtbEndText.TextChanged += new System.EventHandler(this.LocalControlChanged);
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(15, 148);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(92, 13);
         this.label4.TabIndex = 7;
         this.label4.Text = "Text nach Anrede";
         // 
         // rtbStartText
         // 
         this.rtbStartText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.rtbStartText.EnableAutoDragDrop = true;
         this.rtbStartText.Location = new System.Drawing.Point(135, 145);
         this.rtbStartText.Name = "rtbStartText";
         this.rtbStartText.Size = new System.Drawing.Size(266, 74);
         this.rtbStartText.TabIndex = 6;
         this.rtbStartText.Text = "";
         this.rtbStartText.TextChanged += new System.EventHandler(this.LocalControlChanged);
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(15, 117);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(41, 13);
         this.label3.TabIndex = 5;
         this.label3.Text = "Anrede";
         // 
         // rtbSalutation
         // 
         this.rtbSalutation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.rtbSalutation.EnableAutoDragDrop = true;
         this.rtbSalutation.Location = new System.Drawing.Point(135, 114);
         this.rtbSalutation.Multiline = false;
         this.rtbSalutation.Name = "rtbSalutation";
         this.rtbSalutation.Size = new System.Drawing.Size(266, 25);
         this.rtbSalutation.TabIndex = 4;
         this.rtbSalutation.Text = "";
         this.rtbSalutation.TextChanged += new System.EventHandler(this.LocalControlChanged);
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(15, 51);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(50, 13);
         this.label2.TabIndex = 3;
         this.label2.Text = "Kopfzeile";
         // 
         // rtbHeader
         // 
         this.rtbHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.rtbHeader.EnableAutoDragDrop = true;
         this.rtbHeader.Location = new System.Drawing.Point(135, 48);
         this.rtbHeader.Name = "rtbHeader";
         this.rtbHeader.Size = new System.Drawing.Size(266, 60);
         this.rtbHeader.TabIndex = 2;
         this.rtbHeader.Text = "";
         this.rtbHeader.TextChanged += new System.EventHandler(this.LocalControlChanged);
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(15, 24);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(82, 13);
         this.label1.TabIndex = 1;
         this.label1.Text = "Dokumententyp";
         // 
         // cmbDocumentTypes
         // 
         this.cmbDocumentTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbDocumentTypes.FormattingEnabled = true;
         this.cmbDocumentTypes.Items.AddRange(new object[] {
            "<keine Auswahl>",
            "Rechnung",
            "Mahnung"});
         this.cmbDocumentTypes.Location = new System.Drawing.Point(135, 21);
         this.cmbDocumentTypes.Name = "cmbDocumentTypes";
         this.cmbDocumentTypes.Size = new System.Drawing.Size(149, 21);
         this.cmbDocumentTypes.TabIndex = 0;
         this.cmbDocumentTypes.SelectedIndexChanged += new System.EventHandler(this.cmbDocumentTypes_SelectedIndexChanged);
         // 
         // DocumentTextControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.groupBox1);
         this.Name = "DocumentTextControl";
         this.Size = new System.Drawing.Size(408, 403);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.ComboBox cmbDocumentTypes;
      private System.Windows.Forms.RichTextBox rtbHeader;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.RichTextBox rtbSalutation;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.RichTextBox rtbStartText;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.RichTextBox rtbFooter;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.RichTextBox rtbGreetings;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.RichTextBox rtbEndText;
   }
}
