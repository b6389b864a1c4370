using Dorrezo.Evlerio.Beo.Phr;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    /// <summary>
    /// Kritériumkombináció egy kritériumon belül - ha benne van, és ha nem.
    /// </summary>
    public class CriteriaCombination
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CriteriaCombination()
        {
            // None means the first value in a chain replaces the running result rather than being
            // combined with it.
            Operation = CriteriaOperation.None;
        }
        /// <summary>
        /// Operation
        /// </summary>
        public CriteriaOperation Operation { get; set; }

        /// <summary>
        /// Criteria
        /// </summary>
        public string Criteria { get; set; }

        /// <summary>
        /// Result
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// Sets the operation by parsing the right enum constant from string
        /// </summary>
        /// <param name="op"></param>
        public void ParseOperation(string op)
        {
            // Any string other than "+" or "&" leaves the operation as None.
            Operation = CriteriaOperation.None;

            if (!string.IsNullOrEmpty(op)) {
                switch (op)
                {
                    case "+":
                        // "+" maps to And and "&" maps to Or; both the parser and the stored
                        // expressions depend on this mapping.
                        Operation = CriteriaOperation.And;
                        break;
                    case "&":
                        Operation = CriteriaOperation.Or;
                        break;
                }
            }
        }

    }


    /// <summary>
    /// Kritériumkombinációk keresésére való lista
    /// </summary>
    public class CriteriaCombinations
    {
        /// <summary>
        /// Const.
        /// </summary>
        public CriteriaCombinations()
        {
            // Filled by Parse, which appends; parsing twice into one instance adds the criteria
            // twice.
            Criterias = new List<CriteriaCombination>();
        }

        /// <summary>
        /// Combinations list
        /// </summary>
        public List<CriteriaCombination> Criterias { get; set; }

        /// <summary>
        /// Resets restult
        /// </summary>
        public void ResetResult()
        {
            foreach (var c in Criterias)
                c.Result = false;
        }

        /// <summary>
        /// Sets the result for kombination set
        /// </summary>
        public bool Result {
            get
            {
                // Evaluated from left to right with no precedence: "A+B&C" is read as ((A and B)
                // or C). An empty list gives false.
                bool ret = false;
                foreach (var crit in Criterias)
                {
                    switch (crit.Operation)
                    {
                        case CriteriaOperation.None:
                            // A None entry drops everything evaluated before it, so only the
                            // leading entry should carry None.
                            ret = crit.Result;
                            break;
                        case CriteriaOperation.And:
                            ret = ret && crit.Result;
                            break;
                        case CriteriaOperation.Or:
                            ret = ret || crit.Result;
                            break;
                        default:
                            break;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Adds one item in the criteria
        /// </summary>
        /// <param name="cc">Criteira</param>
        public void Add(CriteriaCombination cc)
        {
            if (cc != null)
                Criterias.Add(cc);
        }


        /// <summary>
        /// Parses one criteria kombination
        /// </summary>
        /// <param name="criteria">One kombination</param>
        /// <returns>True if parsing succeed</returns>
        public bool Parse(string criteria)
        {
            bool retVal = false;

            // Only single upper case letters A to Z count as criteria; digits, lower case letters
            // and other characters are skipped.
            string criteriaChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string operatorChars = "+&";

            if (!string.IsNullOrEmpty(criteria))
            {
                CriteriaCombination current = null;
                for(int i = 0; i < criteria.Length; i ++)
                {
                    string c = criteria.Substring(i, 1);
                    // An operator creates the next entry and sets its operation, and the following
                    // letter finishes that same entry.
                    if(operatorChars.Contains(c))
                    {
                        //operation
                        if(current == null)
                        {
                            current = new CriteriaCombination();
                            // Two operators in a row act on the same pending entry, so the last
                            // one wins: "A+&B" means A or B.
                            Criterias.Add(current);
                        }
                        current.ParseOperation(c);

                    }
                    else if(criteriaChars.Contains(c))
                    {
                        //criteria
                        if (current == null)
                        {
                            current = new CriteriaCombination();
                            Criterias.Add(current);
                        }
                        current.Criteria = c;
                        // Clearing current makes the next operator or letter start a new entry.
                        current = null;
                    }
                    
                }
            }

            // Always returns false, whatever was parsed, so the return value cannot show success.
            return retVal;
        }
    }

    /// <summary>
    /// Kritériumkombinációk keresésére való lista - 1 set, oldrjesebb típus
    /// </summary>
    public class CriteriaCombinationSet
    {
        /// <summary>
        /// Operation
        /// </summary>
        public CriteriaOperation Operation { get; set; }

        /// <summary>
        /// CriteriaCombinations
        /// </summary>
        public CriteriaCombinations Combinations { get; set; }

        /// <summary>
        /// Const.
        /// </summary>
        public CriteriaCombinationSet()
        {
            // Combinations stays null until Parse gets a non-empty string; Result and ResetResult
            // read it without a null check.
            Operation = CriteriaOperation.None;
            Combinations = null;
        }

        /// <summary>
        /// Result of the Set
        /// </summary>
        public bool Result
        {
            get
            {
                return Combinations.Result;
            }
        }

        /// <summary>
        /// Sets the operation by parsing the right enum constant from string
        /// </summary>
        /// <param name="op"></param>
        public void ParseOperation(string op)
        {
            Operation = CriteriaOperation.None;

            if (!string.IsNullOrEmpty(op))
            {
                switch (op)
                {
                    case "+":
                        Operation = CriteriaOperation.And;
                        break;
                    case "&":
                        Operation = CriteriaOperation.Or;
                        break;
                }
            }
        }

        /// <summary>
        /// Parses one criteria kombination
        /// </summary>
        /// <param name="comb">One kombination</param>
        public void Parse(string comb)
        {
            if (!string.IsNullOrEmpty(comb))
            {
                // Each call replaces the earlier combinations instead of adding to them.
                Combinations = new CriteriaCombinations();
                Combinations.Parse(comb);
            }
        }

        /// <summary>
        /// Resets combination results
        /// </summary>
        public void ResetResult()
        {
            Combinations.ResetResult();
        }


    }

    /// <summary>
    /// Kritériumkombinációk keresésére való lista - ÖSSZ SET, oldrjesebb típus
    /// </summary>
    public class CriteriaCombinationSets
    {
       
        /// <summary>
        /// CombinationSets
        /// </summary>
        public List<CriteriaCombinationSet> Sets { get; set; }

        /// <summary>
        /// Sets the result of all sets
        /// </summary>
        public bool Result
        {
            get
            {
                // Starts from true, so an empty set list evaluates to true, and a leading None set
                // is combined with And.
                bool ret = true;
                foreach (var crit in Sets)
                {
                    switch (crit.Operation)
                    {
                        case CriteriaOperation.None:
                            // A None set is combined with And, unlike in CriteriaCombinations,
                            // where None replaces the running result.
                            ret = ret && crit.Result;
                            break;
                        case CriteriaOperation.And:
                            ret = ret && crit.Result;
                            break;
                        case CriteriaOperation.Or:
                            ret = ret || crit.Result;
                            break;
                        default:
                            break;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Parse errors
        /// </summary>
        public string Errors { get; set; }

        /// <summary>
        /// Holds the two operator characters that connect the sets.
        /// </summary>
        private char[] _CriteriaCombinationChars = new char[] { '+', '&' };

        /// <summary>
        /// Const
        /// </summary>
        public CriteriaCombinationSets()
        {
            Sets = new List<CriteriaCombinationSet>();
        }

        /// <summary>
        /// Parses one Set into the list
        /// </summary>
        /// <param name="ccs">Criteira</param>
        public void Add(CriteriaCombinationSet ccs)
        {
            if (ccs != null)
                Sets.Add(ccs);
        }

        /// <summary>
        /// Checks for parse errors
        /// </summary>
        public bool HasError
        {
            get
            {
                // Any text in Errors counts as an error; ClearErrors sets it back to an empty
                // string.
                return !string.IsNullOrEmpty(Errors);
            }
        }

        /// <summary>
        /// Clears all errors
        /// </summary>
        public void ClearErrors()
        {
            Errors = string.Empty;
        }

        /// <summary>
        /// Adds Error message
        /// </summary>
        /// <param name="err">Error message</param>
        public void AddError(string err)
        {
            if (!string.IsNullOrEmpty(err))
            {
                if (!string.IsNullOrEmpty(Errors))
                    Errors += Environment.NewLine;

                Errors += err;
            }

        }

        /// <summary>
        /// Parses the critieria expression and builds up the logical structure by it
        /// </summary>
        /// <param name="criteria">Criteria to parse</param>
        /// <returns>True if parse succeed</returns>
        public bool Parse(string criteria)
        {
            // Always returns false, so callers have to check HasError instead.
            bool retVal = false;

            // Spaces are removed and letters made upper case first, so "(a + b)" is parsed the
            // same as "(A+B)".
            string critStr = criteria.Replace(" ", "").ToUpper();
            
            // Compares how many brackets of each kind there are: removing every "(" and then every
            // ")" gives equal lengths only when the counts match. Nesting and order are not
            // checked.
            string critStrNoOpen = critStr.Replace("(", "");
            string critStrNoClose = critStr.Replace(")", "");

            if (critStrNoOpen.Length != critStrNoClose.Length)
                AddError("Fehlerhaftes Format: Öffnende oder schließende Klammer fehlt.");
            else
            {
                //remove the variable part for operation
                if (critStr.Contains('(') && critStr.Contains(')') &&  critStr.IndexOf('(') > 0)
                {
                    //removing the variable part for operation
                    int op = critStr.IndexOf('(') -1;
                    // Text before the first bracket becomes its own set, and the character just
                    // before "(" is kept as that group's operator: "A+(B&C)" gives the sets "A"
                    // and "+(B&C)".
                    AddCombinationSet(critStr.Substring(0, op));
                    critStr  = critStr.Substring(op);
                }

                // Each pass cuts off the text up to and including the next ")", which becomes one
                // set.
                while (critStr.Contains('(') && critStr.Contains(')'))
                {
                    int p = critStr.IndexOf(')') + 1 ;
                    AddCombinationSet(critStr.Substring(0, p));
                    // When only one character is left after ")", it is dropped, so a single
                    // trailing letter such as the C in "(A)+C" is lost.
                    if (critStr.Length > p + 1) //cut the parsed part
                        critStr = critStr.Substring(p);
                    else critStr = string.Empty;
                }


                // Whatever is left after the last closing bracket becomes a final set without
                // brackets.
                if (!string.IsNullOrEmpty(critStr))
                {
                    //if the last part doesnt closed in parenteseses, but still there is something
                    //(the whole criteria is not parenthesesed
                    AddCombinationSet(critStr);
                }
            }



            return retVal;
        }


        /// <summary>
        /// Resets reuslts
        /// </summary>
        public void ResetResult()
        {
            foreach (var c in Sets)
                c.ResetResult();
        }


        /// <summary>
        /// Adds one combination
        /// </summary>
        /// <param name="cs">Combination string</param>
        private void AddCombinationSet(string cs)
        {
            if (!string.IsNullOrEmpty(cs))
            {
                CriteriaCombinationSet ccs = new CriteriaCombinationSet();

                // A leading "+" or "&" is how this set joins the sets before it.
                if (cs.StartsWith("+") || cs.StartsWith("&"))
                {
                    ccs.ParseOperation(cs.Substring(0,1));
                    cs = cs.Substring(1);
                }

                string comb = string.Empty;


                if (cs.Contains('(') && cs.Contains(')'))
                {
                    // Takes the text between the first "(" and the first ")", so anything outside
                    // the brackets in this piece is ignored.
                    int o = cs.IndexOf('(') + 1;
                    int l = cs.IndexOf(')') - o;
                    comb = cs.Substring(o, l);
                }
                else
                    comb = cs;

                // Empty brackets "()" add no set.
                if (!string.IsNullOrEmpty(comb))
                {
                    ccs.Parse(comb);
                    Sets.Add(ccs);
                }
            }

        }
    }


}
