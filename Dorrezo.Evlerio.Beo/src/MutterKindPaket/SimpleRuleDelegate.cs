namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// A rule check that captures the object it checks; true while the rule holds.
    /// </summary>
    public delegate bool SimpleRuleDelegate();
}
