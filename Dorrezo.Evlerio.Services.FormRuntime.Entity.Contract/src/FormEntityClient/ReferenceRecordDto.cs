/*
 * Serializable reference to a stored record; it holds a registry type plus a nullable id, a
 * nullable detail id and a nullable creation time, any of which may be absent.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    public class ReferenceRecordDto
    {
        public Int64? Id;

        public RegistryTypeDto RegistryType;

        public Int64? DetailId;

        public DateTime? Created;

    }
}
