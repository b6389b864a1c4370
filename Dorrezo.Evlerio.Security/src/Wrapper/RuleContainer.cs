/*
 * Serializable holder for a list of rules of any BaseRule kind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable()]
    [DebuggerDisplay("RuleContainer -> Rules: {Rules.Count}")]
    public class RuleContainer
    {
        public List<BaseRule> Rules { get; set; }

        public RuleContainer() 
        {
            this.Rules = new List<BaseRule>();
        }

        /// <summary>
        /// Appends without any duplicate or null check.
        /// </summary>
        public void AddRule(BaseRule br)
        {
            this.Rules.Add(br);
        }

    }
}
