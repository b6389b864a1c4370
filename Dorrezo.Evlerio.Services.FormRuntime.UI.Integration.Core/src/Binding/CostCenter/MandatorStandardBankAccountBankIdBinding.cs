/*
 * Fills a form field with the bank code of the care provider's account for the BankTransfer
 * accounting mode. The field is left untouched when there is no care provider or no such account.
 */
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    using Dorrezo.Evlerio.Security;

    public class MandatorStandardBankAccountBankIdBinding : BindingBase
    {
        public const string BindingKey = "/Mandator/BankAccount/BankId";

        public MandatorStandardBankAccountBankIdBinding() : base(MandatorStandardBankAccountBankIdBinding.BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            CareProvider _careProvider = context.Get<CareProvider>();
            if (_careProvider != null)
            {
                // The bank name, account number and owner bindings use the same BankTransfer
                // lookup, so all four fields describe one account.
                BankAccount bankaccount = _careProvider.GetBankAccount(AccountingMode.BankTransfer);
                if (bankaccount != null)
                {
                    instance.Apply<string>(bankaccount.BLZ);
                }
            }
        }
    }
}
