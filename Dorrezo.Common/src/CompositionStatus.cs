public enum CompositionStatus
{
    /// <summary>
    /// entered_in_error stands for the code entered-in-error.
    /// </summary>
    Undefined = 0,
    preliminary = 1,// Vorläuf
    final = 2,// Endgültig
    amended = 3,// Geändert
    entered_in_error = 4// Irrtümlich eingegeben
}
