/*
 * A medication-plan block with two tilde-mapped free-text boxes: a mandatory composition text on
 * top, and an optional extra-information line with its label docked below it. BMPlanRezepturItem
 * copies the BMPText of both boxes into or out of a RezepturItem, so empty boxes travel as null.
 * Every text change runs InputHelper.CheckForTilde on the box that changed. Edits to the
 * composition box also re-run IsValid(true), so the red marking follows the text as it is typed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using Dorrezo.Evlerio.Module.Medication.TakingPlan.Utils;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls
{
    public class CompositionItem : MedBlockControlBase
    {
        private System.ComponentModel.IContainer components;

        public CompositionItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Re-raises focus entry of either inner box as this block's own Enter event, so listeners
        /// on the block see it whichever box got focus.
        /// </summary>
        private void ChildControl_Enter(object sender, EventArgs e)
        {
            OnEnter(e);
        }

        public string Composition
        {
            get
            {
                return ftbRezeptur.BMPText;
            }
            set
            {
                ftbRezeptur.BMPText = value;
            }
        }

        public string Zusatzzeile
        {
            get
            {
                return ftbZusatzzeile.BMPText;
            }
            set
            {
                ftbZusatzzeile.BMPText = value;
            }
        }

        public RezepturItem BMPlanRezepturItem
        {
            get
            {
                return ReadRezepturItemData();
            }
            set
            {
                LoadRezepturItemData(value);
            }
        }

        /// <summary>
        /// itemToLoad is dereferenced without a null check. A null text in it clears the matching
        /// box.
        /// </summary>
        private void LoadRezepturItemData(RezepturItem itemToLoad)
        {
            ftbRezeptur.BMPText = itemToLoad.RezepturFreitext;
            ftbZusatzzeile.BMPText = itemToLoad.GebundeneZusatzzeile;
        }

        private RezepturItem ReadRezepturItemData()
        {
            return new RezepturItem() { RezepturFreitext = ftbRezeptur.BMPText, GebundeneZusatzzeile = ftbZusatzzeile.BMPText };
        }

        public override bool HasFocus
        {
            get
            {
                // The base check only looks at this control's direct children, while the boxes sit
                // inside contentPanel and pnlRezeptur. Checking ContainsFocus on each contentPanel
                // child therefore also catches focus nested in pnlRezeptur.
                bool result = base.HasFocus;
                if(!result)
                {
                    //test every control(inner)
                    foreach (Control ctrl in contentPanel.Controls)
                    {
                        if (ctrl.ContainsFocus)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Only the composition box is mandatory, and the extra line is never checked. The
        /// background goes back to the window colour whenever the box has text or marking is off.
        /// </summary>
        public override bool IsValid(bool visualizeInvalidMandatoryFields)
        {
            var isEmpty = String.IsNullOrEmpty(ftbRezeptur.Text);
            if (isEmpty && visualizeInvalidMandatoryFields)
            {
                ftbRezeptur.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                ftbRezeptur.BackColor = System.Drawing.SystemColors.Window;
            }
            return !isEmpty;
        }

        public override bool IsEmpty()
        {
            // Calling IsValid(false) also resets any red background as a side effect. The block
            // counts as empty only when both boxes have no text.
            return !IsValid(false) && String.IsNullOrEmpty(ftbZusatzzeile.Text);
        }

        private void ftbRezeptur_TextChanged(object sender, EventArgs e)
        {
            InputHelper.CheckForTilde((BMPFreeTextBox)sender);
            IsValid(true);
        }

        private void ftbZusatzzeile_TextChanged(object sender, EventArgs e)
        {
            InputHelper.CheckForTilde((BMPFreeTextBox)sender);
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
            this.pnlRezeptur = new System.Windows.Forms.Panel();
            this.ftbZusatzzeile = new Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls.BMPFreeTextBox();
            this.lblSonstiges = new System.Windows.Forms.Label();
            this.ftbRezeptur = new Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls.BMPFreeTextBox();
            this.contentPanel.SuspendLayout();
            this.pnlRezeptur.SuspendLayout();
            this.SuspendLayout();            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.ftbRezeptur);
            this.contentPanel.Controls.Add(this.pnlRezeptur);
            this.contentPanel.Size = new System.Drawing.Size(354, 48);            // 
            // pnlRezeptur
            // 
            this.pnlRezeptur.Controls.Add(this.ftbZusatzzeile);
            this.pnlRezeptur.Controls.Add(this.lblSonstiges);
            this.pnlRezeptur.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRezeptur.Location = new System.Drawing.Point(0, 22);
            this.pnlRezeptur.Name = "pnlRezeptur";
            this.pnlRezeptur.Size = new System.Drawing.Size(354, 26);
            this.pnlRezeptur.TabIndex = 0;
            // 
            // ftbZusatzzeile
            // 
            this.ftbZusatzzeile.BMPText = null;
            this.ftbZusatzzeile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ftbZusatzzeile.Location = new System.Drawing.Point(79, 0);
            this.ftbZusatzzeile.MaxCRLFCount = 1;
            this.ftbZusatzzeile.MaxLength = 200;
            this.ftbZusatzzeile.Multiline = true;
            this.ftbZusatzzeile.Name = "ftbZusatzzeile";
            this.ftbZusatzzeile.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ftbZusatzzeile.Size = new System.Drawing.Size(275, 26);
            this.ftbZusatzzeile.TabIndex = 1;
            this.ftbZusatzzeile.TextChanged += new System.EventHandler(this.ftbZusatzzeile_TextChanged);
            this.ftbZusatzzeile.Enter += new System.EventHandler(this.ChildControl_Enter);            // 
            // lblSonstiges
            // 
            this.lblSonstiges.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSonstiges.Location = new System.Drawing.Point(0, 0);
            this.lblSonstiges.Name = "lblSonstiges";
            this.lblSonstiges.Size = new System.Drawing.Size(79, 26);
            this.lblSonstiges.TabIndex = 0;
            this.lblSonstiges.Text = "Zus. Angaben:";
            this.lblSonstiges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;            // 
            // ftbRezeptur
            // 
            this.ftbRezeptur.BMPText = null;
            this.ftbRezeptur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ftbRezeptur.Location = new System.Drawing.Point(0, 0);
            this.ftbRezeptur.MaxCRLFCount = 1;
            this.ftbRezeptur.MaxLength = 200;
            this.ftbRezeptur.Multiline = true;
            this.ftbRezeptur.Name = "ftbRezeptur";
            this.ftbRezeptur.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ftbRezeptur.Size = new System.Drawing.Size(354, 22);
            this.ftbRezeptur.TabIndex = 1;
            this.ftbRezeptur.TextChanged += new System.EventHandler(this.ftbRezeptur_TextChanged);
            this.ftbRezeptur.Enter += new System.EventHandler(this.ChildControl_Enter);            // 
            // CompositionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MinimumSize = new System.Drawing.Size(400, 50);
            this.Name = "CompositionItem";
            this.Size = new System.Drawing.Size(398, 48);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.pnlRezeptur.ResumeLayout(false);
            this.pnlRezeptur.PerformLayout();
            this.ResumeLayout(false);            }

        #endregion

        private BMPFreeTextBox ftbZusatzzeile;
        private BMPFreeTextBox ftbRezeptur;
        private System.Windows.Forms.Panel pnlRezeptur;
        private System.Windows.Forms.Label lblSonstiges;
    }
}
