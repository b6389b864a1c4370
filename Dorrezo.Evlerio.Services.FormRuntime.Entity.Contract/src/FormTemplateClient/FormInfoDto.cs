namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A form template as the template service describes it; the agent turns it into the
    /// client's FormInfo.
    /// </summary>
    [System.Serializable()]
    public class FormInfoDto
    {
        public string UniqueName;

        public DateTime? ValidFrom;

        public string DisplayName;

        public string Description;

        public string Locator;

        public int LocatorOrder;

        public bool PublishInUI;

        public string ProfileDisplay;

        public string FormGroup;

        public bool HideInProfiles;

        public string ClientVersion;

        public string KVRegion;

        public string IdentifyingNames;

        public bool IsIntendedToPatients;

        public bool IsIntendedToCareProviders;

        public bool EditAfterPrintAllowed;

        public bool IsBlancForm;

        public bool IsFullPrint;

        public bool IsHIFPrePrint;

        public int PageSize;

        public bool Portrait;

        public string SortIndex;

    }
}
