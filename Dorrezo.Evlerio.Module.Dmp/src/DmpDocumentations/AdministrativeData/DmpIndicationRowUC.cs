/*
 * Shows one DMP indication row (header labels, first/follow-up/PNP checkboxes, a Fallnummer combo
 * box and yes/no module participation options) and writes each user change into the
 * DmpDocumentationSelection held in Data. The owner sets Data and then calls BindData, which fills
 * the controls, picks what is visible from DocumentationType, asks the DMP service about prior
 * documentations for the current patient, and selects the stored Fallnummer. The checkbox handlers
 * keep first and follow-up mutually exclusive and re-evaluate the combo box, the participation
 * panel and the red participation label after every change. The two public events let the owner
 * react to the participation answer and can veto leaving the combo box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Common.Services;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.AdministrativeData
{
	[ToolboxItem(false)]
	public partial class DmpIndicationRowUC : System.Windows.Forms.UserControl
	{
		#region Private Variables

		/// <summary>
		/// The checkbox, option and combo box handlers use this without a null check, so Data must
		/// be set before any of those controls change, including through CheckAll.
		/// </summary>
		private DmpDocumentationSelection _Data;

		private bool _IsFirstDocumentation;

		/// <summary>
		/// These three flags start true to match the designer, where the header, participation
		/// panel and PNP checkbox are all visible.
		/// </summary>
		private bool _HeaderVisible = true;

		private bool _ModuleParticipationVisible = true;

		private bool _PnpVisible = true;

		private IDmpService _DmpService;

		private IPatientRecordService _PhrService;

		#endregion

		#region Constructor / Destructor

		/// <summary>
		/// Initializes a new instance of the DmpIndicationRowUC class.
		/// </summary>
		public DmpIndicationRowUC()
		{
			// Stacks the data panel directly under the header; with the designer sizes that is 37
			// + 23, giving a control height of 60.
			InitializeComponent();

			_pnlHeader.Top = 0;
			_pnlData.Top = _pnlHeader.Height;
			this.Height = _pnlHeader.Height + _pnlData.Height;
		}

		#endregion Constructor / Destructor

		#region Delegates

		public delegate void SelectedFallnummerChangedEventHandler(object sender, SelectedFallNummerChangedEventArgs e);
		public delegate void SelectedModuleParticipationChangedEventHandler(object sender, SelectedModuleParticipationChangedEventArgs e);
		#endregion Delegates

		#region Events

		public event SelectedFallnummerChangedEventHandler SelectedFallNummerChanged;
		public event SelectedModuleParticipationChangedEventHandler SelectedModuleParticipationChanged;
		#endregion Events

		#region Properties

		/// <summary>
		/// Gets the DmpService instance from within the ServiceContainer.
		/// </summary>
		public IDmpService DmpService
		{
			get
			{
				if (_DmpService == null)
				{
					// Resolved on first access and then cached, so later calls reuse the same
					// instance.
					_DmpService = ServiceManager.GetService<IDmpService>();
				}

				return _DmpService;
			}
		}

		/// <summary>
		/// Gets the PatientRecordServices instance within the ServiceContainer.
		/// </summary>
		private IPatientRecordService PhrService
		{
			get
			{
				if (_PhrService == null)
				{
					_PhrService = ServiceManager.GetService<IPatientRecordService>();
				}

				return _PhrService;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the Fallnummer textbox is enabled.
		/// </summary>
		[Browsable(false)]
		public bool FallnummerEnabled
		{
			get { return _cboDmpFallnummer.Enabled; }
			set { _cboDmpFallnummer.Enabled = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the checkboxes for selecting documentations are enabled.
		/// </summary>
		[Browsable(false)]
		public bool DocumentationChoiceEnabled
		{
			// True only when both the first and follow-up boxes are enabled; the setter also
			// switches the PNP box, which the getter does not consider.
			get { return _chkFirst.Enabled && _chkFollow.Enabled; }
			set
			{
				_chkFirst.Enabled = value;
				_chkFollow.Enabled = value;
				_chkPnp.Enabled = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the checkboxes for module participation are enabled.
		/// </summary>
		public bool ModuleParticipationEnabled
		{
			get { return _pnlModuleParticipation.Enabled; }
			set { _pnlModuleParticipation.Enabled = value; }
		}

		/// <summary>
		/// Gets the value of the first documentation choice.
		/// </summary>
		[Browsable(false)]
		public bool IsFirstDocumentationChecked
		{
			get { return _chkFirst.Checked; }
		}

		/// <summary>
		/// Gets or sets the underlying data of the user control.
		/// </summary>
		[Browsable(false)]
		public DmpDocumentationSelection Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

        /// <summary>
        /// Indicates, if the header line should be visible or not.
        /// </summary>
        [Category("Special"), Description("Indicates, if the header line should be visible or not.")]
		public bool HeaderVisible
		{
			get
			{
				return _HeaderVisible;
			}
			set
			{
				_HeaderVisible = value;
				ChangeHeaderVisibility();
			}
		}

        /// <summary>
        /// Indicates, if the option buttons for module participation should be visible or not.
        /// </summary>
        [Category("Special"), Description("Indicates, if the option buttons for module participation should be visible or not.")]
		public bool ModuleParticipationVisible
		{
			get
			{
				return _ModuleParticipationVisible;
			}
			set
			{
				_ModuleParticipationVisible = value;
				ChangeModuleParticipationVisibility();
			}
		}

		/// <summary>
		/// Indicates, if the pnp option buttons should be visible or not.
		/// </summary>
		[Category("Special"), Description("Indicates, if the option buttons for module participation should be visible or not.")]
		public bool PnpVisible
		{
			get
			{
				return _PnpVisible;
			}
			set
			{
				_PnpVisible = value;
				ChangePnpVisibility();
			}
		}

        /// <summary>
        /// Set a value for the indication column to visualize the type of indication.
        /// </summary>
        [Category("Design-Time only"), Description("Set a value for the indication column to visualize the type of indication.")]
		public string Indication
		{
			get
			{
				return this._lblIndication.Text;
			}
			set
			{
				if (this.DesignMode)
				{
					this._lblIndication.Text = value;
				}
			}
		}

		/// <summary>
		/// Set the maximum length of the combobox
		/// </summary>
		public int FallnummerMaxLength
		{
			set
			{
				// Zero or negative values fall back to 7, the designer's default length; there is
				// no getter.
				_cboDmpFallnummer.MaxLength = value > 0 ? value : 7;
			}
		}

		/// <summary>
		/// Matches strings made only of letters A–Z/a–z or digits; the KeyPress handler tests one
		/// typed character at a time against it.
		/// </summary>
		private Regex _CaseNumberRegex = new Regex("^([A-Za-z]|\\d)+$");
		#endregion Properties

		#region Methods

		public void BindData()
		{
			if (_Data == null)
			{
				return;
			}

			_lblIndication.Text = _Data.DocumentationIndicationName;

			// Module participation applies only to DMP_KHK and DMP_OST, and the PNP box only to
			// DMP_BRK.
			ModuleParticipationVisible = _Data.DocumentationType == "DMP_KHK" ||
				_Data.DocumentationType == "DMP_OST";
			PnpVisible = _Data.DocumentationType == "DMP_BRK";
			_IsFirstDocumentation = _Data.FirstDocumentation;
			// These assignments raise the designer-attached CheckedChanged handlers, which write
			// back into _Data. If both flags are true, checking first clears
			// FollowupDocumentation, so the next line assigns false and the row ends up as first
			// only. Checking first can also show the prior-documentation message.
			_chkFirst.Checked = _Data.FirstDocumentation;
			_chkFollow.Checked = _Data.FollowupDocumentation;
			_chkPnp.Checked = _Data.PnpDocumentation;

			if (ModuleParticipationVisible)
			{
				_optModuleParticipationYes.CheckedChanged -= new EventHandler(_optModuleParticipation_CheckedChanged);
				_optModuleParticipationNo.CheckedChanged -= new EventHandler(_optModuleParticipation_CheckedChanged);

				// A null answer leaves both options unchecked, which also clears the designer's
				// default "nein" selection.
				_optModuleParticipationYes.Checked = _Data.ModuleParticipation.HasValue ? _Data.ModuleParticipation.Value : false;
				_optModuleParticipationNo.Checked = _Data.ModuleParticipation.HasValue ? !_Data.ModuleParticipation.Value : false;

				// These handlers are attached here, not in the designer, so setting the stored
				// answer above raises no change event. They are detached first on every call to
				// BindData, so each stays attached only once.
				_optModuleParticipationYes.CheckedChanged += new EventHandler(_optModuleParticipation_CheckedChanged);
				_optModuleParticipationNo.CheckedChanged += new EventHandler(_optModuleParticipation_CheckedChanged);
			}

			string selectedFallnummer = _Data.SelectedDmpFallnummer;
			// The list is bound before SetSelectedFallnummer so that the search there runs over
			// the new items.
			_cboDmpFallnummer.DataSource = _Data.DmpFallnummern;

			ToggleCaseNumber();

			SetSelectedFallnummer(selectedFallnummer);

			ColorizeModuleParticipation();
		}

		private void ToggleCaseNumber()
		{
			int caseNumberFirstDocumentation;
			// Both progression types are queried for the current patient; a hit on either counts
			// as a prior documentation.
			bool hasPriorFirstDocumentation = DmpService.DmpPatientDocumentationExists(_Data.DocumentationType, DmpDocumentationProgressionType.First, PhrService.CurrentPatient.PatientID, true, out caseNumberFirstDocumentation);

			int caseNumberFollowupDocumentation;
			bool hasPriorFollowupDocumentation = DmpService.DmpPatientDocumentationExists(_Data.DocumentationType, DmpDocumentationProgressionType.FollowUp, PhrService.CurrentPatient.PatientID, true, out caseNumberFollowupDocumentation);

			bool hasPriorDocumentations = false;
			if (hasPriorFirstDocumentation || hasPriorFollowupDocumentation)
			{
				hasPriorDocumentations = true;
			}

			// The combo box is locked when a follow-up is chosen and earlier documentations exist,
			// or when nothing is chosen. For example, first checked with prior documentations
			// leaves it enabled, and follow-up checked with none also leaves it enabled.
			if ((hasPriorDocumentations && _chkFollow.Checked) || (!_chkFirst.Checked && !_chkFollow.Checked))
			{
				_cboDmpFallnummer.Enabled = false;
			}
			else
			{
				_cboDmpFallnummer.Enabled = true;
			}
		}

		private void ToggleModuleParticipation()
		{
			// Enabled only for the two participation types, and only while first or follow-up is
			// checked.
			_pnlModuleParticipation.Enabled = ((_Data.DocumentationType == "DMP_KHK" ||
				_Data.DocumentationType == "DMP_OST") && (_chkFirst.Checked || _chkFollow.Checked));
		}

		private void _chkPnp_CheckedChanged(object sender, EventArgs e)
		{
			if (_chkPnp.Checked)
			{
				// PNP implies a first documentation; checking first here runs its handler, which
				// clears follow-up.
				_chkFirst.Checked = true;
			}

			_Data.PnpDocumentation = _chkPnp.Checked;
		}

		private void _chkFirst_CheckedChanged(object sender, EventArgs e)
		{
			if (_chkFirst.Checked)
			{
				// The message appears every time first is checked while the selection reports
				// prior documentations.
				if (this.Data.HasPriorDocumentations)
				{
					MessageDialog.Show(this, SR.IndicationChangeMessage);
				}

				// Clearing follow-up raises its handler, which with Checked false only re-toggles
				// the dependent controls and stores false.
				_chkFollow.Checked = false;
				_Data.FollowupDocumentation = false;
			}

			ToggleCaseNumber();
			ToggleModuleParticipation();

			_Data.FirstDocumentation = _chkFirst.Checked;

			ColorizeModuleParticipation();
		}

		private void ColorizeModuleParticipation()
		{
			// Red marks a required but missing answer: a participation type, a chosen
			// documentation, and neither yes nor no selected. Otherwise the label is black.
			ModuleParticipationLabel.Appearance.ForeColor =
				((_Data.DocumentationType == "DMP_KHK" ||
				_Data.DocumentationType == "DMP_OST") &&
				(_chkFirst.Checked || _chkFollow.Checked) &&
				(!_optModuleParticipationYes.Checked && !_optModuleParticipationNo.Checked)) == true ? Color.Red : Color.Black;
		}

		private void _chkFollow_CheckedChanged(object sender, EventArgs e)
		{
			if (_chkFollow.Checked)
			{
				// Unchecking these raises their own handlers; each only stores false and refreshes
				// the dependent controls.
				_chkFirst.Checked = false;
				_chkPnp.Checked = false;
				_Data.FirstDocumentation = false;
				_Data.PnpDocumentation = false;

				// Warns only when no follow-up exists yet, presence information is available and
				// says no first documentation is present, and the case is neither a care provider
				// change nor a deputy case.
				if (!_Data.HasFollowupDocumentation && _Data.FirstDocumentationPresent != null && !_Data.FirstDocumentationPresent.IsFirstDocumentationPresent && CareproviderChange() == false && IsDeputyCase() == false)
				{
					MessageDialog.Show(this, SR.Msg_FollowupDocumentationNotValid, SR.MessageCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			ToggleCaseNumber();
			ToggleModuleParticipation();

			_Data.FollowupDocumentation = _chkFollow.Checked;

			ColorizeModuleParticipation();
		}

		private bool CareproviderChange()
		{
			// The pattern match yields false for a value that is false or, when the property is
			// nullable, null.
			return _Data.Arztwechsel is true;
		}

		private bool IsDeputyCase()
		{
			return _Data.Deputy;
		}

		private void _optModuleParticipation_CheckedChanged(object sender, EventArgs e)
		{
			// Both options cleared is stored as null, meaning no answer, instead of false.
			if (!_optModuleParticipationYes.Checked && !_optModuleParticipationNo.Checked)
			{
				_Data.ModuleParticipation = null;
			}
			else
			{
				_Data.ModuleParticipation = _optModuleParticipationYes.Checked;
			}

			// Fire the "SelectedModuleParticipationChanged" event
			if (SelectedModuleParticipationChanged != null)
			{
				SelectedModuleParticipationChangedEventArgs selectedModuleParticipationEvent = new SelectedModuleParticipationChangedEventArgs(_Data.ModuleParticipation);
				SelectedModuleParticipationChanged(this, selectedModuleParticipationEvent);
			}

			ColorizeModuleParticipation();
		}

		private void _cboDmpFallnummer_Validating(object sender, CancelEventArgs e)
		{
            // Fire the "FallnummerChanged" event
            if (SelectedFallNummerChanged != null)
			{
				// The argument carries the typed text and the documentation type, not the
				// indication name.
				SelectedFallNummerChangedEventArgs selectedFallnummerEvent = new SelectedFallNummerChangedEventArgs(_cboDmpFallnummer.Text, _Data.DocumentationType);
				SelectedFallNummerChanged(this, selectedFallnummerEvent);

				// If Cancel is to true than we don't want to leave the control
				if (selectedFallnummerEvent.Cancel == true)
				{
					e.Cancel = true;
					return;
				}

				// The text is stored only when a subscriber is attached; without one, Data keeps
				// its previous Fallnummer.
				_Data.SelectedDmpFallnummer = _cboDmpFallnummer.Text;
			}
		}

		private void ChangeHeaderVisibility()
		{
			// Layout is suspended so the visibility, position and height changes are applied in
			// one pass.
			this.SuspendLayout();

			if (_HeaderVisible)
			{
				_pnlHeader.Visible = true;
				_pnlData.Top = _pnlHeader.Height;
				this.Height = _pnlHeader.Height + _pnlData.Height;
			}
			else
			{
				_pnlHeader.Visible = false;
				// Without the header the data panel moves to the top and the control shrinks to
				// the data panel's 23 pixels.
				_pnlData.Top = 0;
				this.Height = _pnlData.Height;
			}

			this.ResumeLayout(true);
		}

		private void ChangeModuleParticipationVisibility()
		{
			this.SuspendLayout();

			if (_ModuleParticipationVisible)
			{
				_pnlModuleParticipation.Visible = true;
			}
			else
			{
				_pnlModuleParticipation.Visible = false;
			}

			this.ResumeLayout(true);
		}

		private void ChangePnpVisibility()
		{
			this.SuspendLayout();

			if (_PnpVisible)
			{
				_chkPnp.Visible = true;
			}
			else
			{
				_chkPnp.Visible = false;
			}

			this.ResumeLayout(true);
		}

		private void SetSelectedFallnummer(string selectedFallnummer)
		{
			// A first documentation keeps whatever the bound list selected and stores nothing.
			if (_Data.FirstDocumentation)
			{
				return;
			}
			// An empty stored value takes the first list entry into Data only, for example a list
			// holding one number stores that number, and an empty list leaves the value unchanged.
			// The combo box selection is not set here.
			if (selectedFallnummer == string.Empty)
			{
				_Data.SelectedDmpFallnummer = _Data.DmpFallnummern.Count > 0 ?
					_Data.DmpFallnummern[0] :
					_Data.SelectedDmpFallnummer;
				return;
			}

			// Items are the bound list's strings; when nothing matches, the combo box keeps the
			// selection the binding gave it.
			foreach (string number in _cboDmpFallnummer.Items)
			{
				if (number == selectedFallnummer)
				{
					_cboDmpFallnummer.SelectedItem = number;
					return;
				}
			}
		}

		public void CheckAll(bool check)
		{
			// With true, checking follow-up clears first again, so the row ends as follow-up only;
			// with false both are cleared and the combo box is disabled.
			_chkFirst.Checked = check;
			_chkFollow.Checked = check;
		}

		internal void ReportDmpNumberError(DmpGuiValidationTool guiValidationTool)
		{
			if (guiValidationTool != null)
			{
				// Passing an empty string clears a previously reported error on the combo box.
				if (_Data.DmpNumberAlreadyUsed)
				{
					guiValidationTool.ReportFieldError(_cboDmpFallnummer, string.Format(SR.Msg_FallnrAlreadyUsed, _Data.SelectedDmpFallnummer));
				}
				else
				{
					guiValidationTool.ReportFieldError(_cboDmpFallnummer, string.Empty);
				}
			}
		}

		public bool ReportDmpNumberEmpty(DmpGuiValidationTool guiValidationTool)
		{
			if (guiValidationTool != null)
			{
				// Returns true only when a tool is given and the text is empty; a null tool
				// reports nothing and returns false.
				if (string.IsNullOrEmpty(_cboDmpFallnummer.Text))
				{
					guiValidationTool.ReportFieldError(_cboDmpFallnummer, SR.ValMsg_NotSet);
					return true;
				}
				else
				{
					guiValidationTool.ReportFieldError(_cboDmpFallnummer, string.Empty);
				}
			}
			return false;
		}

		private void _cboDmpFallnummer_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Control characters such as backspace always pass; any other character that fails the
			// pattern is suppressed by marking it handled.
			if (!Char.IsControl(e.KeyChar))
			{
				if (!_CaseNumberRegex.IsMatch(e.KeyChar.ToString()))
				{
					e.Handled = true;
				}
			}
		}
		#endregion Methods
	}

	#region Event Argument Classes
	/// <summary>
	/// Carries the participation answer raised by the row; null means neither option is selected.
	/// </summary>
	public class SelectedModuleParticipationChangedEventArgs
	{
		#region Constructors
		public SelectedModuleParticipationChangedEventArgs()
		{
		}

		public SelectedModuleParticipationChangedEventArgs(bool? moduleParticipation)
		{
			ModuleParticipation = moduleParticipation;
		}
		#endregion Constructors

		#region Properties
		public bool? ModuleParticipation { get; set; }
		#endregion Properties
	}

	/// <summary>
	/// Inherits Cancel, which the row's Validating handler reads to keep focus in the combo box.
	/// </summary>
	public class SelectedFallNummerChangedEventArgs : CancelEventArgs
	{
		#region Constructors
		public SelectedFallNummerChangedEventArgs()
		{
		}

		public SelectedFallNummerChangedEventArgs(string fallnummer, string indication)
		{
			Fallnummer = fallnummer;
			Indication = indication;
		}
		#endregion Constructors

		#region Properties
		public string Indication { get; set; }

		public string Fallnummer { get; set; }
		#endregion Properties
	}
	#endregion Event Argument Classes

	#region Class PreliminaryData
	public class PreliminaryData
	{
		public bool BodyHeight { get; set; }

		public bool BodyWeight { get; set; }

		public bool Smoker { get; set; }

		public bool SecondaryDisorders { get; set; }
	}
	#endregion
}
