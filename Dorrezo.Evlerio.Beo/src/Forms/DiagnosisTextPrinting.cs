namespace Dorrezo.Evlerio.Beo.Forms
{
  /// <summary>
  /// Defines how diagnoses are printed on forms
  /// </summary>
  public enum DiagnosisTextPrinting
  {
    /// <summary>
    /// Plain text followed by ICD code
    /// </summary>
    [DisplayText("DiagnosisTextPrinting_PLAINICD", true)]
    PlainTextWithIcd = 0,
    /// <summary>
    /// ICD code followed by plain text
    /// </summary>
    [DisplayText("DiagnosisTextPrinting_ICDPLAIN", true)]
    IcdWithPlainText = 1,
    /// <summary>
    /// ICD code only
    /// </summary>
    [DisplayText("DiagnosisTextPrinting_ICD", true)]
    IcdOnly = 2,
    /// <summary>
    /// Plain text only
    /// </summary>
    [DisplayText("DiagnosisTextPrinting_PLAIN", true)]
    PlainTextOnly = 3,
    /// <summary>
    /// No diagnosis text is printed (the data layer's default for a missing setting)
    /// </summary>
    NoPrint
  }
}
