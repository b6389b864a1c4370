/*
 * Keeps a process-wide static table of named macros and expands macro calls written inside mapping
 * paths. Init must run before Parse or DefineMacro, because it creates the table, loads the
 * built-in macros and builds the pattern that decides whether text looks like a call. Parse splits
 * a path into segments and expands each call it finds. It first expands calls inside arguments,
 * reparses results that still look like calls, and then joins the segments back with slashes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Bellanix.URRMap
{
    public  class  MacroRepository
    {
		/// <summary>
		/// Matches a call wrapped in braces with optional spaces, such as "{ c(x) }". The capture
		/// group holds the call without the braces.
		/// </summary>
		const string	SUBSTITUTION_PARAM	= "\\{\\s*(\\w*\\(?.*\\)?\\))\\s*}";
		/// <summary>
		/// The pattern is unanchored, so any text with a parenthesised part counts as a call.
		/// </summary>
		const string	MACRO_CHECK			= "\\w*\\(.*\\)";
		const string	MACRO_ARGLIST_LEADIN  = "(";
		const string	MACRO_ARGLIST_LEADOUT = ")";

        //Ersetzung von Platzhaltern, wie {c(...)}

        private static Dictionary<string, Macro> macros = null;

        /// <summary>
        /// Read in pairs of name then code, and Init defines each pair.
        /// </summary>
        private static string[]	built_ins = {
			// configure some defaults
			"c", "code[@code='{0}']/..",
			"cv", "{c({0})}/value",
			"dummy", "dummies/{0}/value"
		};

		private static char[]   MACRO_TOKEN_SEPARATOR   = { ',' };
        private static Regex macrocheck = null;

        private MacroRepository()
        {
        }

        public static void Init()
        {
			if (macros == null)
			{
                macros = new Dictionary<string, Macro>();
                // Steps by two and stops before the last element, so a trailing name without code
                // would be skipped.
                for (int i =0; i <built_ins.Length - 1; i += 2)
				{
					DefineMacro(built_ins[i], built_ins[i+1]);
				}
			}
            if (MacroRepository.macrocheck == null)
            {
                MacroRepository.macrocheck = new Regex(MACRO_CHECK, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            }
		}

		public static void DefineMacro(string name, string code)
        {
			if (macros.ContainsKey(name))
            {
				// Redefining keeps the existing Macro object and only swaps its code.
				macros[name].Code = code;
			} 
            else
            {
				macros.Add(name, new Macro(name, code));
			}
		}

		public static void Clear() 
        {
			// Init refills the table only when it is null, so after Clear the built-ins stay gone
			// until they are defined again.
			macros.Clear();
		}

		private static string[] SplitTopLevel(string text, char separator)
		{
			List<string> parts = new List<string>();
			// Depth counts round and curly brackets together and never falls below zero, and
			// separators split only at depth zero. Splitting "c(a,b),d" on ',' gives "c(a,b)" and
			// "d".
			int depth = 0;
			int start = 0;
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				if (ch == '(' || ch == '{')
				{
					depth++;
				}
				else if ((ch == ')' || ch == '}') && depth > 0)
				{
					depth--;
				}
				else if (ch == separator && depth == 0)
				{
					parts.Add(text.Substring(start, i - start));
					start = i + 1;
				}
			}
			// The tail is always added, so empty text yields one empty part and a trailing
			// separator yields an empty last part.
			parts.Add(text.Substring(start));
			return parts.ToArray();
		}

		/**
		 * Parse a (possibly complex) string that might contain macros 
		 * and fully resolve it.
		 */
		public static string Parse(string upath)
		{
            if (upath.Length == 0)
            {
                return upath;
            }
            StringBuilder  builder = new StringBuilder();
            // Slashes inside brackets stay in their segment, so "a/{c(x/y)}/b" gives "a",
            // "{c(x/y)}" and "b".
            String[] subXpaths = SplitTopLevel(upath, '/');
            int index = 0;

            foreach (string subXpath in subXpaths)
            {
                Regex substitution = new Regex(SUBSTITUTION_PARAM, RegexOptions.IgnoreCase);
                // Regex.Split keeps the captured group, so "{c(x)}" splits into "", "c(x)" and "".
                // The empty pieces are skipped below.
                String[] splitted = substitution.Split(subXpath);
                foreach (string xpath in splitted)
                {
                    if (xpath.Length == 0)
                    {
                        continue;
                    }
                    if (MacroRepository.macrocheck.IsMatch(xpath))
                    {
                        int bracketZeroPos = xpath.IndexOf(MACRO_ARGLIST_LEADIN);
                        // The name is everything before the first parenthesis, so for "c(x)" it is
                        // "c".
                        String theMacro = xpath.Substring(0, bracketZeroPos);
                        // Takes the text between the first "(" and the last character, assuming
                        // the token ends with ")". Arguments split on commas outside brackets, so a
                        // nested macro with several arguments stays whole.
                        String[] args   = SplitTopLevel(xpath.Substring(bracketZeroPos + 1, xpath.Length - bracketZeroPos - 2), MACRO_TOKEN_SEPARATOR[0]);
                        List<string> arg2List = new List<string>();
                        foreach (string current in args)
                        {
                            if (MacroRepository.macrocheck.IsMatch(current))
                            {
                                // Calls inside arguments are expanded first, so their results
                                // reach the outer macro as plain text.
                                arg2List.Add(Parse(current));
                            }
                            else
                            {
                                arg2List.Add(current);
                            }
                        }
                        if (macros.ContainsKey(theMacro))
                        {
                            // The same Macro object serves every call of that name, so it is reset
                            // and given fresh arguments before Value is read. Recursive calls
                            // inside the arguments have already finished above.
                            macros[theMacro].Reset();
                            macros[theMacro].SetParams(arg2List);
                            String result = macros[theMacro].Value;
                            if (MacroRepository.macrocheck.IsMatch(result))
                            {
                                // A result that still contains a call is parsed again; the
                                // built-in cv code, for instance, contains a c call.
                                result = Parse(result);
                            }
                            builder.Append(result);
                        }
                        else
                        {
                            // A call with an unknown name is copied unchanged, with its arguments
                            // as originally written.
                            builder.Append(xpath);
                        }
                    } else {
                        builder.Append(xpath);
                    }
                }
                // A slash goes between segments only, never after the last one.
                if (index < subXpaths.Length - 1)
                {
                    builder.Append("/");
                }
                index++;
            }
            return builder.ToString();
		}
    }
}
