using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.FormControls;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Lab.Phr
{
    /// <summary>
    /// Zusammenfassungsbeschreibung für Orders.
    /// </summary>
    [ToolboxItem(false)]
    public class PhrOrderControl : ZoomableControl
    {
        #region Members

        /// <summary>
        /// This controller provides the method to load the order
        /// </summary>
        private PhrOrderController _Controller;

        private PhrFindingUC _PhrFindingUC;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel _pnlBackground;

        #endregion Members

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="PhrOrderControl"/> class.
        /// </summary>
        /// <param name="controller">the controller</param>
        internal PhrOrderControl(PhrOrderController controller)
            : base()
        {
            // Designer setup runs before the null check, so the panel exists even if the
            // constructor then throws.
            this.InitializeComponent();
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            this._Controller = controller;
        }

        /// <summary>
        /// Must run after the controller's order is set, since it reads the order, its lab and its
        /// findings; called by the view after the control gets its parent.
        /// </summary>
        internal void MoreInitialization()
        {
            string anforderungsIdent = _Controller.Order.AnforderungsIdent;
            string orderdate = _Controller.Order.OrderDate.ToShortDateString();
            string labname = _Controller.Order.Lab.Name;

            int xPos = 10;
            int yPos = 10;
            int itemHeight = 0;
            // Width comes from the active sub view, so an active child window and sub view must
            // exist when this runs.
            int itemWidth = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Width;

            if (_Controller.Order.FindingList.Count > 0)
            {
                // Splits the sub view height minus 15 evenly across findings, e.g. 615 px and 3
                // findings give 200 px each; skipped on zero findings so no division by zero
                // occurs and the height stays 0.
                itemHeight = Convert.ToInt32((AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Height - 15) / _Controller.Order.FindingList.Count);
            }

            foreach (Finding findingInfo in _Controller.Order.FindingList)
            {
                // The field keeps only the last created finding control; all of them stay
                // reachable through the panel's controls.
                this._PhrFindingUC = new PhrFindingUC(anforderungsIdent, orderdate, labname, findingInfo);
                this._pnlBackground.Controls.Add(_PhrFindingUC);
                _PhrFindingUC.Location = new System.Drawing.Point(xPos, yPos);
                _PhrFindingUC.Height = itemHeight;
                _PhrFindingUC.Width = itemWidth - 20;
                _PhrFindingUC.BringToFront();

                // Each finding is stacked below the previous one with a 5 px gap, starting at 10
                // px from the top.
                yPos = yPos + itemHeight + 5;
            }
            this.Refresh();
        }
        #endregion Construction

        #region Overrideable

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Overrideable

        #region Component Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnlBackground = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _pnlBackground
            // 
            this._pnlBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlBackground.Location = new System.Drawing.Point(0, 0);
            this._pnlBackground.Name = "_pnlBackground";
            this._pnlBackground.Size = new System.Drawing.Size(150, 150);
            this._pnlBackground.TabIndex = 0;
            // 
            // PhrOrderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._pnlBackground);
            this.Name = "PhrOrderControl";
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
