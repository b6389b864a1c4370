using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    /// <summary>
    /// Link from an agent to an ATC code, given as plain text, with its category, packages and
    /// dosage forms.
    /// </summary>
    public class IWWWirkstoffLink
    {
        private List<PackageData> _packages;
        private List<IWWPharmForm> _pharmForms;
        /// <summary>
        /// Gets or sets the GroupDescription
        /// </summary>
        public string GroupDescription { get; set; }

        /// <summary>
        /// Gets or sets the GroupID
        /// </summary>
        public int? GroupID { get; set; }

        /// <summary>
        /// Gets or sets the ATCode
        /// </summary>
        public string ATCode { get; set; }

        /// <summary>
        /// Gets or sets the LinkDescription
        /// </summary>
        public string LinkDescription { get; set; }

        /// <summary>
        /// Gets or sets the LinkCategory
        /// </summary>
        public IWWCategory LinkCategory { get; set; }

        public List<PackageData> Packages
        {
            get { return _packages; }
            set { _packages = value; }
        }

        /// <summary>
        /// False for both a null and an empty package list.
        /// </summary>
        public bool HasPackages
        {
            get { return _packages != null && _packages.Count > 0; }
        }

        public List<IWWPharmForm> PharmForms
        {
            get { return _pharmForms; }
            set { _pharmForms = value; }
        }

        public bool HasPharmForms
        {
            get
            {
                return _pharmForms != null && _pharmForms.Count > 0;
            }
        }
    }
}
