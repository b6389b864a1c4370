namespace Dorrezo.Evlerio.DataExchange.Xdt.Enums
{
  /// <summary>
  /// Defines all enums used in this namespace.
  /// </summary>
  public class NamespaceDoc
  {
    /// <summary>
    /// Prevents compiler from creating a public standard constructor.
    /// </summary>
    private NamespaceDoc() 
    {
    }
  }
}
