/*
 * Fills a form field with the account number of the care provider's account for the BankTransfer
 * accounting mode. The field is left untouched when there is no care provider or no such account.
 */
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    using Dorrezo.Evlerio.Security;

    public class MandatorStandardBankAccountNumberBinding : BindingBase
    {
        public const string BindingKey = "/Mandator/BankAccount/AccountNumber";

        public MandatorStandardBankAccountNumberBinding() : base(MandatorStandardBankAccountNumberBinding.BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            CareProvider _careProvider = context.Get<CareProvider>();
            if (_careProvider != null)
            {
                // A null result means there is no account for this mode. The number itself is
                // applied without a check, even when it is empty.
                BankAccount bankaccount = _careProvider.GetBankAccount(AccountingMode.BankTransfer);
                if (bankaccount != null)
                {
                    instance.Apply<string>(bankaccount.AccountNumber);
                }
            }
        }
    }
}
