namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Dorrezo.Fxr.Foundation;

    /// <summary>
    /// Contains the IKK classic eKV-ID.
    /// </summary>
    public class PatientIKKclassicParticipationIdBinding : BindingBase
    {
        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        public const string BindingKey = "/Patient/IKKclassicParticipationId";

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientIKKclassicParticipationIdBinding"/> class.
        /// </summary>
        public PatientIKKclassicParticipationIdBinding()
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
