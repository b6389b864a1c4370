/*
 * Draws payment levels as a table of cells, one column per level and three rows: the level name,
 * its percentage range and its payment per patient. The levels are the fixed set built in the
 * constructor. Setting EstimatedPaymentLevel repaints at once and highlights the matching level's
 * name cell in yellow. Resizing repaints as well, and OnPaint divides the current size evenly
 * among the levels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    [
    ToolboxItem(false)
    ]
    internal class PaymentLevelDescriptionsControl : UserControl, IPaymentLevelDescriptionsControl
    {
        /// <summary>
        /// Level table drawn by OnPaint, one column per entry in array order.
        /// </summary>
        private PaymentLevelDescriptionCollection _Items;

        /// <summary>
        /// Level to highlight; it defaults to 0, which matches none of the built-in levels 1 to 5.
        /// </summary>
        private int _EstimatedPaymentLevel;

        /// <summary>
        /// Prefix written before each level number, so "Level" gives "Level 3". Until it is set it
        /// is null, and string.Format renders it as empty, giving " 3".
        /// </summary>
        private string _PaymentLevelDescriptor;

        private IContainer components;

        [
        Localizable(true)
        ]
        public string PaymentLevelDescriptor
        {
            get
            {
                return this._PaymentLevelDescriptor;
            }
            set
            {
                this._PaymentLevelDescriptor = value;
            }
        }

        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public int EstimatedPaymentLevel
        {
            get
            {
                return this._EstimatedPaymentLevel;
            }
            set
            {
                // Refresh repaints synchronously, so the highlight moves immediately.
                this._EstimatedPaymentLevel = value;
                base.Refresh();
            }
        }

        public PaymentLevelDescriptionsControl()
        {
            // Built-in levels in descending order of RangeEnd: 10–12, 8–10, 6–8, 4–6 and 0–4
            // percent. PaymentPerPatient is in cents, so level 5 pays 800, shown as 8.00.
            this._Items = new PaymentLevelDescriptionCollection();
            PaymentLevelDescription paymentLevelDescription = new PaymentLevelDescription();
            paymentLevelDescription.Level = 1;
            paymentLevelDescription.PaymentPerPatient = 100;
            paymentLevelDescription.RangeEnd = 12;
            paymentLevelDescription.RangeStart = 10;
            PaymentLevelDescription paymentLevelDescription1 = new PaymentLevelDescription();
            paymentLevelDescription1.Level = 2;
            paymentLevelDescription1.PaymentPerPatient = 200;
            paymentLevelDescription1.RangeEnd = 10;
            paymentLevelDescription1.RangeStart = 8;
            PaymentLevelDescription paymentLevelDescription2 = new PaymentLevelDescription();
            paymentLevelDescription2.Level = 3;
            paymentLevelDescription2.PaymentPerPatient = 300;
            paymentLevelDescription2.RangeEnd = 8;
            paymentLevelDescription2.RangeStart = 6;
            PaymentLevelDescription paymentLevelDescription3 = new PaymentLevelDescription();
            paymentLevelDescription3.Level = 4;
            paymentLevelDescription3.PaymentPerPatient = 400;
            paymentLevelDescription3.RangeEnd = 6;
            paymentLevelDescription3.RangeStart = 4;
            PaymentLevelDescription paymentLevelDescription4 = new PaymentLevelDescription();
            paymentLevelDescription4.Level = 5;
            paymentLevelDescription4.PaymentPerPatient = 800;
            paymentLevelDescription4.RangeEnd = 4;
            paymentLevelDescription4.RangeStart = 0;
            this._Items.Items = new PaymentLevelDescription[] { paymentLevelDescription, paymentLevelDescription1, paymentLevelDescription2, paymentLevelDescription3, paymentLevelDescription4 };
            this.InitializeComponent();
        }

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
            base.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "PaymentLevelDescriptionsControl";
            base.Size = new System.Drawing.Size(241, 89);
            base.ResumeLayout(false);
        }

        public void Load(PaymentLevelDescriptionCollection items)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                // Clears to the back color first, so an empty collection leaves a blank control
                // rather than stale cells.
                e.Graphics.Clear(this.BackColor);
                if (this._Items == null || this._Items.Items == null || this._Items.Items.Length < 1)
                {
                    return;
                }
                // Integer division gives the cell size. The designer size of 241 by 89 yields
                // cells of 239/5 = 47 by 87/3 = 29 pixels, and the 2 spare pixels keep the right
                // and bottom borders inside the control.
                int width = (base.Width - 2) / this._Items.Items.Length;
                int height = (base.Height - 2) / 3;
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                // Decodes to the less-than-or-equal sign used in the range row.
                string lessOrEqualSign = HttpUtility.HtmlDecode("&le;");
                for (int i = 0; i < this._Items.Items.Length; i++)
                {
                    // A null entry leaves its column slot empty; the other columns keep their
                    // positions.
                    if (this._Items.Items[i] != null)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            // Cell (i, j) is column i, row j. With 47 by 29 cells, the range cell
                            // of level 3 (i = 2, j = 1) starts at (94, 29).
                            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(width * i, height * j, width, height);
                            System.Drawing.Brush cellBrush = System.Drawing.Brushes.LightGray;
                            string level = "";
                            switch (j)
                            {
                                case 0:
                                    {
                                        // Only the name row is highlighted, and only for the level
                                        // equal to EstimatedPaymentLevel.
                                        cellBrush = (this._Items.Items[i].Level == this._EstimatedPaymentLevel ? System.Drawing.Brushes.Yellow : System.Drawing.Brushes.LightGray);
                                        level = string.Format("{0} {1}", this.PaymentLevelDescriptor, this._Items.Items[i].Level);
                                        break;
                                    }
                                case 1:
                                    {
                                        cellBrush = System.Drawing.Brushes.LightGray;
                                        // A range starting at 0 or below shows only its upper
                                        // bound, so level 5 reads "≤ 4%". The others show both
                                        // bounds, so level 1 reads "> 10% bis ≤ 12%".
                                        if (this._Items.Items[i].RangeStart <= 0)
                                        {
                                            level = string.Format("{0} {1}%", lessOrEqualSign, this._Items.Items[i].RangeEnd);
                                            break;
                                        }
                                        else
                                        {
                                            level = string.Format("> {0}% bis {1} {2}%", this._Items.Items[i].RangeStart, lessOrEqualSign, this._Items.Items[i].RangeEnd);
                                            break;
                                        }
                                    }
                                case 2:
                                    {
                                        cellBrush = System.Drawing.Brushes.LightGray;
                                        // Cents become currency in the current culture, so 300
                                        // shows as 3.00 with the culture's symbol.
                                        level = (this._Items.Items[i].PaymentPerPatient / 100d).ToString("c");
                                        break;
                                    }
                                default:
                                    {
                                        continue;
                                    }
                            }
                            // Fill, then border, then centered text, so the text stays on top.
                            e.Graphics.FillRectangle(cellBrush, rectangle);
                            e.Graphics.DrawRectangle(System.Drawing.Pens.Black, rectangle);
                            e.Graphics.DrawString(level, this.Font, System.Drawing.Brushes.Black, rectangle, stringFormat);
                        }
                    }
                }
                stringFormat.Dispose();
            }
            catch
            {
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Repaints so the cell sizes are recomputed from the new Width and Height.
            base.Refresh();
        }
    }
}
