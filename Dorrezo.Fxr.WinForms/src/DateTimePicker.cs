using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Common.Extensions;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using System.Globalization;

namespace Dorrezo.Fxr.WinForms
{
	/// <summary>
	/// DateTimePicker GUI element.
	/// </summary>
	/// <seealso cref="Dorrezo.Fxr.Elements.DateTimePicker"/>
	[ToolboxItem(false)]
	public class DateTimePicker : UltraDateTimeEditor, IWidget
	{
		private System.Windows.Forms.ToolTip _ToolTip = new ToolTip();

		#region IWidget Members

		public System.Windows.Forms.Control WidgetInstance
		{
			get { return this; }
		}

		public void Initialize(INotificationProvider notificationProvider, Dorrezo.Fxr.Foundation.Component modelElement)
		{
			_Model = Shared.TryDownCast<Dorrezo.Fxr.Elements.DateTimePicker>(modelElement);
			_NotificationProvider = notificationProvider;

			_ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
			_ToolTip.ShowAlways = true;


			// The handler is detached again in ReleaseResources; without that the model would keep
			// this control alive.
			_Model.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
			Shared.Initialize(this, _Model);
			Shared.AddBinding(this, "HasNotifications", _Model, "HasNotifications");

			// Hide exceptions
			this.FormatProvider = new CustomFormatProvider();

			this.Nullable = _Model.IsNullable;
			this.Value = _Model.SelectedDate;
			this.ReadOnly = !_Model.Enabled;
            this.Tooltip = _Model.Tooltip;

			this.ForeColor = _Model.ForeColor;
			this.DropDownAppearance.ForeColor = Color.Black;
			// FormatValue runs before the year limit so that MinDate, MaxDate and the format match
			// the model before the first display.
			FormatValue();
			LimitToActualYearIfNeccessary();
		}

		public void ReleaseResources()
		{
			Shared.ReleaseResouces(this);
			_NotificationProvider = null;
			_Model.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);
			_Model = null;
		}

		public void ForceWriteOfPendingChanges()
		{

		}

		public bool ValidateOnLeave
		{
			get 
			{
				return _Model.IsNotNull() ? _Model.ValidateOnLeave : false; 
			}
		}

		public void Validate()
		{
			if (ValidateOnLeave)
			{
				// The setter also pushes the first model error, or clears it, through the
				// notification provider.
				HasNotifications = _Model.Validate(new Dorrezo.Common.Validation.ValidationContext()).ContainsErrors;
			}

			// Dates at or below MinDate, including DateTime.MinValue, are never written to the
			// model.
			if (this.DateTime > this.MinDate && this.DateTime > System.DateTime.MinValue)
			{
				if (_Model != null)
				{
					if (_Model.SelectedDate.IsNull() || _Model.SelectedDate.Value != this.DateTime)
					{
						_Model.SelectedDate = this.DateTime;
					}
				}
			}
		}


		public void ForceShowTooltip(int Duration)
		{
			if (this._ToolTip != null)
			{
                if (!string.IsNullOrEmpty(this.Tooltip))
                {
                    this._ToolTip.Show(this.Tooltip, this, Duration);
                } 
			} 
		}

		public new bool Visible
		{
			get { return base.Visible; }
			set 
			{ 
				base.Visible = value;

				if (value)
				{
					this.BringToFront();
				}
			}
		}

		/// <summary>
		/// tooltip to be shown when mouse is over control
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
		
		/// <summary>
		/// True if the picker has notifications
		/// </summary>
		public bool HasNotifications
		{
			get { return _HasNotifications; }
			set
			{
				_HasNotifications = value;
				// _NotificationProvider and _Model must both be set, so this setter only works
				// between Initialize and ReleaseResources.
				Shared.UpdateNotifications(_NotificationProvider, this, _Model);
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// The tooltip is disposed after the base class, and is not part of the designer
			// container.
			base.Dispose(disposing);
			_ToolTip?.Dispose();
			_ToolTip = null;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
            Tooltip = _Model.Tooltip;

			// While FormatValue is running, the format is not applied again.
			if (!_IsSuspended)
			{
				FormatValue();
			}
		}

		/// <remarks>
        /// OnLeave event is raised once everytime when “Tab” key or “Shift+Tab"key is pressed or the form loses focus.
        /// </remarks>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if (!_IsSuspended)
			{
				FormatValue();
			}
			Validate();
		}

