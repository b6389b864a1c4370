/*
 * Reads the data fields of an Arbeitsunfähigkeitsbescheinigung form from a page of positioned text
 * objects. The reading is done relative to a main bounding box that a subclass has already located
 * and checked. ExtractData resets and refills each field in a fixed order: numbered fields take
 * the text of one object chosen by CheckMbbFit and pass it through an abstract per-field hook, the
 * three dates read one horizontal line inside a region offset from the box's top-left corner, and
 * the diagnosis joins every object overlapping its region. Check-box flags live in one array,
 * which a subclass supplies through SetMainFlags and the base class reads through GetMainFlags.
 * Nothing in this class creates the field objects, so they must be assigned before ExtractData or
 * Dump runs, or the Reset and Data calls throw NullReferenceException.
 */
using System;
using System.Linq;
using System.Text;

namespace Dorrezo.Evlerio.FormRecognition
{
    /// <summary>
    /// Abstract class to handle an "Arbeitsunfähigkeitsbescheinigung"-form.
    /// This class is able to extract basic information which is contained within a specified BoundingBox instance.
    /// To extract commonly validated data use its specialized production classes or a subclass inheriting from this class.
    /// </summary>
    public abstract class AU : MiForm
    {
        /// <summary>
        /// Ordinal of each check-box flag in _MainFlags; the array handed to SetMainFlags must hold
        /// its entries in this same order, so Erstbescheinigung is element 0 and
        /// VersorgungsleidenBvg element 5, and reordering these names changes which flag every
        /// accessor reads.
        /// </summary>
        private enum FlagNames
        {
            Erstbescheinigung,
            Folgebescheinigung,
            Arbeitsunfall,
            DurchgangsarztZugewiesen,
            SonstigerUnfall,
            VersorgungsleidenBvg
        }

        /**
         * Data
         */

        private Kostentraeger _kostentraeger;

        private Patient _patient;

        /// <summary>
        /// Numbered fields, each read from exactly one page object picked by CheckMbbFit with the
        /// field's Pos.
        /// </summary>
        private KassenNo _kassenno;
        private VersichertenNo _versichertenno;
        private VertragsarztNo _vertragsarztno;

        private Status _status;

        private FormDate _date;

        private VKGueltigBis _vkgueltigbis;

        /// <summary>
        /// Date fields, each read from a region given by the field's Roi, offset by the main box's
        /// top-left corner.
        /// </summary>
        private FormDate _auseit;
        private FormDate _aubis;
        private FormDate _aufestgestellt;

        private Diagnose _diagnose;

        /// <summary>
        /// Check-box flags indexed by FlagNames; while this is null every flag getter returns false
        /// and every setter does nothing.
        /// </summary>
        private FormFlag[] _MainFlags;

        /**
         * Auxiliary defines
         */

        protected abstract string ExtractKassenNoStr(String strs);
        /// <summary>
        /// These hooks, with ExtractKassenNoStr above, receive the raw text of the single object
        /// matched for a field and return the string that field's Extract parses; the Std methods
        /// below return their input unchanged and can serve as a pass-through implementation.
        /// </summary>
        protected abstract string ExtractStatusStr(String strs);
        protected abstract string ExtractVersichertenNoStr(String strs);
        protected abstract string ExtractVertragsarztNoStr(String strs);
        protected abstract string ExtractVKGueltigBisStr(String strs);

        /**
         * Methods
         */

        /// <summary>
        /// Extracts data from the bounding box which was specified by the production class.
        /// This bounding box has to be verified from the production classes before extracting data.
        /// </summary>
        /// <param name="mbb">Valid BoundingBox instance.</param>
        /// <param name="page">Valid Page instance.</param>
        public void ExtractData(BoundingBox mbb, Page page)
        {
            // A null argument stops extraction before any field is reset, so values from an
            // earlier call stay in place.
            if (mbb == null || page == null) 
            {
                Console.WriteLine("FATAL ERROR: Au.ExtractData(): invalid parameter");
                return;
            }

            ExtractXMainInfo(mbb, page);

            ExtractKostentraeger(mbb, page);

            ExtractPatient(mbb, page);

            ExtractDate(mbb, page);

            // From here on each step resets its field first, so a field whose object or region is
            // not found is left reset rather than holding a value from an earlier page.
            ExtractKassenNo(mbb, page);
            ExtractStatus(mbb, page);
            ExtractVersichertenNo(mbb, page);
            ExtractVertragsarztNo(mbb, page);
            ExtractVKGueltigBis(mbb, page);

            // The dates use GetHorizontalStringBB, which takes the leftmost object overlapping the
            // region and joins, left to right, all objects whose top edge Y1 equals that object's
            // exactly and whose left edge lies between the region's X1 and X2.
            ExtractAUSeit(mbb, page);
            ExtractAUBis(mbb, page);
            ExtractAUFestgestellt(mbb, page);

            ExtractDiagnose(mbb, page);
        }

