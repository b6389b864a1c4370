using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    using Dorrezo.Evlerio.Security;

    /// <summary>
    /// The RadioButtonBinding for Mandator/HA/IsNotParticipating key. 
    /// </summary>
    public class MandatorNoHAEVParticipationBinding : BindingBase
    {
        public const string BindingKey = "/Mandator/HA/IsNotParticipating";
        private const string _Group = "HAEVParticipation";
        private const string _Value = "IsNotParticipating";

        /// <summary>
        /// Initializes a new instance of the HAEVParticipationBinding class.
        /// </summary>
        public MandatorNoHAEVParticipationBinding() : base(MandatorNoHAEVParticipationBinding.BindingKey)
        {
            // Re-evaluated on every bind so the radio button follows changes to the membership
            // flag.
            this.IsOneTimeBinding = false;
        }

        /// <summary>
        /// Binds the value to an instance.
        /// </summary>
        /// <param name="instance">The instance that is to be bound with the value.</param>
        /// <param name="context">The <see cref="BindingContext" />
        /// A context of bounded business parties for the current created document which could be reused to bind the value.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            var _CareProvider = context.Get<CareProvider>();
            // Applies only when membership is false, in the same group as the
            // participation binding.
            if (_CareProvider != null && !_CareProvider.HAEV_IstMitglied)
            {
                instance.Apply(GetBindingResult(_CareProvider));
            }
        }

        private static RadioButtonBindingInfo GetBindingResult(CareProvider careProvider)
        {
            return new RadioButtonBindingInfo(!careProvider.HAEV_IstMitglied, _Group, _Value);
        }
    }
}
