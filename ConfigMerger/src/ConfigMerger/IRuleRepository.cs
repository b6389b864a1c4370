/*
 * Exposes a replaceable list of merge rules, which RuleRepository fills from a file.
 */
using System.Collections.Generic;

namespace ConfigMerger
{
    public interface IRuleRepository
    {
        List<Rule> Rules { get; set; }
    }
}
