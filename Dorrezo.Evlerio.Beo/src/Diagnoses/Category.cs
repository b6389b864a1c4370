using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    /// <summary>
    /// A user's category (a node of a category tree) of custom diagnoses or of fee codes
    /// (IsDiagnosisCategory tells which), with its child categories and the entries filed in it.
    /// </summary>
    [Serializable]
    public class Category
    {
        public Category()
        {
            CustomDiagnoses = new List<CustomBase>();
            ChildCategories = new List<Category>();
        }

        public Category(long categoryId, string categoryName, int categoryLevel, long? parentCategoryId, long? userId,
            int? sequence, List<CustomBase> customDiagnoses, bool isDiagnosisCategory, List<Category> childCategories)
        {
            CategoryId = categoryId;
            CategoryName = categoryName;
            CategoryLevel = categoryLevel;
            ParentCategoryId = parentCategoryId;
            UserId = userId;
            Sequence = sequence;
            CustomDiagnoses = customDiagnoses ?? new List<CustomBase>();
            IsDiagnosisCategory = isDiagnosisCategory;
            ChildCategories = childCategories ?? new List<Category>();
        }

        public long CategoryId { get; set; }

        public string CategoryName { get; set; }

        /// <summary>Depth in the tree, 1 for a top category.</summary>
        public int CategoryLevel { get; set; }

        /// <summary>The parent's id; null or 0 for a top category.</summary>
        public long? ParentCategoryId { get; set; }

        /// <summary>The owning user (mandator).</summary>
        public long? UserId { get; set; }

        public int? Sequence { get; set; }

        public List<CustomBase> CustomDiagnoses { get; set; }

        public bool IsDiagnosisCategory { get; set; }

        public List<Category> ChildCategories { get; set; }
    }
}
