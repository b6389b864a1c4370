namespace Dorrezo.Evlerio.Beo.ContractManagement
{
  /// <summary>
  /// BelegType (Bundle)
  /// </summary>
  public enum DocumentType
  {
    /// <summary>
    /// PDF-Dokument
    /// </summary>
    PDF = 0,
    /// <summary>
    /// ICF-Dokument
    /// </summary>
    ICF = 1
  }
}