		protected override void OnBeforeDropDown(System.ComponentModel.CancelEventArgs args)
		{
			if (!_IsSuspended)
			{
				FormatValue();
			}
			base.OnBeforeDropDown(args);
		}

		/// <summary>
		/// Raises the ValueChanged event.
		/// </summary>
		/// <param name="args">An EventArgs that contains the event data.</param>
		/// <remarks>
		/// <para>The ValueChanged event occurs when the Value property is changed
		/// programmatically or when the user changes the Value in the Editor. Use the Value
		/// property to determine the new value of the control.</para>
		/// </remarks>
		protected override void OnValueChanged(System.EventArgs args)
		{
			if(!_IsSuspended)
			{
				base.OnValueChanged(args);

				string rawText = string.Empty;

				if (this.DateTimeEditor.IsInEditMode)
				{
					rawText = this.DateTimeEditor.GetText(MaskMode.Raw);
				}

				if (!string.IsNullOrEmpty(rawText))
				{
					// While editing, the model is only updated once all eight raw digits of
					// dd.MM.yyyy are entered, so half-typed dates never reach it.
					if ((rawText.Length == 8) && (this.Value != null))
					{
						_Model.SelectedDate = (DateTime) this.Value;
					}
				}
				else
				{
					if (this.Value == null)
					{
						_Model.SelectedDate = null;
					}
					else			
					{
						_Model.SelectedDate = (DateTime) this.Value;
					}
				}
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// A disabled picker is drawn in the system Control color rather than the model's back
			// color.
			Appearance.BackColor = this.Enabled ? _Model.BackColor : Shared.ReadOnlyColor;
			this.ReadOnly = this.Enabled ? !_Model.Enabled : _Model.Enabled;
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			try
			{
				// Cancelling keeps the focus in the picker while a required date is still empty.
				if (!_Model.SelectedDate.HasValue && !_Model.IsNullable)
				{
					e.Cancel = true;
				}
			}
			finally
			{
				base.OnValidating(e);
			}
		}
		#region Helper Methods

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (_Model != null)
			{
				if ( e.PropertyName == "Visible" )
				{
					// Mirror visibility as the model element has reported it changes
					this.Visible = _Model.Visible;
				}
				if (e.PropertyName == "State")
				{
					if (!this.Nullable && _Model.SelectedDate.IsNull())
					{
						// A picker that cannot be empty shows today when the model has no date.
						this.Value = System.DateTime.Today;
					}
					else
					{
						this.Value = _Model.SelectedDate;
					}
				}
				if (e.PropertyName == "Tooltip")
				{
					// Tooltip is not a standard Property of WinForms components. So we need to handle
					// it according to our own practice
					this.Tooltip = _Model.Tooltip; 
				}
				if (e.PropertyName == "IsNullable")
				{
					// This is flipped as well, so it relies on the control and the model never
					// getting out of step.
					this.Nullable = ! this.Nullable; 
				}
			}
		}

		private void LimitToActualYearIfNeccessary()
		{
			if (_Model.IsActualYearLimited)
			{
				Limit();
			}
		}

		private void FormatValue()
		{
			// Changing FormatString and the date range can raise ValueChanged; the flag keeps
			// those events from writing back to the model.
			_IsSuspended = true;
			if (_Model != null && _Model.IsActualYearLimited)
			{
				Limit();
			}
			else
			{
				Unlimit();
			}
			_IsSuspended = false;
		}

		private void Limit()
		{
			//limit the date format to dd.MM.
			this.FormatString = _ShortDateFormat;

            //limit the datetime value to the current year only
            this.MinDate = new DateTime(DateTime.Now.Year,1,1);
            this.MaxDate = new DateTime(DateTime.Now.Year,12,31);


            this.PromptChar = ' ';
			this.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            
			if (this.Value != null)
			{
				this.Text = ((DateTime)this.Value).ToString(this.FormatString);
			}
		}

		private void Unlimit()
		{
			if (_Model != null)
			{
				// The model format is trimmed; if it is empty, dd.MM.yyyy is used.
				this.FormatString = !string.IsNullOrEmpty(_Model.DisplayFormatString) ? _Model.DisplayFormatString.Trim() : _LongDateFormat;
				// 1753-01-01 is the earliest value a SQL Server datetime column can hold.
				this.MinDate = new DateTime(1753, 1, 1);
                this.MaxDate = new DateTime(9998, 12, 31);

				this.PromptChar = _DefaultPromptChar;

				// this is not the same as MaskDisplayMode!
				this.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
				this.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			}
		}

