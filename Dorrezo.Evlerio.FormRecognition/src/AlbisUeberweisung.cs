/*
 * Sets up one Ueberweisung layout. The constructor assigns fixed coordinates to the inherited flag
 * list and field members. Every extraction override forwards its string unchanged to the matching
 * standard helper of the base class, so the class adds layout data only and no parsing of its own.
 * The flags and the point-placed fields all pair their coordinates with the same {50, 50} array.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
    public class AlbisUeberweisung : Ueberweisung
    {
        public AlbisUeberweisung()
        {
            // Seven flags: three share the second coordinate 305, three share 3205, and three
            // share the first coordinate 9895 (at 305, 1195 and 3205).
            this.SetMainFlags(
                new FormFlag[]
                {
                    new FormFlag(new double[]{ 9895, 305 }, new double[]{ 50, 50 } ),
                    new FormFlag(new double[]{ 12015, 305 }, new double[]{ 50, 50 } ),
                    new FormFlag(new double[]{ 16505, 305 }, new double[]{ 50, 50 } ),
                    new FormFlag(new double[]{ 9895, 1195 }, new double[]{ 50, 50 } ),
                    new FormFlag(new double[]{ 9895, 3205 }, new double[]{ 50, 50 } ),
                    new FormFlag(new double[]{ 13555, 3205 }, new double[]{ 50, 50 } ),
                    new FormFlag(new double[]{ 16505, 3205 }, new double[]{ 50, 50 } ),
                });

            // The third and fourth entries are both {0, 1980} and the fifth and sixth are both {0,
            // 2480}, so the Patient constructor receives two duplicate pairs; only the last entry
            // has a non-zero first coordinate, 6730.
            this.Patient = new Patient(
                new FormPos[]
                {
                    new FormPos(new double[]{ 0, 990 }, new double[]{ 50, 50 }),
                    new FormPos(new double[]{ 0, 1480 }, new double[]{ 50, 50 }),
                    new FormPos(new double[]{ 0, 1980 }, new double[]{ 50, 50 }),
                    new FormPos(new double[]{ 0, 1980 }, new double[]{ 50, 50 }),
                    new FormPos(new double[]{ 0, 2480 }, new double[]{ 50, 50 }),
                    new FormPos(new double[]{ 0, 2480 }, new double[]{ 50, 50 }),
                    new FormPos(new double[]{ 6730, 1480 }, new double[]{ 50, 50 })
                });
            // KassenNo, VersichertenNo and Status share the second coordinate 3470, while
            // VertragsarztNo and FormDate share 4460.
            this.InsuranceNo = new KassenNo(new double[] { 0, 3470 }, new double[] { 50, 50 });
            this.VersichertenNo = new VersichertenNo(new double[] { 2590, 3470 }, new double[] { 50, 50 });
            this.VertragsarztNo = new VertragsarztNo(new double[] { 0, 4460 }, new double[] { 50, 50 });
            this.Status = new Status(new double[] { 6730, 3470 }, new double[] { 50, 50 });
            this.FormDate = new FormDate(new double[] { 6370, 4460 }, new double[] { 50, 50 });
            this.VKGueltigBis = new VKGueltigBis(new double[] { 0, 0 }, new double[] { 50, 50 });
            // From here the fields take a four-number BoundingBox rather than a point and size
            // array; AUBis reuses the FormDate type, as OPDate does, and OPDate and Sex get a box
            // of all zeros.
            this.AUBis = new FormDate(new BoundingBox(19550, 3000, 22000, 3200));
            this.OPDate = new FormDate(new BoundingBox(0, 0, 0, 0));
            this.Quarter = new Quarter(new BoundingBox(20600, 200, 21800, 400));
            this.Sex = new Sex(new BoundingBox(0, 0, 0, 0));
        }

        /// <summary>
        /// Each override returns the result of the base class's Std helper for the same field, and
        /// the postcode is the only one typed int.
        /// </summary>
        protected override string ExtractPatientStreet(string strs)
        {
            return ExtractStreetStd(strs);
        }
        protected override string ExtractPatientHouseNo(string strs)
        {
            return ExtractHouseNoStd(strs);
        }
        protected override int ExtractPatientPostcode(string strs)
        {
            return ExtractPostcodeStd(strs);
        }
        protected override string ExtractPatientCity(string strs)
        {
            return ExtractCityStd(strs);
        }
        protected override string ExtractPatientSurname(string strs)
        {
            return ExtractSurnameStd(strs);
        }
        protected override string ExtractPatientName(string strs)
        {
            return ExtractNameStd(strs);
        }
        protected override string ExtractPatientBirthday(string strs)
        {
            return ExtractBirthdayStd(strs);
        }
        protected override string ExtractKassenNoStr(string strs)
        {
            return ExtractKassenNoStd(strs);
        }
        protected override string ExtractVersichertenNoStr(string strs)
        {
            return ExtractVersichertenNoStd(strs);
        }
        protected override string ExtractStatusStr(string strs)
        {
            return ExtractStatusStd(strs);
        }
        protected override string ExtractVertragsarztNoStr(string strs)
        {
            return ExtractVertragsarztNoStd(strs);
        }
        protected override string ExtractVKGueltigBisStr(string strs)
        {
            return ExtractVKGueltigBisStd(strs);
        }
    }
}
