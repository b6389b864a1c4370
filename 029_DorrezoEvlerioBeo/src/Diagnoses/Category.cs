using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    /// <summary>
    /// A category of the user's own diagnosis or procedure catalogue; categories nest by parent id and level.
    /// </summary>
    [Serializable]
    public class Category
    {
        public Category()
        {
        }

        public Category(long categoryId, string categoryName, int categoryLevel, long parentCategoryId, long userId, int sequence, List<CustomBase> customDiagnoses, bool isDiagnosisCategory, List<Category> subCategories)
        {
            CategoryId = categoryId;
            CategoryName = categoryName;
            CategoryLevel = categoryLevel;
            ParentCategoryId = parentCategoryId;
            UserId = userId;
            Sequence = sequence;
            CustomDiagnoses = customDiagnoses;
            IsDiagnosisCategory = isDiagnosisCategory;
            SubCategories = subCategories;
        }

        public long CategoryId { get; set; }

        public string CategoryName { get; set; }

        public int CategoryLevel { get; set; }

        public long ParentCategoryId { get; set; }

        public long UserId { get; set; }

        public int Sequence { get; set; }

        public List<CustomBase> CustomDiagnoses { get; set; }

        public bool IsDiagnosisCategory { get; set; }

        public List<Category> SubCategories { get; set; }
    }
}
