namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Outcome of SearchFilter.Validate and of the search inputs' own checks.
    /// </summary>
    public enum SearchFilterValidationResult
    {
        IsValid,
        IsEmpty,
        ContainsOnlyPackageSizeItems,
        ContainsTooManyAndLinkedPcnItems,
        ContainsTooManyAndLinkedPackageSizeItems,
        InvalidAgentNameItemValue,
        InvalidPackageNameItemValue,
        InvalidProducerNameItemValue,
        InvalidAtcCodeItemValue,
        InvalidAtcDescriptionItemValue,
        InvalidAtcLevel4DescriptionItemValue,
        InvalidPackageSizeItemValue,
        InvalidPcnFilterItemValue,
        InvalidPackageSize,
        InvalidPcn,
        SimpleFilterOK,
        ComplexFilterOK,
        NameTooShort,
        AtcTooShort,
        IcdTooShort,
        IfaTooShort,
        IngredientTooShort,
        ManufacturerTooShort
    }
}
