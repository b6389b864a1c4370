namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// Execution condition that determines whether the current command has been executed
    /// with an active patient context.
    /// 
    /// A command executed within a patient context behaves slightly differently from a command
    /// which is executed on it's own. For example, a command might be executed from the demographic screen
    /// with an explicit patient context, whereas the same command executed under IntelliCare by clicking
    /// it's corresponding toolbar button would not be executed within a patient context, but instead
    /// would prompt for a patient to be selected, which would then establish a patient context.
    /// The coommand would then be executed with the selected patient in the patient context.
    /// 
    /// In some instances, a command executed without a patient context should still be enabled, because
    /// it will result in the selection of a patient anyway, and it is then executed within a patient
    /// context. On the other hand, a command such as 'Mark As Viewed` will have no visible behaviour
    /// if it is executed without a patient context, and so it should be disabled, because it is only
    /// intended to operate on the active patient.
    /// </summary>
    public class PatientContextCondition : IExecutionCondition
    {
        /// <summary>
        /// Checks whether the current command's execution context is within a patient context.
        /// </summary>
        /// <param name="context">The current execution context for the command.</param>
        /// <returns>True if the current command has been executed within the context of a patient.</returns>
        public bool Evaluate(IExecutionContext context)
        {
            
            // Returns the flag from the executed command; context and its ExecutedCommand must be
            // non-null or this throws. True enables commands that only act on the active patient;
            // false disables them when no patient is selected.
            return context.ExecutedCommand.IsPatientContextActive();
        }
    }

}
