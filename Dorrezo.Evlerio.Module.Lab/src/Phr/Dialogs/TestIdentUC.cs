/*
 * A Windows Forms row that shows one TestIdent's short name, description and unit in a label and
 * lets the user edit its result in a text box. Assigning the TestIdent property fills both
 * controls and clears Changed. Each edit writes the trimmed text back into that same TestIdent
 * object, sets Changed and raises TestIdentChanged. Hovering the box shows the reference range as
 * a tooltip.
 */
using Dorrezo.Evlerio.Beo.Lab;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Lab.Phr.Dialogs
{
    internal class TestIdentUC : UserControl
    {
        #region Attribute

        private TestIdent _TestIdent = null;

        private IContainer components = null;
        private ToolTip toolTip1;
        private Label lblTestIdent;
        private Label label3;
        private TextBox tbResult;

        #endregion

        #region Events

        public event EventHandler TestIdentChanged;

        protected virtual void OnTestIdentChanged(EventArgs e)
        {
            if (TestIdentChanged != null)
            {
                TestIdentChanged(this, e);
            }
        }

        #endregion Events

        #region Properties

        public TestIdent TestIdent
        {
            set
            {
                _TestIdent = value;
                SetTestIdentValues();
            }
            get
            {
                return _TestIdent;
            }
        }

        public bool Changed { get; set; }


        #endregion

        #region Constructor

        public TestIdentUC()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods
        private void SetTestIdentValues()
        {
            if (_TestIdent != null)
            {
                this.lblTestIdent.Text = _TestIdent.Short + " - " + _TestIdent.Description +
                    " (" + _TestIdent.UnitOfMeasure + ")";

                this.tbResult.Text = _TestIdent.ResultValue;
                // Must follow the Text assignment, because setting tbResult.Text can fire
                // tbResult_TextChanged, which sets Changed and raises TestIdentChanged; resetting
                // here marks a freshly loaded value as unchanged.
                Changed = false;
            }
        }

        private void tbResult_TextChanged(object sender, EventArgs e)
        {
            if (_TestIdent != null)
            {
                // Trimmed, so a typed " 5.2 " is stored as "5.2" while the box still shows the
                // spaces.
                _TestIdent.ResultValue = this.tbResult.Text.Trim();
            }
            // Set even when no TestIdent is assigned, so any edit counts as a change.
            Changed = true;
            OnTestIdentChanged(e);
        }

        private void tbResult_MouseHover(object sender, EventArgs e)
        {
            if (_TestIdent == null)
            {
                return;
            }
            // Rebuilt on each hover, so the tooltip follows the current TestIdent's bounds.
            toolTip1.SetToolTip(this.tbResult, "Grenzwerte: " + _TestIdent.ReferenceRangeLowerBound + " - " +
                _TestIdent.ReferenceRangeUpperBound + " " + _TestIdent.UnitOfMeasure);
        }


        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.lblTestIdent = new Label();
            this.label3 = new Label();
            this.tbResult = new TextBox();
            this.SuspendLayout();
            // 
            // lblTestIdent
            // 
            this.lblTestIdent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTestIdent.Location = new Point(3, 7);
            this.lblTestIdent.Name = "lblTestIdent";
            this.lblTestIdent.Size = new Size(541, 13);
            this.lblTestIdent.TabIndex = 1;
            this.lblTestIdent.Text = "label2";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(550, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(48, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Ergebnis";
            // 
            // tbResult
            // 
            this.tbResult.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbResult.Location = new Point(605, 4);
            this.tbResult.Name = "tbResult";
            this.tbResult.Size = new Size(139, 20);
            this.tbResult.TabIndex = 3;
            this.tbResult.TextChanged += new EventHandler(this.tbResult_TextChanged);
            this.tbResult.MouseHover += new EventHandler(this.tbResult_MouseHover);
            // 
            // TestIdentUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tbResult);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblTestIdent);
            this.Name = "TestIdentUC";
            this.Size = new Size(752, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
