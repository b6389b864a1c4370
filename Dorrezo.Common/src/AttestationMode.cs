/// <summary>
/// Arten von Zeugnissen
/// </summary>
public enum AttestationMode
{
    /// <summary>
    /// Member order fixes the implicit values 0 to 3.
    /// </summary>
    personal,     // privates Zeugnis
    professional, // professionelles Zeugnis
    legal,        // rechtliches Zeugnis
    official      // official documents, e.g. birth, marriage, death certificates, driver's license, passport
}
