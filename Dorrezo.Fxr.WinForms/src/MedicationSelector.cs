/*
 * A WinForms text box that shows and edits the medication held by a MedicationSelector model
 * element. Initialize must run before anything else. It subscribes to the model's PropertyChanged
 * event, binds HasNotifications, and copies border, tooltip, text, read-only state, length limit
 * and colour from the model. ReleaseResources undoes the subscription. Model changes to State,
 * Visible, Tooltip and Enabled come back to the control through OnModelPropertyChanged. In
 * free-text mode each edit rebuilds the model's medication from the text; otherwise Enter requests
 * a package prescription and Delete or Backspace clear the entry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common;

namespace Dorrezo.Fxr.WinForms {
	[System.ComponentModel.ToolboxItem(false)]
	public class MedicationSelector : System.Windows.Forms.TextBox, IWidget {

		private INotificationProvider _NotificationProvider;
		private Dorrezo.Fxr.Elements.MedicationSelector _Model;

		#region public methods

		private System.Windows.Forms.ToolTip _ToolTip = new System.Windows.Forms.ToolTip();

		public System.Windows.Forms.Control WidgetInstance
		{
			get { return this; }
		}

		public void Initialize(INotificationProvider notificationProvider, Dorrezo.Fxr.Foundation.Component modelElement)
		{
			// Nearly every member below dereferences _Model, so this assignment has to happen
			// before any of them is used.
			_Model = Shared.TryDownCast<Dorrezo.Fxr.Elements.MedicationSelector>(modelElement);
			_NotificationProvider = notificationProvider;
			_ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
			_ToolTip.ShowAlways = true;

			// ReleaseResources removes this handler again, which stops the model from calling back
			// into a released control.
			_Model.PropertyChanged += OnModelPropertyChanged;
			Shared.Initialize(this, _Model);

			Shared.AddBinding(this, "HasNotifications", _Model, "HasNotifications");
			BorderStyle = _Model.HasBorder ? BorderStyle.Fixed3D : BorderStyle.None;
			ScrollBars = Multiline ? ScrollBars.Both : ScrollBars.None;
			Tooltip = _Model.Tooltip;
			// The Medication setter ignores the assigned value and reloads text and tooltip from
			// the model.
			Medication = _Model.Medication;
			ReadOnly = !_Model.Enabled;
			MaxLength = _Model.MaxChars;
		    ForeColor = _Model.ForeColor;
		}

		public void ReleaseResources()
		{
			Shared.ReleaseResouces(this);
			_Model.PropertyChanged -= OnModelPropertyChanged;
			_Model = null;
			_NotificationProvider = null;
		}

		public void ForceWriteOfPendingChanges()
		{
		    // Writes the typed text back into the model while suppressing the model's change
		    // notifications.
		    _Model.ExecuteWithoutChangeNotifications(c =>
		    {
		        // This only fills an empty model. For example, typing "Ibuprofen" with no
		        // medication creates one with that display text and the selector's type. An
		        // existing medication is left as it is.
		        if (_Model.Medication == null && !String.IsNullOrEmpty(Text))
		        {
		            _Model.Medication = new Medication { DisplayText = Text, Type = _Model.SelectorType };
		        }
		    });
		    
		}

		public bool ValidateOnLeave
		{
			get { return _Model.IsNotNull() && _Model.ValidateOnLeave; }
		}

		public void Validate()
		{
			if (ValidateOnLeave)
				HasNotifications = _Model.Validate(new ValidationContext()).ContainsErrors;
		}

		public void ForceShowTooltip(int Duration)
		{
			if (_ToolTip != null && !String.IsNullOrEmpty(Tooltip))
			{
				_ToolTip.Show(Tooltip, this, Duration);
			}
		}

        /// <summary>
        /// Hides the base Visible property so that showing the control also brings it to the front.
        /// </summary>
        public new bool Visible {
            get { return base.Visible; }
            set {
                base.Visible = value;
                if (value) BringToFront();
            }
        }

	    #endregion

		#region protected methods

		protected override void OnLeave(System.EventArgs e)
		{
			base.OnLeave(e);
			Validate();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			_ToolTip?.Dispose();
			_ToolTip = null;
		}

		#endregion

		#region private methods

		public string Tooltip
		{
			get { return _ToolTip.GetToolTip(this); }
			// RemoveAll clears every tooltip registered on this ToolTip before the new one is set.
			set { _ToolTip.RemoveAll(); _ToolTip.SetToolTip(this, value); }
		}

		public Elements.Medication Medication
		{
			get { return _Model.Medication; }
			set
			{
				// Text is rewritten only when it differs from the medication's display text, and
				// the tooltip always mirrors the resulting Text.
				if (HasMedication)
				{
					if(HasToUpdateText())
						Text = GetMedicationDisplayText();
					Tooltip = Text;
				}
				else
				{
					// With no medication, the tooltip falls back to the model's own tooltip and
					// the text is cleared.
					Tooltip = _Model.Tooltip;
					Text = string.Empty;
				}
			}
		}

		bool IsInFreeTextMode()
		{
			return _Model.IsInAuxiliariesFreetextMode() || _Model.IsInMedicationFreetextMode();
		}

		bool HasToUpdateText()
		{
			return HasMedication && !_Model.Medication.DisplayText.Equals(Text);
		}

		public bool HasMedication
		{
			get { return _Model.HasMedication; }
		}

		public override bool AutoSize
		{
			get { return false; }
			// AutoSize always reads false and ignores assignments.
			set { /*no op*/ }
		}

		private bool _HasNotifications = false;
		public bool HasNotifications
		{
			get { return _HasNotifications; }
			set
			{
				_HasNotifications = value;
				// Stores the flag first, so that Shared can refresh the notification display from
				// the new state.
				Shared.UpdateNotifications(_NotificationProvider, this, _Model);
			}
		}

        protected override void OnKeyDown(KeyEventArgs e) {
            e.SuppressKeyPress = false;

            if (ShouldRequestPackagePrescription(e.KeyCode)) {

                // Before the request, Enter turns the "usual" types into their plain counterparts
                // and then passes the current text to the model.
                if (_Model.SelectorType == MedicationType.UsualMedication) {
                    _Model.SelectorType = MedicationType.Medication;
                } else if (_Model.SelectorType == MedicationType.UsualAdvice) {
                    _Model.SelectorType = MedicationType.Advice;
                }

                _Model.RequestPackagePrescription(Text);

            }

            if (ShouldDeleteEntry(e.KeyCode)) {

                if (_Model.Medication != null) {
                    // The entry is reset to an empty medication: Advice maps to UsualAdvice and
                    // every other type maps to UsualMedication.
                    _Model.Medication = new Medication { Type = (_Model.SelectorType == MedicationType.Advice) ? MedicationType.UsualAdvice : MedicationType.UsualMedication };
                }

                Text = String.Empty;
                UpdateTooltip();
                
            }

            base.OnKeyDown(e);
        }

        private static bool ShouldRequestPackagePrescription(Keys keys) {
            return keys == Keys.Enter;
        }

	    private bool ShouldDeleteEntry(Keys keys) {
	        // In free-text mode, Delete and Backspace edit the text normally instead of clearing
	        // the whole entry.
	        return !IsInFreeTextMode() && (keys == Keys.Delete || keys == Keys.Back);
	    }

		void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if( e.PropertyName == "State" )
			{
				Medication = _Model.Medication;
			}
			else if (e.PropertyName == "Visible")
			{
				Visible = _Model.Visible;
			}
			else if(e.PropertyName == "Tooltip")
			{
				this.Tooltip = _Model.Tooltip;
			}
			else if (e.PropertyName == "Enabled" && ModelAndViewEnableDiffer()) 
			{
				Enabled = _Model.Enabled;
			}
		}

		private string GetMedicationDisplayText()
		{
			var displayText = new System.Text.StringBuilder();
			if (HasMedication)
			{
				displayText.Append(_Model.Medication.DisplayText);

				if (_Model.Medication != null && _Model.Medication.HasValidPcn)
				{
					// The PCN is appended only for an aut-idem medication that has a valid PCN.
					// For example, "Aspirin" with Pcn 123 becomes "Aspirin [123]".
					if (_Model.Medication.AutIdem && _Model.Medication != null && _Model.Medication.HasValidPcn)
						displayText.Append(" [").Append(_Model.Medication.Pcn).Append("]");					
				}
			}

			return displayText.ToString();
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			// Typed text is pushed into the model only in free-text mode.
			if (IsInFreeTextMode())
			{
				UpdateMedicationModel();
				UpdateTooltip();
			}
		}

		private void UpdateMedicationModel()
		{
			_Model.Medication = CreateMedicationUpdate();
		}

		private void UpdateTooltip()
		{
			Tooltip = _Model.HasMedication ? _Model.Medication.DisplayText : _Model.Tooltip;
		}

		private Elements.Medication CreateMedicationUpdate()
		{
			Medication updatedModel;
			// A new medication is parsed from the text when none exists. Otherwise a clone keeps
			// the other fields, and only the type and display text are replaced.
			if (_Model.Medication == null)
			{
				updatedModel = Medication.CreateFromString(Text);
				updatedModel.Type = _Model.SelectorType;
			}
			else
			{
				updatedModel = _Model.Medication.Clone() as Medication;
				updatedModel.Type = _Model.SelectorType;
				updatedModel.DisplayText = Medication.CreateFromString(Text).DisplayText;
			}

			return updatedModel;
		}

		private bool ModelAndViewEnableDiffer()
		{
			return Enabled != _Model.Enabled;
		}

		#endregion
	}
}
