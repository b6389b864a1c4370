using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    /// <summary>
    /// The paging bar of the statistic views: the paging control of Dorrezo.Evlerio.Win with two
    /// more buttons that expand or collapse every row of the view's grid (shown where
    /// ShowExpandCollapse is set).
    /// </summary>
    [ToolboxItem(false)]
    public class PagingControl : Dorrezo.Evlerio.Win.PagingControl
    {
        private readonly Button _BtnExpandAll = new Button();
        private readonly Button _BtnCollapseAll = new Button();
        private readonly FlowLayoutPanel _ExpandCollapsePanel = new FlowLayoutPanel();

        public event EventHandler ExpandAll;
        public event EventHandler CollapseAll;

        public PagingControl()
        {
            _BtnExpandAll.Text = "+";
            _BtnExpandAll.Width = 24;
            _BtnExpandAll.Click += (s, e) => ExpandAll?.Invoke(this, EventArgs.Empty);
            _BtnCollapseAll.Text = "-";
            _BtnCollapseAll.Width = 24;
            _BtnCollapseAll.Click += (s, e) => CollapseAll?.Invoke(this, EventArgs.Empty);

            _ExpandCollapsePanel.AutoSize = true;
            _ExpandCollapsePanel.Dock = DockStyle.Right;
            _ExpandCollapsePanel.Controls.Add(_BtnExpandAll);
            _ExpandCollapsePanel.Controls.Add(_BtnCollapseAll);
            _ExpandCollapsePanel.Visible = false;
            Controls.Add(_ExpandCollapsePanel);
        }

        /// <summary>Shows the expand and collapse buttons.</summary>
        [DefaultValue(false)]
        public bool ShowExpandCollapse
        {
            get { return _ExpandCollapsePanel.Visible; }
            set { _ExpandCollapsePanel.Visible = value; }
        }

        /// <summary>First record of the shown page (1-based).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentPageStartIndex
        {
            get { return PageStartIndex; }
        }

        /// <summary>Last record of the shown page (inclusive).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentPageEndIndex
        {
            get { return PageEndIndex; }
        }
    }
}
