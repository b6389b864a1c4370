/*
 * Hosts the three parts of the order overview, OrderOverviewUC, OrderSearchCounterUC and
 * OrderSearchUC, stacked in a one-column table. MoreInitialization builds each part and
 * initializes it against the same document. EnableDisableControls and Close pass on to all three
 * parts, so both need MoreInitialization to have run first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.Lab
{
    /// <summary>
    /// Controlcontainer dient zum Hosten der verschiedenen Auftragskomponenten
    /// </summary>
    [ToolboxItem(false)]
    public class OrderOverviewControl : BaseLabControl
    {
        private LabJournalDocument _Document;
        private OrderOverviewUC _OverviewUC;
        private OrderSearchCounterUC _CounterUC;
        private OrderSearchUC _SearchUC;
        private System.Windows.Forms.TableLayoutPanel _tlpContent;
        private System.ComponentModel.IContainer components;


        #region |1. Constructor and Dispose|

        public OrderOverviewControl()
        {
            InitializeComponent();
        }
        #endregion


        #region |3. Methods|

        internal override void MoreInitialization()
        {
            base.MoreInitialization();
            _Document = Document as LabJournalDocument;

            _OverviewUC = new OrderOverviewUC();
            // BaseInit4UC first makes this control the parent so the part can initialize with the
            // document; adding it to the table below then moves it into its row.
            _OverviewUC.BaseInit4UC(this, Document);
            _OverviewUC.MoreInitialization();

            _SearchUC = new OrderSearchUC();
            _SearchUC.BaseInit4UC(this, Document);
            _SearchUC.MoreInitialization();

            _CounterUC = new OrderSearchCounterUC();
            _CounterUC.BaseInit4UC(this, Document);
            _CounterUC.MoreInitialization();

            _OverviewUC.Dock = DockStyle.Fill;
            _CounterUC.Dock = DockStyle.Fill;
            _SearchUC.Dock = DockStyle.Fill;

            // Row order is overview, counter, search, independent of the creation order above.
            // Each row is auto-sized by its default RowStyle, and Fill docking stretches each part
            // across the single 100 % column.
            _tlpContent.Controls.Add(_OverviewUC, 0, 0);
            _tlpContent.Controls.Add(_CounterUC, 0, 1);
            _tlpContent.Controls.Add(_SearchUC, 0, 2);
        }

        internal void EnableDisableControls()
        {
            _OverviewUC.EnableDisableControls();
            _CounterUC.EnableDisableControls();
            _SearchUC.EnableDisableControls();
        }

        internal void Close(){
            // Only unhooks the events of this control and its three parts; nothing is disposed
            // here.
            DeRegisterEvents();
            _OverviewUC.DeRegisterEvents();
            _CounterUC.DeRegisterEvents();
            _SearchUC.DeRegisterEvents();
        }
        #endregion

        #region |5. Dispose and InitializeComponent |

        // Dispose( Boolean ) 
        // This method overrides Dispose( Boolean ) in Control base class. 
        // Releases resources used by this object. 
        protected override void Dispose( bool disposing )
        {
            // components is disposed only on an explicit Dispose call, not on the finalizer path.
            if ( disposing && components != null ) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support 
        /// </summary> 
        private void InitializeComponent()
        {
            this._tlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // _tlpContent
            // 
            this._tlpContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tlpContent.ColumnCount = 1;
            this._tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpContent.Location = new System.Drawing.Point(0, 0);
            this._tlpContent.Name = "_tlpContent";
            this._tlpContent.RowCount = 3;
            this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpContent.Size = new System.Drawing.Size(800, 600);
            this._tlpContent.TabIndex = 4;
            // 
            // OrderOverviewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._tlpContent);
            this.Name = "OrderOverviewControl";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
