/*
 * Models one node of an indication tree. ParentID points up to the parent node, and Children holds
 * the nodes below. Each node also carries its documents, active substances and references. The
 * four lists sit in backing fields, and each list has a Has... flag that lets callers test for
 * content without first checking for null.
 */
using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    public class IWWIndication
    {
        /// <summary>
        /// All four lists start as null and nothing in this class creates them, so callers who read
        /// Children, Documents, Wirkstoffe or References directly must handle null.
        /// </summary>
        private List<IWWIndication> _children;
        private List<IWWDocument> _documents;
        private List<IWWWirkstoff> _wirkStoffe;
        private List<IWWReference> _references;
        /// <summary>
        /// Kapitel-ID
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// Kapitel-ID der übergeordneten Indikation 
        /// </summary>
        public int? ParentID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Der Kurzname der Indikation 
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// Die Beschreibung
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Gets or sets the Children
        /// </summary>
        public List<IWWIndication> Children
        {
            get { return _children; }
            set { _children = value; }
        }

        public List<IWWDocument> Documents
        {
            get { return _documents; }
            set { _documents = value; }
        }

        public List<IWWWirkstoff> Wirkstoffe
        {
            get { return _wirkStoffe; }
            set { _wirkStoffe = value; }
        }

        public List<IWWReference> References
        {
            get { return _references; }
            set { _references = value; }
        }

        /// <summary>
        /// True only when the list exists and holds at least one entry, so an empty list and a null
        /// list give the same answer.
        /// </summary>
        public bool HasChildren
        {
            get { return _children != null && _children.Count > 0; }
        }

        public bool HasDocuments
        {
            get { return _documents != null && _documents.Count > 0; }
        }

        public bool HasWirkStoffe
        {
            get { return _wirkStoffe != null && _wirkStoffe.Count > 0; }
        }

        public bool HasReferences
        {
            get { return _references != null && _references.Count > 0; }
        }


    }
}
