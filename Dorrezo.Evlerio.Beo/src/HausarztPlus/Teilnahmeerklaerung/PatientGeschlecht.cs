namespace Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung
{
    /// <summary>
    /// Values are fixed explicitly and the type is serializable, so U, M and W must keep 0, 1 and
    /// 2.
    /// </summary>
    [System.Serializable]
    public enum PatientGeschlecht
    {
        U = 0,
        M = 1,
        W = 2,
        Unbekannt,
        Maennlich,
        Weiblich,
        // Neither male nor female (100's participation send maps such patients to it).
        Divers,
    }
}
