/*
 * Text template whose numbered placeholders {0}, {1} and so on are filled from stored parameters
 * when Value is read. Parameters are set by index or from arrays and lists, and they stay until
 * Reset or a new Code clears them. They are applied afresh on each read of Value, so the template
 * text itself never changes.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Bellanix.URRMap
{
    public class Macro
    {
        private string name;
        private string code;
        private Dictionary<int, string> replacements;

        public Macro(string name, string code)
        {
            this.name = name;
            this.code = code;
            replacements = new Dictionary<int, string>();
        }

        public void Reset()
        {
            replacements.Clear();
        }

        /// <summary>
        /// Indices beyond the new values keep whatever earlier calls stored.
        /// </summary>
        public void SetParams(string[] values)
        {
            int index = 0;
            foreach (string s in values)
            {
                SetParam(index, s);
                index++;
            }
        }

        /// <summary>
        /// Skips the first offset values and renumbers the rest from zero: with offset 1, values[1]
        /// fills {0}.
        /// </summary>
        public void SetParams(string[] values, int offset)
        {
            int index = 0;
            for (int i = offset; i < values.Length; i++)
            {
                SetParam(index, values[i]);
                index++;
            }
        }

        public void SetParams(List<string> values)
        {
            int index = 0;
            foreach (string s in values)
            {
                SetParam(index, s);
                index++;
            }
        }

        public void SetParam(int index, string replacement)
        {
            if (replacements.ContainsKey(index))
            {
                replacements[index] = replacement;
                return;
            }
            replacements.Add(index, replacement);
        }

        /// <summary>
        /// Replaces every occurrence of each stored index's placeholder: code "Dose {0} of {1}"
        /// with parameters "2" and "5" yields "Dose 2 of 5". Placeholders with no parameter stay in
        /// the text.
        /// </summary>
        public String Value
        {
            get
            {
                StringBuilder sb = new StringBuilder(code);
                string sKey;
                foreach (int i in replacements.Keys)
                {
                    sKey = '{' + i.ToString() + '}';
                    sb.Replace(sKey, replacements[i]);
                }
                return sb.ToString();
            }
        }

        public String Name
        {
            get { return name; }
        }

        public String Code
        {
            get { return code; }
            set 
            { 
                code = value;
                replacements.Clear();
            }
        }
    }
}
