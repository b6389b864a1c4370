namespace Dorrezo.Evlerio.Module.General.Gdt
{
    using System.Collections.Generic;
    using Dorrezo.Evlerio.Beo.Gdt;
    using Dorrezo.Evlerio.DataExchange.Xdt.Gdt;

    /// <summary>
    /// Describes the modifications that have to be applied due to a different GDT-Client.
    /// </summary>
    internal class GdtClientConfig
    {
        // Fields of GDT Version 2.0 are not supported by BDT.
        List<string> _ExcludeList = new List<string>();

        /// <summary>
        /// Only the BDT client excludes fields, namely 6200 and 6201. Every other client can write
        /// all fields.
        /// </summary>
        internal GdtClientConfig(GdtClient client)
        {
            if (client == GdtClient.BDT)
            {
                this._ExcludeList.Add(MappingNames.FK6200);
                this._ExcludeList.Add(MappingNames.FK6201);
            }
        }

        internal bool CanWriteField(string fieldName)
        {
            return !this._ExcludeList.Contains(fieldName);
        }
    }
}
