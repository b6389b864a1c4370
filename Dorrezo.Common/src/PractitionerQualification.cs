public enum PractitionerQualification
{
    /// <summary>
    /// 0 is Arzt, so not set is 99, not the default 0.
    /// </summary>
    Arzt = 0,
    Zahnarzt = 1,
    Hebamme = 2,
    Arzt_in_Weiterbildung = 3,		//Arzt z.B Assistenzarzt
    Arzt_als_Vertreter = 4,
    Undefined = 99,						// Wert nicht gesetzt
    // Short names the care provider uses: AZ in training, PA deputising; None, Unknown and
    // Container give no qualification, as Undefined does.
    AZ = Arzt_in_Weiterbildung,
    PA = Arzt_als_Vertreter,
    None = Undefined,
    Unknown = Undefined,
    Container = Undefined
}