        /// <summary>
        /// Keeps only the marker objects whose vertical centre is greater than mbb.Y2, in their
        /// original order, and returns null when there are no markers or none qualify. Example: an
        /// object spanning Y1 = 100 to Y2 = 140 has centre 100 + 40 / 2.0 = 120; it is kept when
        /// mbb.Y2 is 110 but dropped when mbb.Y2 is 120, since the test is strictly greater.
        /// </summary>
        protected override int[] GetMainX(BoundingBox mbb, Page page)
        {
            int[] position = GetMarkerObjects(page);
            int cnt = 0;

            if (position == null)
            {
                return null;
            }

            for (int i = 0; i < position.Length; i++)
            {
                BoundingBox pageobj = page.GetObject(position[i]).Rectangle;
                // The second loop repeats this exact test; if the two differed, the count used to
                // size ret would not match the number of entries written.
                double meanHeight = pageobj.Y1 + ((pageobj.Y2 - pageobj.Y1) / 2.0);

                if (meanHeight > mbb.Y2)
                {
                    cnt++;
                }
            }

            if (cnt == 0)
            {
                return null;
            }

            // Sized from the first pass, so the second pass fills it exactly.
            int[] ret = new int[cnt];

            int j = 0;
            for (int i = 0; i < position.Length; i++)
            {
                BoundingBox pageobj = page.GetObject(position[i]).Rectangle;
                double meanHeight = pageobj.Y1 + ((pageobj.Y2 - pageobj.Y1) / 2.0);

                if (meanHeight > mbb.Y2)
                {
                    ret[j] = position[i];
                    j++;
                }
            }

            return ret;
        }

        /// <summary>
        /// Pass-through default for ExtractKassenNoStr.
        /// </summary>
        protected String ExtractKassenNoStd(String strs)
        {
            return strs;
        }
        /// <summary>
        /// Resets InsuranceNo, asks CheckMbbFit for the index of the object at InsuranceNo.Pos
        /// within the main box, and hands that object's text, filtered by the subclass hook, to
        /// InsuranceNo.Extract. The other four numbered-field methods below follow the same steps
        /// for their own field.
        /// </summary>
        private void ExtractKassenNo(BoundingBox mbb, Page page)
        {
            InsuranceNo.Reset();

            int index = CheckMbbFit(mbb, page, InsuranceNo.Pos);

            // A negative index means no object fits, and the field is left in its reset state.
            if (index < 0)
            {
                return;
            }

            String strs = page.GetObject(index).Text;

            InsuranceNo.Extract(ExtractKassenNoStr(strs));
        }

        protected String ExtractStatusStd(String strs)
        {
            return strs;
        }
        /// <summary>
        /// Same steps as ExtractKassenNo, applied to Status through ExtractStatusStr.
        /// </summary>
        private void ExtractStatus(BoundingBox mbb, Page page)
        {
            Status.Reset();

            int index = CheckMbbFit(mbb, page, Status.Pos);

            if (index < 0)
            {
                return;
            }

            String strs = page.GetObject(index).Text;

            Status.Extract(ExtractStatusStr(strs));
        }

        protected String ExtractVersichertenNoStd(String strs)
        {
            return strs;
        }
        /// <summary>
        /// Same steps, applied to VersichertenNo through ExtractVersichertenNoStr.
        /// </summary>
        private void ExtractVersichertenNo(BoundingBox mbb, Page page)
        {
            VersichertenNo.Reset();

            int index = CheckMbbFit(mbb, page, VersichertenNo.Pos);

            if (index < 0)
            {
                return;
            }

            String strs = page.GetObject(index).Text;

            VersichertenNo.Extract(ExtractVersichertenNoStr(strs));
        }

