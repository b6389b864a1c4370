namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Event data of the BeforeAborting plugin point: a plugin can stop the abort, or let it go on
    /// without asking the operator to save.
    /// </summary>
    public class FormBeforeAbortingEventArgs : FormEventArgs
    {
        public FormBeforeAbortingEventArgs(IForm form, object identity)
            : base(form, identity)
        {
        }

        public bool CancelAbort { get; set; }

        public bool DontAskForSaving { get; set; }
    }

    /// <summary>
    /// Event data of the BeforeTearDown plugin point: a plugin can stop the tear down.
    /// </summary>
    public class FormBeforeTearDownEventArgs : FormEventArgs
    {
        public FormBeforeTearDownEventArgs(IForm form, object identity)
            : base(form, identity)
        {
        }

        public bool CancelTearDown { get; set; }
    }
}
