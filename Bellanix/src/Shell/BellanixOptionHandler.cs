/*
 * Wraps a generic option parser for this program's command line. The constructor registers each
 * named option, and callers then run Check, read the positional basename and query options by
 * their enumeration value. Every option takes its value after an equals sign and may appear once.
 * ToString supplies the options part of the usage text.
 */
using System;
using System.Windows.Forms;

using Bellanix.Lib;
using Bellanix.Lib.Shell;

namespace Bellanix.Shell
{
    public class BellanixOptionHandler
    {
        /// <summary>
        /// Passed to the parser as the count of required positional arguments, here the single CDA
        /// basename.
        /// </summary>
        private const int NUM_MANDATORY_ARGS = 1;

        Options opts;
        public BellanixOptionHandler(string[] args)
        {
            opts = new Options(args, NUM_MANDATORY_ARGS);

            opts.DefaultSet.addOption(BellanixOption.OUT.ToString(), Options.Separator.EQUALS,
                                      Options.Multiplicity.ONCE);
            opts.DefaultSet.addOption(BellanixOption.FORM.ToString(), Options.Separator.EQUALS,
                                      Options.Multiplicity.ONCE);
            opts.DefaultSet.addOption(BellanixOption.MODE.ToString(), Options.Separator.EQUALS,
                                      Options.Multiplicity.ONCE);
            opts.DefaultSet.addOption(BellanixOption.RANGE.ToString(), Options.Separator.EQUALS,
                                      Options.Multiplicity.ONCE);
            opts.DefaultSet.addOption(BellanixOption.PAGE.ToString(), Options.Separator.EQUALS,
                                      Options.Multiplicity.ONCE);
        }

        public bool Check()
        {
            return (opts.Check());
        }

        public string GetCheckErrors()
        {
            return opts.getCheckErrors();
        }

        public bool IsSet(BellanixOption option)
        {
            return (opts.DefaultSet.IsSet(option.ToString()));
        }


        public string Basename()
        {
            // Returns the first positional argument, or an empty string when the data list is
            // empty.
            return (opts.DefaultSet.Data.Count > 0 ? opts.DefaultSet.Data[0] : "");
        }

        public string Value(BellanixOption option)
        {
            // Returns the first recorded value of the option, so call it only after IsSet confirms
            // the option is present.
            return opts.DefaultSet.getOption(option.ToString()).ResultValue(0);
        }

        public bool IsState(BellanixOption option, OptionState state)
        {
            // IsSet is evaluated first, so Value is never reached for an absent option. The
            // comparison ignores case under the current culture, so -mode=STRICT matches a state
            // whose text is strict.
            return (IsSet(option) && String.Equals(Value(option), state.ToString(), StringComparison.CurrentCultureIgnoreCase));
        }

        public override string ToString()
        {
            return "  Options:\n"
                   + "    -out=<filename>                  -- pdf output filename override\n"
                   + "    -form=<filename>                 -- resx mapping file\n"
                   + "    -range=[<frompage>][-][<topage>] -- page range\n"
                   + "    -page=<pagename>                 -- page by name\n"
                   + "    -mode=[normal|strict|mappings]   -- resx mapping mode\n";
        }

    }
}
