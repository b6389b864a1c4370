/*
 * Describes one active substance, tied to an indication through IndicationID. It carries its ATC
 * codes, a category, documents, links to related substances, packages and pharmaceutical forms.
 * Four of these lists are kept in backing fields, each paired with a Has... flag. The other
 * properties are plain auto-properties.
 */
using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    public class IWWWirkstoff
    {
        /// <summary>
        /// These lists stay null until a caller assigns them, because nothing here initialises
        /// them. ATCs has no backing field and no Has... flag, so readers of ATCs must check it for
        /// null themselves.
        /// </summary>
        private List<IWWPharmForm> _pharmForms;
        private List<IWWDocument> _documents;
        private List<IWWWirkstoffLink> _wirkStoffLinks;
        private List<PackageData> _packages;
        /// <summary>
        /// Gets or sets the ID
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// Gets or sets the IndicationID
        /// </summary>
        public int? IndicationID { get; set; }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the ATCs
        /// </summary>
        public List<ATCCode> ATCs { get; set; }

        /// <summary>
        /// Gets or sets the Kategorie
        /// </summary>
        public IWWCategory Kategorie { get; set; }

        public List<IWWDocument> Documents
        {
            get { return _documents; }
            set { _documents = value; }
        }

        public List<IWWWirkstoffLink> WirkStoffLinks
        {
            get { return _wirkStoffLinks; }
            set { _wirkStoffLinks = value; }
        }

        public List<PackageData> Packages
        {
            get { return _packages; }
            set { _packages = value; }
        }

        public List<IWWPharmForm> PharmForms
        {
            get { return _pharmForms; }
            set { _pharmForms = value; }
        }

        /// <summary>
        /// Each flag is true only for a non-null list with at least one element. For example, an
        /// assigned but empty Documents list gives false.
        /// </summary>
        public bool HasDocuments
        {
            get { return _documents != null && _documents.Count > 0; }
        }

        public bool HasWirkStoffLinks
        {
            get { return _wirkStoffLinks != null && _wirkStoffLinks.Count > 0; }
        }

        public bool HasPackages
        {
            get { return _packages != null && _packages.Count > 0; }
        }

        /// <summary>
        /// Treats a null list and an empty list the same, as in the other flags.
        /// </summary>
        public bool HasPharmForms
        {
            get
            {
                return _pharmForms != null && _pharmForms.Count > 0;
            }
        }
    }
}
