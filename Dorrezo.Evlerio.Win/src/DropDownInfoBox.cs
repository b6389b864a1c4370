using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// User control to display information about current work item location e.g. matter/customer/others information of a case
    /// </summary>
    public partial class DropDownInfoBox : UserControl
    {
        #region Constructor
        /// <summary>
        /// Contructor
        /// </summary>
        public DropDownInfoBox()
        {
            // SetFloatingForm runs before the control has a parent form, so this first call always
            // takes the design-time branch and only positions the floating panel inside the
            // control's own panel.
            InitializeComponent();
            SetFloatingForm();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Set background color of the control
        /// </summary>
        public System.Drawing.Color BackColor
        {
            // This property hides UserControl.BackColor rather than overriding it, so the colour
            // applies only to the table panel and only when the control is used through this type.
            get
            {
                return _TablePanel.BackColor;
            }
            set
            {
                _TablePanel.BackColor = value;
            }
        }

        /// <summary>
        /// Set the number of rows the border of the user control grows in subDetailState 
        /// before scroll bars are used.
        /// </summary>
        public int MaxRowInCategory 
        {
            // The getter and setter use the field named _MinRowInCategory. The value is the number
            // of text lines each category gets in the normal view before its text is trimmed.
            get
            {
                return _MinRowInCategory;
            }
            set
            {
                // Zero and negative values are ignored and the previous value stays, so at least
                // one line per category is always kept.
                if (value > 0) _MinRowInCategory = value;
            }
        }

        /// <summary>
        /// Sets the text of the header, this is used only when there is no categories defined
        /// </summary>
        public string HeaderText
        {
            get
            {
                return _HeaderText;
            }
            set
            {
                _HeaderText = value;
            }
        }

        /// <summary>
        /// Add category list
        /// </summary>
        /// <param name="categories">a list of categories</param>
        public void AddCategoryList(IEnumerable<DropDownCategory> categories)
        {
            // Keys must be unique, because Dictionary.Add throws on a duplicate key. The list is
            // rebuilt from scratch on each call.
            _Categories.Clear();
            foreach (DropDownCategory item in categories)
            {
                _Categories.Add(item.Key, new CategoryLink(item));
            }

            // Before OnLoad the rows are built later by DisplayContent, so calling it here early
            // would build them twice.
            if (_Loaded)
            {
                DisplayContent();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the text of an already defined category
        /// </summary>
        /// <param name="key">the key of the category</param>
        /// <param name="text">the new text</param>
        public void SetCategoryText(String key, String text)
        {
            // Only keys passed earlier through AddCategoryList can be updated. New categories
            // cannot be created here.
            if (!_Categories.ContainsKey(key))
            {
                throw new Exception("Category not defined.");
            }
            
            _Categories[key].Text = text;
            // Row heights and trimming both depend on the text, so the rows and the expand button
            // are recomputed after every text change.
            if (_Loaded)
            {
                DisplayCategories();
                SetButtonState();
            }
        }
        #endregion

        #region Event Handlers and Delegates
        /// <summary>
        /// Event which fires when a Category Key is clicked
        /// </summary>
        public event EventHandler<CategoryEventArgs> CategoryKeyClicked
        {
            add
            {
                _CategoryKeyClicked += value;
            }
            remove
            {
                _CategoryKeyClicked -= value;
            }
        }
        /// <summary>
        /// Event that is triggered when a category key label is clicked
        /// </summary>
        private EventHandler<CategoryEventArgs> _CategoryKeyClicked;
        #endregion

        #region Fields and Enums
        private int _MaxKeyWordLength;
        /// <summary>
        /// Was Loaded
        /// </summary>
        private bool _Loaded;
        /// <summary>
        /// State of DropDownControl
        /// </summary>
        private enum DropDownState
        {
            /// <summary>
            /// Closed View
            /// </summary>
            Closed,
            /// <summary>
            /// Normal View
            /// </summary>
            Normal,
            /// <summary>
            /// Detail View
            /// </summary>
            Detail
        }
        /// <summary>
        /// Control state
        /// </summary>
        private DropDownState _CtrlState = DropDownState.Normal;
        /// <summary>
        /// Category Items
        /// </summary>
        private Dictionary<String, CategoryLink> _Categories = new Dictionary<string, CategoryLink>();
        /// <summary>
        /// Header
        /// </summary>
        private string _HeaderText;
        /// <summary>
        /// Header Labels
        /// </summary>
        private List<Label> _HeaderLabel = new List<Label>();
        /// <summary>
        /// Minimum row on a category
        /// </summary>
        private int _MinRowInCategory = 2;
        #endregion

        #region Private Methods
        #region Calculation
        /// <summary>
        /// Set the label AutoSize to boolean.
        /// Lables should not autosize unless it needs to because it increases resize performance.
        /// </summary>
        /// <param name="value">AutoSize value</param>
        private void SetLabelsToAutoSize(bool value)
        {
            // Row i is assumed to hold a DropDownInfoBoxLabel in column 1. DisplayContent adds one
            // row per category in order, which keeps this true after a rebuild.
            for (int i = 0; i < _Categories.Count; i++)
            {
                DropDownInfoBoxLabel label = _TablePanel.GetControlFromPosition(1, i) as DropDownInfoBoxLabel;
                if (label.AutoSize != value)
                {
                    label.AutoSize = value;
                }
            }
        }
        /// <summary>
        /// Sets the floating form's bounds and parent depending on DesignMode and ParentForm properties.
        /// </summary>
        private void SetFloatingForm()
        {
            // Once a parent form exists, the floating panel is moved onto the form and placed in
            // its coordinates just below the header. This lets the detail view grow over sibling
            // controls instead of being clipped by this control. Example: with the panel on screen
            // at (100,200), a height of 150 and a header height of 25, the result is the screen
            // rectangle at (100,225) with a height of 125, converted to the form's client
            // coordinates.
            if (!DesignMode && ParentForm != null)
            {
                Rectangle parentRect = _CtrlPanel.RectangleToScreen(_CtrlPanel.ClientRectangle);
                parentRect.Height -= _HeaderPanel.Height;
                parentRect.Location = new Point(parentRect.X, parentRect.Y + _HeaderPanel.Height);
                _FloatingPanel.Bounds = ParentForm.RectangleToClient(parentRect);
                _FloatingPanel.Parent = ParentForm;
                _FloatingPanel.BringToFront();
            }
            else
            {
                // In design mode, or with no parent form, the panel stays inside the control and
                // fills the area under the header.
                Rectangle rec = _CtrlPanel.ClientRectangle;
                rec.Y = _HeaderPanel.Height;
                rec.Height -= _HeaderPanel.Height;
                _FloatingPanel.Bounds = rec;
            }
        }
        /// <summary>
        /// Calculates the needed client view changes and executes them for toDetail view mode
        /// </summary>
        /// <param name="toDetail">Switch to detail view</param>
        private void SwitchClientView(bool toDetail)
        {
            //prevent each other from triggering layouting
            _CtrlPanel.SuspendLayout();
            _FloatingPanel.SuspendLayout();
            _TablePanel.SuspendLayout();

            // Auto-sizing in detail mode lets the panel grow to show full texts. Turning it off in
            // the other modes keeps the fixed heights set by DisplayCategories.
            _FloatingPanel.AutoSize = toDetail;
            _TablePanel.AutoSize = toDetail;
            SetLabelsToAutoSize(toDetail);

            _CtrlPanel.ResumeLayout();
            _FloatingPanel.ResumeLayout();
            _TablePanel.ResumeLayout();
        }
        /// <summary>
        /// Changes the state of the expand/subdetail button according to the current state.
        /// </summary>
        private void SetButtonState()
        {
            _bState2.Visible = (_CtrlState != DropDownState.Closed);
            if (_bState2.Visible && _CtrlState != DropDownState.Detail)
            {
                //if categories are trimmmed show the subdetail button
                _bState2.Visible = AreCategoriesTrimmed();
                _bState2.ImageIndex = 3;
            }
            else
            {
                _bState2.ImageIndex = 2;
            }
        }
        /// <summary>
        /// Switches the client view for the new state
        /// </summary>
        /// <param name="state">the new state</param>
        private void SwitchState(DropDownState state)
        {
            // Switching to the current state does nothing, so the button images and layout are not
            // recomputed needlessly.
            if (state == _CtrlState) return;
            switch (state)
            {
                case DropDownState.Closed:
                    _FloatingPanel.Visible = false;
                    SwitchClientView(false);
                    _CtrlState = DropDownState.Closed;
                    break;
                case DropDownState.Detail:
                    _FloatingPanel.Visible = true;
                    SwitchClientView(true);
                    _CtrlState = DropDownState.Detail;
                    break;
                case DropDownState.Normal:
                    _FloatingPanel.Visible = true;
                    SwitchClientView(false);
                    _CtrlState = DropDownState.Normal;
                    //regenerate categories for the normal and closed view
                    DisplayCategories();
                    break;
            }
            SetButtonState();
        }
        /// <summary>
        /// Calculates the width of the left Column using the widest category key
        /// </summary>
        private int CalcMaxKeywordLength()
        {
            // Only the widest key counts. With no categories the result is just the table panel's
            // left and right margins.
            Size maxSize = new Size();
            //temporary max size representing infinity
            Size infiSize = new Size(int.MaxValue, int.MaxValue);
            foreach (KeyValuePair<String, CategoryLink> item in _Categories)
            {
                Size cur = TextRenderer.MeasureText(GetKeyText(item.Value.Caption), _TablePanel.Font);
                if (cur.Width > maxSize.Width) maxSize = cur;
            }
            // Example: with keys measuring 60 and 85 pixels and margins of 3 and 3, the key column
            // is 91 pixels wide.
            return maxSize.Width + _TablePanel.Margin.Left + _TablePanel.Margin.Right;
        }
        /// <summary>
        /// Caluclates the width of the right column
        /// </summary>
        private int CalcTextColumnWidth()
        {
            // The value column takes what is left of the table width after the key column. It is
            // clamped at 0 when the keys are wider than the panel.
            int width = _TablePanel.ClientRectangle.Width - _MaxKeyWordLength;
            if (width < 0) width = 0;
            return width;
        }
        #endregion

        #region Categories
        private String GetKeyText(String key)
        {
            return key+":";
        }
        /// <summary>
        /// Creates a Label which is used to display Category values
        /// </summary>
        /// <returns>Label</returns>
        private DropDownInfoBoxLabel CreateDefaultLabel()
        {
            DropDownInfoBoxLabel lbl = new DropDownInfoBoxLabel();

            lbl.Name = "DropDownInfoBoxLabel";
            lbl.Text = "";
            lbl.AutoSize = false;
            Padding pad = new Padding(0, 0, 0, 3);
            lbl.Margin = pad;

            // GDI+ rendering is used so that the label draws with the same StringFormat
            // measurement as DropDownInfoBoxLabel.MeasureText. Otherwise the trimming checks would
            // disagree with what is drawn.
            lbl.UseCompatibleTextRendering = true;

            lbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbl.AutoEllipsis = true;

            return lbl;

        }
        /// <summary>
        /// Add new row each Category.
        /// </summary>
        private void AddRow(CategoryLink category)
        {
            RowStyle rowStyle = new RowStyle(SizeType.AutoSize);

            // The row index is stored in CategoryLink.Link, and every later lookup of the key and
            // value controls relies on it. After a Clear, rows are numbered 0, 1, 2 and so on in
            // the order of the categories.
            int rowIndex = _TablePanel.RowStyles.Add(rowStyle);
            category.Link = rowIndex;

            Label keyControl;
            if (category.KeyEvent)
            {
                keyControl = new LinkLabel();
                LinkLabel keyCtrl = keyControl as LinkLabel;
                keyCtrl.Tag = category;
                keyCtrl.LinkColor = category.CaptionColor;
                // The colour shown while the link is pressed is the link colour at an alpha of
                // 150, a partly transparent shade of it.
                keyCtrl.ActiveLinkColor = Color.FromArgb(150, keyCtrl.LinkColor);
                keyCtrl.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkLabelClicked);
            }
            else
            {
                keyControl = new Label();
            }
            _TablePanel.Controls.Add(keyControl);
            keyControl.Text = GetKeyText(category.Caption);
            keyControl.ForeColor = category.CaptionColor;
            keyControl.AutoSize = true;

            _TablePanel.SetColumn(keyControl, 0);
            _TablePanel.SetRow(keyControl, rowIndex);

            DropDownInfoBoxLabel newLabel = CreateDefaultLabel();
            _TablePanel.Controls.Add(newLabel);
            _TablePanel.SetColumn(newLabel, 1);
            _TablePanel.SetRow(newLabel, rowIndex);

            //needed because Layout event of table panel happened before creation of the row
            newLabel.Height = keyControl.Height;
            newLabel.Width = CalcTextColumnWidth();
        }
        /// <summary>
        /// Layouts the columns of the TablePanel
        /// </summary>
        private void LayoutColumns()
        {
            if(_TablePanel.ColumnStyles[0].Width != _MaxKeyWordLength)
            {
                _TablePanel.ColumnStyles[0].Width = _MaxKeyWordLength;
            }
            int width = CalcTextColumnWidth();
            if(_TablePanel.ColumnStyles[1].Width != width)
            {
                _TablePanel.ColumnStyles[1].Width = width;
            }
        }
        /// <summary>
        /// Pre-calculates the heights of categories
        /// </summary>
        private List<int> PreCalculateTextHeights()
        {
            // lines counts the spare lines of all categories. Those spare lines are then handed
            // one at a time, in turn, to the categories whose text is trimmed. Example: with a
            // minimum of 2 lines, A empty, B using 1 line and C trimmed, there are 1 + 1 = 2 spare
            // lines, so C grows by 2 font heights.
            int lines = 0;
            List<DropDownInfoBoxLabel> trimmed = new List<DropDownInfoBoxLabel>();
            List<DropDownInfoBoxLabel> temp = new List<DropDownInfoBoxLabel>();
            foreach (KeyValuePair<String, CategoryLink> cat in _Categories)
            {
                CategoryLink link = cat.Value;
                DropDownInfoBoxLabel currentLabel = _TablePanel.GetControlFromPosition(1, link.Link) as DropDownInfoBoxLabel;

                // Measuring is done on temporary labels with the current bounds, so the visible
                // labels do not change size during the calculation.
                DropDownInfoBoxLabel newLabel = CreateDefaultLabel();
                newLabel.SuspendLayout();
                newLabel.Text = link.Text;
                newLabel.Bounds = currentLabel.Bounds;
                temp.Add(newLabel);

                if (newLabel.Text.Length == 0)
                {
                    // An empty category takes a single line and gives up the rest of its minimum.
                    newLabel.Height = this.Font.Height;
                    lines += _MinRowInCategory - 1;
                }
                else
                {
                    newLabel.Height = this.Font.Height * _MinRowInCategory;
                    int remaining = _MinRowInCategory - newLabel.LinesFilled;
                    if (remaining > 0)
                        lines += remaining;
                }
                if (newLabel.TextTrimmed) trimmed.Add(newLabel);
            }

            int index = 0;
            // Spare lines are only used when some text is trimmed. If nothing is trimmed, every
            // label keeps its minimum height.
            if (trimmed.Count > 0)
            {
                while (lines > 0)
                {
                    trimmed[index].Height += this.Font.Height;
                    index++;
                    lines--;
                    if (index > trimmed.Count - 1) index = 0;
                }
            }

            List<int> heights = new List<int>();
            // The heights are returned in dictionary order. DisplayCategories reads them back in
            // that same order by position.
            foreach (DropDownInfoBoxLabel d in temp)
            {
                heights.Add(d.Height);
                d.ResumeLayout();
                d.Dispose();
            }
            return heights;
        }
        /// <summary>
        /// Set suspend for layout for the label.
        /// </summary>
        /// <param name="suspend"></param>
        private void SwitchLabelLayout(bool suspend)
        {
            foreach (KeyValuePair<String, CategoryLink> cat in _Categories)
            {
                CategoryLink link = cat.Value;
                Control label = _TablePanel.GetControlFromPosition(1, link.Link);
                if (suspend)
                {
                    label.SuspendLayout();
                }
                else
                {
                    label.ResumeLayout();
                }
            }
        }
        /// <summary>
        /// Generates the content of all categories for the current state.
        /// </summary>
        private void DisplayCategories()
        {
            _TablePanel.SuspendLayout();
            SwitchLabelLayout(true);
            try
            {
                int catNr = 0;
                List<int> heights = null;
                // In detail view the labels auto-size, so no precomputed heights are needed.
                if (_CtrlState != DropDownState.Detail)
                {
                    heights = PreCalculateTextHeights();
                }

                foreach (KeyValuePair<String, CategoryLink> cat in _Categories)
                {
                    CategoryLink link = cat.Value;
                    int rowIdx = link.Link;

                    Control keyCtrl = _TablePanel.GetControlFromPosition(0, rowIdx);
                    // When the text is null, the tooltip shows the description followed by a colon
                    // and nothing else.
                    toolTipDescription.SetToolTip(keyCtrl, link.Description + ": " + link.Text);

                    Control valueCtrl = _TablePanel.GetControlFromPosition(1, rowIdx);
                    valueCtrl.SuspendLayout();
                    if (link.Text != null)
                        valueCtrl.Text = link.Text;
                    else
                        valueCtrl.Text = "";
                    if (_CtrlState != DropDownState.Detail)
                    {
                        // heights[catNr] lines up with this category only because both loops walk
                        // the same dictionary, which is not changed in between.
                        valueCtrl.Height = heights[catNr];
                    }
                    catNr++;
                }
            }
            finally
            {
                SwitchLabelLayout(false);
                _TablePanel.ResumeLayout();
            }
            SetButtonState();
            DisplayHeader();
        }
        #endregion


        #region Normal State
        private void AddHeaderCaptions()
        {
            // One caption more than there are categories is created, so there is always room for
            // the fallback header text when no category has a value. Each call replaces the labels
            // of the previous call.
            foreach (Label old in _HeaderLabel)
            {
                _HeaderPanel.Controls.Remove(old);
                Font oldFont = old.Font;
                old.Dispose();
                oldFont.Dispose();
            }
            _HeaderLabel.Clear();
            for (int i = 0; i <= _Categories.Count; i++)
            {
                Label header = new Label();
                header.Font = new Font(header.Font, FontStyle.Bold);
                header.Location = new Point(3 * (i + 1), 3);
                header.AutoSize = true;
                _HeaderPanel.Controls.Add(header);
                _HeaderLabel.Add(header);
            }
        }
        /// <summary>
        /// Generate the content of the Header
        /// </summary>
        private void DisplayHeader()
        {
            // Only categories with non-empty text get a caption. Each caption is placed right
            // after the previous one.
            int header = -1;
            foreach (KeyValuePair<String, CategoryLink> cat in _Categories)
            {
                CategoryLink catLink = cat.Value;

                if (catLink.Text != null && catLink.Text.Length > 0)
                {
                    header++;
                    Label label = _HeaderLabel[header];
                    label.Text = catLink.Description;
                    label.ForeColor = catLink.CaptionColor;
                    if (header > 0)
                    {
                        int x = _HeaderLabel[header-1].Location.X;
                        x += _HeaderLabel[header - 1].Width;
                        Point loc = new Point(x, 3);
                        label.Location = loc;
                    }
                }
            }
            //always show one caption
            if (header == -1)
            {
                header++;
                Label label = _HeaderLabel[header];
                label.ForeColor = Color.Black;
                label.Text = _HeaderText;
            }

            //remove unused captions
            for (int i = ++header; i < _HeaderLabel.Count; i++)
            {
                _HeaderLabel[i].Text = "";
            }

        }
        /// <summary>
        /// Checks whether the text of the categories is cut off
        /// </summary>
        /// <returns>whether its cut off or not</returns>
        private bool AreCategoriesTrimmed()
        {
            foreach (KeyValuePair<String, CategoryLink> cat in _Categories)
            {
                CategoryLink link = cat.Value;
                // A negative row index means the category has no row yet. The loop stops there,
                // and the result is then false unless an earlier row was trimmed.
                if (link.Link < 0) break;
                if ((_TablePanel.GetControlFromPosition(1, link.Link) as DropDownInfoBoxLabel).TextTrimmed)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles the Link Clicked event of the KeyLabel control
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event arguments</param>
        private void OnLinkLabelClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Tag was set to the CategoryLink when the link label was created in AddRow.
            CategoryLink cat = (sender as LinkLabel).Tag as CategoryLink;
            if (_CategoryKeyClicked != null)
            {
                _CategoryKeyClicked(this, new CategoryEventArgs(cat));
            }
        }
        #endregion

        #region control events
        /// <summary>
        /// Handles the Click event of the _bState control, causes the control to expand
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        private void _bState_Click(object sender, System.EventArgs e)
        {
            if (_CtrlState == DropDownState.Closed)
            {
                SwitchState(DropDownState.Normal);
                _bState.ImageIndex = 0;
            }
            else
            {
                SwitchState(DropDownState.Closed);
                _bState.ImageIndex = 1;
            }
        }
        /// <summary>
        /// Handles the Click event of the _bState2 button. Causes the control to expand as a subdetail or 
        /// collapse back to normal view.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">the event arguments</param>
        private void _bState2_Click(object sender, System.EventArgs e)
        {
            if (_CtrlState == DropDownState.Detail)
            {
                //collapse from detail
                SwitchState(DropDownState.Normal);
                _bState2.ImageIndex = 3;
            }
            else
            {
                //expand to detail
                SwitchState(DropDownState.Detail);
                _bState2.ImageIndex = 2;
            }
        }
        /// <summary>
        /// Handles the Layout event of the CtrlPanel. The Layout event is sent whenever Layout has been performed.
        /// Causes the floating form to resize and sets the button state. In case of LayoutColumns, causes the
        /// layout columns to recalculate and set.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void _CtrlPanel_Layout(object sender, LayoutEventArgs e)
        {
            SetFloatingForm();
            LayoutColumns();
            SetButtonState();
        }
        #endregion

        #region Overrides
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // A move changes where the floating panel, which sits on the parent form, has to be. A
            // move does not raise Layout by itself, so one is forced here.
            OnLayout(new LayoutEventArgs(this, "Location"));
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // The layout is passed on to every child control, so _CtrlPanel_Layout runs and the
            // floating panel follows.
            foreach (var item in Controls)
            {
                ((Control)item).PerformLayout(e.AffectedControl, e.AffectedProperty);
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //Setting the panels positions though design does not work
            _CtrlPanel.BackColor = this.Parent.BackColor;
            _CtrlPanel.Dock = DockStyle.Fill;
            DisplayContent();
            _Loaded = true;
        }
        #endregion
        #endregion
        /// <summary>
        /// Creates the structure and content of the user control.
        /// </summary>
        private void DisplayContent()
        {
            // Clear pre-existing row styles and content
            _TablePanel.RowStyles.Clear();
            List<Control> oldControls = new List<Control>();
            foreach (Control ctrl in _TablePanel.Controls) oldControls.Add(ctrl);
            _TablePanel.Controls.Clear();
            foreach (Control ctrl in oldControls)
            {
                toolTipDescription.SetToolTip(ctrl, null);
                ctrl.Dispose();
            }
            // Calculate max width for existing category keys.
            _MaxKeyWordLength = CalcMaxKeywordLength();
            LayoutColumns();
            foreach (KeyValuePair<String, CategoryLink> category in _Categories)
            {
                AddRow(category.Value);
            }
            AddHeaderCaptions();
            SwitchState(DropDownState.Normal);
            _bState.ImageIndex = 0;
            DisplayHeader();
            DisplayCategories();
            SetFloatingForm();
            SetButtonState();
        }

    }
}
