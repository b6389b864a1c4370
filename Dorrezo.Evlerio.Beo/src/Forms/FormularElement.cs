using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Beo.Forms
{
    [Serializable]
    [XmlType("FormularElement")]
    [DebuggerDisplay("te id: {FormularTemplateElementID}, ie id: {FormularInstanceElementID}, name: {Name}")]
    public class FormularElement
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [XmlElement("Name")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Name;

        private string _Text;

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        [XmlElement("Text")]
        public string Text
        {
            get { return _Text; }
            set
            {
                // Null and empty text are treated as equal, so changing one to the other does not
                // mark the element modified. The flag is only ever raised here and must be reset
                // through IsModified.
                if (!IsModified && _Text != value && (!string.IsNullOrEmpty(_Text) || !string.IsNullOrEmpty(value)))
                {
                    IsModified = true;
                }
                _Text = value;
            }
        }

        private Point _Location;

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        [XmlElement("Location")]
        public Point Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        /// <summary>
        ///Gets ot sets the SerializedLocation
        /// </summary>
        /// <value>The SerializedLocation.</value>
        [XmlIgnore]
        public string SerializedLocation
        {
            // The location is stored only in _Location, and this text form is computed from it on
            // each read.
            get { return ContainerTools.SerializeObjectToXml(_Location); }
            set
            {
                // The point-specific parser is tried first. If it throws, the message is traced
                // and the general deserializer is used, and any exception from that call reaches
                // the caller.
                try
                {
                    _Location = ContainerTools.DeserializePointFromXml(value);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    _Location = (Point)ContainerTools.DeserializeObjectFromXml(value, typeof(Point));
                }
            }
        }

        private FormularElementPrintSettings _PrintSettings;

        /// <summary>
        /// Gets or sets the print settings.
        /// </summary>
        /// <value>The print settings.</value>
        [XmlElement("PrintSettings")]
        public FormularElementPrintSettings PrintSettings
        {
            get { return _PrintSettings; }
            set { _PrintSettings = value; }
        }

        private bool _IsRecordCardEntry;

        /// <summary>
        /// Gets or sets a value indicating whether [is record card entry].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is record card entry]; otherwise, <c>false</c>.
        /// </value>
        [XmlElement("IsRecordCardEntry")]
        public bool IsRecordCardEntry
        {
            get { return _IsRecordCardEntry; }
            set { _IsRecordCardEntry = value; }
        }

        private bool _IsModified = false;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is modified.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is modified; otherwise, <c>false</c>.
        /// </value>
        [XmlElement("IsModified")]
        public bool IsModified
        {
            get
            {
                return _IsModified;
            }
            set
            {
                _IsModified = value;
            }
        }

        private DataLink _DataLink;

        /// <summary>
        /// Gets or sets the data link.
        /// </summary>
        /// <value>The data link.</value>
        [XmlElement("DataLink")]
        public DataLink DataLink
        {
            get { return _DataLink; }
            set { _DataLink = value; }
        }

        private bool _PrintElementText;

        /// <summary>
        /// Gets or sets a value indicating whether [print element text].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [print element text]; otherwise, <c>false</c>.
        /// </value>
        [XmlElement("PrintElementText")]
        public bool PrintElementText
        {
            get { return _PrintElementText; }
            set { _PrintElementText = value; }
        }

        private string _ClassName;

        /// <summary>
        /// Fully qualified class name of FormularElement sub-class.
        /// </summary>
        [XmlElement("ClassName")]
        public string ClassName
        {
            get { return _ClassName; }
            set
            {
                _ClassName = value;
            }
        }

        private string _SerializedData;

        /// <summary>
        /// XML encoded data for FormularElement sub-class.
        /// </summary>
        public string SerializedData
        {
            get { return _SerializedData; }
            set
            {
                // Uses the same rule as Text: null and empty count as unchanged, and the flag is
                // only set, never cleared.
                if (!IsModified && _SerializedData != value && (!string.IsNullOrEmpty(_SerializedData) || !string.IsNullOrEmpty(value)))
                {
                    IsModified = true;
                }
                _SerializedData = value;
            }
        }

        private long _FormularTemplatePageID;
        public long FormularTemplatePageID
        {
            get { return _FormularTemplatePageID; }
            set { _FormularTemplatePageID = value; }
        }

        private long _FormularInstancePageID;
        public long FormularInstancePageID
        {
            get { return _FormularInstancePageID; }
            set { _FormularInstancePageID = value; }
        }

        private long _FormularTemplateElementID;
        public long FormularTemplateElementID
        {
            get { return _FormularTemplateElementID; }
            set { _FormularTemplateElementID = value; }
        }

        private long _FormularInstanceElementID;
        public long FormularInstanceElementID
        {
            get { return _FormularInstanceElementID; }
            set { _FormularInstanceElementID = value; }
        }

        private Size _Size;
        public Size Size
        {
            get { return _Size; }
            set { _Size = value; }
        }

        /// <summary>
        /// Starts as an empty list, but the setter accepts null. The counting and flattening
        /// methods handle a null list.
        /// </summary>
        private List<FormularElement> _ChildElements = new List<FormularElement>();
        public List<FormularElement> ChildElements
        {
            get { return _ChildElements; }
            set { _ChildElements = value; }
        }

        private long? _ParentFormularTemplateElementID;
        public long? ParentFormularTemplateElementID
        {
            get { return _ParentFormularTemplateElementID; }
            set { _ParentFormularTemplateElementID = value; }
        }

        FormularElementType _Type;
        public FormularElementType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        private long? _ParentFormularInstanceElementID;
        public long? ParentFormularInstanceElementID
        {
            get { return _ParentFormularInstanceElementID; }
            set { _ParentFormularInstanceElementID = value; }
        }


        /// <summary>
        /// Counts all child elements, including this element.
        /// </summary>
        /// <returns>total number of elements (including this element and all child elements)</returns>
        public int CountAllChildElements()
        {
            // A null child list counts as empty. The result excludes this element, so a leaf gives
            // 0.
            return CountAllChildElements((ChildElements ?? new List<FormularElement>(0)).ToArray());
        }

        /// <summary>
        /// Counts all child elements, including this element.
        /// </summary>
        /// <param name="childElements">a list of elements, including all sub-elements</param>
        /// <returns>total number of elements (including this element and all child elements)</returns>
        private static int CountAllChildElements(FormularElement[] childElements)
        {
            if (childElements == null)
            {
                return 0;
            }

            int count = 0;

            for (int i = 0; i < childElements.Length; i++)
            {
                // Null entries are skipped and count for nothing, and their children are never
                // reached.
                if (childElements[i] == null)
                {
                    continue;
                }

                count++;
                // Recursion depth grows with tree depth, so a very deep tree can exhaust the
                // stack.
                count += CountAllChildElements((childElements[i].ChildElements ?? new List<FormularElement>(0)).ToArray());
            }

            return count;
        }

        /// <summary>
        /// Nothing in this class clears the cache, so children added or removed after the first
        /// call are not reflected in later results.
        /// </summary>
        private FormularElement[] _GetAllChildElementsCache;

        /// <summary>
        /// Returns all child elements in index based array with correct parent child indexing.
        /// </summary>
        /// <returns>Returns all child elements in index based array with correct parent child indexing.</returns>
        public FormularElement[] GetAllChildElements()
        {
            // The first result is kept and the same array instance is returned to every caller, so
            // writing into it changes what later callers see.
            if (_GetAllChildElementsCache != null)
            {
                return _GetAllChildElementsCache;
            }
            
            _GetAllChildElementsCache = GetAllChildElements(this);

            return _GetAllChildElementsCache;
        }

        /// <summary>
        /// Returns all descendants of the element, not the element itself, except when its child
        /// list is null. A null element gives an empty array.
        /// </summary>
        private static FormularElement[] GetAllChildElements(FormularElement formularElement)
        {
            if (formularElement == null)
            {
                return new FormularElement[0];
            }

            // If this is the last child with no more children.
            if (formularElement.ChildElements == null)
            {
                return new FormularElement[1] {formularElement};
            }

            // This counts descendants only, not this element, so the array has no slot for the
            // element itself despite the summary above.
            int count = formularElement.CountAllChildElements();

            // Slots are filled from the end backwards, so each child lands just before its own
            // descendants and siblings come out in reverse order. With children A (holding A1) and
            // B, count is 3 and the result is [B, A, A1].
            FormularElement[] childElements = new FormularElement[count];

            for (int i = 0; i < formularElement.ChildElements.Count; i++)
            {
                if (formularElement.ChildElements[i] == null)
                {
                    continue;
                }

                // Recursive call to self to get all of child's children
                FormularElement[] childsChildren = GetAllChildElements(formularElement.ChildElements[i]);

                for (int j = 0; j < childsChildren.Length; j++)
                {
                    // Slots left empty in a child's result are skipped so they do not use up a
                    // slot here.
                    if (childsChildren[j] == null)
                    {
                        continue;
                    }

                    count--;
                    childElements[count] = childsChildren[j];
                }

                // A child with a null list already returned itself in childsChildren.
                if (formularElement.ChildElements[i].ChildElements != null)
                {
                    count--;
                    childElements[count] = formularElement.ChildElements[i];
                }
            }

            return childElements;
        }
    }
}
