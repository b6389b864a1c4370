namespace Dorrezo.Fxr.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Elements;

    /// <summary>The codesystem tree selector control is an implementation of IWidget and UserControl.</summary>
    /// <remarks>The selector shows the chosen codesystem node in a read-only text box and lets the user pick a node from a
    /// tree dialog opened by its select button.</remarks>
    [ToolboxItem(false)]
    public class CodesystemTreeSelector : UserControl, IWidget
    {
        #region Private Members

        private readonly SplitContainer _SplitContainer = new SplitContainer();

        private readonly System.Windows.Forms.TextBox _ValueTextBox = new System.Windows.Forms.TextBox();

        private readonly Button _SelectButton = new Button();

        /// <summary>A control that can provide tooltips for a component object.</summary>
        /// <remarks>As a control is mouse-aware, many controls provide tool tips that are displayed when the mouse hovers over
        /// the widget. In cases such as this, creating manageable tool tips can prove difficult. The tool tip in this file
        /// serves to ease the difficulty of this and help you manage the task of tool tips easier.</remarks>
        private readonly ToolTip _ToolTip = new ToolTip(new System.ComponentModel.Container());

        /// <summary>Takes care of and determines how notifications are handled for the widget.</summary>
        private INotificationProvider _NotificationProvider;

        /// <summary>The model underlying this view.</summary>
        private Dorrezo.Fxr.Elements.CodesystemTreeSelector _Model;

        #endregion Private Members

        #region IWidget Selector Component Implementation

        #region Properties

        /// <summary>Gets the widget instance.</summary>
        /// <value>Returns this instance as a Control object.</value>
        public Control WidgetInstance
        {
            get
            {
                return this;
            }
        }

        /// <summary>Initializes this control based on passed in parameter.</summary>
        /// <param name="notificationProvider">The notification handler for this widget.</param>
        /// <param name="modelElement">The model element.</param>
        public void Initialize(INotificationProvider notificationProvider, Dorrezo.Fxr.Foundation.Component modelElement)
        {
            // Everything below that reads _Model needs a code-system selector model.
            _Model = Shared.TryDownCast<Dorrezo.Fxr.Elements.CodesystemTreeSelector>(modelElement);
            _Model.PropertyChanged += OnModelPropertyChanged;
            _NotificationProvider = notificationProvider;

            _ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
            _ToolTip.ShowAlways = true;

            // Set the properties of the Split Container.
            _SplitContainer.Dock = DockStyle.Fill;
            // Panel2 keeps its width when the control is resized, so only the text box grows or
            // shrinks; the user cannot drag the splitter.
            _SplitContainer.FixedPanel = FixedPanel.Panel2;
            _SplitContainer.IsSplitterFixed = true;
            _SplitContainer.Location = new Point(0, 0);
            _SplitContainer.Name = "_SplitContainer";
            _SplitContainer.Panel1.Controls.Add(_ValueTextBox);
            _SplitContainer.Panel2.Controls.Add(_SelectButton);
            _SplitContainer.Size = new Size(140, 25);
            // With a width of 140, a splitter at 111 and a splitter width of 1, the button panel
            // is 140 - 111 - 1 = 28 pixels wide.
            _SplitContainer.SplitterDistance = 111;
            _SplitContainer.SplitterWidth = 1;
            _SplitContainer.TabIndex = 0;

            // Set the properties of the Select Button.
            _SelectButton.Dock = DockStyle.Fill;
            _SelectButton.Location = new Point(0, 0);
            _SelectButton.Name = "_SelectButton";
            _SelectButton.Size = new Size(25, 25);
            _SelectButton.TabIndex = 0;
            // The button font is fixed and does not follow the model font set below.
            this._SelectButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            this._SelectButton.Text = "...";
            this._SelectButton.UseVisualStyleBackColor = true;
            this._SelectButton.Click += OnSelectButtonClick;
            this._SelectButton.BackColor = Color.LightGray;

            // Set the properties of the Value TextBox.
            _ValueTextBox.Dock = DockStyle.Fill;
            _ValueTextBox.Font = new Font("Courier New", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _ValueTextBox.Location = new Point(0, 0);
            _ValueTextBox.Name = "_ValueTextBox";
            _ValueTextBox.Size = new Size(111, 26);
            _ValueTextBox.TabIndex = 0;
            // Read-only, so the text changes only through the dialog or the model.
            _ValueTextBox.ReadOnly = true;
            _ValueTextBox.BackColor = Color.White;
            _ValueTextBox.TextChanged += OnValueTextBoxTextChanged;

            this.Padding = new Padding(0);

            // Set the properties of the selector.
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(_SplitContainer);
            // The model values set below override the sizes set above; the docked split container
            // follows this.Size.
            this.Name = _Model.Id;
            this.Font = _Model.Font;
            this.Size = _Model.Size;
            this.Location = _Model.Location;
            this.TabIndex = _Model.TabIndex;
            // Changing Enabled can raise OnEnabledChanged, which reads _Model.BackColor, so _Model
            // must be assigned before this line.
            this.Enabled = _Model.Enabled;
            this.Tooltip = _Model.Tooltip;

            // Other properties
            this.ForeColor = _Model.ForeColor;
        }

        /// <summary>Releases any unmanaged resources this widget is using.</summary>
        public void ReleaseResources()
        {
            Shared.ReleaseResouces(this);
            // Dereferences _Model without a check, so Initialize must have run and this may be
            // called only once.
            _Model.PropertyChanged -= OnModelPropertyChanged;
            // Unhooks the handler added in Initialize so the button no longer refers to this
            // control.
            _SelectButton.Click -= OnSelectButtonClick;
            _ValueTextBox.TextChanged -= OnValueTextBoxTextChanged;
            _Model = null;
            _NotificationProvider = null;
        }

        /// <summary>Forces a write of pending changes by the view control into the model element.</summary>
        /// <remarks>When bindings are not available on component elements across platforms, it will be necessary to have a
        /// way to force a write of any pending changes in the view controls to that in the model element. The way we do that
        /// in .NET is to introduce this method that can then be called by any interested party to force a write.</remarks>
        public void ForceWriteOfPendingChanges()
        {
            _Model.ExecuteWithoutChangeNotifications(
                delegate
                {
                    // Empty text and a null model text count as equal, so nothing is written in
                    // that case.
                    WriteViewTextToModel();
                });
        }

        /// <summary>Gets a value indicating whether validation should be performed each time the widget leaves focus.</summary>
        /// <value>Returns a Boolean where true indicates that validation should be performed each time the widget leaves
        /// focus.</value>
        public bool ValidateOnLeave
        {
            // Returns false instead of throwing once ReleaseResources has cleared the model.
            get { return _Model.IsNotNull() && _Model.ValidateOnLeave; }
        }

        /// <summary>Validates the widget.</summary>
        void IWidget.Validate()
        {
        }

        /// <summary>Forces the display of the tooltip for a specified number of milliseconds.</summary>
        /// <param name="Duration">The number of milliseconds to display the tooltip for.</param>
        public void ForceShowTooltip(int Duration)
        {
            if (_ToolTip != null)
            {
                if (String.IsNullOrEmpty(Tooltip) == false)
                {
                    _ToolTip.Show(Tooltip, this, Duration);
                }
            }
        }

        #endregion

        #endregion

        #region SDK methods overridden

        /// <summary>Gets and sets the text to display for the tooltip.</summary>
        /// <value>Returns a string containing the text used to create the tooltip to display on the widget.</value>
        public new string Tooltip
        {
            get
            {
                return _ToolTip.GetToolTip(this);
            }

            set
            {
                _ToolTip.RemoveAll();
                _ToolTip.SetToolTip(this, value);
            }
        }

        /// <summary>Gets and sets a value indicating whether the control and all its child controls are displayed.</summary>
        /// <value>Returns a Boolean indicating whether the widget is displayed or hidden.</value>
        public new bool Visible
        {
            get
            {
                return base.Visible;
            }

            set
            {
                base.Visible = value;
                if (value == true)
                {
                    // Brings a selector that becomes visible above overlapping siblings.
                    BringToFront();
                }
            }
        }

        /// <summary>Raises the SelectButton Click event which enables the user to select the nodes.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs">EventArgs</see> that contains the event data.</param>
        protected void OnSelectButtonClick(object sender, EventArgs e)
        {
            // The presenter rejects a null or empty number or version, so the model must supply
            // both before the button is clicked. The using block disposes the dialog on every
            // path.
            using (ICodesystemTreeViewDialog dialog = new CodesystemTreeViewDialog(new CodesystemTreeViewPresenter(_Model.CodesystemNumber, _Model.CodesystemVersion)))
            {
                // Temp code to retrieve the node names
                dialog.Values = new string[] { "test" };

                // Only OK changes the value; Cancel or closing the dialog leaves the text box as
                // it was.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // A null selection becomes an empty string, so the text box never receives
                    // null.
                    _ValueTextBox.Text = string.IsNullOrEmpty(dialog.SelectedNode) == false ? dialog.SelectedNode : string.Empty;
                }
            }
        }

        /// <summary>Raises the Enabled Changed event.</summary>
        /// <param name="e">An <see cref="EventArgs">EventArgs</see> that contains the event data.</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabled controls use Shared.ReadOnlyColor; enabled ones take the model color, which
            // requires a model to be attached.
            BackColor = this.Enabled == false ? Shared.ReadOnlyColor : _Model.BackColor;
        }

        /// <summary>Raises the OnTextChanged event.</summary>
        /// <param name="e"><see cref="EventArgs">EventArgs</see> that contains the event data.</param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            WriteViewTextToModel();
        }

        /// <summary>Handles updates to the model element.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
            case "State":
                // Skips the assignment when the text box already shows the model text.
                if (ModelAndViewStateDiffer())
                {
                    _ValueTextBox.Text = _Model.Text;
                }

                break;
            default:
                break;
            }
        }

        #endregion SDK methods overriden

        #region Private Methods

        /// <summary>Pushes text box changes into the model.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void OnValueTextBoxTextChanged(object sender, EventArgs e)
        {
            WriteViewTextToModel();
        }

        /// <summary>Writes the text box text into the model when the two differ.</summary>
        private void WriteViewTextToModel()
        {
            if (ModelAndViewStateDiffer())
            {
                _Model.Text = _ValueTextBox.Text;
            }
        }

        /// <summary>Determines whether the view and the model text differ.</summary>
        /// <returns>Returns a Boolean where true indicates the view text differs from the model text.</returns>
        private bool ModelAndViewStateDiffer()
        {
            // With no model attached this is false. Null and empty text count as equal; a view of
            // "A" against a model of "a" differs, because the comparison is ordinal.
            var differ = false;

            if (_Model != null)
            {
                if (string.IsNullOrEmpty(_ValueTextBox.Text) == false)
                {
                    differ = string.Compare(_ValueTextBox.Text, _Model.Text, StringComparison.Ordinal) != 0;
                }
                else
                {
                    differ = string.IsNullOrEmpty(_Model.Text) == false;
                }
            }

            return differ;
        }

        #endregion Private Methods
    }
}
