using System;
using System.Diagnostics;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// A link of an ARV hint: the ATC code it points at, its text and its category.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ARVHintLink-> ATCCode: {ATCCode}, Description: {Description}")]
    public class ARVHintLink
    {
        public ARVHintLink()
        {
            Category = new ARVCategory();
        }

        public string ATCCode { get; set; }

        public string Description { get; set; }

        public ARVCategory Category { get; set; }

        public ARVHintLink Clone()
        {
            ARVHintLink lReturn = (ARVHintLink)MemberwiseClone();
            if (Category != null)
                lReturn.Category = Category.Clone();
            return lReturn;
        }
    }

    /// <summary>
    /// The category of an ARV hint link (its name, text and the file that describes it).
    /// </summary>
    [Serializable]
    public class ARVCategory
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int FileId { get; set; }

        public ARVCategory Clone()
        {
            return (ARVCategory)MemberwiseClone();
        }
    }
}
