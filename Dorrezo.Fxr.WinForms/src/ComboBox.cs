using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.WinForms
{
	/// <summary>
	/// Represents a ComboBox form element visual component.
	/// </summary>
	[ToolboxItem(false)]
	public class ComboBox : System.Windows.Forms.ComboBox, IWidget
	{
		#region Constructor(s)

		public ComboBox()
		{
		}

		#endregion

		#region Public Methods

		#region Implementation of IWidget

		/// <summary>
		/// Gets the control that is the associated with this widget.
		/// </summary>
		public Control WidgetInstance
		{
			get { return this; }
		}

		/// <summary>
		/// Initializes a widget for a given model element.
		/// </summary>
		/// <param name="notificationProvider">Provider of visual notifications.</param>
		/// <param name="modelElement">Model element.</param>
		public void Initialize(INotificationProvider notificationProvider, Dorrezo.Fxr.Foundation.Component modelElement)
		{
			// Update local variables.
			_Model = Shared.TryDownCast<Elements.ComboBox>(modelElement);
			_NotificationProvider = notificationProvider;

			// Initialize the tooltip.
			_ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
			_ToolTip.ShowAlways = true;

			// Add callbacks for the events on the model that we are interested in.
			_Model.PropertyChanged += OnModelPropertyChanged;

			// Common (base) initialization.
			Shared.Initialize(this, _Model);

			// Bind HasNotifications.
			Shared.AddBinding(this, "HasNotifications", _Model, "HasNotifications");

			// Fill Items.
			Items.AddRange(_Model.Items.ToArray());

			// Initialize specific properties.
			DropDownWidth = _Model.DropDownWidth; // This must be called before SelectedIndex ;-)
			DropDownStyle = _Model.Style;
			MaxLength = _Model.MaxChars;
			SelectedIndex = _Model.SelectedIndex;
            Tooltip = _Model.Tooltip;
			ForeColor = _Model.ForeColor;
			DropDownHeight = (_Model.DropDownHeight > 0) ? _Model.DropDownHeight : DropDownHeight;
            TabStop = true;

            // Initialize the control size...
            Size = _Model.Size;

            // A single Escape press first restores the last committed index and reports true only
            // while the list is closed, so OnKeyDown selects all text only when nothing was open.
            _Filter.SetConditions(FilterEscapeKey,
				new ContextualKey<Keys>(Keys.Escape, RememberLastIndex));

			// Escape and Return both close the list and shrink the control back to the model size;
			// these run first in OnKeyDown so later filters see the collapsed state.
			_Filter.SetConditions(FilterKeyDown,
				new ContextualKey<Keys>(Keys.Escape, ItemChanged),
				new ContextualKey<Keys>(Keys.Return, ItemChanged));
			
			// Return is routed through FilterEnterKeyDown, which opens the list on the first press
			// and commits the selection on the second.
			_Filter.SetConditions(FilterEnterKeyDown,
				new ContextualKey<Keys>(Keys.Return, EnterPressed));

			// Up and Down report true only while the list is closed, so OnKeyDown suppresses the
			// key and arrows cannot change the selection without opening the list.
			_Filter.SetConditions(FilterArrowKeyPressed,
				new ContextualKey<Keys>(Keys.Up, ArrowKeysPressed),
				new ContextualKey<Keys>(Keys.Down, ArrowKeysPressed));
			
			// Delete is swallowed only for non-editable boxes, so fixed lists cannot have their
			// text cleared.
			_Filter.SetConditions(FilterDeleteKeyDown,
				new ContextualKey<Keys>(Keys.Delete, DeletePressed));
		}

		bool FilterKeyDown(ContextualKey<Keys> contextKey)
		{
			DroppedDown = false;
			Size = _Model.Size;
			return true;
		}

		/// <summary>
		/// Restores the last committed index; the result is read after that assignment, so it
		/// reflects whether the list is still open.
		/// </summary>
		bool FilterEscapeKey(ContextualKey<Keys> contextKey)
		{
			SelectedIndex = _LastSelectedIndex;
			_ManuallyExpanded = false;
			return !DroppedDown;
		}

		/// <summary>
		/// Two-step Enter: the first press opens the list and marks it as opened by keyboard; a
		/// second press, or any press while it is already open, writes the shown index to the model
		/// and remembers it as the restore point for Escape.
		/// </summary>
		bool FilterEnterKeyDown(ContextualKey<Keys> contextKey)
		{
			if (!DroppedDown &&
				!_ManuallyExpanded)
			{
				DroppedDown = true;
				_ManuallyExpanded = true;
				return true;
			}
			else
			{
				_ManuallyExpanded = false;
				_Model.SelectedIndex = SelectedIndex;
				_LastSelectedIndex = SelectedIndex;
				return false;
			}
		}

		bool FilterArrowKeyPressed(ContextualKey<Keys> contextKey)
		{
			return !IsDroppedDown;
		}

		bool FilterDeleteKeyDown(ContextualKey<Keys> contextKey)
		{
			return !IsEditable;
		}

		/// <summary>
		/// Forces child controls to release any resources they may currently
		/// hold while the form is still active.
		/// Ie: This is the last call that will ever be made while this
		/// Widget is in scope.
		/// </summary>
		public void ReleaseResources()
		{
			Shared.ReleaseResouces(this);
			_Model.PropertyChanged -= OnModelPropertyChanged;
			_Model = null;
			_NotificationProvider = null;
		}

		/// <summary>
		/// Forces widget to write any pending in progress changes that it still holds.
		/// This is generally only relevant for controls that do not support change notification
		/// AND which only write to their respectiev visual elements on WidgetInstance Leave.
		/// </summary>
		public void ForceWriteOfPendingChanges()
		{
			// Runs without change notifications so that writing the item back does not raise
			// OnModelPropertyChanged and loop into the control again. An index of -1 leaves the
			// model untouched.
			_Model.ExecuteWithoutChangeNotifications(c =>
			{
				if (SelectedIndex != -1)
				{
					var ctrlSelectedItem = (SelectedItem as string);
					if (_Model.SelectedItem != ctrlSelectedItem)
					{
						_Model.SelectedItem = ctrlSelectedItem;
					}
				}
			});
		}

		/// <summary>
		/// Specifies whether the widget should be validated on
		/// focus lost notification.
		/// This is generally ignored unless explicitely checked.
		/// </summary>
		public bool ValidateOnLeave
		{
			get { return _Model.IsNotNull() && _Model.ValidateOnLeave; }
		}

		/// <summary>
		/// Forces the widget to compile it's notifications once.
		/// </summary>
		public void Validate()
		{
			if (ValidateOnLeave)
			{
				// The notification state follows only whether the result holds errors; warnings
				// alone clear the marker.
				HasNotifications = _Model.Validate(new Dorrezo.Common.Validation.ValidationContext()).ContainsErrors;
			}
		}
        public void ForceShowTooltip(int Duration)
        {
            if (_ToolTip != null && !String.IsNullOrEmpty(Tooltip))
            {
                _ToolTip.Show(Tooltip, this,Duration);
            }
        }
		/// <summary>
		/// Override to allow hiding / showing visible items and the dropdown when no visible
		/// </summary>
		public new bool Visible
		{
			get { return base.Visible; }
			// Only showing re-syncs selection and text from the model, since the list may have
			// changed while hidden; hiding leaves both as they are.
			set
			{
				base.Visible = value;
				if (value)
				{
					BringToFront();
					SelectedItem = _Model.SelectedItem;
					Text = _Model.SelectedItem;
				}
			}
		}
		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Gets whether the drop down is currently expanded.
		/// </summary>
		public bool IsDroppedDown
		{
			// A Simple-style box has no separate drop-down, so it counts as expanded while it is
			// taller than the model height, which OnEnter makes it.
			get
			{
				return DropDownStyle == ComboBoxStyle.Simple ?
					Size.Height > _Model.Size.Height :
					DroppedDown;
			}
		}

		/// <summary>
		/// Gets / sets whether the widget currently has notifications.
		/// </summary>
		public bool HasNotifications
		{
			get { return _HasNotifications; }
			set
			{
				_HasNotifications = value;
				Shared.UpdateNotifications(_NotificationProvider, this, _Model);
			}
		}

		#endregion

		#region Overrides of ComboBox

        /// <summary>
        /// Overriden to control background color for readonly elements.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Uses the model's back colour only while enabled; disabled boxes always take the
            // shared read-only colour.
            BackColor = Enabled ? _Model.BackColor : Shared.ReadOnlyColor;
        }

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);

			// Acrobat reader is screweing up focus display unless
			// we re-size (enlarge) the control.
			if (DropDownStyle == ComboBoxStyle.Simple)
			{
				// Grows the Simple-style box to model height plus drop-down height; for example,
				// 21 plus 100 gives a control 121 high. OnLeave and OnSelectedIndexChanged shrink
				// it back.
				Size = new Size(Size.Width, _Model.Size.Height + _Model.DropDownHeight);

				// Leap frog cause some controls have their own native painting
				// which interferes here.
				BringToFront();
				DroppedDown = true;
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if (DropDownStyle == ComboBoxStyle.Simple)
			{
				Size = _Model.Size;
				DroppedDown = false;
			}
            Validate();
		}
        /// <summary>
        /// Leave lose focus, user might have initiated interaction via mouse. reset the expanding bool.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Reset here as well as on Enter, because a mouse click can move focus away while the
            // flag is still set, and the next Enter would then commit instead of opening.
            _ManuallyExpanded = false;
        }
		public new int DropDownWidth
		{
			get { return base.DropDownWidth; }
			set
			{
				// -1 means size the list to the widest item text; any remaining value of zero or
				// below leaves the width unchanged, for example when there are no items.
				if (value == -1) value = DetermineDropDownWidth();
				if (value > 0) base.DropDownWidth = value;
			}
		}

		/// <summary>
		/// Computes the widget's drop down width.
		/// </summary>
		/// <returns>Drop down width.</returns>
		private int DetermineDropDownWidth()
		{
			// Size.Empty doubles as "nothing measured yet", so a first item that measures 0 by 0
			// is replaced by the next one.
			Size size = Size.Empty;

			foreach (string str in _Model.Items)
			{
				if (size == Size.Empty)
				{
					size = TextRenderer.MeasureText(str, Font);
				}
				else
				{
					var controlSize = TextRenderer.MeasureText(str, Font);
					if (controlSize.Width > size.Width)
					{
						size = controlSize;
					}
				}
			}
			return size.Width;
		}

		/// <summary>
		/// Gets / sets the tooltip associated with this control.
		/// </summary>
		public string Tooltip
		{
			get { return _ToolTip.GetToolTip(this); }
			set
			{
				_ToolTip.RemoveAll();
				_ToolTip.SetToolTip(this, value);
            }
		}

		#region Paste override

		/// <summary>
		/// Overriden MaxLength to avoid having to disable MaxLength when allowing the user to enter custom text.
		/// </summary>
		/// <remarks>Should not be needed should a user add one of the items that has an number of chars exceeding MaxLength</remarks>
		public new int MaxLength
		{
			get { return base.MaxLength; }
			set
			{
				// Only enforce the max length if the user can enter custom text
				if (_Model.IsEditable)
				{
					base.MaxLength = value;
				}
			}
		}

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The tooltip is disposed after the base call, and the field is set to null, so a
            // later access to Tooltip will fail.
            _ToolTip?.Dispose();
            _ToolTip = null;
        }
		#endregion

		private readonly PredicateFilter<ContextualKey<Keys>> _Filter =
			new PredicateFilter<ContextualKey<Keys>>(new ContextualKeyEqualityComparer<Keys>());

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// The filters run in this fixed order: Escape and Return close the list before
			// EnterPressed decides between opening and committing.
			_Filter.FilterMessage(new ContextualKey<Keys>(e.KeyCode, ItemChanged));

			if (_Filter.FilterMessage(new ContextualKey<Keys>(e.KeyCode, RememberLastIndex)))
			{
				SelectAll();
			}

			if (_Filter.FilterMessage(new ContextualKey<Keys>(e.KeyCode, ArrowKeysPressed)))
			{
				e.SuppressKeyPress = true;
			}

			_Filter.FilterMessage(new ContextualKey<Keys>(e.KeyCode, EnterPressed));

			if (_Filter.FilterMessage(new ContextualKey<Keys>(e.KeyCode, DeletePressed)))
			{
				// Suppress Editing Text by Deleting it.
				e.Handled = true;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Suppress Editing Text by Pressing Keys.
			if (!IsEditable || e.KeyChar == Convert.ToChar(Keys.Return))
			{
				e.Handled = true;
			}

			base.OnKeyPress(e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			// While the list is open, arrow movement is not committed; the model is updated only
			// once the list closes.
			if (DroppedDown) return;
			
			base.OnSelectedIndexChanged(e);

			// Update the model.
			if (SelectedIndex == -1)
			{
				_Model.SelectedItem = null;
			}
			else
			{
				_Model.SelectedItem = (Items[SelectedIndex] as string);
				// Only a real selection becomes the restore point for Escape; -1 clears the model
				// item but keeps the previous index.
				_LastSelectedIndex = SelectedIndex;
			}

			if (DropDownStyle == ComboBoxStyle.Simple)
			{
				Size = _Model.Size;
			}

			// Symptom: E401796.
			// Set the ToolTip Description.
			Tooltip = SelectedItem as string;
		}

		#region EditConnect textbox-in-combobox fix

		protected override void OnTextChanged(EventArgs e)
		{
			// needed to raise model event and send text to back end system.
			// Put edit in here, so only in edit mode
			base.OnTextChanged(e);
			// Typed text reaches the model only for editable boxes with the list closed, so
			// browsing an open list does not write to it.
			if (IsEditable && !DroppedDown)
			{
				_Model.SelectedItem = Text;
			}

			// Symptom: E401796.
			// dropdown list is closed and we typed value. remove original selectedindex
			if (!Items.Contains(Text)) _LastSelectedIndex = -1;
		}

		#endregion

		#endregion

		#region Private Methods
		/// <summary>
		/// Handles notification of property changes (on model).
		/// </summary>
		/// <param name="sender">Sender of this event.</param>
		/// <param name="e">Event args.</param>
		private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// When the visible text changes then update the viewmodel.
			if (e.PropertyName == "Items")
			{
				// Guard against infinate loops between the DataBinding mechanism and the OnSelectIndexChanged
				// events. When tvp is populated the last item remains as the selected item and should not be
				// cleared.
				if (_Model.Items.Count == 0)
				{
					// An emptied model list is ignored on purpose, so the current selection
					// survives a repopulation that begins by clearing.
					return;
				}
				// There do seem to be infinate loops here when there is a large number of items to populate the elements.
				var binding = DataBindings["SelectedItem"];
				if (binding != null)
				{
					// The SelectedItem binding is dropped before items are replaced; left in
					// place, it and OnSelectedIndexChanged can keep feeding each other.
					DataBindings.Remove(binding);
				}

				if (ModelAndViewItemsDiffer())
				{
					Items.Clear();
					Items.AddRange(_Model.Items.ToArray());
					DropDownWidth = _Model.DropDownWidth;
					// A selected item missing from the new list is cleared, so model and text
					// never show a value the list lacks.
					_Model.SelectedItem = Items.Contains(_Model.SelectedItem) ? _Model.SelectedItem : null;
					Text = _Model.SelectedItem;
					Invalidate();
				}

			}
			else if (e.PropertyName == "State")
			{
				SelectedItem = _Model.SelectedItem;
			}
			else if (e.PropertyName == "Visible")
			{
				// Visibility always follows the model value.
				Visible = _Model.Visible;
			}
			else if (e.PropertyName == "Tooltip")
			{
				Tooltip = _Model.Tooltip;
			}
			else if (e.PropertyName == "Enabled" && ModelAndViewEnabledDiffer())
			{
				Enabled = _Model.Enabled;
			}
		}

		private bool ModelAndViewEnabledDiffer()
		{
			return Enabled != _Model.Enabled;
		}

		private bool ModelAndViewItemsDiffer()
		{
			return _Model.Items.IsNotNull() && Items.IsNotNull() &&
						 !_Model.Items.ItemsEquals(Items);
		}

		public bool IsEditable
		{
			get { return _Model.IsEditable; }
		}

		#endregion

		#region Private Fields

		private bool _HasNotifications;
		private bool _ManuallyExpanded;

		private Elements.ComboBox _Model;
		private INotificationProvider _NotificationProvider;
		// Handle for tool tip.
		private ToolTip _ToolTip = new ToolTip();
		private int _LastSelectedIndex = -1;

		const string RememberLastIndex = "RememberLastIndex";
		const string ItemChanged = "ItemChanged";
		const string EnterPressed = "EnterPressed";
		const string ArrowKeysPressed = "ArrowKeysPressed";
		const string DeletePressed = "DeletePressed";

        #endregion
    }
}
