/*
 * Holds per-cost-center options for patient receipts: a flag for showing a charges advice, an
 * optional quotation value and a built-in table of point values, each valid for an inclusive date
 * range. GetValidPointValue picks the entry covering a given day and falls back to the table's
 * last entry. The constructor builds the table and it is kept out of XML, so every instance,
 * deserialized ones included, carries the same fixed list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;

namespace Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement
{
    [Serializable()]
    public class PatientReceiptOptions
    {
        #region fields

        private List<PointValue> _PointValues;
        private Double? _Quotation;
        private Int64 _CostCenterID;

        private Boolean _ShowChargesAdvice;
        #endregion

        #region properties

        /// <summary>
        /// Getter only and XmlIgnore: callers can edit the returned list in place but cannot
        /// replace it, and an XML round trip rebuilds it from the constructor.
        /// </summary>
        [XmlIgnore()]
        public List<PointValue> PointValues
        {
            get { return _PointValues; }
        }

        public Double? Quotation
        {
            get { return _Quotation; }
            set { _Quotation = value; }
        }

        public Int64 CostCenterID
        {
            get { return _CostCenterID; }
            set { _CostCenterID = value; }
        }

        public Boolean ShowChargesAdvice
        {
            get { return this._ShowChargesAdvice; }
            set { this._ShowChargesAdvice = value; }
        }
        #endregion        

        #region BP-Property

        /// <summary>
        /// Static and constant: the same path string for every instance, so CostCenterID is not
        /// part of this key.
        /// </summary>
        public static String PatientReceiptOptionsPropertyKey
        {
            get
            {
                return "/System/Accounting/ReceiptManagement/patientreceiptoptions";
            }
        }

        #endregion // BP-Property


        public PatientReceiptOptions()
        {
            // The charges advice is on by default, and XML deserialization keeps this default when
            // the element is absent.
            this._ShowChargesAdvice = true;
            this._PointValues = new List<PointValue>();
            this._PointValues.Add(new PointValue(0.035048, new DateTime(2011, 1, 1), new DateTime(2012, 12, 31)));
            this._PointValues.Add(new PointValue(0.035363, new DateTime(2013, 1, 1), new DateTime(2013, 9, 30)));
            this._PointValues.Add(new PointValue(0.1000, new DateTime(2013, 10, 1), new DateTime(2013, 12, 31)));		// - ab dem 01.10.2013
            this._PointValues.Add(new PointValue(0.1013, new DateTime(2014, 1, 1), new DateTime(2014, 12, 31)));		// - ab dem 01.01.2014
            this._PointValues.Add(new PointValue(0.102718, new DateTime(2015, 1, 1), new DateTime(2015, 12, 31)));       // - ab 01.01.2015
            this._PointValues.Add(new PointValue(0.104361, new DateTime(2016, 1, 1), new DateTime(2016, 12, 31)));       // - ab dem 01.01.2016
            this._PointValues.Add(new PointValue(0.1053, new DateTime(2017, 1, 1), new DateTime(2017, 12, 31)));        // - ab dem 01.01.2017
            this._PointValues.Add(new PointValue(0.106543, new DateTime(2018, 1, 1), new DateTime(2018, 12, 31)));        // - ab dem 01.01.2018
            this._PointValues.Add(new PointValue(0.108226, new DateTime(2019, 1, 1), new DateTime(2019, 12, 31)));        // - ab dem 01.01.2019
            this._PointValues.Add(new PointValue(0.109871, new DateTime(2020, 1, 1), new DateTime(2020, 12, 31)));        // - ab dem 01.01.2020
            this._PointValues.Add(new PointValue(0.111244, new DateTime(2021, 1, 1), new DateTime(2021, 12, 31)));        // - ab dem 01.01.2021
            this._PointValues.Add(new PointValue(0.112662, new DateTime(2022, 1, 1), new DateTime(2022, 12, 31)));        // - ab dem 01.01.2022
            this._PointValues.Add(new PointValue(0.114915, new DateTime(2023, 1, 1), new DateTime(2023, 12, 31)));        // - ab dem 01.01.2023
            this._PointValues.Add(new PointValue(0.119339, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)));        // - ab dem 01.01.2024
            this._PointValues.Add(new PointValue(0.1239340, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31)));       // - ab dem 01.01.2025
            // The last two entries carry the same value, and the final range ends far in the
            // future; this entry is also the fallback for dates outside every range.
            this._PointValues.Add(new PointValue(0.1239340, new DateTime(2026, 1, 1), new DateTime(2099, 12, 31)));       // - ab dem 01.01.2026
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the point table and defaults exist before
        /// the cost center is set.
        /// </summary>
        public PatientReceiptOptions(Int64 costCenterID) : this()
        {
            this._CostCenterID = costCenterID;
        }

        public Double GetValidPointValue(DateTime date)
        {
            Double validPointValue = 0d;

            if (_PointValues != null && _PointValues.Count > 0)
            {
                // Find returns the first entry in list order whose bounds contain the day; the
                // time of day is dropped and both bounds are inclusive.
                PointValue pv = this._PointValues.Find(delegate(PointValue p)
                {
                    return p.ValidFrom <= date.Date && date.Date <= p.ValidUntil;
                });

                // A date outside every range, including one before the first entry, gets the last
                // entry's value; an empty list returns 0.
                if (pv == null)
                    pv = this._PointValues[this._PointValues.Count - 1];

                if (pv != null)
                    validPointValue = pv.Value;
            }

            return validPointValue;
        }
    }
}
