/*
 * Defines the named command-line options as instances of a string-backed enumeration; the private
 * constructor leaves these five static fields as the only values.
 */
using Bellanix.Lib;
using Bellanix.Lib.Shell;

namespace Bellanix.Shell
{
    public class BellanixOption : StringEnum
    {
        private BellanixOption(string name) : base(name)
        {
        }

        public static readonly BellanixOption OUT = new BellanixOption("out");
        public static readonly BellanixOption FORM = new BellanixOption("form");
        public static readonly BellanixOption MODE = new BellanixOption("mode");
        public static readonly BellanixOption RANGE = new BellanixOption("range");
        public static readonly BellanixOption PAGE = new BellanixOption("page");

    }
}
