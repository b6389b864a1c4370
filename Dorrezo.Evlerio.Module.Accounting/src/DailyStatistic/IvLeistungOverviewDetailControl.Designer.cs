using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    partial class IvLeistungOverviewDetailControl
    {
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.btn_SaveOutstandingItems = new Button();
			this.label_Honorar = new Label();
			this.tb_Honorar = new TextBox();
			this.label1 = new Label();
			this.SuspendLayout();
			// 
			// btn_SaveOutstandingItems
			// 
			this.btn_SaveOutstandingItems.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btn_SaveOutstandingItems.Enabled = false;
			this.btn_SaveOutstandingItems.Location = new System.Drawing.Point(592, 3);
			this.btn_SaveOutstandingItems.Name = "btn_SaveOutstandingItems";
			this.btn_SaveOutstandingItems.Size = new System.Drawing.Size(134, 23);
			this.btn_SaveOutstandingItems.TabIndex = 0;
			this.btn_SaveOutstandingItems.Text = "Offene Posten speichern";
			this.btn_SaveOutstandingItems.UseVisualStyleBackColor = true;
			this.btn_SaveOutstandingItems.Click += new EventHandler(Btn_SaveOutstandingItems_Click);
			// 
			// label_Honorar
			// 
			this.label_Honorar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label_Honorar.AutoSize = true;
			this.label_Honorar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((FontStyle)((FontStyle.Regular))), ((GraphicsUnit)((GraphicsUnit.Point))), ((byte)(0)));			
			this.label_Honorar.Location = new System.Drawing.Point(438, 34);
			this.label_Honorar.Name = "label_Honorar";
			this.label_Honorar.Size = new System.Drawing.Size(148, 26);
			this.label_Honorar.TabIndex = 1;
			this.label_Honorar.Text = "Honorar der abrechenbaren" + Environment.NewLine + "Leistungen ohne Pauschalen:";
			// 
			// tb_Honorar
			// 
			this.tb_Honorar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.tb_Honorar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((FontStyle)((FontStyle.Regular))), ((GraphicsUnit)((GraphicsUnit.Point))), ((byte)(0)));
			this.tb_Honorar.Location = new System.Drawing.Point(592, 36);
			this.tb_Honorar.Name = "tb_Honorar";
			this.tb_Honorar.ReadOnly = true;
			this.tb_Honorar.Size = new System.Drawing.Size(134, 20);
			this.tb_Honorar.TabIndex = 2;
			this.tb_Honorar.TabStop = false;
			// 
			// label1
			// 
			this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(438, 62);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(210, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "(vorbehaltlich evtl. Abrechnungsprüfungen)";
			// 
			// IvLeistungOverviewDetailControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tb_Honorar);
			this.Controls.Add(this.label_Honorar);
			this.Controls.Add(this.btn_SaveOutstandingItems);
			this.Name = "IvLeistungOverviewDetailControl";
			this.Size = new System.Drawing.Size(729, 83);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private Button btn_SaveOutstandingItems;
        private Label label_Honorar;
        private TextBox tb_Honorar;
        private Label label1;

        #endregion
    }
}
