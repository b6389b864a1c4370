/*
 * For each rule, None leaves the output unchanged, DORREZO restores the master's node, and
 * Customer takes the mergee's node.
 */
namespace ConfigMerger
{
    public enum OverwriteOption
    {
        None,
        DORREZO,
        Customer
    }
}
