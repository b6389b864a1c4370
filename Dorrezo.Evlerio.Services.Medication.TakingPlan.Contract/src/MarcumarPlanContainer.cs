/*
 * Wraps a patient's array of plan rows together with a cost center id and derives summary values
 * from that array. Count treats a null array as empty, and HasError, ErrorMsg, IsNew and
 * HighestEntry check Count first, so they work before Data is set; SortedData copies Data without
 * that check and needs Data to be set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    [Serializable]
    public class MarcumarPlanContainer
    {
        #region Fields
        private MarcumarPlan[] _Data;
        #endregion

        #region Constructors

        #region MarcumarPlanContainer
        public MarcumarPlanContainer()
        {
            
        }
        #endregion

        #endregion

        #region Properties

        #region HasError
        [XmlIgnore]
        public bool HasError
        {
            get 
            {
                // True when at least one row reports HasError; a null or empty Data gives false.
                bool ret = false;
                if (this.Count > 0)
                {
                    foreach(MarcumarPlan plan in this.Data)
                    {
                        if (plan.HasError)
                            ret = true;;
                    }
                }
                return ret;
            }
        }

        #endregion

        #region ErrorMsg
        [XmlIgnore]
        public string ErrorMsg
        {
            get 
            {
                StringBuilder sb = new StringBuilder();
                if (this.Count > 0)
                {
                    // Row numbers are 1-based positions in Data, not in date order, and every row
                    // is counted, faulty or not; e.g. faulty rows at positions 2 and 4 yield a
                    // "Zeile 2: " block and a "Zeile 4: " block, each followed by that row's own
                    // message.
                    int row = 1;

                    foreach (MarcumarPlan plan in this.Data)
                    {
                        if (plan.HasError)
                        {
                            if(plan.RowDate >= DateTime.MinValue)
                                sb.AppendLine("Zeile " + row.ToString() + ": ");

                            sb.AppendLine(plan.ErrorMsg);
                        }
                        row++;
                    }
                }
               
                return sb.ToString(); 
            }
        }
        #endregion

        #region IsNew
        [XmlIgnore]
        public bool IsNew
        {
            get
            {
                // The container counts as new when no row has a positive Id, which includes a null
                // or empty Data.
                bool ret = true;
                if (this.Count > 0)
                {
                    foreach (MarcumarPlan plan in this.Data)
                        if (plan.Id > 0)
                            ret = false;
                }
                return ret;
            }
        }
        #endregion

        #region CostCenterId
        public long CostCenterId { get; set; }
        #endregion

 
        #region PatientId
        public long PatientId { get; set; }
        #endregion

        #region Data
        public MarcumarPlan[] Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }
        #endregion

        #region SortedData
        [XmlIgnore]
        public List<MarcumarPlan> SortedData
        {
            get
            {
                // Sorts a copy ascending by RowDate, leaving the order of Data unchanged;
                // List.Sort is not stable, so rows sharing a date may come out in any order.
                List<MarcumarPlan> sortedData = new List<MarcumarPlan>(_Data);
                sortedData.Sort(delegate(MarcumarPlan p1, MarcumarPlan p2)
                {
                    return p1.RowDate.CompareTo(p2.RowDate);
                });
                return sortedData;
            }
        }
        #endregion

        #region Count
        [XmlIgnore]
        public int Count
        {
            get
            {
                return _Data != null ? _Data.Length : 0;
            }
        }
        #endregion

        #region HighestEntry
        [XmlIgnore]
        public DateTime HighestEntry
        {
            get
            {
                // Latest RowDate, taken from the last element of a freshly sorted copy, or
                // DateTime.MinValue when there are no rows.
                return (this.Count > 0) ? SortedData[Count - 1].RowDate : DateTime.MinValue;
            }
        }
        #endregion

        #endregion

    }
}
