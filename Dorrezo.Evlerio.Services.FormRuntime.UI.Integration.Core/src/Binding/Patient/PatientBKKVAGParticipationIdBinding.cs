namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Dorrezo.Fxr.Foundation;

    /// <summary>
    /// Contains the BKK VAG-Geno eKV-Id for DMP.
    /// </summary>
    public class PatientBKKVAGParticipationIdBinding : BindingBase
    {
        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        public const string BindingKey = "/Patient/BKKVAGParticipationId";

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientBKKVAGParticipationIdBinding"/> class.
        /// </summary>
        public PatientBKKVAGParticipationIdBinding()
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
