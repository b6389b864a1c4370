using System;
using System.Collections.Generic;

namespace Bellanix.Lib.Shell
{
    /// <summary>
    /// Command line parser: options are registered in DefaultSet and written "-name=value";
    /// every other argument is positional and lands in DefaultSet.Data. Check parses the
    /// arguments and tells whether they fit the registered options and the number of positional
    /// arguments required.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// What stands between an option's name and its value.
        /// </summary>
        public enum Separator
        {
            EQUALS
        }

        /// <summary>
        /// How often an option may be given.
        /// </summary>
        public enum Multiplicity
        {
            ONCE
        }

        private const string OPTION_PREFIX = "-";
        private const char EQUALS_SIGN = '=';

        private readonly string[] args;
        private readonly int numMandatoryArgs;
        private readonly OptionSet defaultSet = new OptionSet();
        private readonly List<string> checkErrors = new List<string>();

        public Options(string[] args, int numMandatoryArgs)
        {
            this.args = args ?? new string[0];
            this.numMandatoryArgs = numMandatoryArgs;
        }

        public OptionSet DefaultSet
        {
            get { return defaultSet; }
        }

        public bool Check()
        {
            checkErrors.Clear();
            defaultSet.Clear();
            foreach (string arg in args)
            {
                if (arg.StartsWith(OPTION_PREFIX) && arg.Length > OPTION_PREFIX.Length)
                {
                    ParseOption(arg.Substring(OPTION_PREFIX.Length));
                }
                else
                {
                    defaultSet.Data.Add(arg);
                }
            }
            if (defaultSet.Data.Count != numMandatoryArgs)
            {
                checkErrors.Add(String.Format("{0} argument(s) expected, {1} given.", numMandatoryArgs, defaultSet.Data.Count));
            }
            return checkErrors.Count == 0;
        }

        public string getCheckErrors()
        {
            return String.Join(Environment.NewLine, checkErrors.ToArray());
        }

        private void ParseOption(string text)
        {
            int sep = text.IndexOf(EQUALS_SIGN);
            string name = sep < 0 ? text : text.Substring(0, sep);
            Option option = defaultSet.getOption(name);
            if (option == null)
            {
                checkErrors.Add("Unknown option -" + name + ".");
            }
            else if (sep < 0)
            {
                checkErrors.Add(String.Format("Option -{0} needs a value: -{0}{1}<value>.", name, EQUALS_SIGN));
            }
            else if (option.Multiplicity == Multiplicity.ONCE && option.IsSet)
            {
                checkErrors.Add("Option -" + name + " may be given only once.");
            }
            else
            {
                option.AddValue(text.Substring(sep + 1));
            }
        }
    }

    /// <summary>
    /// The options a program accepts, with the values and positional arguments found by Check.
    /// </summary>
    public class OptionSet
    {
        private readonly Dictionary<string, Option> options = new Dictionary<string, Option>();
        private readonly List<string> data = new List<string>();

        public void addOption(string name, Options.Separator separator, Options.Multiplicity multiplicity)
        {
            options[name] = new Option(name, separator, multiplicity);
        }

        /// <summary>
        /// The registered option of that name, or null.
        /// </summary>
        public Option getOption(string name)
        {
            Option option;
            return options.TryGetValue(name, out option) ? option : null;
        }

        public bool IsSet(string name)
        {
            Option option = getOption(name);
            return option != null && option.IsSet;
        }

        /// <summary>
        /// The positional arguments, in command line order.
        /// </summary>
        public List<string> Data
        {
            get { return data; }
        }

        internal void Clear()
        {
            data.Clear();
            foreach (Option option in options.Values) option.Clear();
        }
    }

    /// <summary>
    /// One registered option and the values it was given.
    /// </summary>
    public class Option
    {
        private readonly Options.Multiplicity multiplicity;
        private readonly List<string> values = new List<string>();

        public Option(string name, Options.Separator separator, Options.Multiplicity multiplicity)
        {
            this.multiplicity = multiplicity;
        }

        public Options.Multiplicity Multiplicity
        {
            get { return multiplicity; }
        }

        public bool IsSet
        {
            get { return values.Count > 0; }
        }

        /// <summary>
        /// The value given at the index-th occurrence of the option.
        /// </summary>
        public string ResultValue(int index)
        {
            return values[index];
        }

        internal void AddValue(string value)
        {
            values.Add(value);
        }

        internal void Clear()
        {
            values.Clear();
        }
    }
}
