/// <summary>
/// Art der Bescheinigung
/// </summary>
public enum AUTypus
{
    /// <summary>
    /// Nicht gesetzt
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// Erstbescheinigung
    /// </summary>
    ERST = 1,

    /// <summary>
    /// Folgebescheinigung
    /// </summary>
    FOLGE = 2,

    /// <summary>
    /// Erstbesch. gestorben
    /// </summary>
    ERST_END = 3,

    /// <summary>
    /// Folgebesch. gestorben
    /// </summary>
    FOLGE_END = 4
}
