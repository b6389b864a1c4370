/*
 * Reads a command line into named parameters held in a StringDictionary, whose keys are
 * case-insensitive. The string constructor first splits the text into tokens, then Parse reads the
 * tokens in order. A token starting with -, -- or / names a parameter, and the following plain
 * token becomes its value. Each Parse call replaces the earlier dictionary. The parameterless
 * constructor leaves the dictionary null, so the indexer and ParamCount throw until Parse runs.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace Dorrezo.Common
{
    public class CommandlineArguments
    {
        public CommandlineArguments()
        { }

        public CommandlineArguments(string args)
        {
            Parse(PreParseString(args));
        }

        public CommandlineArguments(string[] args)
        {
            Parse(args);
        }

        /// <summary>
        /// Walks the text once and splits on spaces and tabs, but keeps a double-quoted run
        /// together with its quotes, so a "b c" d gives a, "b c" and d.
        /// </summary>
        private string[] PreParseString(string aString)
        {
            string WordDelimiters = " \t";
            char StringDelimiter = '"';
            int aStringIndex = 0;
            int stringStartforBackup = 0;
            bool InsideString = false;
            string argument = "";
            string oldargument = "";
            List<string> input = new List<string>();

            while (aStringIndex < aString.Length)
            {
                char currentchar = aString[aStringIndex];
                // Inside string - Behandlung für " aaa bbb ccc"
                if (InsideString)
                {
                    argument += currentchar;
                    if (StringDelimiter == currentchar)
                    {
                        InsideString = false;
                    }

                    // If the text ends inside a quote, the index rewinds to just after the opening
                    // quote and the rest is split as plain words, so x "a b gives x, "a and b.
                    if (aStringIndex == aString.Length - 1)
                    {
                        //this means we have a half string
                        if (InsideString)
                        {
                            aStringIndex = stringStartforBackup + 1;
                            argument = oldargument;
                            InsideString = false;
                            continue;
                        }
                        else
                        {
                            if (argument != "")
                            {
                                input.Add(argument);
                            }
                        }
                    }
                    aStringIndex++;
                    continue;
                }
                if (WordDelimiters.IndexOf(currentchar) > -1)
                {
                    if (argument != "")
                    {
                        input.Add(argument);
                        argument = "";
                    }
                }
                else
                {
                    argument += currentchar;

                    if (aStringIndex == aString.Length - 1)
                    {
                        if (argument != "")
                        {
                            input.Add(argument);
                        }
                    }
                }
                // Start string
                if (currentchar == StringDelimiter)
                {
                    // oldargument already holds the quote, so a rewind restarts from the argument
                    // as it was with the quote included.
                    stringStartforBackup = aStringIndex;
                    oldargument = argument;
                    InsideString = true;
                }

                aStringIndex++;
            }
            return input.ToArray();
        }

        private StringDictionary _Parameters;

        /// <summary>
        /// Retrieve a parameter value if it exists
        /// </summary>
        public string this[string param]
        {
            get
            {
                // Returns null when the parameter was not given.
                return (_Parameters[param]);
            }
        }

        public int ParamCount
        {
            get { return _Parameters.Count; }
        }

        public void Parse(string[] args)
        {
            _Parameters = new StringDictionary();
            // Splits a token at a leading -, -- or /, and at any = or :, into at most three
            // pieces, so --a=b:c gives "", a and b:c.
            Regex Spliter = new Regex(@"^-{1,2}|^/|=|:",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // Strips one optional single or double quote from each end, so 'v' becomes v.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);

            string Parameter = null;
            string[] Parts;
            // Valid parameters forms:
            // {-,/,--}param{ ,=,:}((",')value(",'))
            // Examples: --param1 = value1 /param2 value2
            foreach (var aChar in args) 
            {
                Parts = Spliter.Split(aChar, 3);
                // A token without a leading -, -- or / is a value, even if it holds = or :
                if (Parts.Length > 1 && Parts[0] != "")
                    Parts = new string[] { aChar };
                // One piece is a value, two pieces are a bare name, and three pieces are a name
                // with an attached value.
                switch (Parts.Length)
                {
                    // Found a value (for the last parameter
                    // found (space separator))
                    case 1:
                        // The value goes to the pending name only if that name is not stored yet,
                        // so -a 1 -a 2 keeps 1; a value with no pending name is dropped.
                        if (Parameter != null)
                        {
                            if (!_Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] =
                                    Remover.Replace(Parts[0], "$1");

                                _Parameters.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        break;

                    // Found a parameter (for the last parameter
                    // found (space separator))
                    case 2:
                        // A pending name followed directly by another name becomes "true", so -v
                        // -o out gives v=true and o=out.
                        if (Parameter != null)
                        {
                            if (!_Parameters.ContainsKey(Parameter))
                                _Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        break;

                    // Parameter with enclosed value
                    case 3:
                        if (Parameter != null)
                        {
                            if (!_Parameters.ContainsKey(Parameter))
                                _Parameters.Add(Parameter, "true");
                        }

                        Parameter = Parts[1];

                        // Remove possible enclosing characters (",')
                        if (!_Parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            _Parameters.Add(Parameter, Parts[2]);
                        }

                        Parameter = null;
                        break;
                }
            }
            // In case a parameter is still waiting
            if (Parameter != null)
            {
                if (!_Parameters.ContainsKey(Parameter))
                    _Parameters.Add(Parameter, "true");
            }
        }
    }
}
