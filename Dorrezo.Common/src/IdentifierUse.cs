public enum IdentifierUse
{
    Undefined = 0,      // Not set
    usual = 1,          // The identifier recommended for display and use in real-world interactions. 
    official = 2,       // The identifier considered to be most trusted for the identification of this item. Sometimes also known as "primary" and "main".The determination of "official" is subjective and implementation guides often provide additional guidancewhen determining what the official identifier is..
    temp = 3,           // A temporary identifier.
    secondary = 4,      // An identifier that was assigned in secondary use – it serves to identify the object in a relative context, but cannot be consistently assigned to the same object again in a different context
    old = 5             // The identifier id no longer considered valid, but may be relevant for search purposes. E.g. Changes to identifier schemes, account merges, etc.
}
