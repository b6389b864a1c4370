/*
 * Reads the fields of a hospital referral form from a recognized page and exposes them as typed
 * properties. A concrete subclass must assign every field object and the flag array, through the
 * internal setters and SetMainFlags, and must supply the string hooks. ExtractData then runs the
 * steps this class inherits, followed by one step per field defined here. Each of those steps
 * resets its field, asks CheckMbbFit for the page object at the field's position and, if one is
 * found, passes that object's text through the subclass hook into the field's Extract.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
    public abstract class KrankenhausEinweisung : MiForm
    {
        /// <summary>
        /// Each member's value is an index into _MainFlags: BelegarztBehandlung 0, Notfall 1,
        /// Unfall 2, VersorgungsleidenBvg 3. The array given to SetMainFlags needs at least four
        /// entries in this order, or the flag properties throw IndexOutOfRangeException.
        /// </summary>
        enum FlagNames
        {
            BelegarztBehandlung,
            Notfall,
            Unfall,
            VersorgungsleidenBvg
        };

        private Kostentraeger _kostentraeger;
        private Patient _patient;
        private KassenNo _kassenno;
        private VersichertenNo _versichertenno;
        private VertragsarztNo _vertragsarztno;
        private Status _status;
        private FormDate _date;
        private VKGueltigBis _vkgueltigbis;

        /// <summary>
        /// Stays null until a subclass calls SetMainFlags; while it is null the four flag getters
        /// return false and their setters do nothing.
        /// </summary>
        private FormFlag[] _MainFlags = null;

        /// <summary>
        /// Hooks that turn the raw text of the located page object into the string that the field's
        /// Extract converts; a subclass can return the matching ...Std pass-through below.
        /// </summary>
        protected abstract string ExtractKassenNoStr(string strs);
        protected abstract string ExtractVersichertenNoStr(string strs);
        protected abstract string ExtractStatusStr(string strs);
        protected abstract string ExtractVertragsarztNoStr(string strs);
        protected abstract string ExtractVKGueltigBisStr(string strs);

        /// <summary>
        /// A null box or page prints an error and returns, leaving every field at its previous
        /// value. The steps below use the field objects without a null check, so the subclass must
        /// assign them all before this is called.
        /// </summary>
        public void ExtractData(BoundingBox mbb, Page page)
        {
            if (mbb == null || page == null)
            {
                Console.WriteLine("FATAL ERROR: Krankenhauseinweisung.ExtractData(): invalid parameter");
                return;
            }

            ExtractXMainInfo(mbb, page);
            ExtractKostentraeger(mbb, page);
            ExtractPatient(mbb, page);
            ExtractDate(mbb, page);
            ExtractKassenNo(mbb, page);
            ExtractStatus(mbb, page);
            ExtractVersichertenNo(mbb, page);
            ExtractVertragsarztNo(mbb, page);
            ExtractVKGueltigBis(mbb, page);
        }

        /// <summary>
        /// Returns the ids of the markers whose vertical centre, (Y1+Y2)/2, is less than mbb.Y2, in
        /// the order GetMarkerObjects gave them. It returns null when that call gives null or no
        /// marker qualifies. The first pass only counts, so the result array can be sized exactly.
        /// Example: a marker spanning Y 40 to 60 has centre 50; it is kept for an mbb.Y2 of 55, and
        /// dropped for 50 because the test is strict.
        /// </summary>
        protected override Int32[] GetMainX(BoundingBox mbb, Page page)
        {
            Int32[] mos = GetMarkerObjects(page);       // get all markers on whole form
            Int32   cxi = 0;

            if (mos == null)
                return (null);

            for (int i = 0; i < mos.Length; i++)
            {
                BoundingBox bb = page.GetObject(mos[i]).Rectangle;
                double Yak = bb.Y1 + (bb.Y2 - bb.Y1) / 2.0;

                if (Yak < mbb.Y2)
                    cxi++;
            }
            if (cxi == 0)
                return (null);                         // no markers below main block 

            Int32[] rxi = new Int32[cxi];
            Int32   cxj = 0;

            // The second pass repeats the same test, so cxj ends equal to cxi and every slot of
            // rxi is filled.
            for (int i = 0; i < mos.Length; i++)
            {
                BoundingBox bb = page.GetObject(mos[i]).Rectangle;
                double Yak = bb.Y1 + (bb.Y2 - bb.Y1) / 2.0;

                if (Yak < mbb.Y2)
                {
                    rxi[cxj] = mos[i];
                    cxj++;
                }
            }
            return (rxi);
        }

        /// <summary>
        /// Returns the text unchanged, null included, for subclasses that need no cleanup of the
        /// insurance number.
        /// </summary>
        protected string ExtractKassenNoStd(string strs)
        {
            return (strs);
        }

        /// <summary>
        /// Resetting first means a field whose position matches no page object reads 0 rather than
        /// a value left from an earlier page; a negative index from CheckMbbFit means no match.
        /// Text that KassenNo.Extract cannot parse as an Int32 also leaves 0.
        /// </summary>
        private void ExtractKassenNo(BoundingBox mbb,
                                    Dorrezo.Evlerio.FormRecognition.Page page)
        {
            InsuranceNo.Reset();
            Int32 idx = CheckMbbFit(mbb, page, InsuranceNo.Pos);
            if (idx < 0)
                return;

            InsuranceNo.Extract(ExtractKassenNoStr(page.GetObject(idx).Text));
        }

        protected string ExtractStatusStd(string strs)
        {
            return (strs);
        }

        /// <summary>
        /// Uses the same reset, locate and convert sequence as ExtractKassenNo, applied to the
        /// Status field's own position.
        /// </summary>
        private void ExtractStatus(BoundingBox mbb,
                                       Dorrezo.Evlerio.FormRecognition.Page page)
        {
            Status.Reset();
            Int32 idx = CheckMbbFit(mbb, page, Status.Pos);
            if (idx < 0)
                return;

            Status.Extract(ExtractStatusStr(page.GetObject(idx).Text));
        }

        protected string ExtractVersichertenNoStd(string strs)
        {
            return (strs);
        }

        private void ExtractVersichertenNo(BoundingBox mbb,
                                       Dorrezo.Evlerio.FormRecognition.Page page)
        {
            VersichertenNo.Reset();
            Int32 idx = CheckMbbFit(mbb, page, VersichertenNo.Pos);
            if (idx < 0)
                return;

            VersichertenNo.Extract(ExtractVersichertenNoStr(page.GetObject(idx).Text));
        }

        protected string ExtractVertragsarztNoStd(string strs)
        {
            return (strs);
        }

        private void ExtractVertragsarztNo(BoundingBox mbb,
                                       Dorrezo.Evlerio.FormRecognition.Page page)
        {
            VertragsarztNo.Reset();
            Int32 idx = CheckMbbFit(mbb, page, VertragsarztNo.Pos);
            if (idx < 0)
                return;

            VertragsarztNo.Extract(ExtractVertragsarztNoStr(page.GetObject(idx).Text));
        }

        protected string ExtractVKGueltigBisStd(string strs)
        {
            return (strs);
        }

        private void ExtractVKGueltigBis(BoundingBox mbb,
                                       Dorrezo.Evlerio.FormRecognition.Page page)
        {
            VKGueltigBis.Reset();
            Int32 idx = CheckMbbFit(mbb, page, VKGueltigBis.Pos);
            if (idx < 0)
                return;

            VKGueltigBis.Extract(ExtractVKGueltigBisStr(page.GetObject(idx).Text));
        }

        // not used yet
        private bool ValidateData()
        {
            bool ret = false;

            return (ret);
        }

        /// <summary>
        /// Reads flag index 0. The &amp;&amp; short-circuit keeps a null _MainFlags from being
        /// indexed, and the setter is internal, so only code in this assembly can change the value.
        /// </summary>
        public bool Belegarzt
        {
            get
            {
                return (_MainFlags != null && _MainFlags[(Int32)FlagNames.BelegarztBehandlung].Data);
            }
            internal set
            {
                if (_MainFlags != null)
                    _MainFlags[(Int32)FlagNames.BelegarztBehandlung].Data = value;
            }
        }

        public bool Notfall
        {
            get
            {
                return (_MainFlags != null && _MainFlags[(Int32)FlagNames.Notfall].Data);
            }
            internal set
            {
                if (_MainFlags != null)
                    _MainFlags[(Int32)FlagNames.Notfall].Data = value;
            }
        }

        public bool Unfall
        {
            get
            {
                return (_MainFlags != null && _MainFlags[(Int32)FlagNames.Unfall].Data);
            }
            internal set
            {
                if (_MainFlags != null)
                    _MainFlags[(Int32)FlagNames.Unfall].Data = value;
            }
        }

        public bool Versorgungsleiden
        {
            get
            {
                return (_MainFlags != null && _MainFlags[(Int32)FlagNames.VersorgungsleidenBvg].Data);
            }
            internal set
            {
                if(_MainFlags != null)
                    _MainFlags[(Int32)FlagNames.VersorgungsleidenBvg].Data = value;
            }
        }

        /// <summary>
        /// Keeps a reference to the caller's array, not a copy, so later changes to its FormFlag
        /// entries show through the flag properties.
        /// </summary>
        protected void SetMainFlags(FormFlag[] flags)
        {
            _MainFlags = flags;
        }

        /// <summary>
        /// Hands the base class the same array that the properties read, so any change it makes to
        /// the entries is what Belegarzt, Notfall, Unfall and Versorgungsleiden report.
        /// </summary>
        protected override FormFlag[] GetMainFlags()
        {
            return (_MainFlags);
        }

        /// <summary>
        /// Kassennummer
        /// </summary>
        public KassenNo InsuranceNo
        {
            get { return (_kassenno); }
            internal set { _kassenno = value; }
        }

        public VersichertenNo VersichertenNo
        {
            get { return (_versichertenno); }
            internal set { _versichertenno = value; }
        }

        public VertragsarztNo VertragsarztNo
        {
            get { return (_vertragsarztno); }
            internal set { _vertragsarztno = value; }
        }

        public Kostentraeger Kostentraeger
        {
            get { return (_kostentraeger); }
            internal set { _kostentraeger = value; }
        }

        /// <summary>
        /// The base class reaches the cost bearer through the public property, so the object it
        /// reads or replaces is the one callers see.
        /// </summary>
        protected override Kostentraeger GetKostentraeger()
        {
            return (Kostentraeger);
        }

        protected override void SetKostentraeger(Kostentraeger traeger)
        {
            Kostentraeger = traeger;
        }

        public Patient Patient
        {
            get { return (_patient); }
            internal set { _patient = value; }
        }

        protected override Patient GetPatient()
        {
            return (Patient);
        }

        public Status Status
        {
            get { return (_status); }
            internal set { _status = value; }
        }

        /// <summary>
        ///  Datum
        /// </summary>
        public FormDate FormDate
        {
            get { return (_date); }
            internal set { _date = value; }
        }

        protected override FormDate GetFormDate()
        {
            return (FormDate);
        }

        public VKGueltigBis VKGueltigBis
        {
            get { return (_vkgueltigbis); }
            internal set { _vkgueltigbis = value; }
        }

        // Dump for debug only
        public void Dump()
        {
            // Reads every field object and _patient without a null check, so all of them must be
            // assigned. With no flag array, the four flags print as False.
            Console.WriteLine();
            Console.WriteLine("===== Krankenhauseinweisung Dump =======");
            Console.WriteLine("Ankreuzfelder:");
            Console.WriteLine("  belegarztbehandlung: " + Belegarzt);
            Console.WriteLine("  notfall: " + Notfall);
            Console.WriteLine("  unfall: " + Unfall);
            Console.WriteLine("  versorgungsleiden: " + Versorgungsleiden);
            Console.WriteLine();
            Console.WriteLine("Nummern:");
            Console.WriteLine("  kassennr: " +
                      InsuranceNo.Data);
            Console.WriteLine("  versichertennr: " + VersichertenNo.Data);
            Console.WriteLine("  vertragsarztnr: " + VertragsarztNo.Data);
            Console.WriteLine();
            Console.WriteLine("kostentraeger: " + Kostentraeger.Data);
            Console.WriteLine("status: " + Status.Data);
            Console.WriteLine("vk gültig bis: " + VKGueltigBis.Data);
            Console.WriteLine("date: " + FormDate.Data);
            Console.WriteLine();
            Console.WriteLine("patient: ");
            _patient.Dump();
            Console.WriteLine("==================");
        }
    }
}