        protected String ExtractVertragsarztNoStd(String strs)
        {
            return strs;
        }
        /// <summary>
        /// Same steps, applied to VertragsarztNo through ExtractVertragsarztNoStr.
        /// </summary>
        private void ExtractVertragsarztNo(BoundingBox mbb, Page page)
        {
            VertragsarztNo.Reset();

            int index = CheckMbbFit(mbb, page, VertragsarztNo.Pos);

            if (index < 0)
            {
                return;
            }

            String strs = page.GetObject(index).Text;

            VertragsarztNo.Extract(ExtractVertragsarztNoStr(strs));
        }

        protected String ExtractVKGueltigBisStd(String strs)
        {
            return strs;
        }
        /// <summary>
        /// Same steps for VKGueltigBis; like the other numbered fields, it takes the whole text of
        /// one object rather than a line assembled from several.
        /// </summary>
        private void ExtractVKGueltigBis(BoundingBox mbb, Page page)
        {
            VKGueltigBis.Reset();

            int index = CheckMbbFit(mbb, page, VKGueltigBis.Pos);

            if (index < 0)
            {
                return;
            }

            String strs = page.GetObject(index).Text;

            VKGueltigBis.Extract(ExtractVKGueltigBisStr(strs));
        }

        /// <summary>
        /// The searched region is AUSeit.Roi shifted by the main box's top-left corner, so Roi
        /// holds coordinates relative to that box. Example: with mbb.X1 = 200, mbb.Y1 = 300 and a
        /// Roi of (10, 20, 110, 40), the region is (210, 320, 310, 340).
        /// </summary>
        private void ExtractAUSeit(BoundingBox mbb, Page page)
        {
            AUSeit.Reset();
            BoundingBox roi = new BoundingBox(mbb.X1 + AUSeit.Roi.X1,
                                              mbb.Y1 + AUSeit.Roi.Y1,
                                              mbb.X1 + AUSeit.Roi.X2,
                                              mbb.Y1 + AUSeit.Roi.Y2);

            String date = page.GetHorizontalStringBB(roi);

            // GetHorizontalStringBB returns null when nothing overlaps the region; AUSeit then
            // stays reset and Extract is not called.
            if (date != null) 
            {
                AUSeit.Extract(date);
            }
        }
        /// <summary>
        /// Same steps as ExtractAUSeit, using AUBis.Roi.
        /// </summary>
        private void ExtractAUBis(BoundingBox mbb, Page page)
        {
            AUBis.Reset();
            BoundingBox roi = new BoundingBox(mbb.X1 + AUBis.Roi.X1,
                                              mbb.Y1 + AUBis.Roi.Y1,
                                              mbb.X1 + AUBis.Roi.X2,
                                              mbb.Y1 + AUBis.Roi.Y2);

            String date = page.GetHorizontalStringBB(roi);

            if (date != null)
            {
                AUBis.Extract(date);
            }
        }
        /// <summary>
        /// Same steps as ExtractAUSeit, using AUFestgestellt.Roi.
        /// </summary>
        private void ExtractAUFestgestellt(BoundingBox mbb, Page page)
        {
            AUFestgestellt.Reset();
            BoundingBox roi = new BoundingBox(mbb.X1 + AUFestgestellt.Roi.X1,
                                              mbb.Y1 + AUFestgestellt.Roi.Y1,
                                              mbb.X1 + AUFestgestellt.Roi.X2,
                                              mbb.Y1 + AUFestgestellt.Roi.Y2);

            String date = page.GetHorizontalStringBB(roi);

            if (date != null)
            {
                AUFestgestellt.Extract(date);
            }
        }

        /// <summary>
        /// Unlike the dates, the diagnosis takes every object overlapping its region, not one line,
        /// and stores the joined text straight into Data without an Extract step.
        /// </summary>
        private void ExtractDiagnose(BoundingBox mbb, Page page)
        {
            Diagnose.Reset();
            BoundingBox roi = new BoundingBox(mbb.X1 + Diagnose.Roi.X1,
                                              mbb.Y1 + Diagnose.Roi.Y1,
                                              mbb.X1 + Diagnose.Roi.X2,
                                              mbb.Y1 + Diagnose.Roi.Y2);

            // Null when no object overlaps the region, which leaves Diagnose in its reset state.
            int[] indices = page.GetOverlappingObjects(roi);
            if (indices == null)
            {
                return;
            }

            StringBuilder built = new StringBuilder();
            // Indices come back in the page's insertion order, not sorted by position, and the
            // texts are joined with no separator, so objects reading "A" and "B" give "AB".
            for (int i = 0; i < indices.Length; i++)
            {
                built.Append(page.GetObject(indices[i]).Text);
            }

            Diagnose.Data = built.ToString();
        }

