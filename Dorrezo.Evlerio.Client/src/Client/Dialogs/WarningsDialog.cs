/*
 * Shows a warning dialog with the given text, a warning icon, a centered accept button and a
 * checkbox for hiding the message in future. Each toggle of the checkbox stores its inverted state
 * as a boolean property under the given name and saves it at once. The property belongs to the
 * cost center, or to the user when the cost center id is zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	public class WarningsDialog : DialogBase 
	{
	    private PictureBox _PictureBoxQuestion;
		private CheckBox _CheckBoxShowMessage;
		private Label _LabelWarningText;

		private Panel panel1;
		
        private long _CostCenterId;
        private long _UserId;
        private string _PropertyPath;
        private string _PropertyName;

		public WarningsDialog(long costCenterId, long userId, 
            string propertyPath, string propertyName, string text)
		{
		    InitializeComponent();
			((Button)CancelButton).Visible=false;

			_LabelWarningText.Text=text;

			_PictureBoxQuestion.Image=SystemIcons.Warning.ToBitmap();

			_CostCenterId=costCenterId;
			_UserId=userId;
            _PropertyName = propertyName;
		    _PropertyPath = propertyPath;

		    ((Button)AcceptButton).Left=(int)(Width/2-40);
		}

		private void _CheckBoxShowMessage_CheckedChanged(object sender, EventArgs e)
		{
			// A zero cost center id falls back to the user's id as the property owner.
			long ownerId=_CostCenterId;
			if(ownerId==0)
				ownerId=_UserId;

		    var container=
                AppRuntime.PropertyService.GetPropertyContainer(ownerId,
		                                                        UncPathHelper.BuildDbsWorkstationUncPath(_PropertyPath), false);
		    // Stores the negation, so a checked box saves false and unchecking saves true again.
		    container.SetBoolean(_PropertyName, !_CheckBoxShowMessage.Checked);
            AppRuntime.PropertyService.SaveProperties(container);
		}

		private void ResizeDialogOnText()
		{
			// Example: "a\r\nb" splits into three pieces, so LineCount is 4. Text without breaks
			// gives 2.
			int LineCount=GetCharCountOf(_LabelWarningText.Text, "\n\r")+1;
			//heuristic: font-height minus a tenth of the lines so that the font gets slightly smaller with more lines
			int LineHeight=_LabelWarningText.Font.Height-LineCount/10;
			// Example: a font height of 13 with 25 lines gives 13 - 25/10 = 11 pixels per line.
			_LabelWarningText.Height=LineCount*LineHeight;
			Height=BtnPanel.Height+_CheckBoxShowMessage.Height+_LabelWarningText.Height+
                ContentPanel.Top+_LabelWarningText.Top + LineCount;
		}

		private int GetCharCountOf(String text, String searchStr)
		{
			// Each '\n' and '\r' is its own separator, so the result is the separator count plus
			// one.
			return text.Split(searchStr.ToCharArray()).Length; 
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private IContainer components;

	    private void InitializeComponent()
        {
            this._PictureBoxQuestion = new System.Windows.Forms.PictureBox();
            this._CheckBoxShowMessage = new System.Windows.Forms.CheckBox();
            this._LabelWarningText = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PictureBoxQuestion)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.panel1);
            this.ContentPanel.Controls.Add(this._PictureBoxQuestion);
            this.ContentPanel.Controls.Add(this._LabelWarningText);
            this.ContentPanel.Size = new System.Drawing.Size(324, 216);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Size = new System.Drawing.Size(180, 36);
            // 
            // _PictureBoxQuestion
            // 
            this._PictureBoxQuestion.BackColor = System.Drawing.SystemColors.Control;
            this._PictureBoxQuestion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._PictureBoxQuestion.Location = new System.Drawing.Point(3, 0);
            this._PictureBoxQuestion.Name = "_PictureBoxQuestion";
            this._PictureBoxQuestion.Size = new System.Drawing.Size(32, 32);
            this._PictureBoxQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this._PictureBoxQuestion.TabIndex = 5;
            this._PictureBoxQuestion.TabStop = false;
            // 
            // _CheckBoxShowMessage
            // 
            this._CheckBoxShowMessage.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._CheckBoxShowMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._CheckBoxShowMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._CheckBoxShowMessage.Location = new System.Drawing.Point(44, 2);
            this._CheckBoxShowMessage.Name = "_CheckBoxShowMessage";
            this._CheckBoxShowMessage.Size = new System.Drawing.Size(280, 21);
            this._CheckBoxShowMessage.TabIndex = 4;
            this._CheckBoxShowMessage.Text = "Meldung nicht mehr anzeigen";
            this._CheckBoxShowMessage.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this._CheckBoxShowMessage.UseVisualStyleBackColor = true;
            this._CheckBoxShowMessage.CheckedChanged += new System.EventHandler(this._CheckBoxShowMessage_CheckedChanged);
            // 
            // _LabelWarningText
            // 
            this._LabelWarningText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._LabelWarningText.AutoEllipsis = true;
            this._LabelWarningText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LabelWarningText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LabelWarningText.Location = new System.Drawing.Point(41, 0);
            this._LabelWarningText.Name = "_LabelWarningText";
            this._LabelWarningText.Size = new System.Drawing.Size(269, 191);
            this._LabelWarningText.TabIndex = 3;
            this._LabelWarningText.Text = "warningtext";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._CheckBoxShowMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 195);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 21);
            this.panel1.TabIndex = 6;
            // 
            // WarningsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 264);
            this.Name = "WarningsDialog";
            this.Text = "Hinweis";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PictureBoxQuestion)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

	    }
	}
}
