namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Dorrezo.Fxr.Foundation;

    /// <summary>
    /// Contains the Kinderbehandlungsausweis-Nr. / Participation-ID for "Lungenärzte im Netz".
    /// </summary>
    public class PatientBKKGwqParticipationIdBinding : BindingBase
    {
        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        public const string BindingKey = "/Patient/BKKGwqParticipationId";

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientBKKGwqParticipationIdBinding"/> class.
        /// </summary>
        public PatientBKKGwqParticipationIdBinding()
            : base(BindingKey)
        {
        }

        /// <summary>
        /// Assign the <see ref="BindingContext"/> to the <see ref="IBindable"/> instance.
        /// </summary>
        /// <param name="instance">The editor control.</param>
        /// <param name="context">The context for the operation including any associated passthrough data.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            // Always applies an empty string; no patient data is read.
            instance.Apply(string.Empty);
        }
    }
}
