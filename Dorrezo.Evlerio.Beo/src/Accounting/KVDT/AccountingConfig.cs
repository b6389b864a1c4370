using System;
using Dorrezo.Evlerio.Beo.Common;


namespace Dorrezo.Evlerio.Beo.Accounting.KVDT
{
    /// <summary>
    /// This class is used to configure the accounting process.
    /// It is a serializable class so that configurations can be store in an XML file.
    /// </summary>
    public class AccountingConfig
    {



        #region properties



        /// <summary>
        /// The Quarter for which the accounting will be performed.
        /// </summary>
        public Quarter Quartal
        {
            get
            {
                return _Quartal;
            }
            set
            {
                _Quartal = value;
            }
        }

        /// <summary>
        /// The surgery
        /// </summary>
        public Int64 SurgeryId
        {
            get
            {
                return _SurgeryId;
            }
            set
            {
                _SurgeryId = value;
            }
        }

        /// <summary>
        /// if true, there will be only a test for accounting
        /// In this mode no statistics will be saved and the states of the involved entities will not be changed
        /// </summary>
        public Boolean TestRun
        {
            get
            {
                return _TestRun;
            }
            set
            {
                _TestRun = value;
            }
        }

        /// <summary>
        /// Setting to decide wether or not warning notifications should be shown.
        /// </summary>
        public Boolean ShowWarnings
        {
            get
            {
                return _ShowWarnings;
            }
            set
            {
                _ShowWarnings = value;
            }
        }

        public Boolean OnlyValidSchein
        {
            get
            {
                return _OnlyValidSchein;
            }
            set
            {
                _OnlyValidSchein = value;
            }
        }

        public String HardDiscDestination
        {
            get
            {
                return _HardDiscDestination;
            }
            set
            {
                _HardDiscDestination = value;
            }
        }

        /// <summary>
        /// None of the copy counts is range-checked. Zero or negative values are stored as given.
        /// </summary>
        public int FallStatisticCopies
        {
            get
            {
                return _FallStatisticCopies;
            }
            set
            {
                _FallStatisticCopies = value;
            }
        }

        public int GnrStatisticCopies
        {
            get
            {
                return _GnrStatisticCopies;
            }
            set
            {
                _GnrStatisticCopies = value;
            }
        }

        public int DocumentListsCopies
        {
            get
            {
                return _DocumentListsCopies;
            }
            set
            {
                _DocumentListsCopies = value;
            }
        }

        public int SortingListCopies
        {
            get
            {
                return _SortingListCopies;
            }
            set
            {
                _SortingListCopies = value;
            }
        }

        public int ErrorListCopies
        {
            get
            {
                return _ErrorListCopies;
            }
            set
            {
                _ErrorListCopies = value;
            }
        }

        public int BracesListCopies
        {
            get
            {
                return _BracesListCopies;
            }
            set
            {
                _BracesListCopies = value;
            }
        }

        public int ScheinAbgabeListCopies
        {
            get
            {
                return _ScheinAbgabeListCopies;
            }
            set
            {
                _ScheinAbgabeListCopies = value;
            }
        }

        public String Destination
        {
            get
            {
                return _Destination;
            }
            set
            {
                _Destination = value;
            }
        }

        /// <summary>
        /// This may be null. Nothing here creates an empty array in its place.
        /// </summary>
        public String[] LANRs
        {
            get
            {
                return _LANRs;
            }
            set
            {
                _LANRs = value;
            }
        }

        /// <summary>
        /// RedoAccounting, UndoAccounting and RedoStatistic are independent flags. Nothing here
        /// stops more than one from being true at once.
        /// </summary>
        public Boolean RedoAccounting
        {
            get
            {
                return _RedoAccounting;
            }
            set
            {
                _RedoAccounting = value;
            }
        }

        public Boolean UndoAccounting
        {
            get
            {
                return _UndoAccounting;
            }
            set
            {
                _UndoAccounting = value;
            }
        }

        public Boolean RedoStatistic
        {
            get
            {
                return _RedoStatistic;
            }
            set
            {
                _RedoStatistic = value;
            }
        }

        public String CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                _CreatedBy = value;
            }
        }


        /// <summary>
        /// Null until set, because the field has no initializer.
        /// </summary>
        public DateTime? CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                _CreationDate = value;
            }
        }
        #endregion

        #region fields

        /// <summary>
        /// The Quarter for which the accounting will be performed.
        /// </summary>
        private Quarter _Quartal;

        /// <summary>
        /// The surgery
        /// </summary>
        private Int64 _SurgeryId;

        /// <summary>
        /// if true, there will be only a test for accounting 
        /// In this mode no statistics will be saved and the states of the involved entities will not be changed
        /// </summary>
        private Boolean _TestRun;

        /// <summary>
        /// Setting to decide wether or not warning notifications should be shown.
        /// </summary>
        private Boolean _ShowWarnings;

        private Boolean _OnlyValidSchein;

        private String _HardDiscDestination;

        private int _FallStatisticCopies;

        private int _GnrStatisticCopies;

        private int _DocumentListsCopies;

        private int _SortingListCopies;

        private int _ErrorListCopies;

        private int _BracesListCopies;

        private int _ScheinAbgabeListCopies;

        #region -- Changes for BEO/CA Release 2010-03 --

        private String _Destination;

        private String[] _LANRs;

        private Boolean _RedoAccounting;

        private Boolean _RedoStatistic;

        private Boolean _UndoAccounting;

        private String _CreatedBy;

        private DateTime? _CreationDate;

        #endregion

        #endregion

    }
}
