using System;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Serializable wrapper for PhrServer OIDs
	/// </summary>
    [Serializable]
    public sealed class PxsOids
    {
		/// <summary>
		/// Create a PxsOids instance
		/// </summary>
		public static PxsOids Create()
        {
            // Copies the current values of the shared Oids settings into a serializable instance
            // so they can travel with the communication context.
            return new PxsOids
            {
				CostCenter = Oids.CostCenter,
				Document = Oids.Document,
                Employee = Oids.Employee,
                EncounterEvent = Oids.EncounterEvent,
				InstallationGuid = Oids.InstallationGuid,
				Message = Oids.Message,
				Organization = Oids.Organization,
				OrganizationExtension = Oids.OrganizationExtension,
                Patient = Oids.Patient,
                RelocationEvent = Oids.RelocationEvent,
                SystemOid = Oids.SystemOid
            };
        }

        /// <summary>
        /// Pxs OID
        /// </summary>
        public string SystemOid { get; set; }

		/// <summary>
		/// Installation GUID
		/// </summary>
		public string InstallationGuid { get; set; }

        /// <summary>
        /// Document OID
        /// </summary>
        public string Document { get; set; }

        /// <summary>
        /// Patient OID
        /// </summary>
        public string Patient { get; set; }

        /// <summary>
        /// Employee OID
        /// </summary>
        public string Employee { get; set; }

        /// <summary>
        /// Message OID
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// EncounterEvent OID
        /// </summary>
        public string EncounterEvent { get; set; }

        /// <summary>
        /// RelocationEvent OID
        /// </summary>
        public string RelocationEvent { get; set; }

        /// <summary>
        /// Organization OID
        /// </summary>
        public string Organization { get; set; }

        /// <summary>
        /// Organization extension OID
        /// </summary>
        public string OrganizationExtension { get; set; }

        /// <summary>
        /// CostCenter OID
        /// </summary>
        public string CostCenter { get; set; }

        /// <summary>
        /// Calculates the document OID using extension.
        /// </summary>
        /// <param name="extension">Extension</param>
        /// <returns>Combined document OID</returns>
        public string CalculateDocumentOid(string extension)
        {
            return CombineOid(Document, extension);
        }

        /// <summary>
        /// Combines the OID root and extension.
        /// </summary>
        /// <param name="root">Root</param>
        /// <param name="extension">Extension</param>
        /// <returns>Combined OID</returns>
        /// <exception cref="T:System.ArgumentNullException">Raised when root or extension is null</exception>
        public static string CombineOid(string root, string extension)
        {
            Guard.ArgumentNotNull(root, "root");
            Guard.ArgumentNotNull(extension, "extension");
            return root + "." + extension;
        }
    }
}
