/*
 * Describes one document queued for central printing: numeric IDs for the document and related
 * records, a service GUID, a print state, a success flag, and a set of PrintProperties that the
 * parameterless constructor fills with defaults. Alongside these it keeps an ordered list of
 * column-name/value pairs. AddItem builds that list without duplicate names, and the getters read
 * it back either as parallel arrays or by lookup in either direction. Both constructors go through
 * the parameterless one, so PrintProperties is not null after construction unless a caller later
 * sets it to null.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Printing.Common.CentralPrint
{
    public class CentralPrintItem : IPrintDocumentDescriptor
    {
        private long _ID;
        private CentralPrintStatus _CentralPrintState;
        private String _ServiceGuid;
        private long _DocumentID;
        private String _DocumentType;
        private String _DocumentName;
        private String _DocumentTypeCaption;
        private long _PatientID;
        private long _ScheinId;
        private long _CareProviderID;
        private long _CostCenterID;
      
	    private long _UserID;
        /// <summary>
        /// Null until the first AddItem call or a RowItem assignment; the array getters return
        /// null, not an empty array, while it is null or empty.
        /// </summary>
        private List<ColumnName2Item> _Item;
        private CentralPrintProperties _PrintSettings;
        private String _OptionalKey;

        private bool _PrintSuccessful;
        private bool _SaveAndCentralPrint;

        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public CentralPrintStatus CentralPrintState
        {
            get { return _CentralPrintState; }
            set { _CentralPrintState = value; }
        }

        public String ServiceGUID
        {
            get { return _ServiceGuid; }
            set { _ServiceGuid = value; }
        }

        public long DocumentID
        {
            get { return _DocumentID; }
            set { _DocumentID = value; }
        }

        public String DocumentType
        {
            get { return _DocumentType; }
            set { _DocumentType = value; }
        }

        public String DocumentName
        {
            get { return _DocumentName; }
            set { _DocumentName = value; }
        }

	    public String DocumentTypeCaption
	    {
		    get { return  _DocumentTypeCaption; }
		    set { _DocumentTypeCaption = value; }
	    }

        public String DocumentVersion { get; set; }

        public long PatientID
        {
            get { return _PatientID; }
            set { _PatientID = value; }
        }

        public long ScheinId
        {
            get { return _ScheinId; }
            set { _ScheinId = value; }
        }

        public long CareProviderID
        {
            get { return _CareProviderID; }
            set { _CareProviderID = value; }
        }

        public long CostCenterID
        {
            get { return _CostCenterID; }
            set { _CostCenterID = value; }
        }

        public long UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        public CentralPrintProperties PrintProperties
        {
            get { return _PrintSettings; }
            set { _PrintSettings = value; }
        }

        /// <summary>
        /// Exposes the live list, not a copy, so entries added or changed here are what the getters
        /// read. A list assigned here may hold duplicate column names, in which case each lookup
        /// uses the first match.
        /// </summary>
        public List<ColumnName2Item> RowItem
        {
            get { return _Item; }
            set { _Item = value; }
        }

        public String OptionalKey
        {
            get { return _OptionalKey; }
            set { _OptionalKey = value; }
        }

        public bool SuccessfulPrinted
        {
            get { return _PrintSuccessful; }
            set { _PrintSuccessful = value; }
        }

        /// <summary>
        /// Flag to identify if the BE is for saving in the DBServer and for printing.
        /// </summary>
        public bool SaveAndCentralPrint
        {
            get { return _SaveAndCentralPrint; }
            set { _SaveAndCentralPrint = value; }
        }
        #region Methoden

        /// <summary>
        /// Adding an column name and item value pair to the member ItemValues
        /// </summary>
        /// <param name="colName">the column name of the report</param>
        /// <param name="itemValue">the value of the column (item)</param>
        public void AddItem(String colName, String itemValue)
        {
            // Creating the list lazily lets AddItem be the first call made on a fresh item.
            if (_Item == null)
            {
                _Item = new List<ColumnName2Item>();
            }

            ColumnName2Item columnName2Item = null;
            // Column names are compared with String.Equals, which is ordinal and case-sensitive,
            // and two null names count as equal. Example: AddItem("A","1"), AddItem("B","2"),
            // AddItem("A","3") leaves [A=3, B=2], with A keeping its original position.
            foreach (var item in _Item)
            {
                // has the item already a value ?
                if (String.Equals(colName, item.ColumnName))
                {
                    // replace value
                    item.ItemValue = itemValue;
                    columnName2Item = item;
                    break;
                }
            }

            // if columnName2Item is NULL, then the value is new in the list
            if (columnName2Item == null)
            {
                columnName2Item = new ColumnName2Item(colName, itemValue);
                _Item.Add(columnName2Item); 
            }
        }

        /// <summary>
        /// Copies the column names in list order, and GetItemValues fills its array the same way,
        /// so index i of both arrays belongs to the same pair, e.g. [A,B] and [3,2] for the example
        /// in AddItem.
        /// </summary>
        public String[] GetColumnNames()
        {
            String[] values = null;
            if (_Item != null)
            {
                if (_Item.Count != 0)
                {
                    values = new String[_Item.Count];
                    int index = 0;
                    foreach (var item in _Item)
                    {
                        values[index] = item.ColumnName;
                        index++; 
                    }
                }
            }

            return values;
        }

        public String[] GetItemValues()
        {
            String[] values = null;
            if (_Item != null )
            {
                if (_Item.Count != 0)
                {
                    values = new String[_Item.Count];
                    int index = 0;
                    foreach (var item in _Item)
                    {
                        values[index] = item.ItemValue;
                        index++;
                    }
                }
            }
         
            return values;
        }

        /// <summary>
        /// Returning the Column name for the given item value. If the item is not available, null will be return.
        /// </summary>
        ///<param name="itemValue">the item value which is stored in the the member ItemValuses</param>
        /// <returns></returns>
        public String GetColName4Item(String itemValue)
        {
            // Reverse lookup by value. Values need not be unique, so with [A=1, B=1] a search for
            // "1" returns "A", the first match; null means no match was found.
            String colName = null;
            if (_Item != null)
            {
                if (_Item.Count != 0)
                {
                    foreach (var item in _Item)
                    {
                        if (String.Equals(itemValue, item.ItemValue))
                        {
                            colName = item.ColumnName;
                            break;
                        }	
                    }
                }
            }
          
            return colName;
        }

        public String GetItemValue4ColumnName(String colName)
        {
            // A null result is ambiguous: it comes back both when the column is absent and when
            // the column exists with a null value.
            String itemValue = null;
           

            if (_Item != null)
            {
                if (_Item.Count != 0)
                {
                    foreach (var item in _Item)
                    {
                        if (String.Equals(colName, item.ColumnName))
                        {
                            itemValue = item.ItemValue;
                            break;
                        }
                    }
                }
            }

            return itemValue;

        }
        #endregion

        /// <summary>
        /// Mutable pair held by reference in the list. AddItem overwrites ItemValue in place, so a
        /// caller holding an entry taken from RowItem sees the new value.
        /// </summary>
        public class ColumnName2Item
        {
            private String _ColumnName;
            private String _ItemValue;
            public String ColumnName
            {
                get { return _ColumnName; }
                set { _ColumnName = value; }
            }

            public String ItemValue
            {
                get { return _ItemValue; }
                set { _ItemValue = value; }
            }

            /// <summary>
            /// Leaves both properties null.
            /// </summary>
            public ColumnName2Item()
            {

            }
            public ColumnName2Item(String colName, String itemValue)
            {
                ColumnName = colName;
                ItemValue = itemValue;
            }
        }

        public CentralPrintItem()
        {
            _PrintSuccessful = false;
            // Gives every new item its own defaults (one copy, one page, order date set to the
            // current time) rather than a shared instance.
            PrintProperties = new CentralPrintProperties();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the PrintProperties defaults are in
        /// place before the identifying fields are set.
        /// </summary>
        public CentralPrintItem(String serviceGUID, long documentID, String documentName)
            : this()
        {
            _ServiceGuid = serviceGUID;
            _DocumentID = documentID;
            _DocumentName = documentName;
        }
    }

}
