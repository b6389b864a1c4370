public enum BundleType
{
    /// <summary>
    /// Names match the FHIR bundle type codes. The underscore in transaction_response and
    /// batch_response stands for the hyphen in those codes. Values are implicit, so reordering
    /// members changes them.
    /// </summary>
    document,             // Document bundle - Contains 1 {Composition}  and any resources referenced
    message,              // Message bundle - Contains 1 {MessageHeader}  and any resources referenced
    transaction,          // Transaction bundle - A series of request to be performed simultaneously. rejected if error
    transaction_response, // Transaction response bundle, results of performing a 'transaction' bundle
    batch,                // A series of request to be performed in a (possible arbitrary) change. Errors are isolated
    batch_response,       // Batch response bundle, results of performing a 'batch' bundle
    history,              // Bundle represents a history of changes as defined in section 2.27.7 on resource versioning
    searchset,            // Bundle represents a collection of results from a search operation as defined in section 2.24.3 using HTTP
    collection            // Bundle is a generic grouping or collection of arbitrary resources (e.g. see Group resource)
}
