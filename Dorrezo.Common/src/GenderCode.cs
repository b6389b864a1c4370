public enum GenderCode
{
    /// <summary>
    /// 0 means not set, which is distinct from Undifferentiated.
    /// </summary>
    NotSet = 0,// Wert nicht gesetzt.
    Male = 1,// Mann 
    Female = 2,// Frau 
    Undifferentiated = 3,// Wert nicht nicht angegeben 
    Divers = 4// divers(e)
}
