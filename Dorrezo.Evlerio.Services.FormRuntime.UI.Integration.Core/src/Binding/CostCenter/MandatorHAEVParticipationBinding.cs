/*
 * Drives one option of the HAEVParticipation radio button group and marks the IsParticipating
 * option when the care provider's HAEV_IstMitglied flag is set. When the flag is false or no care
 * provider is present, nothing is applied, so this binding never clears the option itself.
 */
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    using Dorrezo.Evlerio.Security;

    /// <summary>
    /// The RadioButtonBinding for Mandator/HA/IsParticipating key. 
    /// </summary>
    public class MandatorHAEVParticipationBinding : BindingBase
    {
        public const string BindingKey = "/Mandator/HA/IsParticipating";
        private const string _Group = "HAEVParticipation";
        private const string _Value = "IsParticipating";

        /// <summary>
        /// Initializes a new instance of the HAEVParticipationBinding class.
        /// </summary>
        public MandatorHAEVParticipationBinding() : base(MandatorHAEVParticipationBinding.BindingKey)
        {
            this.IsOneTimeBinding = false;
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            var _CareProvider = context.Get<CareProvider>();
            if (_CareProvider != null && _CareProvider.HAEV_IstMitglied)
            {
                instance.Apply(GetBindingResult(_CareProvider));
            }
        }

        /// <summary>
        /// This is only reached when HAEV_IstMitglied is true, so the info passed on always carries
        /// true.
        /// </summary>
        private static RadioButtonBindingInfo GetBindingResult(CareProvider careProvider)
        {
            return new RadioButtonBindingInfo(careProvider.HAEV_IstMitglied, _Group, _Value);
        }
    }
}
