/*
 * Fills a form field with the owner of the care provider's account for the BankTransfer accounting
 * mode. The field is left untouched when there is no care provider or no such account.
 */
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    using Dorrezo.Evlerio.Security;

    /// <summary>
    /// A binding for the standard bankaccount owner
    /// </summary>
    public class MandatorStandardBankAccountOwnerBinding : BindingBase
    {
        public const string BindingKey = "/Mandator/BankAccount/Owner";

        /// <summary>
        /// Initializes a new instance of the MandatorStandardBankAccountOwnerBinding class.
        /// </summary>
        public MandatorStandardBankAccountOwnerBinding() : base(MandatorStandardBankAccountOwnerBinding.BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            CareProvider _careProvider = context.Get<CareProvider>();
            if (_careProvider != null)
            {
                // The bank code, bank name and account number bindings use the same BankTransfer
                // lookup, so the owner shown always belongs to the same account. The owner text is
                // applied without a check, even when it is empty.
                BankAccount bankaccount = _careProvider.GetBankAccount(AccountingMode.BankTransfer);
                if (bankaccount != null)
                {
                    instance.Apply<string>(bankaccount.AccountOwner);
                }
            }
        }
    }
}
