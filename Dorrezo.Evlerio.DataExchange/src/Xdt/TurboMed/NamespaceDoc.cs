namespace Dorrezo.Evlerio.DataExchange.Xdt.TurboMed
{
  /// <summary>
  /// Contains the TurboMed specific classes.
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
