namespace Dorrezo.Evlerio.Module.Patient.Controls
{
	partial class PagingControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.button_MoveFirst = new System.Windows.Forms.Button();
			this.buttonPrevious = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonMoveLast = new System.Windows.Forms.Button();
			this.comboBoxPage = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tb_pageCount = new System.Windows.Forms.MaskedTextBox();
			this.SuspendLayout();
			// 
			// button_MoveFirst
			// 
			this.button_MoveFirst.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button_MoveFirst.BackColor = System.Drawing.Color.White;
			this.button_MoveFirst.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_MoveFirst.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.button_MoveFirst.FlatAppearance.BorderSize = 0;
			this.button_MoveFirst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.button_MoveFirst.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.button_MoveFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_MoveFirst.Image = global::Dorrezo.Evlerio.Module.Patient.Analyses.SR.MoveFirst;
			this.button_MoveFirst.Location = new System.Drawing.Point(209, 1);
			this.button_MoveFirst.Name = "button_MoveFirst";
			this.button_MoveFirst.Size = new System.Drawing.Size(22, 23);
			this.button_MoveFirst.TabIndex = 2;
			this.button_MoveFirst.UseVisualStyleBackColor = false;
			this.button_MoveFirst.Click += new System.EventHandler(this.Button_MoveFirst_Click);
			// 
			// buttonPrevious
			// 
			this.buttonPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonPrevious.BackColor = System.Drawing.Color.White;
			this.buttonPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonPrevious.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonPrevious.FlatAppearance.BorderSize = 0;
			this.buttonPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.buttonPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.buttonPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPrevious.Image = global::Dorrezo.Evlerio.Module.Patient.Analyses.SR.Previous;
			this.buttonPrevious.Location = new System.Drawing.Point(230, 1);
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.Size = new System.Drawing.Size(22, 23);
			this.buttonPrevious.TabIndex = 3;
			this.buttonPrevious.UseVisualStyleBackColor = false;
			this.buttonPrevious.Click += new System.EventHandler(this.ButtonPrevious_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonNext.BackColor = System.Drawing.Color.White;
			this.buttonNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonNext.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonNext.FlatAppearance.BorderSize = 0;
			this.buttonNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.buttonNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonNext.Image = global::Dorrezo.Evlerio.Module.Patient.Analyses.SR.Next;
			this.buttonNext.Location = new System.Drawing.Point(328, 1);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(21, 23);
			this.buttonNext.TabIndex = 5;
			this.buttonNext.UseVisualStyleBackColor = false;
			this.buttonNext.Click += new System.EventHandler(this.ButtonNext_Click);
			// 
			// buttonMoveLast
			// 
			this.buttonMoveLast.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonMoveLast.BackColor = System.Drawing.Color.White;
			this.buttonMoveLast.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonMoveLast.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonMoveLast.FlatAppearance.BorderSize = 0;
			this.buttonMoveLast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.buttonMoveLast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.buttonMoveLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMoveLast.Image = global::Dorrezo.Evlerio.Module.Patient.Analyses.SR.MoveLast;
			this.buttonMoveLast.Location = new System.Drawing.Point(349, 1);
			this.buttonMoveLast.Name = "buttonMoveLast";
			this.buttonMoveLast.Size = new System.Drawing.Size(22, 23);
			this.buttonMoveLast.TabIndex = 6;
			this.buttonMoveLast.UseVisualStyleBackColor = false;
			this.buttonMoveLast.Click += new System.EventHandler(this.ButtonMoveLast_Click);
			// 
			// comboBoxPage
			// 
			this.comboBoxPage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPage.FormattingEnabled = true;
			this.comboBoxPage.Location = new System.Drawing.Point(255, 2);
			this.comboBoxPage.Name = "comboBoxPage";
			this.comboBoxPage.Size = new System.Drawing.Size(71, 21);
			this.comboBoxPage.TabIndex = 4;
			this.comboBoxPage.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPage_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(162, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Anzahl der Datensätze pro Seite:";
			// 
			// tb_pageCount
			// 
			this.tb_pageCount.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.tb_pageCount.Location = new System.Drawing.Point(167, 3);
			this.tb_pageCount.Mask = "000";
			this.tb_pageCount.Name = "tb_pageCount";
			this.tb_pageCount.PromptChar = ' ';
			this.tb_pageCount.Size = new System.Drawing.Size(40, 20);
			this.tb_pageCount.TabIndex = 1;
			this.tb_pageCount.Enter += new System.EventHandler(this.tb_pageCount_Enter);
			this.tb_pageCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_pageCount_KeyDown);
			this.tb_pageCount.Leave += new System.EventHandler(this.tb_pageCount_Leave);
			// 
			// PagingControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tb_pageCount);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxPage);
			this.Controls.Add(this.buttonMoveLast);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonPrevious);
			this.Controls.Add(this.button_MoveFirst);
			this.Name = "PagingControl";
			this.Size = new System.Drawing.Size(375, 24);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button button_MoveFirst;
		private System.Windows.Forms.Button buttonPrevious;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonMoveLast;
		private System.Windows.Forms.ComboBox comboBoxPage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MaskedTextBox tb_pageCount;
	}
}
