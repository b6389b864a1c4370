/*
 * Bundles the date, quantity and, depending on the fee schedule, an increase factor and
 * justification for assigning one fee code, on top of the catalogue data the base class takes from
 * an EBM Gebuehrennummer, a GOAE cypher or a Weldelor cypher. Each constructor checks its
 * arguments before storing them, and the properties only read the stored values.
 */
using System;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Contains all information needed to assign a GNR to a patient fall.
    /// </summary>
    /// <remarks>
    /// Must be immutable because instances of this class are passed through the global event cage.
    /// </remarks>
    internal sealed class GnrAssignmentInfo : CatalogGnrInfo, IGnrAssignmentInfo
    {
        /// <summary>
        /// These fields are written only in the constructors, and no property has a setter.
        /// </summary>
        private DateTime _Date;
        private int _Quantity;
        private double? _Steigerungsfaktor;
        private string _Begruendung;

        public GnrAssignmentInfo(LeistungContext context, Gebuehrennummer gnr, DateTime date, int quantity)
            : base(context, gnr)
        {
            // A quantity of 0 or less throws after the base constructor has already run, so the
            // instance is never returned.
            if (quantity < 1)
                throw new ArgumentOutOfRangeException("quantity");

            _Date = date;
            _Quantity = quantity;
        }

        public GnrAssignmentInfo(LeistungContext context, GoaeCypher cy, DateTime date, int quantity,
            double? steigerungsfaktor, string begruendung)
            : base(context, cy)
        {
            if (quantity < 1)
                throw new ArgumentOutOfRangeException("quantity");

            // With a nullable double, null compared with 1.0 is false, so a missing factor passes,
            // while 0.5 throws.
            if (steigerungsfaktor < 1.0)
                throw new ArgumentOutOfRangeException("steigerungsfaktor");

            _Date = date;
            _Quantity = quantity;
            _Steigerungsfaktor = steigerungsfaktor;
            _Begruendung = begruendung;
        }

        /// <summary>
        /// The increase factor stays null for Weldelor codes.
        /// </summary>
        public GnrAssignmentInfo(LeistungContext context, WeldelorCypher cy, DateTime date, int quantity, string begruendung)
            : base(context, cy)
        {
            if (quantity < 1)
                throw new ArgumentOutOfRangeException("quantity");

            _Date = date;
            _Quantity = quantity;
            _Begruendung = begruendung;
        }

        public DateTime Date
        {
            get { return _Date; }
        }

        public int Quantity
        {
            get { return _Quantity; }
        }

        public double? Steigerungsfaktor
        {
            get { return _Steigerungsfaktor; }
        }

        public string Begruendung
        {
            get { return _Begruendung; }
        }
    }
}