        private bool ValidateData()
        {
            return false;
        }

        /**
         * Accessors
         */

        /// <summary>
        /// Returns whether the "erstbescheinigung" flag is found.
        /// </summary>
        public bool Erstbescheinigung
        {
            // A null array reads as false; otherwise the entry at this flag's FlagNames ordinal is
            // returned, which needs the array to reach that index.
            get
            {
                if (_MainFlags == null)
                    return false;
                return _MainFlags[(int)FlagNames.Erstbescheinigung].Data;
            }

            // Ignored while _MainFlags is null, so setting a flag before SetMainFlags has no
            // effect.
            internal set
            {
                if (_MainFlags == null)
                    return;
                _MainFlags[(int)FlagNames.Erstbescheinigung].Data = value;
            }
        }
        /// <summary>
        /// Returns whether the "folgebescheinigung" flag is found.
        /// </summary>
        public bool Folgebescheinigung
        {
            get
            {
                if (_MainFlags == null)
                    return false;
                return _MainFlags[(int)FlagNames.Folgebescheinigung].Data;
            }

            internal set
            {
                if (_MainFlags == null)
                    return;
                _MainFlags[(int)FlagNames.Folgebescheinigung].Data = value;
            }
        }
        /// <summary>
        /// Returns whether the "Durchgangsarzt zugewiesen" flag is found.
        /// </summary>
        public bool Durchgangsarzt
        {
            // Reads the DurchgangsarztZugewiesen slot; the property name is shorter than the enum
            // name.
            get
            {
                if (_MainFlags == null)
                    return false;
                return _MainFlags[(int)FlagNames.DurchgangsarztZugewiesen].Data;
            }
            internal set
            {
                if (_MainFlags == null)
                    return;
                _MainFlags[(int)FlagNames.DurchgangsarztZugewiesen].Data = value;
            }
        }
        /// <summary>
        /// Returns whether the "versorgungsleiden nach BVG" flag is found.
        /// </summary>
        public bool VersorgungsleidenBvg
        {
            get
            {
                if (_MainFlags == null)
                    return false;

                return _MainFlags[(int)FlagNames.VersorgungsleidenBvg].Data;
            }

            internal set
            {
                if (_MainFlags == null)
                    return;
                _MainFlags[(int)FlagNames.VersorgungsleidenBvg].Data = value;
            }
        }
        /// <summary>
        /// Returns whether the "sonstiger Unfall" flag is found.
        /// </summary>
        public bool SonstigerUnfall
        {
            get
            {
                if (_MainFlags == null)
                    return false;
                return _MainFlags[(int)FlagNames.SonstigerUnfall].Data;
            }

            internal set
            {
                if (_MainFlags == null)
                    return;
                _MainFlags[(int)FlagNames.SonstigerUnfall].Data = value;
            }
        }
        /// <summary>
        /// Returns whether the "arbeitsunfall" flag is found.
        /// </summary>
        public bool Arbeitsunfall
        {
            get
            {
                if (_MainFlags == null)
                    return false;
                return _MainFlags[(int)FlagNames.Arbeitsunfall].Data;
            }

            internal set
            {
                if (_MainFlags == null)
                    return;
                _MainFlags[(int)FlagNames.Arbeitsunfall].Data = value;
            }
        }

        /// <summary>
        /// Stores the caller's array reference itself, so later changes to its elements show
        /// through the flag properties and GetMainFlags.
        /// </summary>
        protected void SetMainFlags(FormFlag[] flags)
        {
            _MainFlags = flags;
        }

        /// <summary>
        /// Hands the same array to the base class, or null before SetMainFlags has run.
        /// </summary>
        protected override FormFlag[] GetMainFlags()
        {
            return _MainFlags;
        }

        /// <summary>
        /// Backed by _kassenno; ExtractKassenNo resets and fills the object this returns.
        /// </summary>
        public KassenNo InsuranceNo
        {
            get
            {
                return _kassenno;
            }

            internal set
            {
                _kassenno = value;
            }
        }

        public VersichertenNo VersichertenNo
        {
            get
            {
                return _versichertenno;
            }

            internal set
            {
                _versichertenno = value;
            }
        }