		#endregion



		/// <summary>
		/// This custom formatter is intended to hide the following exception:
		/// 
		/// System.FormatException: Unknown character 'a'; Use \ to escape.
		/// at Infragistics.Win.UltraWinListView.CustomFormatInfo.RegisterNumberItem(IFormatItem item) 
		/// at Infragistics.Win.UltraWinListView.CustomFormatInfo.HandleCustomFormat(Int32 position) 
		/// at Infragistics.Win.UltraWinListView.CustomFormatInfo.Format(Object arg) 
		/// at Infragistics.Win.UltraWinListView.CustomFormatInfo.GetDefaultDateFormattedString(Object value, String format, IFormatProvider formatProvider) 
		/// at Infragistics.Win.UltraWinListView.DateTimeFormatInfo.GetFormattedString(Object value, String format, IFormatProvider formatProvider) 
		/// at Infragistics.Win.UltraWinMaskedEdit.MaskedEditBase.GetTextBasedOnFormattedTextValue(String value) 
		/// at Infragistics.Win.UltraWinMaskedEdit.MaskedEditBase.GetTextFromValue() 
		/// at Infragistics.Win.UltraWinMaskedEdit.MaskedEditBase.OnValueChanged() 
		/// at Infragistics.Win.UltraWinMaskedEdit.MaskedEditBase.set_FormattedTextValue(Object value) 
		/// at Infragistics.Win.UltraWinEditors.UltraDateTimeEditor.OnValueChanged(EventArgs args) 
		/// at Infragistics.Win.EditorWithCombo.OnValueChanged() 
		/// at Infragistics.Win.EmbeddableEditorBase.VerifyEditorValue(Boolean firingLeaveHandler, Boolean& handled, Boolean& calledCancel) 
		/// at Infragistics.Win.EditorWithMask.VerifyEditorValue(Boolean firingLeaveHandler, Boolean& handled, Boolean& calledCancel) 
		/// at Infragistics.Win.EmbeddableEditorBase.EditorComponentHost_LeaveFromEditor(Object sender, EventArgs e) 
		/// at Infragistics.Win.EditorWithText.OnLostFocus(EventArgs e)
		/// at Infragistics.Win.EmbeddableEditorBase.RaiseLostFocus()
		/// at Infragistics.Win.EmbeddableEditorBase.m_ownerControl_LostFocus(Object sender, EventArgs e)
		/// at System.EventHandler.Invoke(Object sender, EventArgs e)
		/// at System.Windows.Forms.Control.OnVisibleChanged(EventArgs e)
		/// at System.Windows.Forms.Control.set_Visible(Boolean value)
		///  
		/// implementing this interface creates some sort of default culture independent formatter that has no
		/// problems with the dateformat
		/// </summary>
		private class CustomFormatProvider : IFormatProvider, ICustomFormatter
		{
			#region IFormatProvider Members

			public object GetFormat(Type formatType)
			{
				if (formatType != typeof(ICustomFormatter))
				{
					// Returning null for every other format type makes callers fall back to their
					// own default formatting.
					return null;
				}
				return this;
			}

			#endregion

			#region ICustomFormatter Members

			public string Format(string format, object arg, IFormatProvider formatProvider)
			{
				string result = arg.ToString();

				// Convert.ToDateTime parses arg's text in the current culture, so the value must
				// round-trip through ToString and back.
				DateTime parsedDate = Convert.ToDateTime(result);

				// Formats containing '/' or '\' are formatted with the en-US culture; all others
				// use the current culture.
				if (format.Contains(@"/") || format.Contains(@"\"))
				{
					//workaround for the odd behaviour of the iG Control (FXR-896)
					IFormatProvider culture = new CultureInfo("en-US", true);
					result = parsedDate.ToString(format, culture);
				}
				else
				{
					result = parsedDate.ToString(format);
				}

				return result;
			}

			#endregion
		}

		#region Static Fields

		private const string _LongDateFormat = "dd.MM.yyyy";
		private const string _ShortDateFormat = "dd.MM.";
		private const char _DefaultPromptChar = '_';
		private const char _CustomPromptChar = ' ';

		#endregion

		#region Member Fields

		private Dorrezo.Fxr.Elements.DateTimePicker _Model;
		private INotificationProvider _NotificationProvider;
		private bool _HasNotifications;
		private bool _IsSuspended;

		#endregion
	}
}
