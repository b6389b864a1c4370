namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
  /// <summary>
  /// Operator to compare criteria and join them together
  /// </summary>
  public enum CriteriaOperation
  {
    /// <summary>
    /// No Operator
    /// </summary>
    None,
    /// <summary>
    /// "And" Operator
    /// </summary>
    And,
    /// <summary>
    /// "Or" Operator
    /// </summary>
    Or
  }
}
