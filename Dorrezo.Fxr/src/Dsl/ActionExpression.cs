/*
 * Forwards every action call of the fluent form-rule DSL, unchanged, to the builder given at
 * construction, and returns whatever that builder returns so that chained calls carry on against
 * the builder's own object. The class keeps no state of its own besides that builder. Subclasses
 * only choose ReturnType and pass the builder in. End hands back the builder's form expression to
 * close the action chain.
 */
using System;
using Dorrezo.Common.Validation;

namespace Dorrezo.Fxr.Dsl
{
    /// <summary>
    /// Represents a base class for any implementation which wants to proceed action related expressions.
    /// </summary>
    /// <typeparam name="ReturnType">The type which the consumer should receive when any of the underlying methods are called,
    /// so that they can be chained.</typeparam>
    [Serializable]
    public abstract class ActionExpression<ReturnType> : IActionExpression<ReturnType>, IEndExpression
    {
        /// <summary>
        /// The builder we are going to forward the requests to.
        /// </summary>
        private readonly IActionExpression<ReturnType> _Builder;

        /// <summary>
        /// Initializes a new ActionExpression instance.
        /// </summary>
        /// <param name="builder">The builder we are going to forward the requests to.</param>
        protected ActionExpression(IFormConfigurationBuilder builder) {
            // The builder must also implement IActionExpression<ReturnType>; if it does not, the
            // as cast stores null and every forwarded call then throws NullReferenceException.
            _Builder = builder as IActionExpression<ReturnType>;
        }

        #region IActionExpression<ReturnType> Members

        /// <summary>
        /// Each params method may be called with no ids, in which case an empty array is forwarded
        /// and the builder decides what that means.
        /// </summary>
        public ReturnType RestoreInitialState(params string[] idsOfElements) 
        {
            return _Builder.RestoreInitialState(idsOfElements);
        }

        public ReturnType EnableElement(params string[] idsOfElements) 
        {
            return _Builder.EnableElement(idsOfElements);
        }

        public ReturnType DisableElement(params string[] idsOfElements) 
        {
            return _Builder.DisableElement(idsOfElements);
        }

        public ReturnType VisibleElement(params string[] idsOfElements) 
        {
            return _Builder.VisibleElement(idsOfElements);
        }

        public ReturnType InvisibleElement(params string[] idsOfElements) 
        {
            return _Builder.InvisibleElement(idsOfElements);
        }

        public ReturnType SelectCheckBox(params string[] idsOfCheckBoxes) 
        {
            return _Builder.SelectCheckBox(idsOfCheckBoxes);
        }

        public ReturnType DeselectCheckBox(params string[] idsOfCheckBoxes) 
        {
            return _Builder.DeselectCheckBox(idsOfCheckBoxes);
        }

        public ReturnType SelectRadioButton(params string[] idsOfRadioButtons) 
        {
            return _Builder.SelectRadioButton(idsOfRadioButtons);
        }

        public ReturnType DeselectRadioButton(params string[] idsOfRadioButtons) 
        {
            return _Builder.DeselectRadioButton(idsOfRadioButtons);
        }

        public ReturnType ApplyText(string text, params string[] idsOfTextboxOrLabel) 
        {
            return _Builder.ApplyText(text, idsOfTextboxOrLabel);
        }

        public ReturnType ApplyTooltip(string tooltip, params string[] idsOfElements) 
        {
            return _Builder.ApplyTooltip(tooltip, idsOfElements);
        }

        public ReturnType ApplyVerifier(IFDVerifier rule, params string[] idsOfElements) 
        {
            return _Builder.ApplyVerifier(rule, idsOfElements);
        }

        public ReturnType ApplyDate(DateTime? date, params string[] idsOfDateTimePicker) 
        {
            return _Builder.ApplyDate(date, idsOfDateTimePicker);
        }

        public ReturnType ApplyError(string message, params string[] idsOfElements) 
        {
            return _Builder.ApplyError(message, idsOfElements);
        }

        /// <summary>
        /// In C#, a call with exactly two strings, such as ApplyError("Required", "txtName"), binds
        /// to this alias overload, because when both overloads apply only in expanded form the one
        /// with more declared parameters wins; "txtName" then becomes the alias and no element ids
        /// are passed.
        /// </summary>
        public ReturnType ApplyError(string message, string alias, params string[] idsOfElements) 
        {
            return _Builder.ApplyError(message, alias, idsOfElements);
        }

        public ReturnType ClearText(params string[] idsOfLabelOrTextbox) 
        {
            return _Builder.ClearText(idsOfLabelOrTextbox);
        }

        public ReturnType ClearMedication(params string[] idsOfMedicationSelectors) 
        {
            return _Builder.ClearMedication(idsOfMedicationSelectors);
        }

        public ReturnType ClearDiagnosis(params string[] idsOfDiagnosisSelectors) 
        {
            return _Builder.ClearDiagnosis(idsOfDiagnosisSelectors);
        }

        /// <summary>
        /// Closes the action chain by returning the builder's form expression.
        /// </summary>
        public IFormExpression End() 
        {
            return _Builder.End();
        }
        #endregion
    }
}
