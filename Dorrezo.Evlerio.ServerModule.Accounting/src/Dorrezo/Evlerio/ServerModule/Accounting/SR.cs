namespace Dorrezo.Evlerio.ServerModule.Accounting
{
    /// <summary>
    /// The name under which the KVDT and daily statistic code of this module reads its messages
    /// (ParserMethod22025 names the same class through a using alias); the texts are those of
    /// <see cref="Properties.Resources"/>.
    /// </summary>
    internal class SR : Properties.Resources
    {
    }
}
