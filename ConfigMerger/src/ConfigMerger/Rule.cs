/*
 * A merge rule: the XPath of one node, how to merge it, and a Name that sets the order rules run
 * in.
 */
namespace ConfigMerger
{
    public class Rule
    {
        public string XPath { get; set; }
        public OverwriteOption MergeMode { get; set; }
        public string Name { get; set; }

    }
}
