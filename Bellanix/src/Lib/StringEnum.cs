namespace Bellanix.Lib
{
    /// <summary>
    /// Base of the enumerations whose members carry a string: each member is a static readonly
    /// instance of the subclass, and ToString gives its string.
    /// </summary>
    public abstract class StringEnum
    {
        private readonly string name;

        protected StringEnum(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
