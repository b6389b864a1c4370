namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Outcome of SearchFilter.Validate and of the search inputs' own checks. An outcome the
    /// validation and 039's search presenter name twice is one value.
    /// </summary>
    public enum SearchFilterValidationResult
    {
        IsValid,
        SimpleFilterOK = IsValid,
        IsEmpty,
        ContainsOnlyPackageSizeItems,
        ContainsTooManyAndLinkedPcnItems,
        ContainsTooManyAndLinkedPackageSizeItems,
        InvalidAgentNameItemValue,
        IngredientTooShort = InvalidAgentNameItemValue,
        InvalidPackageNameItemValue,
        NameTooShort = InvalidPackageNameItemValue,
        InvalidProducerNameItemValue,
        ManufacturerTooShort = InvalidProducerNameItemValue,
        InvalidAtcCodeItemValue,
        AtcTooShort = InvalidAtcCodeItemValue,
        InvalidAtcDescriptionItemValue = InvalidAtcCodeItemValue,
        InvalidAtcLevel4DescriptionItemValue = InvalidAtcCodeItemValue,
        InvalidPackageSizeItemValue,
        InvalidPackageSize = InvalidPackageSizeItemValue,
        InvalidPcnFilterItemValue,
        InvalidPcn = InvalidPcnFilterItemValue,
        ComplexFilterOK,
        IcdTooShort,
        IfaTooShort
    }
}
