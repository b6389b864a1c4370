namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data
{
    /// <summary>
    /// Header data of a documentation from Q4/2014 on: the header of before, and the function of
    /// the care provider (treating physician, deputy, change of physician).
    /// </summary>
    public class HeaderElement : HeaderElementPreQ42014
    {
        public CareProviderFunction CFunction { get; set; }
    }
}
