/*
 * Reads and writes diagnosis categories through stored procedures, using the DbContext given at
 * construction. Each method builds a stored-procedure command, adds named parameters, and runs it
 * as a scalar, a non-query or a reader. Every read turns rows into Category objects through
 * GetCategoryByData. The two LoadCategories overloads first fetch a set of top-level categories,
 * one set filtered by a serialized users object and one not. They then call GetCategoriesByParent
 * for each of those and again for each child, which gives a tree exactly three levels deep. Levels
 * below the grandchildren are not loaded.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Users = Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.Users;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Dal.Diagnoses
{
    /// <summary>
    /// Data Access Layer for diagnosis categories.
    /// </summary>
    public class CategoryData
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor, which rejects null; every method takes its commands from
        /// this context.
        /// </summary>
        private DbContext _Context;

        #endregion

        #region Construction

        /// <summary>
        /// constructor
        /// </summary>
        public CategoryData(DbContext ctx)
        {
            if (ctx == null) throw new ArgumentNullException(nameof(ctx));
            _Context = ctx;
        }

        #endregion 

        #region Public Methods

        /// <summary>
        /// Saves Category basic data for the given users.
        /// </summary>
        public long SaveCategory(Category category, Users users)
        {
            // Only users is checked here; the category is dereferenced directly when the
            // parameters are built.
            if (users == null)
            {
                throw new ArgumentNullException(nameof(users));
            }
            using (DBCommandWrapper dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_insertCategory"))
            {
                dbCommandWrapper.AddInParameter("name", DbType.String, category.CategoryName);
                dbCommandWrapper.AddInParameter("category_level", DbType.Int32, category.CategoryLevel);
                // A ParentCategoryId of 0 marks a top-level category and is sent as a null
                // parameter instead of 0. For example, a parent id of 0 is sent as null, while a
                // parent id of 17 is sent as 17.
                if (category.ParentCategoryId == 0)
                    dbCommandWrapper.AddInParameter("parent_category_id", DbType.Int64, null);
                else
                    dbCommandWrapper.AddInParameter("parent_category_id", DbType.Int64, category.ParentCategoryId);
                dbCommandWrapper.AddInParameter("mandator_id", DbType.Int64, category.UserId);
                // The users object travels to the procedure as one XML string, not as separate
                // parameters.
                dbCommandWrapper.AddInParameter("users", DbType.String, ContainerTools.SerializeObjectToXml(users));
                dbCommandWrapper.AddInParameter("sequence", DbType.Int32, category.Sequence);
                dbCommandWrapper.AddInParameter("is_diagnosis_category", DbType.Boolean, category.IsDiagnosisCategory);
                // Passes the duplicate-category message text to the procedure along with the data.
                dbCommandWrapper.AddInParameter("error_message", DbType.String, SR.DuplicateCategoryException);

                long categoryId=0;

                // The catch rethrows the exception unchanged, so every failure reaches the caller
                // with its original stack trace.
                try
                {
                    // The scalar must be a boxed Int64. A null result, a DBNull or an Int32 makes
                    // the unboxing cast throw, and in that case no id is returned.
                    categoryId = (long)_Context.ExecuteScalar(dbCommandWrapper);
                }
                catch (Exception)
                {
                    throw;
                }

                return categoryId;
            }
        }


        /// <summary>
        /// Load all parent category nodes
        /// </summary>
        private List<Category> GetAllParentCategoriesByUser(long userId, bool diagnosisCategories, Users users)
        {
            if (users == null)
            {
                throw new ArgumentNullException(nameof(users));
            }
            var catList = new List<Category>();

            // Returns one Category per row; an empty result gives an empty list. The users XML and
            // the diagnosis-category flag are the only values sent.
            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_getAllParentCategoriesByMandator"))
            {
                dbCommandWrapper.AddInParameter("users", DbType.String, ContainerTools.SerializeObjectToXml(users));
                dbCommandWrapper.AddInParameter("is_diagnosis_category", DbType.Boolean, diagnosisCategories);

                using (var reader = _Context.ExecuteReader(dbCommandWrapper))
                {
                    // The helper wraps the same reader, so after each Read it maps the current
                    // row.
                    var helper = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        catList.Add(GetCategoryByData(helper));
                    }
                }

            }
            return catList;
        }
        /// <summary>
        /// Load all parent category nodes
        /// </summary>
        private List<Category> LoadAllParentCategories(bool diagnosisCategories)
        {
            var catList = new List<Category>();

            // Same row mapping as the per-user query, but only the diagnosis-category flag is
            // sent, so the result is not narrowed by users.
            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_getParentCategory"))
            {

                dbCommandWrapper.AddInParameter("is_diagnosis_category", DbType.Boolean, diagnosisCategories);
                using (var reader = _Context.ExecuteReader(dbCommandWrapper))
                {
                    var helper = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        catList.Add(GetCategoryByData(helper));
                    }
                }

            }
            return catList;
        }


        /// <summary>
        /// Updates category including one ore more mandators.
        /// </summary>
        public void UpdateCategory(Category category, Users users)
        {
            if (users == null)
            {
                throw new ArgumentNullException(nameof(users));
            }            
            using (DBCommandWrapper dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_updateCategory"))
            {
                dbCommandWrapper.AddInParameter("category_id", DbType.Int64, category.CategoryId);
                dbCommandWrapper.AddInParameter("name", DbType.String, category.CategoryName);
                dbCommandWrapper.AddInParameter("category_level", DbType.Int32, category.CategoryLevel);
                // Unlike SaveCategory, the parent id is sent as it is, so a ParentCategoryId of 0
                // is passed as 0 and not as null.
                dbCommandWrapper.AddInParameter("parent_category_id", DbType.Int64, category.ParentCategoryId);
                dbCommandWrapper.AddInParameter("mandator_id", DbType.Int64, category.UserId);
                dbCommandWrapper.AddInParameter("users", DbType.String, ContainerTools.SerializeObjectToXml(users));    
                dbCommandWrapper.AddInParameter("is_diagnosis_category", DbType.Boolean, category.IsDiagnosisCategory);
                dbCommandWrapper.AddInParameter("error_message", DbType.String, SR.DuplicateCategoryException);

                // Rethrows a SqlException unchanged; exceptions of any other type propagate as
                // well.
                try
                {
                    _Context.ExecuteNonQuery(dbCommandWrapper);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Get child nodes
        /// </summary>
        private List<Category> GetCategoriesByParent(Category category)
        {
            if (category == null) throw new ArgumentNullException(nameof(category));

            var catList = new List<Category>();

            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_getCategoriesByParent"))
            {
                // Children are found by the CategoryId of the given category; the result contains
                // only direct children, each with an empty child list.
                dbCommandWrapper.AddInParameter("category_id", DbType.Int64, category.CategoryId);
                using (var reader = _Context.ExecuteReader(dbCommandWrapper))
                {
                    var helper = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        catList.Add(GetCategoryByData(helper));
                    }
                }
            }
            return catList;
        }

        /// <summary>
        /// Deletes the given category.
        /// </summary>
        public bool DeleteCategory(Category category)
        {
            if (category == null)
            {
                throw new ArgumentNullException(nameof(category));
            }
            // retVal becomes true only after ExecuteNonQuery returns. Because every failure
            // propagates, the method either returns true or throws, and it never returns false.
            bool retVal = false;

            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_deleteCategory"))
            {
                dbCommandWrapper.AddInParameter("category_id", DbType.Int64, category.CategoryId);

                try
                {
                    _Context.ExecuteNonQuery(dbCommandWrapper);
                    retVal = true;
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Saves category sequence.
        /// </summary>
        public void SaveCategorySequence(Category category)
        {
            // Writes only the id and the sequence, with no null check on category and no duplicate
            // message.
            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_insertCategorySequence"))
            {
                dbCommandWrapper.AddInParameter("category_id", DbType.Int64, category.CategoryId);
                dbCommandWrapper.AddInParameter("sequence", DbType.Int32, category.Sequence);

                try
                {
                    _Context.ExecuteNonQuery(dbCommandWrapper);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Assigns a custom diagnosis to a category.
        /// </summary>
        public void AssignCustomDiagnosisToCategory(ICustomBase custom, Category category)
        {
            if (custom == null)
            {
                throw new ArgumentNullException(nameof(custom));
            }
            if (category == null)
            {
                throw new ArgumentNullException(nameof(category));
            }
            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_assignCustomDiagnosisToCategory"))
            {
                dbCommandWrapper.AddInParameter("category_id", DbType.Int64, category.CategoryId);
                dbCommandWrapper.AddInParameter("custom_diagnosis_id", DbType.Int64, custom.CustomId);
                // The duplicate message depends on IsDiagnosisCategory. Diagnosis categories get
                // DuplicateCategoryAssignment, and all other categories get the Ops variant.
                if (category.IsDiagnosisCategory)
                    dbCommandWrapper.AddInParameter("error_message", DbType.String, SR.DuplicateCategoryAssignment);
                else
                    dbCommandWrapper.AddInParameter("error_message", DbType.String, SR.DuplicateCategoryAssignmentOps);
                try
                {
                    _Context.ExecuteNonQuery(dbCommandWrapper);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Removes the assignment between a custom diagnosis and a category.
        /// </summary>
        public bool DeleteCustomDiagnosisFromCategory(ICustomBase custom, Category category)
        {
            if (custom == null)
            {
                throw new ArgumentNullException(nameof(custom));
            }
            if (category == null)
            {
                throw new ArgumentNullException(nameof(category));
            }
            bool retVal = false;

            // Links are matched by CategoryId together with CustomId.
            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_deleteCustomDiagnosisFromCategory"))
            {
                dbCommandWrapper.AddInParameter("category_id", DbType.Int64, category.CategoryId);
                dbCommandWrapper.AddInParameter("custom_diagnosis_id", DbType.Int64, custom.CustomId);

                try
                {
                    _Context.ExecuteNonQuery(dbCommandWrapper);
                    // As in DeleteCategory, the method either returns true or throws.
                    retVal = true;
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Get the latest category sequence.
        /// </summary>
        public int GetLatestCategorySequence(long userId)
        {
            using (var dbCommandWrapper = _Context.GetStoredProcCommandWrapper("sp_getLatestCategorySequence"))
            {
                dbCommandWrapper.AddInParameter("mandator_id", DbType.Int64, userId);

                // Stays 0 when the procedure returns DBNull, so a user with no stored sequence
                // gets 0.
                int retVal = 0;

                // The procedure runs twice: once for this DBNull test and once more to read the
                // value. The second result is cast to int, so it must be a boxed Int32.
                if (!DBNull.Value.Equals(_Context.ExecuteScalar(dbCommandWrapper)))
                    retVal = (int)_Context.ExecuteScalar(dbCommandWrapper);

                return retVal;
            }
        }

        /// <summary>
        /// Loads all parent categories of the given users and two levels of
        /// their child categories.
        /// </summary>
        public List<Category> LoadCategories(long userId, bool isDiagnosis, Users users)
        {
            var mergedCatList = new List<Category>();

            // userId is passed on, but the helper sends only the users XML and the flag to the
            // database.
            var catList = GetAllParentCategoriesByUser(userId, isDiagnosis, users);

            // Issues one query per parent and one per child. For example, 2 parents with 3
            // children each cost 1 + 2 + 6 = 9 procedure calls.
            foreach (Category category in catList)
            {
                var childList = GetCategoriesByParent(category);

                foreach (Category childCat in childList)
                {
                    var grandChildList = GetCategoriesByParent(childCat);
                    foreach (Category grandChildCat in grandChildList)
                    {
                        // Grandchildren are added with their own child lists left empty, because
                        // no further level is queried.
                        childCat.ChildCategories.Add(grandChildCat);
                    }
                    // Child lists start as empty lists from GetCategoryByData, so Add is safe on
                    // every category built here.
                    category.ChildCategories.Add(childCat);
                }               
                mergedCatList.Add(category);
            }

            return mergedCatList;
        }

        /// <summary>
        /// Loads all parent categories and two levels of their child categories.
        /// </summary>
        public List<Category> LoadCategories(bool isDiagnosis)
        {
            var mergedCatList = new List<Category>();
            // Builds the same three-level tree as the per-user overload, but over every parent
            // category of the given kind.
            var catList = LoadAllParentCategories(isDiagnosis);
            foreach (Category category in catList)
            {
                var childList = GetCategoriesByParent(category);
                foreach (Category childCat in childList)
                {
                    var grandChildList = GetCategoriesByParent(childCat);
                    foreach (Category grandChildCat in grandChildList)
                    {
                        childCat.ChildCategories.Add(grandChildCat);
                    }
                    category.ChildCategories.Add(childCat);
                }
                mergedCatList.Add(category);
            }
            return mergedCatList;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Creates a Category object with passed category data.
        /// </summary>
        private Category GetCategoryByData(DataReaderHelper drh)
        {
            // Passes null as the second argument for the parent, mandator and sequence columns,
            // and 0 for the flag, which Convert.ToBoolean turns into a bool. The custom-diagnosis
            // list and the child list start empty, and only LoadCategories fills the child list.
            return new Category(drh.GetInt64("category_id"), drh.GetString("name"),
                drh.GetInt32("category_level"), drh.GetInt64("parent_category_id", null), drh.GetInt64("mandator_id", null),
                drh.GetInt32("sequence", null), new List<CustomBase>(), Convert.ToBoolean(drh.GetBoolean("is_diagnosis_category", 0)),
                new List<Category>());
        }

        #endregion
    }
}
