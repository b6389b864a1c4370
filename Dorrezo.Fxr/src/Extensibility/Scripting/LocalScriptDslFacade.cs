/*
 * Records a fluent rule script into a FormConfiguration and runs it on the form behind the query
 * facade. The keyword methods only choose where later calls go. When, And and Or point
 * _ConditionDelegate at the matching FormConfiguration method, while Then, Else and End move
 * _ActionsDelegate between Then, Else and the unconditional Add. Each condition or action method
 * builds one condition or task, hands it to the current delegate and returns this for chaining.
 * Execute detaches the recorded configuration, starts a fresh one and runs the old one on the
 * form.
 */
using System;
using System.Globalization;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Dsl;
using Dorrezo.Fxr.Dsl.Actions;
using Dorrezo.Fxr.Dsl.Conditions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Extensibility.Scripting {
    /// <summary>
    /// This is the entry point for the PreferScript Dsl
    /// </summary>
    public class LocalScriptDslFacade : MarshalByRefObject, ILocalScriptDslFacade {
        /// <summary>
        /// Used only through a cast to IForm in Execute; with any other implementation, Execute
        /// runs nothing.
        /// </summary>
        private readonly IComponentQueryable _QueryFacade;
        /// <summary>
        /// Collects conditions and tasks until Execute replaces it; the two delegates below stay
        /// bound to whichever instance was current when they were set.
        /// </summary>
        private FormConfiguration _Configuration;
        /// <summary>
        /// Null until When, And or Or is called, so a condition method must come after one of those
        /// keywords.
        /// </summary>
        private Action<ComponentCondition> _ConditionDelegate;
        /// <summary>
        /// Starts at Add, so actions written outside a When ... End block are recorded as
        /// unconditional tasks.
        /// </summary>
        private Action<IFormTask> _ActionsDelegate;

        public LocalScriptDslFacade(IComponentQueryable queryFacade) {
            _Configuration = new FormConfiguration();
            _ActionsDelegate = _Configuration.Add;
            _QueryFacade = queryFacade;
            }

        #region ILocalScriptDslFacade Members

        #region Dsl keywords
        /// <summary>
        /// Example: When().ElementIsEnabled("a").And().TextIsAvailable("b") sends the first
        /// condition to FormConfiguration.When and the second to FormConfiguration.And; the keyword
        /// itself records nothing.
        /// </summary>
        public ILocalScriptDslFacade When() {
            _ConditionDelegate = _Configuration.When;
            return this;
            }

        public ILocalScriptDslFacade And() {
            _ConditionDelegate = _Configuration.And;
            return this;
            }

        public ILocalScriptDslFacade Or() {
            _ConditionDelegate = _Configuration.Or;
            return this;
            }

        /// <summary>
        /// Actions after this go to FormConfiguration.Then until Else or End switches the target.
        /// </summary>
        public ILocalScriptDslFacade Then() {
            _ActionsDelegate = _Configuration.Then;
            return this;
            }

        public ILocalScriptDslFacade Else() {
            _ActionsDelegate = _Configuration.Else;
            return this;
            }

        /// <summary>
        /// Closes the current block and sends later actions back to Add; without End, actions
        /// written after a block keep landing in its Then or Else part.
        /// </summary>
        public ILocalScriptDslFacade End() {
            _Configuration.End();
            _ActionsDelegate = _Configuration.Add;
            return this;
            }

        /// <summary>
        /// The configuration is swapped out before it runs. The facade therefore starts empty for
        /// the next script even if running throws, and any facade call made during the run records
        /// into the new configuration.
        /// </summary>
        public void Execute() {
            IForm form = _QueryFacade as IForm;
            FormConfiguration current = _Configuration;
            _Configuration = new FormConfiguration();
            _ActionsDelegate = _Configuration.Add;
            // If the query facade is not an IForm, the recorded rules are dropped without running.
            if (form.IsNotNull()) current.Execute(form);
            }
        #endregion
	
        #region Actions
        /// <summary>
        /// Each action method wraps its ComponentAction in a FormTask and hands it to whichever
        /// target the constructor, Then, Else or End last chose; the id array goes to the action
        /// unchanged.
        /// </summary>
        public ILocalScriptDslFacade EnableElement(string[] idsOfElements) {
            _ActionsDelegate(CreateFormTask(new EnableElementAction(idsOfElements)));
			return this;
            }

        public ILocalScriptDslFacade DisableElement(string[] idsOfElements) {
            _ActionsDelegate(CreateFormTask(new DisableElementAction(idsOfElements)));
			return this;
            }

        public ILocalScriptDslFacade VisibleElement(string[] idsOfElements) {
            _ActionsDelegate(CreateFormTask(new VisibleElementAction(idsOfElements)));
			return this;
            }

        public ILocalScriptDslFacade InvisibleElement(string[] idsOfElements) {
            _ActionsDelegate(CreateFormTask(new InvisibleElementAction(idsOfElements)));
			return this;
            }

        public ILocalScriptDslFacade SelectCheckBox(string[] idsOfCheckBoxes) {
            _ActionsDelegate(CreateFormTask(new SelectCheckBoxAction(idsOfCheckBoxes)));
            return this;
            }

        public ILocalScriptDslFacade DeselectCheckBox(string[] idsOfCheckBoxes) {
            _ActionsDelegate(CreateFormTask(new DeselectCheckBoxAction(idsOfCheckBoxes)));
			return this;
            }

        public ILocalScriptDslFacade SelectRadioButton(string[] idsOfRadioButtons) {
            _ActionsDelegate(CreateFormTask(new SelectRadioButtonAction(idsOfRadioButtons)));
            return this;
            }

        public ILocalScriptDslFacade DeselectRadioButton(string[] idsOfRadioButtons) {
            _ActionsDelegate(CreateFormTask(new DeselectRadioButtonAction(idsOfRadioButtons)));
			return this;
            }

        /// <summary>
        /// ApplyTextAction takes the text first and the ids second, the reverse of this method's
        /// parameter order.
        /// </summary>
        public ILocalScriptDslFacade ApplyText(string[] idsOfTextboxOrLabel, string text) {
            _ActionsDelegate(CreateFormTask(new ApplyTextAction(text, idsOfTextboxOrLabel)));
			return this;
            }

        public ILocalScriptDslFacade ApplyTooltip(string[] idsOfElements, string tooltip) {
            _ActionsDelegate(CreateFormTask(new ApplyTooltipAction(tooltip, idsOfElements)));
			return this;
            }

        /// <summary>
        /// The date string is parsed before the task is built, so a bad date throws FormatException
        /// at this call, while the script is being recorded, not when it runs.
        /// </summary>
        public ILocalScriptDslFacade ApplyDate(string[] idsOfDateTimePicker, string date) {
            _ActionsDelegate(CreateFormTask(new ApplyDateAction(ParseDate(date), idsOfDateTimePicker)));
			return this;
            }

        /// <summary>
        /// Same as the overload above, but the string must match the given format exactly.
        /// </summary>
        public ILocalScriptDslFacade ApplyDate(string[] idsOfDateTimePicker, string date, string format)
        {
            _ActionsDelegate(CreateFormTask(new ApplyDateAction(ParseDate(date, format), idsOfDateTimePicker)));
            return this;
        }

        public ILocalScriptDslFacade ApplyError(string[] idsOfElements, string message)
        {
            _ActionsDelegate(CreateFormTask(new ApplyErrorAction(message, idsOfElements)));
            return this;
        }

        /// <summary>
        /// The alias is passed on to ApplyErrorAction along with the message.
        /// </summary>
        public ILocalScriptDslFacade ApplyError(string[] idsOfElements, string message, string alias)
        {
            _ActionsDelegate(CreateFormTask(new ApplyErrorAction(message, alias, idsOfElements)));
            return this;
        }

        public ILocalScriptDslFacade ClearDiagnosis(string[] idsOfDiagnosisSelectors) {
            _ActionsDelegate(CreateFormTask(new ClearDiagnosisAction(idsOfDiagnosisSelectors)));
			return this;
            }

        public ILocalScriptDslFacade ClearText(string[] idsOfLabelOrTextbox) {
            _ActionsDelegate(CreateFormTask(new ClearTextAction(idsOfLabelOrTextbox)));
			return this;
            }

        public ILocalScriptDslFacade ClearMedication(string[] idsOfMedicationSelectors) {
            _ActionsDelegate(CreateFormTask(new ClearMedicationAction(idsOfMedicationSelectors)));
			return this;
            }

        public ILocalScriptDslFacade RestoreInitialState(string[] idsOfElements) {
            _ActionsDelegate(CreateFormTask(new RestoreInitialStateAction(idsOfElements)));
			return this;
            }
        #endregion

		#region Conditions
        /// <summary>
        /// Each condition method builds one condition and passes it to the target chosen by the
        /// last When, And or Or.
        /// </summary>
        public ILocalScriptDslFacade UserConfirms(string message) {
            _ConditionDelegate(new IsUserConfirmedCondition(message));
			return this;
            }

		public ILocalScriptDslFacade ElementIsEnabled(string idOfElement) {
            _ConditionDelegate(new IsEnabledCondition(idOfElement));
			return this;
            }

        public ILocalScriptDslFacade ElementIsDisabled(string idOfElement) {
            _ConditionDelegate(new IsDisabledCondition(idOfElement));
			return this;
            }

        public ILocalScriptDslFacade ElementIsVisible(string idOfElement) {
            _ConditionDelegate(new IsVisibleCondition(idOfElement));
			return this;
            }

        public ILocalScriptDslFacade ElementIsInvisible(string idOfElement) {
            _ConditionDelegate(new IsInvisibleCondition(idOfElement));
			return this;
            }
			
		/// <summary>
		/// Radio buttons and check boxes share IsSelectedCondition and IsNotSelectedCondition; only
		/// the id is passed, and no element type is checked here.
		/// </summary>
		public ILocalScriptDslFacade RadioButtonIsSelected(string idOfRadioButton) {
            _ConditionDelegate(new IsSelectedCondition(idOfRadioButton));
			return this;
            }

        public ILocalScriptDslFacade RadioButtonIsUnselected(string idOfRadioButton) {
		    _ConditionDelegate(new IsNotSelectedCondition(idOfRadioButton));
			return this;
            }

        public ILocalScriptDslFacade CheckBoxIsSelected(string idOfCheckBox) {
            _ConditionDelegate(new IsSelectedCondition(idOfCheckBox));
			return this;
            }

        public ILocalScriptDslFacade CheckBoxIsUnselected(string idOfCheckBox) {
            _ConditionDelegate(new IsNotSelectedCondition(idOfCheckBox));
			return this;
            }

		/// <summary>
		/// Dates are parsed while recording, as with ApplyDate, so an unparsable string throws
		/// FormatException at this call.
		/// </summary>
		public ILocalScriptDslFacade DateIsEqual(string idOfDateTimePicker, string date) {
            _ConditionDelegate(new IsDateEqualCondition(idOfDateTimePicker, ParseDate(date)));
			return this;
            }

        public ILocalScriptDslFacade DateIsEqual(string idOfDateTimePicker, string date, string format)
        {
            _ConditionDelegate(new IsDateEqualCondition(idOfDateTimePicker, ParseDate(date, format)));
            return this;
        }

        public ILocalScriptDslFacade DateIsAvailable(string idOfDateTimePicker) {
            _ConditionDelegate(new IsDateAvailableCondition(idOfDateTimePicker));
            return this;
            }

        public ILocalScriptDslFacade DateIsNotAvailable(string idOfDateTimePicker) {
            _ConditionDelegate(new IsDateNotAvailableCondition(idOfDateTimePicker));
			return this;
            }

        public ILocalScriptDslFacade DateIsBefore(string idOfDateTimePicker, string date) {
            _ConditionDelegate(new IsDateBeforeCondition(idOfDateTimePicker, ParseDate(date)));
			return this;
            }

        public ILocalScriptDslFacade DateIsBefore(string idOfDateTimePicker, string date, string format)
        {
            _ConditionDelegate(new IsDateBeforeCondition(idOfDateTimePicker, ParseDate(date, format)));
            return this;
        }

        public ILocalScriptDslFacade DateIsAfter(string idOfDateTimePicker, string date) {
            _ConditionDelegate(new IsDateAfterCondition(idOfDateTimePicker, ParseDate(date)));
			return this;
            }

        public ILocalScriptDslFacade DateIsAfter(string idOfDateTimePicker, string date, string format)
        {
            _ConditionDelegate(new IsDateAfterCondition(idOfDateTimePicker, ParseDate(date, format)));
            return this;
        }

        public ILocalScriptDslFacade TextIsEqual(string idOfTextboxOrLabel, string text) {
            _ConditionDelegate(new IsTextEqualCondition(idOfTextboxOrLabel, text));
			return this;
            }

        public ILocalScriptDslFacade TextIsAvailable(string idOfTextboxOrLabel) {
            _ConditionDelegate(new IsTextAvailableCondition(idOfTextboxOrLabel));
			return this;
            }

        public ILocalScriptDslFacade TextIsNotAvailable(string idOfTextboxOrLabel) {
            _ConditionDelegate(new IsTextNotAvailableCondition(idOfTextboxOrLabel));
            return this;
            }
		#endregion

		/// <summary>
		/// Adapts a ComponentAction to the IFormTask that the action delegate expects.
		/// </summary>
		private static IFormTask CreateFormTask(Fxr.Dsl.ComponentAction action) {
            return new FormTask(action);
            }

        /// <summary>
        /// Exact parse with the current culture: with format dd.MM.yyyy, for example, the parts
        /// must appear in that order, separated by dots, with nothing around them. On failure, the
        /// SR.CannotConvertDateWithFormat message is filled with the input and format using the
        /// invariant culture.
        /// </summary>
        private static DateTime ParseDate(string date, string format)
        {
            DateTime parsedDateTime;
            if (DateTime.TryParseExact(date, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsedDateTime))
                return parsedDateTime;
            else
                throw new FormatException(string.Format(CultureInfo.InvariantCulture, SR.CannotConvertDateWithFormat, date, format));
        }

        /// <summary>
        /// Free-form parse with the current culture, so the same string can be read as a different
        /// date, or rejected, on machines with different regional settings; failure throws
        /// FormatException built from SR.CannotConvertDate.
        /// </summary>
        private static DateTime ParseDate(string date)
        {
            DateTime parsedDateTime;
            if (DateTime.TryParse(date, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsedDateTime))
                return parsedDateTime;
            else
                throw new FormatException(string.Format(CultureInfo.InvariantCulture, SR.CannotConvertDate, date));
        }

        #endregion
    }
    }
