/*
 * A medication-plan block holding one tilde-mapped free-text box that must not be empty.
 * BMPlanFreitextItem moves the box's BMPText into or out of a FreitextItem's FreitextZeile. Typing
 * runs InputHelper.CheckForTilde on the box and then IsValid(true). That call paints the box red
 * while it is empty and back to the window colour once it has text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using Dorrezo.Evlerio.Module.Medication.TakingPlan.Utils;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls
{
    public class FreeTextItem : MedBlockControlBase
    {
        private System.ComponentModel.IContainer components;

        public FreeTextItem()
        {
            InitializeComponent();
        }

        public string FreeText
        {
            get
            {
                return ftbFreeText.BMPText;
            }
            set
            {
                ftbFreeText.BMPText = value;
            }

        }

        public FreitextItem BMPlanFreitextItem
        {
            get
            {
                return ReadFreitextItemData();
            }
            set
            {
                LoadFreitextItemData(value);
            }
        }

        /// <summary>
        /// itemToLoad is dereferenced without a null check, and a null FreitextZeile clears the
        /// box.
        /// </summary>
        private void LoadFreitextItemData(FreitextItem itemToLoad)
        {
            ftbFreeText.BMPText = itemToLoad.FreitextZeile;
        }

        private FreitextItem ReadFreitextItemData()
        {
            return new FreitextItem() { FreitextZeile = ftbFreeText.BMPText };
        }

        public override bool HasFocus
        {
            get
            {
                bool result = base.HasFocus;
                if(!result)
                {
                    // The single box sits inside contentPanel rather than directly in this
                    // control, so the base loop over Controls would not see its focus.
                    if(ftbFreeText.Focused)
                    {
                        result = true;
                    }
                }
                return result;
            }
        }

        public override bool IsValid(bool visualizeInvalidMandatoryFields)
        {
            var isEmpty = String.IsNullOrEmpty(ftbFreeText.Text);
            if (isEmpty && visualizeInvalidMandatoryFields)
            {
                ftbFreeText.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                ftbFreeText.BackColor = System.Drawing.SystemColors.Window;
            }
            return !isEmpty;
        }

        public override bool IsEmpty()
        {
            // IsValid is called with marking off, so asking whether the block is empty also clears
            // a red background.
            return !IsValid(false);
        }

        private void ftbFreeText_TextChanged(object sender, EventArgs e)
        {
            InputHelper.CheckForTilde((BMPFreeTextBox)sender);
            IsValid(true);
        }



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
            this.ftbFreeText = new Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls.BMPFreeTextBox();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.ftbFreeText);
            // 
            // ftbFreeText
            // 
            this.ftbFreeText.BMPText = null;
            this.ftbFreeText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ftbFreeText.Location = new System.Drawing.Point(0, 0);
            this.ftbFreeText.MaxCRLFCount = 1;
            this.ftbFreeText.MaxLength = 200;
            this.ftbFreeText.Multiline = true;
            this.ftbFreeText.Name = "ftbFreeText";
            this.ftbFreeText.Size = new System.Drawing.Size(354, 38);
            this.ftbFreeText.TabIndex = 0;
            this.ftbFreeText.TextChanged += new System.EventHandler(this.ftbFreeText_TextChanged);
            this.ftbFreeText.Enter += new System.EventHandler(this.ftbFreeText_Enter);            // 
            // FreeTextItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "FreeTextItem";
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);            }

        #endregion

        private BMPFreeTextBox ftbFreeText;

        /// <summary>
        /// Re-raises the box's Enter as this block's own Enter event, so handlers attached to the
        /// block learn when its text box gains focus.
        /// </summary>
        private void ftbFreeText_Enter(object sender, EventArgs e)
        {
            OnEnter(e);
        }


    }
}
