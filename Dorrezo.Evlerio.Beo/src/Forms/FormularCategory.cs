/*
 * Holds a formular category's numeric id, its name and an optional parent category id, as plain
 * settable properties; the nullable parent id lets a category exist without any parent.
 */
namespace Dorrezo.Evlerio.Beo.Forms
{
    public class FormularCategory
    {

        #region Properties

        public long CategoryID
        {
            get { return _CategoryID; }
            set { _CategoryID = value; }
        }

        public string CategoryName
        {
            get { return _CategoryName; }
            set { _CategoryName = value; }
        }

        public long? ParentCategoryID
        {
            get { return _ParentCategoryID; }
            set { _ParentCategoryID = value; }
        }

        #endregion Properties

        #region Private Members

        private long _CategoryID;
        private string _CategoryName = null;
        #endregion Private Members

        #region private Fields

        private long? _ParentCategoryID;

        #endregion Fields

        #region Constructors
        public FormularCategory()
        {
        }

        /// <summary>
        /// Creates a category with no parent id.
        /// </summary>
        public FormularCategory( string categoryName )
            : this( categoryName, null )
        {
        }

        /// <summary>
        /// No id is taken here, so CategoryID keeps its default of 0 until it is assigned through
        /// the property.
        /// </summary>
        public FormularCategory( string categoryName, long? parentCategoryID )
        {
            _CategoryName = categoryName;
            _ParentCategoryID = parentCategoryID;
        }
        #endregion Constructors
    }
}
