/*
 * Records a form's rules as fluent calls. Every action call wraps its ComponentAction in a
 * FormTask and hands it to _ActionsDelegate. Every condition call hands a ComponentCondition to
 * _ConditionDelegate. Both delegates point at methods of one FormConfiguration. When, And, Or,
 * Then, Else and End only retarget those delegates (End also forwards to the configuration), so
 * the order of calls decides where each task or condition lands. Each call returns one of five
 * expression objects built once around this builder, which limits what a caller can chain next,
 * and Execute hands the recorded configuration a form to run against.
 */
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Extensions;
using System;
using Dorrezo.Fxr.Dsl.Actions;
using Dorrezo.Fxr.Dsl.Conditions;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Dsl
{
	/// <summary>
	/// The form configuration builder for the xml based fluent DSL that allows the
	/// entire form to be configured and activated.
	/// </summary>
	/// <example>
	/// <code><![CDATA[ var builder = new FormConfigurationBuilder();
	/// builder.When().UserConfirms("Are you confirmed").And().ElementIsEnabled("elementId").DisableElement("elementId1", "elementId2")
	/// .Or().RadioButtonIsSelected("radioButtonId").Then().SelectCheckBox("checkBoxId")
	/// .Else().ClearText("textboxId1", "textboxId2").Else();]]>
	///  </code>
	/// </example>
	[Serializable()]
	public sealed class FormConfigurationBuilder : IFormConfigurationBuilder,
	IFormExpression, IActionExpression<IFormExpression>, IEndExpression,
	IWhenExpression, IConditionExpression, IAndOrExpression,
	IThenExpression, IThenActionExpression, IActionExpression<IThenActionExpression>,
	IElseExpression, IElseActionExpression, IActionExpression<IElseActionExpression>
	{
		#region Constructors

		/// <summary>
		/// default constructor
		/// </summary>
		public FormConfigurationBuilder()
		{
			// One configuration per builder collects every task and condition. Nothing in this
			// class clears or replaces it, so rules from successive chains on the same builder
			// accumulate in it.
			_Configuration = new FormConfiguration();
			// Each expression object is built around this same builder, and the fluent methods
			// below return these same instances every time, so no further expression objects are
			// created while chaining.
			_CondionalExpression = new ConditionExpression(this);
			_AndOrExpression = new AndOrExpression(this);
			// FormExpression stores the builder it is given and forwards When and Execute straight
			// back to it, so a chain that returns _FormExpression can start a new When on this
			// builder.
			_FormExpression = new FormExpression(this);
			_ThenActionExpression = new ThenActionExpression(this);
			_ElseActionExpression = new ElseActionExpression(this);
			// Actions called before any When go directly to the configuration's Add as
			// unconditional tasks; End sets the delegate back to this target after a conditional
			// block.
			_ActionsDelegate = _Configuration.Add;
		}

		#endregion

		#region Fluent Methods
		//ActionExpression contract

		IFormExpression IActionExpression<IFormExpression>.EnableElement(params string[] idsOfElements)
		{
			// Each call adds exactly one task, however many ids are passed, because all ids go
			// into a single action. The task goes to whatever _ActionsDelegate holds now, which is
			// Add unless Then or Else retargeted it without a later End.
			_ActionsDelegate(CreateFormTask(new EnableElementAction(idsOfElements)));
			// The returned interface only shapes what the caller may chain next; it does not pick
			// the target. After Then() without End(), these unconditional-looking calls still
			// reach the configuration's Then.
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.DisableElement(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new DisableElementAction(idsOfElements)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.VisibleElement(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new VisibleElementAction(idsOfElements)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.InvisibleElement(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new InvisibleElementAction(idsOfElements)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.ApplyText(string text, params string[] idsOfTextboxOrLabel)
		{
			_ActionsDelegate(CreateFormTask(new ApplyTextAction(text, idsOfTextboxOrLabel)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.ApplyTooltip(string tooltip, params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new ApplyTooltipAction(tooltip, idsOfElements)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.SelectCheckBox(params string[] idsOfCheckboxes)
		{
			_ActionsDelegate(CreateFormTask(new SelectCheckBoxAction(idsOfCheckboxes)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.DeselectCheckBox(params string[] idsOfCheckBoxes)
		{
			_ActionsDelegate(CreateFormTask(new DeselectCheckBoxAction(idsOfCheckBoxes)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.SelectRadioButton(params string[] idsOfRadioButtons)
		{
			_ActionsDelegate(CreateFormTask(new SelectRadioButtonAction(idsOfRadioButtons)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.DeselectRadioButton(params string[] idsOfRadioButtons)
		{
			_ActionsDelegate(CreateFormTask(new DeselectRadioButtonAction(idsOfRadioButtons)));
			return _FormExpression;
		}

		/// <summary>
		/// The verifier rule travels inside the action together with the ids; the builder does not
		/// inspect it.
		/// </summary>
		IFormExpression IActionExpression<IFormExpression>.ApplyVerifier(IFDVerifier rule, params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new ApplyVerifierAction(rule, idsOfElements)));
			return _FormExpression;
		}

		/// <summary>
		/// A null date is passed to ApplyDateAction unchanged; the builder adds no check of its
		/// own.
		/// </summary>
		IFormExpression IActionExpression<IFormExpression>.ApplyDate(DateTime? date, params string[] idsOfDateTimePicker)
		{
			_ActionsDelegate(CreateFormTask(new ApplyDateAction(date, idsOfDateTimePicker)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.ApplyError(string message, params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new ApplyErrorAction(message, idsOfElements)));
			return _FormExpression;
		}

		/// <summary>
		/// With params on both overloads, a call ApplyError("m", "a", "b") binds here under C#
		/// overload rules, because this overload declares more parameters. The result is alias "a"
		/// and the single id "b", not ids "a" and "b" on the two-argument overload.
		/// </summary>
		IFormExpression IActionExpression<IFormExpression>.ApplyError(string message, string alias, params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new ApplyErrorAction(message, alias, idsOfElements)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.ClearText(params string[] idsOfLabelOrTextbox)
		{
			_ActionsDelegate(CreateFormTask(new ClearTextAction(idsOfLabelOrTextbox)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.ClearMedication(params string[] idsOfMedicationSelectors)
		{
			_ActionsDelegate(CreateFormTask(new ClearMedicationAction(idsOfMedicationSelectors)));
			return _FormExpression;
		}

		IFormExpression IActionExpression<IFormExpression>.ClearDiagnosis(params string[] idsOfDiagnosisSelectors)
		{
			_ActionsDelegate(CreateFormTask(new ClearDiagnosisAction(idsOfDiagnosisSelectors)));
			return _FormExpression;
		}
		
		IFormExpression IActionExpression<IFormExpression>.RestoreInitialState(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new RestoreInitialStateAction(idsOfElements)));
			return _FormExpression;
		}

		//FormExpression contract

		void IFormExpression.Execute(IForm form)
		{
			// Forwards to the configuration without touching either delegate, so recording can
			// continue after an Execute and a later Execute sees the extra tasks.
			_Configuration.Execute(form);
		}

		//WhenExpression contract

		IConditionExpression IWhenExpression.When()
		{
			// Each When starts a condition chain: the next condition goes to the configuration's
			// When, and the delegate stays there until And or Or changes it. For calls that reach
			// this builder, two conditions in a row with no And/Or between them therefore both go
			// to When.
			_ConditionDelegate = _Configuration.When;
			return _CondionalExpression;
		}

		//IConditionalExpression contract

		IAndOrExpression IConditionExpression.UserConfirms(string message)
		{
			// Every condition method needs When() to have run on this builder first. Until then
			// _ConditionDelegate is null, and invoking it throws NullReferenceException.
			_ConditionDelegate(new IsUserConfirmedCondition(message));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.ElementIsEnabled(string idOfElement)
		{
			_ConditionDelegate(new IsEnabledCondition(idOfElement));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.TextIsEqual(string idOfTextboxOrLabel, string text)
		{
			_ConditionDelegate(new IsTextEqualCondition(idOfTextboxOrLabel, text));
			return _AndOrExpression;
		}


		IAndOrExpression IConditionExpression.TextIsAvailable(string idOfTextboxOrLabel)
		{
			_ConditionDelegate(new IsTextAvailableCondition(idOfTextboxOrLabel));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.TextIsNotAvailable(string idOfTextboxOrLabel)
		{
			_ConditionDelegate(new IsTextNotAvailableCondition(idOfTextboxOrLabel));
			return _AndOrExpression;
		}


		IAndOrExpression IConditionExpression.ElementIsDisabled(string idOfElement)
		{
			_ConditionDelegate(new IsDisabledCondition(idOfElement));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.ElementIsVisible(string idOfElement)
		{
			_ConditionDelegate(new IsVisibleCondition(idOfElement));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.ElementIsInvisible(string idOfElement)
		{
			_ConditionDelegate(new IsInvisibleCondition(idOfElement));
			return _AndOrExpression;
		}

		/// <summary>
		/// Radio buttons and check boxes share IsSelectedCondition and IsNotSelectedCondition.
		/// RadioButtonIsSelected("x") and CheckBoxIsSelected("x") both add an IsSelectedCondition
		/// for id "x"; the method name does not change the condition type.
		/// </summary>
		IAndOrExpression IConditionExpression.RadioButtonIsSelected(string idOfRadioButton)
		{
			_ConditionDelegate(new IsSelectedCondition(idOfRadioButton));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.RadioButtonIsUnselected(string idOfRadioButton)
		{
			_ConditionDelegate(new IsNotSelectedCondition(idOfRadioButton));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.CheckBoxIsSelected(string idOfCheckBox)
		{
			_ConditionDelegate(new IsSelectedCondition(idOfCheckBox));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.CheckBoxIsUnselected(string idOfCheckBox)
		{
			_ConditionDelegate(new IsNotSelectedCondition(idOfCheckBox));
			return _AndOrExpression;
		}

		/// <summary>
		/// Date comparisons take a non-nullable DateTime. Whether a date is present at all is
		/// tested separately with DateIsAvailable and DateIsNotAvailable.
		/// </summary>
		IAndOrExpression IConditionExpression.DateIsEqual(string idOfDateTimePicker, DateTime date)
		{
			_ConditionDelegate(new IsDateEqualCondition(idOfDateTimePicker, date));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.DateIsNotAvailable(string idOfDateTimePicker)
		{
			_ConditionDelegate(new IsDateNotAvailableCondition(idOfDateTimePicker));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.DateIsBefore(string idOfDateTimePicker, DateTime date)
		{
			_ConditionDelegate(new IsDateBeforeCondition(idOfDateTimePicker, date));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.DateIsAfter(string idOfDateTimePicker, DateTime date)
		{
			_ConditionDelegate(new IsDateAfterCondition(idOfDateTimePicker, date));
			return _AndOrExpression;
		}

		IAndOrExpression IConditionExpression.DateIsAvailable(string idOfDateTimePicker)
		{
			_ConditionDelegate(new IsDateAvailableCondition(idOfDateTimePicker));
			return _AndOrExpression;
		}

		//AndOrExpression contract

		IConditionExpression IAndOrExpression.And()
		{
			// And and Or add nothing themselves; they only choose the configuration method that
			// receives the next condition. For example, When, UserConfirms, And, ElementIsEnabled
			// sends the first condition to When and the second to And.
			_ConditionDelegate = _Configuration.And;
			return _CondionalExpression;
		}

		IConditionExpression IAndOrExpression.Or()
		{
			_ConditionDelegate = _Configuration.Or;
			return _CondionalExpression;
		}

		//ThenExpression contract

		IThenActionExpression IThenExpression.Then()
		{
			// Actions from here reach the configuration's Then until Else or End retargets
			// _ActionsDelegate. Then leaves _ConditionDelegate as it was, so a condition call
			// after it still goes to the last chosen When, And or Or target.
			_ActionsDelegate = _Configuration.Then;
			return _ThenActionExpression;
		}

		//ThenActionExpression contract

		IThenActionExpression IActionExpression<IThenActionExpression>.EnableElement(params string[] idsOfElements)
		{
			// The action is built the same way as in the unconditional family. Only the returned
			// expression differs, which keeps the caller in the Then branch's grammar.
			_ActionsDelegate(CreateFormTask(new EnableElementAction(idsOfElements)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.DisableElement(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new DisableElementAction(idsOfElements)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.VisibleElement(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new VisibleElementAction(idsOfElements)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.InvisibleElement(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new InvisibleElementAction(idsOfElements)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.ApplyText(string text, params string[] idsOfTextboxOrLabel)
		{
			_ActionsDelegate(CreateFormTask(new ApplyTextAction(text, idsOfTextboxOrLabel)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.ApplyTooltip(string tooltip, params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new ApplyTooltipAction(tooltip, idsOfElements)));
			return _ThenActionExpression;
		}

		/// <summary>
		/// Where the task lands still depends on the delegate, not on this interface: if Else() ran
		/// last, this call feeds the Else target.
		/// </summary>
		IThenActionExpression IActionExpression<IThenActionExpression>.SelectCheckBox(params string[] idsOfCheckBoxes)
		{
			_ActionsDelegate(CreateFormTask(new SelectCheckBoxAction(idsOfCheckBoxes)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.DeselectCheckBox(params string[] idsOfCheckBoxes)
		{
			_ActionsDelegate(CreateFormTask(new DeselectCheckBoxAction(idsOfCheckBoxes)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.SelectRadioButton(params string[] idsOfRadioButtons)
		{
			_ActionsDelegate(CreateFormTask(new SelectRadioButtonAction(idsOfRadioButtons)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.DeselectRadioButton(params string[] idsOfRadioButtons)
		{
			_ActionsDelegate(CreateFormTask(new DeselectRadioButtonAction(idsOfRadioButtons)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.ApplyVerifier(IFDVerifier rule, params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new ApplyVerifierAction(rule, idsOfElements)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.ApplyDate(DateTime? date, params string[] idsOfDateTimePicker)
		{
			_ActionsDelegate(CreateFormTask(new ApplyDateAction(date, idsOfDateTimePicker)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.ApplyError(string message, params string[] idsOfElements)
		{
			// Same overload rule as the unconditional ApplyError: three string arguments bind to
			// the alias overload below, not to this one.
			_ActionsDelegate(CreateFormTask(new ApplyErrorAction(message, idsOfElements)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.ApplyError(string message, string alias, params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new ApplyErrorAction(message, alias, idsOfElements)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.ClearText(params string[] idsOfLabelOrTextbox)
		{
			_ActionsDelegate(CreateFormTask(new ClearTextAction(idsOfLabelOrTextbox)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.ClearMedication(params string[] idsOfMedicationSelectors)
		{
			_ActionsDelegate(CreateFormTask(new ClearMedicationAction(idsOfMedicationSelectors)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.ClearDiagnosis(params string[] idsOfDiagnosisSelectors)
		{
			_ActionsDelegate(CreateFormTask(new ClearDiagnosisAction(idsOfDiagnosisSelectors)));
			return _ThenActionExpression;
		}

		IThenActionExpression IActionExpression<IThenActionExpression>.RestoreInitialState(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new RestoreInitialStateAction(idsOfElements)));
			return _ThenActionExpression;
		}

		//End contract

		IFormExpression IEndExpression.End()
		{
			// The configuration's End is forwarded first, then _ActionsDelegate returns to Add.
			// Later action calls therefore add unconditional tasks instead of extending the last
			// Then or Else branch. _ConditionDelegate is not reset, so a new block should still
			// begin with When.
			_Configuration.End();
			_ActionsDelegate = _Configuration.Add;
			return _FormExpression;
		}

		//ElseActionExpression contract

		IElseActionExpression IActionExpression<IElseActionExpression>.EnableElement(params string[] idsOfElements)
		{
			// Reached after Else() has pointed the delegate at the configuration's Else. The
			// factory call matches the other two families, so a change to how one action is built
			// should be made in all three.
			_ActionsDelegate(CreateFormTask(new EnableElementAction(idsOfElements)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.DisableElement(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new DisableElementAction(idsOfElements)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.VisibleElement(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new VisibleElementAction(idsOfElements)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.InvisibleElement(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new InvisibleElementAction(idsOfElements)));
			return _ElseActionExpression;
		}

		/// <summary>
		/// This family lists the same eighteen actions as the others, in a different order; the
		/// order here has no effect on behaviour.
		/// </summary>
		IElseActionExpression IActionExpression<IElseActionExpression>.SelectCheckBox(params string[] idsOfCheckBoxes)
		{
			_ActionsDelegate(CreateFormTask(new SelectCheckBoxAction(idsOfCheckBoxes)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.DeselectCheckBox(params string[] idsOfCheckBoxes)
		{
			_ActionsDelegate(CreateFormTask(new DeselectCheckBoxAction(idsOfCheckBoxes)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.SelectRadioButton(params string[] idsOfRadioButtons)
		{
			_ActionsDelegate(CreateFormTask(new SelectRadioButtonAction(idsOfRadioButtons)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.DeselectRadioButton(params string[] idsOfRadioButtons)
		{
			_ActionsDelegate(CreateFormTask(new DeselectRadioButtonAction(idsOfRadioButtons)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.ApplyText(string text, params string[] idsOfTextboxOrLabel)
		{
			_ActionsDelegate(CreateFormTask(new ApplyTextAction(text, idsOfTextboxOrLabel)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.ApplyTooltip(string tooltip, params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new ApplyTooltipAction(tooltip, idsOfElements)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.ApplyVerifier(IFDVerifier rule, params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new ApplyVerifierAction(rule, idsOfElements)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.ApplyDate(DateTime? date, params string[] idsOfDateTimePicker)
		{
			_ActionsDelegate(CreateFormTask(new ApplyDateAction(date, idsOfDateTimePicker)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.ApplyError(string message, params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new ApplyErrorAction(message, idsOfElements)));
			return _ElseActionExpression;
		}

		/// <summary>
		/// A call ApplyError("m", "a", "b") binds here: alias "a" with id "b", as in the other two
		/// families.
		/// </summary>
		IElseActionExpression IActionExpression<IElseActionExpression>.ApplyError(string message, string alias, params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new ApplyErrorAction(message, alias, idsOfElements)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.ClearText(params string[] idsOfLabelOrTextbox)
		{
			_ActionsDelegate(CreateFormTask(new ClearTextAction(idsOfLabelOrTextbox)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.ClearMedication(params string[] idsOfMedicationSelectors)
		{
			_ActionsDelegate(CreateFormTask(new ClearMedicationAction(idsOfMedicationSelectors)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.ClearDiagnosis(params string[] idsOfDiagnosisSelectors)
		{
			_ActionsDelegate(CreateFormTask(new ClearDiagnosisAction(idsOfDiagnosisSelectors)));
			return _ElseActionExpression;
		}

		IElseActionExpression IActionExpression<IElseActionExpression>.RestoreInitialState(params string[] idsOfElements)
		{
			_ActionsDelegate(CreateFormTask(new RestoreInitialStateAction(idsOfElements)));
			return _ElseActionExpression;
		}
		#endregion

		/// <summary>
		/// Like Then, Else changes only where actions go; conditions and the configuration's state
		/// are left untouched by this call itself.
		/// </summary>
		IElseActionExpression IElseExpression.Else()
		{
			// From here on actions go to the false branch of the last conditional task; the
			// delegate keeps pointing there until Then() or End() changes it.
			_ActionsDelegate = _Configuration.Else;
			return _ElseActionExpression;
		}

		//private

		private static IFormTask CreateFormTask(ComponentAction action)
		{
			// One FormTask per action, shared by all three action families. Changing the task type
			// here changes it for unconditional, Then and Else tasks alike.
			return new FormTask(action);
		}

		/// <summary>
		/// Assigned once in the constructor and never replaced; every delegate target below is a
		/// method of this instance.
		/// </summary>
		private readonly FormConfiguration _Configuration;
		/// <summary>
		/// This field and the four below are readonly instances returned by the fluent methods.
		/// Every chain on this builder shares them, so they hold no per-chain state of their own
		/// here.
		/// </summary>
		private readonly IConditionExpression _CondionalExpression;
		private readonly IAndOrExpression _AndOrExpression;
		private readonly IFormExpression _FormExpression;
		private readonly IThenActionExpression _ThenActionExpression;
		private readonly IElseActionExpression _ElseActionExpression;

		/// <summary>
		/// Null until When() runs; afterwards it points at the configuration's When, And or Or,
		/// depending on the last of those three calls.
		/// </summary>
		private Action<ComponentCondition> _ConditionDelegate;
		/// <summary>
		/// Starts at the configuration's Add. Then, Else and End switch it between Add, Then and
		/// Else, and every action method in all three families invokes it.
		/// </summary>
		private Action<IFormTask> _ActionsDelegate;
	}
}
