using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// Container class for CRITERIA documents
    /// </summary>
    [Serializable]
    public class S3CCriteriaContainer : S3CDocumentLinkContainer
    {
        /// <summary>
        /// A container for a criteria document, linked with a document link type like the BQ
        /// container.
        /// </summary>
        private kriterien _Criteria;

        #region Konstruktoren

        /// <summary>
        /// Standard ctor
        /// </summary>
        public S3CCriteriaContainer() { }

        /// <summary>
        /// Ctor that sets the criteria document to use
        /// </summary>
        /// <param name="criteria">a criteria document</param>
        /// <param name="criteriaType">the document link type with which the criteria doucment is linked</param>
        public S3CCriteriaContainer(kriterien criteria, dokument_verweis_typ criteriaType)
            : base(criteriaType)
        {
            // The reference is stored as given; there is no copy and no null check.
            _Criteria = criteria;
        }

        #endregion Konstruktoren

        /// <summary>
        /// The criteria document that should be used
        /// </summary>
        public kriterien Criteria
        {
            get { return _Criteria; }
            set { _Criteria = value; }
        }
    }

}