        public VertragsarztNo VertragsarztNo
        {
            get
            {
                return _vertragsarztno;
            }

            internal set
            {
                _vertragsarztno = value;
            }
        }
        

        public Kostentraeger Kostentraeger
        {
            get
            {
                return _kostentraeger;
            }

            internal set
            {
                _kostentraeger = value;
            }
        }

        /// <summary>
        /// The base-class hooks for Kostentraeger, Patient and FormDate go through the public
        /// properties, so they share the same backing fields as the public API.
        /// </summary>
        protected override Kostentraeger GetKostentraeger()
        {
            return Kostentraeger;
        }
        /// <summary>
        /// Replaces the whole Kostentraeger object rather than updating its data.
        /// </summary>
        protected override void SetKostentraeger(Kostentraeger traeger)
        {
            Kostentraeger = traeger;
        }
        
        public Patient Patient
        {
            get
            {
                return _patient;
            }

            internal set
            {
                _patient = value;
            }
        }

        protected override Patient GetPatient()
        {
            return Patient;
        }

        

        public Status Status
        {
            get
            {
                return _status;
            }

            internal set
            {
                _status = value;
            }
        }

        public FormDate FormDate
        {
            get
            {
                return _date;
            }

            internal set
            {
                _date = value;
            }
        }

        public FormDate AUSeit
        {
            get
            {
                return _auseit;
            }

            internal set
            {
                _auseit = value;
            }
        }

        public FormDate AUBis
        {
            get
            {
                return _aubis;
            }

            internal set
            {
                _aubis = value;
            }
        }

        public FormDate AUFestgestellt
        {
            get
            {
                return _aufestgestellt;
            }

            internal set
            {
                _aufestgestellt = value;
            }
        }

        protected override FormDate GetFormDate()
        {
            return FormDate;
        }
        
        public VKGueltigBis VKGueltigBis
        {
            get
            {
                return _vkgueltigbis;
            }

            internal set
            {
                _vkgueltigbis = value;
            }
        }

        public Diagnose Diagnose
        {
            get
            {
                return _diagnose;
            }

            internal set
            {
                _diagnose = value;
            }
        }

        /// <summary>
        /// Prints all extracted form data to the console.
        /// </summary>
        public void Dump() 
        {
            // Flags print as false when no flag array is set, but every field object, the patient
            // and the diagnosis are dereferenced here, so any still null throws.
            Console.WriteLine();

            Console.WriteLine("===== AU Dump =======");

            Console.WriteLine("Ankreuzfelder:");
            Console.WriteLine("  erstbescheinigung: " + Erstbescheinigung);
            Console.WriteLine("  folgebescheinigung: " + Folgebescheinigung);
            Console.WriteLine("  arbeitsunfall: " + Arbeitsunfall);
            Console.WriteLine("  durchgangsarzt zugewiesen: " + Durchgangsarzt);
            Console.WriteLine("  sonstiger unfall: " + SonstigerUnfall);
            Console.WriteLine("  versorgungsleiden bvg: " + VersorgungsleidenBvg);

            Console.WriteLine();
            
            Console.WriteLine("Nummern:");
            Console.WriteLine("  kassennr: " + InsuranceNo.Data);
            Console.WriteLine("  versichertennr: " + VersichertenNo.Data);
            Console.WriteLine("  vertragsarztnr: " + VertragsarztNo.Data);

            Console.WriteLine();
            Console.WriteLine("kostentraeger: " + Kostentraeger.Data);
            Console.WriteLine("status: " + Status.Data);
            Console.WriteLine("vk gültig bis: " + VKGueltigBis.Data);
            Console.WriteLine("date: " + FormDate.Data);

            Console.WriteLine();
            Console.WriteLine("patient: ");
            // Uses the backing field directly, the same object the Patient property returns.
            _patient.Dump();

            Console.WriteLine();
            Console.WriteLine("Arbeitsunfähig seit: " + AUSeit.Data);
            Console.WriteLine("Voraussichtlich arbeitsunfähig bis einschließlich: " + AUBis.Data);
            Console.WriteLine("Fetsgestellt am: " + AUFestgestellt.Data);

            Console.WriteLine();
            Console.WriteLine("Diagnose: ");
            // Diagnose prints through its own Dump rather than Data, unlike the other fields.
            Diagnose.Dump();

            Console.WriteLine("==================");
        }
    }
}
