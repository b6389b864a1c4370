namespace Bellanix.Lib.Shell
{
    /// <summary>
    /// A named value an option can be set to ("-mode=strict"); a program declares its states as
    /// static members of a subclass, the way it declares its options.
    /// </summary>
    public class OptionState : StringEnum
    {
        protected OptionState(string name) : base(name)
        {
        }
    }
}
