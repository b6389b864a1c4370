/*
 * A condition whose answer comes from the user. Each OnComplies call shows a Yes/No message box
 * and complies only when Yes is pressed. The short constructor supplies the question caption and
 * icon, and the long one validates all three values. The box is owned by the focused open form, or
 * else by the last open form, and it has no owner when no form is open.
 */
namespace Dorrezo.Fxr.Dsl.Conditions {
    using System.Windows.Forms;
    using Dorrezo.Common;
    using SR = Dorrezo.Fxr.SR;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;

    public class IsUserConfirmedCondition : ComponentCondition {
        private readonly string _Message;
        private readonly string _Caption;
        private readonly MessageBoxIcon _Icon;

        public IsUserConfirmedCondition(string message) : this(message, SR.DialogCaption_Question, MessageBoxIcon.Question) {
        }

        public IsUserConfirmedCondition(string message, string caption, MessageBoxIcon icon) {
            Guard.ArgumentNotNullOrEmptyString(message, "message");
            Guard.ArgumentNotNullOrEmptyString(caption, "caption");
            Guard.EnumValueIsDefined(typeof(MessageBoxIcon), icon);
            // Only the type is specified, with no id, so any FormElement candidate matches.
            Specification = new ComponentTypeSpecification<FormElement>();
            _Message = message;
            _Caption = caption;
            _Icon = icon;
        }

        protected override bool OnComplies(Component candidate) {
            IWin32Window activeApplicationForm = IsApplicationFormActive() ? FindActiveApplicationForm() : null;
            return MessageBox.Show(activeApplicationForm, _Message, _Caption, MessageBoxButtons.YesNo, _Icon)== DialogResult.Yes;
        }

        private bool IsApplicationFormActive() {
            return Application.OpenForms.Count > 0;
        }

        private IWin32Window FindActiveApplicationForm() {
            var openForms = Application.OpenForms;
            foreach (Form form in openForms) {
                if (form.Focused) return form;
            }
            // The caller checked that Count is greater than 0 first, so this index is never -1.
            return Application.OpenForms[Application.OpenForms.Count - 1];
        }
    }


}
