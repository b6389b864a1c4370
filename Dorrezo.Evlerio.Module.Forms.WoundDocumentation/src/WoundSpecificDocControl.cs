/*
 * Edits one wound-specific documentation record hosted inside a container control. The constructor
 * binds the record's fields, plus the parent document's doctor name, to the child controls through
 * one BindingSource, then switches most bindings to write back as soon as a property changes.
 * Three drop-downs are filled from fixed arrays that pair resource display texts with enum values.
 * The change handlers share one pattern: they tell the container the document is dirty only when
 * the sending control has focus, or when the date editor is open or being edited, so changes made
 * while binding and loading do not count as edits. OnLoad and the check box and dressing handlers
 * keep the free-text boxes read-only until their matching option is chosen, and leaving the length
 * or width box recomputes the surface.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;
using Dorrezo.Evlerio.Client.UI;
using System.Globalization;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
	public partial class WoundSpecificDocControl : UserControl
	{
		#region Constructor

		/// <summary>
		/// All three arguments are required; the record passed in is edited in place by the
		/// bindings, not copied.
		/// </summary>
		public WoundSpecificDocControl(WoundDoc woundDoc, WoundSpecificDocumentation doc, WoundDocumentationControl containerControl)
		{
			Guard.ArgumentNotNull(woundDoc, "woundDoc");
			Guard.ArgumentNotNull(doc, "doc");
			Guard.ArgumentNotNull(containerControl, "containerControl");

			// Must run before CreateDataBindings, because the bindings attach to controls that
			// only exist after this call.
			InitializeComponent();

			// Read by CreateDataBindings, which binds the doctor text box directly to the parent
			// document, so it has to be set first.
			_ParentDoc = woundDoc;

			if (doc == null)
				_Documentation = new WoundSpecificDocumentation();
			else
				_Documentation = doc;

			// Change events raised while binding can reach the handlers before _ContainerControl
			// is set; they only use it when a control has focus or the date editor is being
			// edited.
			CreateDataBindings();

			_ContainerControl = containerControl;
		}

		/// <summary>
		/// Binds this to its datasource.
		/// </summary>
		private void CreateDataBindings()
		{
			// One BindingSource serves the whole record, so nested paths such as
			// "WoundCare.MiscText" resolve against the same object.
			_BindingSource = new BindingSource();
			_BindingSource.DataSource = _Documentation;

			// Key is the resource text shown in the list and Value is the enum written to the
			// record; ValueMember must be set for SelectedValue to yield the enum.
			cbDocumentationType.DataSource = _DocumentationTypes;
			cbDocumentationType.DisplayMember = "Key";
			cbDocumentationType.ValueMember = "Value";
			cbDocumentationType.DataBindings.Add("SelectedValue", _BindingSource, "DocumentationType");

			cbConfinement.DataSource = _ConfinementTypes;
			cbConfinement.DisplayMember = "Key";
			cbConfinement.ValueMember = "Value";
			cbConfinement.DataBindings.Add("SelectedValue", _BindingSource, "Confinement");

			cbWcDressing.DataSource = _DressingTypes;
			cbWcDressing.DisplayMember = "Key";
			cbWcDressing.ValueMember = "Value";
			cbWcDressing.DataBindings.Add("SelectedValue", _BindingSource, "Dressing");

			tbAntibiosis.DataBindings.Add("Text", _BindingSource, "AntibiosisText");
			// Added as the second binding on purpose: SetUpdateMode changes only DataBindings[0],
			// so the Text binding above gets the immediate update mode and this Enabled binding
			// does not.
			tbAntibiosis.DataBindings.Add("Enabled", cbAntibiosis, "Checked");

			tbWcMisc.DataBindings.Add("Text", _BindingSource, "WoundCare.MiscText");
			tbWcMisc.DataBindings.Add("Enabled", cbWcMisc, "Checked");

			dtpDocDate.DataBindings.Add("Value", _BindingSource, "DocumentationDate");
			// The date is not written back by the binding; OnDTPValueChanged copies it into the
			// record itself, and SetUpdateMode leaves bindings marked Never untouched.
			dtpDocDate.DataBindings[0].DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never;

			// Bound straight to the parent document rather than the BindingSource; OnLoad makes
			// this box read-only.
			tbDocumentingDoctor.DataBindings.Add("Text", _ParentDoc, "DocumentingDoctor");
			tbLocalisation.DataBindings.Add("Text", _BindingSource, "Localisation");
			cbAntibiosis.DataBindings.Add("Checked", _BindingSource, "Antibiosis");

			// Writes from these boxes reach the record as text-to-value conversions done by the
			// binding.
			mtbWoundLength.DataBindings.Add("Text", _BindingSource, "WoundLength");
			mtbWoundWidth.DataBindings.Add("Text", _BindingSource, "WoundWidth");
			mtbWoundSurface.DataBindings.Add("Text", _BindingSource, "WoundSurface");

			cbIdClean.DataBindings.Add("Checked", _BindingSource, "InfectionDegree.Clean");
			cbIdFibrinFilm.DataBindings.Add("Checked", _BindingSource, "InfectionDegree.FibrinFilm");
			cbIdGreenFilm.DataBindings.Add("Checked", _BindingSource, "InfectionDegree.GreenFilm");
			cbIdRedWarmSwollen.DataBindings.Add("Checked", _BindingSource, "InfectionDegree.RedWarmSwollen");
			cbIdSanies.DataBindings.Add("Checked", _BindingSource, "InfectionDegree.Sanies");

			cbWdBones.DataBindings.Add("Checked", _BindingSource, "WoundDepth.Bones");
			cbWdEpidermis.DataBindings.Add("Checked", _BindingSource, "WoundDepth.Epidermis");
			cbWdFaszie.DataBindings.Add("Checked", _BindingSource, "WoundDepth.Faszie");
			cbWdMuscle.DataBindings.Add("Checked", _BindingSource, "WoundDepth.Muscle");
			cbWdSubcutis.DataBindings.Add("Checked", _BindingSource, "WoundDepth.Subcutis");

			cbWbGranulationsGewebe.DataBindings.Add("Checked", _BindingSource, "WoundBorder.GranulationsGewebe");
			cbWbIschaemisch.DataBindings.Add("Checked", _BindingSource, "WoundBorder.Ischaemisch");
			cbWbNekrose.DataBindings.Add("Checked", _BindingSource, "WoundBorder.Nekrose");
			// The Roetung check boxes are bound to the Mazeration properties, here and for the
			// surroundings group.
			cbWbRoetung.DataBindings.Add("Checked", _BindingSource, "WoundBorder.Mazeration");
			cbWbTaschenbildung.DataBindings.Add("Checked", _BindingSource, "WoundBorder.TaschenBildung");

			cbWsHealthyTissue.DataBindings.Add("Checked", _BindingSource, "WoundSurroundings.HealthyTissue");
			cbWsHematoma.DataBindings.Add("Checked", _BindingSource, "WoundSurroundings.Hematoma");
			cbWsIschaemisch.DataBindings.Add("Checked", _BindingSource, "WoundSurroundings.Ischaemisch");
			cbWsNekrose.DataBindings.Add("Checked", _BindingSource, "WoundSurroundings.Nekrose");
			cbWsRoetung.DataBindings.Add("Checked", _BindingSource, "WoundSurroundings.Mazeration");

			tbWcDressingMisc.DataBindings.Add("Text", _BindingSource, "DressingMisc");
			cbWcAbstrich.DataBindings.Add("Checked", _BindingSource, "WoundCare.Smear");
			cbWcNekrose.DataBindings.Add("Checked", _BindingSource, "WoundCare.NekroseAbtragung");
			cbWcTamponade.DataBindings.Add("Checked", _BindingSource, "WoundCare.Tamponade");
			cbWcSkinPotection.DataBindings.Add("Checked", _BindingSource, "WoundCare.SkinProtection");
			cbWcMisc.DataBindings.Add("Checked", _BindingSource, "WoundCare.Misc");

			//Ansonsten wurde Wert bereits zurueckgeschrieben wenn man in eine OnPropertyChanged Control eingetragen hat ohne das
			//Control vorher verlassen zu muessen
			SetUpdateMode(this);
		}

		/// <summary>
		/// Walks the children of the given control, recursing only into GroupBox and TabControl
		/// pages; controls inside other container types keep their default update mode.
		/// </summary>
		private void SetUpdateMode(Control control)
		{
			foreach (Control childControl in control.Controls)
			{
				// Only the first binding of each control is switched, and only when it is not
				// already Never.
				if ((childControl.DataBindings.Count > 0) && (childControl.DataBindings[0].DataSourceUpdateMode != DataSourceUpdateMode.Never))
					childControl.DataBindings[0].DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

				if (childControl is GroupBox)
					SetUpdateMode(childControl);

				TabControl tabControl = childControl as TabControl;
				if (tabControl != null)
				{
					foreach (TabPage tabPage in tabControl.TabPages)
					{
						SetUpdateMode(tabPage);
					}
				}
			}
		}

		#endregion

		#region Control Events

		/// <summary>
		/// Swallows every typed character so the bound combo boxes can only change by picking an
		/// item from the list.
		/// </summary>
		private void OnForbiddenKeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		private void OnDTPValueChanged(object sender, EventArgs e)
		{
			var dtp = sender as Infragistics.Win.UltraWinEditors.UltraDateTimeEditor;
			if (dtp == null)
				return;

			if (dtp == dtpDocDate)
			{
				// A cleared editor is refilled with the record's current date, so the record never
				// receives a null date.
				if (dtp.Value == null)
				{
					dtp.Value = _Documentation.DocumentationDate;
				}
				else
				{
					// Manual write-back that stands in for the binding whose update mode is Never.
					_Documentation.DocumentationDate = (DateTime)dtp.Value;
				}
			}

			// Opening the calendar or typing counts as a user edit; values set by binding or by
			// the null branch above do not.
			if (dtp.DateTimeEditor.IsDroppedDown || dtp.DateTimeEditor.IsInEditMode)
				_ContainerControl.SetDocumentDirty();
		}

		#endregion

		#region Control overrides

		protected override void OnLoad(EventArgs e)
		{
			//Nutzer darf, diese nicht aendern
			ApplicationAppearance.SetTextBoxReadOnly(tbDocumentingDoctor, true);
			// Aligns the read-only state with the loaded record, since the CheckedChanged handler
			// may already have run before the box was fully set up.
			ApplicationAppearance.SetTextBoxReadOnly(tbWcMisc, !_Documentation.WoundCare.Misc);
			ApplicationAppearance.SetTextBoxReadOnly(tbAntibiosis, !_Documentation.Antibiosis);
			//Berechnung erfolgt automatisch
			ApplicationAppearance.SetTextBoxReadOnly(mtbWoundSurface, true);
			// Passes this control as sender, so the handler sets the dressing text box state but
			// does not mark the document dirty.
			CbWcDressing_SelectedIndexChanged(this, EventArgs.Empty);
			
			base.OnLoad(e);
		}

		/// <summary>
		/// Shared by all check boxes; only the antibiosis and wound-care misc boxes have a text box
		/// whose read-only state follows the check.
		/// </summary>
		private void OnCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			var cb = sender as CheckBox;
			if (cb == null)
				return;

			TextBox tb = null;
			if (cbAntibiosis == cb)
				tb = tbAntibiosis;
			else if (cbWcMisc == cb)
				tb = tbWcMisc;

			//Textfeld erst aktivieren wenn CheckBox gecheckt ist
			if (tb != null)
				ApplicationAppearance.SetTextBoxReadOnly(tb, cb.Checked == false);

			//Beim ersten Aufruf gibt es noch keine Binding-Objekte, deshalb kann beim Laden ein Fehler auftreten.
			if (cb.Focused)
				_ContainerControl.SetDocumentDirty();
		}
		#endregion

		#region Private Fields

		private WoundSpecificDocumentation _Documentation;
		private WoundDoc _ParentDoc;
		private BindingSource _BindingSource;
		/// <summary>
		/// Array order is the order of the drop-down entries.
		/// </summary>
		private KeyValuePair<string, WoundDocumentationType>[] _DocumentationTypes = new KeyValuePair<string, WoundDocumentationType>[]
		{
			new KeyValuePair<string, WoundDocumentationType>(Resources.WoundDocumentationType_Finish, WoundDocumentationType.Finish),
			new KeyValuePair<string, WoundDocumentationType>(Resources.WoundDocumentationType_Weekly, WoundDocumentationType.Weekly)
		};
		/// <summary>
		/// Includes an Empty entry so a record can carry no confinement choice.
		/// </summary>
		private KeyValuePair<string, ConfinementType>[] _ConfinementTypes = new KeyValuePair<string, ConfinementType>[]
		{
			new KeyValuePair<string, ConfinementType>(Resources.ConfinementType_Empty, ConfinementType.Empty),
			new KeyValuePair<string, ConfinementType>(Resources.ConfinementType_No, ConfinementType.No),
			new KeyValuePair<string, ConfinementType>(Resources.ConfinementType_BecausOfWounds, ConfinementType.BecauseOfWounds),
			new KeyValuePair<string, ConfinementType>(Resources.ConfinementType_Other, ConfinementType.Other)
		};

		private KeyValuePair<string, DressingType>[] _DressingTypes = new KeyValuePair<string, DressingType>[]
		{
			new KeyValuePair<string, DressingType>(Resources.DressingType_ActiveIngedientFreeSalve, DressingType.ActiveIngedientFreeSalve),
			new KeyValuePair<string, DressingType>(Resources.DressingType_SalvePlusActiveIngredient, DressingType.SalvePlusActiveIngredient),
			new KeyValuePair<string, DressingType>(Resources.DressingType_Hydrokolloid, DressingType.Hydrokolloid),
			new KeyValuePair<string, DressingType>(Resources.DressingType_Silver, DressingType.Silver),
			new KeyValuePair<string, DressingType>(Resources.DressingType_Misc, DressingType.Misc)

		};

		#endregion

		#region Public Properties

		/// <summary>
		/// The same instance the bindings write into, so it reflects edits as they are made.
		/// </summary>
		public WoundSpecificDocumentation Documentation
		{
			get
			{
				return _Documentation;
			}
		}

		#endregion

		private WoundDocumentationControl _ContainerControl;

		private void CbWcDressing_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Returns early while the list is still being filled, when SelectedValue may be null
			// or the whole KeyValuePair item instead of the enum.
			if (cbWcDressing.SelectedValue == null)
				return;

			if (!(cbWcDressing.SelectedValue is DressingType))
				return;

			// Round-trips the enum through its name, yielding the same DressingType value that was
			// selected.
			DressingType dressingType = (DressingType)Enum.Parse(typeof(DressingType), cbWcDressing.SelectedValue.ToString());

			// Only the Misc dressing allows free text; any other choice makes the box read-only.
			ApplicationAppearance.SetTextBoxReadOnly(tbWcDressingMisc, dressingType != DressingType.Misc);

			var cb = sender as ComboBox;
			if (cb != null && cb.Focused)
				_ContainerControl.SetDocumentDirty();
		}

		private void OnDocumentationTypeChanged(object sender, EventArgs e)
		{
			var cb = sender as ComboBox;
			if (cb != null && cb.Focused)
				_ContainerControl.SetDocumentDirty();
		}

		private void OnTextBoxTextChanged(object sender, EventArgs e)
		{
			var tb = sender as TextBox;
			if (tb != null && tb.Focused)
				_ContainerControl.SetDocumentDirty();
		}

		private void OnMaskedTextBoxTextChanged(object sender, EventArgs e)
		{
			var mtb = sender as MaskedTextBox;
			if (mtb != null && mtb.Focused)
				_ContainerControl.SetDocumentDirty();
		}

		private void OnKrankenhauseinweisungCbChanged(object sender, EventArgs e)
		{
			var cb = sender as ComboBox;
			if (cb != null && cb.Focused)
				_ContainerControl.SetDocumentDirty();
		}

		/// <summary>
		/// Runs after either the length or the width box is left.
		/// </summary>
		private void OnWoundSizeValidated(object sender, EventArgs e)
		{
			//Masken gibt es nur, damit der Nutzer einen gueltigen Wert eingeben MUSS. Ohne weitere Prüfung ist
			//es nicht notwendig. Deshalb werden ungueltige Werte ignoriert.
			int length;
			int width;
			// Both values must parse as invariant integers; if either is empty or malformed, the
			// surface keeps its previous value.
			if (!int.TryParse(mtbWoundLength.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out length)
				|| !int.TryParse(mtbWoundWidth.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out width))
				return;
			// For example, length 12 and width 5 give a surface of 60.
			int surface = length * width;
			// The surface box has no TextChanged handler, so this write updates the bound
			// WoundSurface without marking the document dirty by itself.
			mtbWoundSurface.Text = surface.ToString();
		}

		/// <summary>
		/// Selecting all text on focus lets a new entry replace the old value instead of mixing
		/// into the mask.
		/// </summary>
		private void OnWoundLengthGotFocus(object sender, EventArgs e)
		{
			mtbWoundLength.SelectAll();
		}

		private void OnWoundWidthGotFocus(object sender, EventArgs e)
		{
			mtbWoundWidth.SelectAll();
		}
	}
}
