/*
 * Reads the fields of a private prescription form from a recognized page; McsPrivatrezept is one
 * concrete layout of it. The concrete constructor assigns every field object and a one-entry flag
 * array, and its hooks delegate to the pass-through ...Std methods. ExtractData runs the inherited
 * main-info, patient and date steps, then the number, card-validity and drug steps defined here.
 * The form keeps no Kostentraeger: the base class gets null for it, and any value it sets is
 * dropped.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
    public abstract class Privatrezept : MiForm
    {
        /// <summary>
        /// Unfall is index 0, so the array passed to SetMainFlags needs at least one entry.
        /// </summary>
        enum FlagNames
        {
            Unfall
        };

        private Patient _patient;
        private KassenNo _versicherungsno;
        private VersichertenNo _personenno;
        private VKGueltigBis _kartegueltigbis;
        private FormDate _date;
        private DrugField _drugs;

        private FormFlag[] _MainFlags = null;

        /// <summary>
        /// Hooks for the number and card fields. The steps below call them with null instead of
        /// with page text.
        /// </summary>
        protected abstract string ExtractVersicherungsNoStr(string strs);
        protected abstract string ExtractPersonenNoStr(string strs);
        protected abstract string ExtractKarteGueltigBisStr(string strs);

        /// <summary>
        /// A null box or page prints an error and returns without touching any field. Drugs,
        /// PersonenNo, VersicherungsNo and KarteGueltigBis are used without a null check, so the
        /// subclass must assign them first.
        /// </summary>
        public void ExtractData(BoundingBox mbb, Page page)
        {
            if (mbb == null || page == null)
            {
                Console.WriteLine("FATAL ERROR: Privatrezept.ExtractData(): invalid parameter");
                return;
            }

            ExtractXMainInfo(mbb, page);
            ExtractPatient(mbb, page);
            ExtractDate(mbb, page);
            ExtractPersonenNo(mbb, page);
            ExtractVersicherungsNo(mbb, page);
            ExtractKarteGueltigBis(mbb, page);
            ExtractDrugs(mbb, page);
        }

        /// <summary>
        /// Keeps the ids of markers whose vertical centre, (Y1+Y2)/2, is less than mbb.Y2. They are
        /// counted first and then copied into an exactly sized array. It returns null when
        /// GetMarkerObjects gives null or no marker qualifies. Example: a marker spanning Y 100 to
        /// 120 has centre 110 and is kept for an mbb.Y2 of 115.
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
        /// Unlike the number fields, the drug field receives the box and the page themselves rather
        /// than one object's text. Reset runs before Extract on every call.
        /// </summary>
        private void ExtractDrugs(BoundingBox mbb, Page page)
        {
            Drugs.Reset();
            Drugs.Extract(mbb, page);
        }

        protected string ExtractPersonenNoStd(string strs)
        {
            return (strs);
        }

        /// <summary>
        /// No page object is looked up and no Reset runs. The hook is called with null, so the
        /// stored value depends only on how VersichertenNo.Extract handles what the hook returns.
        /// </summary>
        private void ExtractPersonenNo(BoundingBox mbb,
                                       Dorrezo.Evlerio.FormRecognition.Page page)
        {
            PersonenNo.Extract(ExtractPersonenNoStr(null));
        }

        protected string ExtractVersicherungsNoStd(string strs)
        {
            return (strs);
        }

        /// <summary>
        /// With McsPrivatrezept's pass-through hook, KassenNo.Extract receives null.
        /// Convert.ToInt32 maps a null string to 0, so VersicherungsNo.Data becomes 0.
        /// </summary>
        private void ExtractVersicherungsNo(BoundingBox mbb, Dorrezo.Evlerio.FormRecognition.Page page)
        {
            VersicherungsNo.Extract(ExtractVersicherungsNoStr(null));
        }

        protected string ExtractKarteGueltigBisStd(string strs)
        {
            return (strs);
        }

        private void ExtractKarteGueltigBis(BoundingBox mbb,
                                       Dorrezo.Evlerio.FormRecognition.Page page)
        {
            KarteGueltigBis.Extract(ExtractKarteGueltigBisStr(null));
        }

        // not used yet
        private bool ValidateData()
        {
            bool ret = false;

            return (ret);
        }

        /// <summary>
        /// Reads flag index 0. It returns false while no flag array is set, and the internal setter
        /// does nothing in that case.
        /// </summary>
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

        /// <summary>
        /// Keeps a reference to the caller's array, so later changes to its entry show through
        /// Unfall.
        /// </summary>
        protected void SetMainFlags(FormFlag[] flags)
        {
            _MainFlags = flags;
        }

        protected override FormFlag[] GetMainFlags()
        {
            return (_MainFlags);
        }

        public DrugField Drugs
        {
            get
            {
                return (_drugs);
            }
            set
            {
                _drugs = value;
            }
        }

        public KassenNo   VersicherungsNo
        {                            
            get { return (_versicherungsno); }
            internal set { _versicherungsno = value; }
        }

        public VersichertenNo PersonenNo
        {                      
            get { return (_personenno); }
            internal set { _personenno = value; }
        }

        /// <summary>
        /// Rechnungsempfänger
        /// </summary>
        public Patient    Patient
        {
            get { return (_patient); }
            internal set { _patient = value; }
        }

        protected override Patient GetPatient()
        {
            return (Patient);
        }

        /// <summary>
        /// This form has no cost-bearer field: the base class always gets null here, and
        /// SetKostentraeger below discards its argument.
        /// </summary>
        protected override Kostentraeger GetKostentraeger()
        {
            return (null);
        }

        protected override void SetKostentraeger(Kostentraeger traeger)
        {
        }

        /// <summary>
        ///  Datum
        /// </summary>
        public FormDate   FormDate
        {
            get { return (_date);  }
            internal set { _date = value;  }
        }

        protected override FormDate GetFormDate()
        {
            return (FormDate);
        }

        public VKGueltigBis KarteGueltigBis
        {
            get { return (_kartegueltigbis);   }
            internal set { _kartegueltigbis = value; }
        }

        // Dump for debug only
        public void    Dump()
        {
            // Reads the private fields directly, so every field object, _patient and Drugs must be
            // assigned, or a NullReferenceException is thrown.
            Console.WriteLine();
            Console.WriteLine("===== Privatrezept Dump =======");
            Console.WriteLine("Ankreuzfelder:");
            Console.WriteLine("  unfall: " + Unfall);
            Console.WriteLine();
            Console.WriteLine("Nummern:");
            Console.WriteLine("  versicherungsnr: " +
                      _versicherungsno.Data);
            Console.WriteLine("  personennr: " + _personenno.Data);
            Console.WriteLine();
            Console.WriteLine("karte gültig bis: " + _kartegueltigbis.Data);
            Console.WriteLine("date: " + _date.Data);
            Console.WriteLine();
            Console.WriteLine("patient: ");
            _patient.Dump();
            Console.WriteLine();
            Console.WriteLine("medikamente: ");
            Drugs.Dump();
            Console.WriteLine("==================");
        }
    }

    /// <summary>
    /// MCS-Privatrezept
    /// </summary>
    public class McsPrivatrezept : Privatrezept
    {
        /// <summary>
        /// Builds every field object that Privatrezept dereferences, so ExtractData and Dump can
        /// run right after construction. Every flag and position uses the same pairs {0,0} and
        /// {50,50}, and the drug field starts with a zero-size box.
        /// </summary>
        public McsPrivatrezept()
        {
            // A single flag, matching Unfall as the only FlagNames member at index 0.
            FormFlag[] flags = new FormFlag[1];

            flags[0] = new FormFlag(new double[2] { 0.0, 0.0 },
                                    new double[2] { 50.0, 50.0 });
            SetMainFlags(flags);

            FormPos[] fp = new FormPos[7];		// Patient
            
            fp[0] = new FormPos(new double[2] { 0, 0 },
                                new double[2] { 50, 50 });
            fp[1] = new FormPos(new double[2] { 0, 0 },
                                new double[2] { 50, 50 });
            fp[2] = new FormPos(new double[2] { 0, 0 },
                                new double[2] { 50, 50 });
            fp[3] = new FormPos(new double[2] { 0, 0 },
                                new double[2] { 50, 50 });
			fp[4] = new FormPos(new double[2] { 0, 0 },
								new double[2] { 50, 50 });
			fp[5] = new FormPos(new double[2] { 0, 0 },
								new double[2] { 50, 50 });
			fp[6] = new FormPos(new double[2] { 0, 0 },
								new double[2] { 50, 50 });

			Patient = new Patient(fp);
			
			FormDate = new FormDate(new double[2] { 0, 0 },
									new double[2] { 50, 50 });

            VersicherungsNo = new KassenNo(new double[2] { 0, 0 },
										   new double[2] { 50, 50 });

			PersonenNo = new VersichertenNo(new double[2] { 0, 0 },
                                     new double[2] { 50, 50 });

            KarteGueltigBis = new VKGueltigBis(new double[2] { 0, 0 },
											   new double[2] { 50, 50 });

            Drugs = new DrugField(new BoundingBox(0, 0, 0, 0));
        }

        /// <summary>
        /// Each patient hook delegates to the matching ...Std method, so this layout adds no text
        /// handling of its own.
        /// </summary>
        protected override string ExtractPatientStreet(string strs)
        {
            return (ExtractStreetStd(strs));
        }
        
        protected override string ExtractPatientHouseNo(string strs)
        {
            return (ExtractHouseNoStd(strs));
        }

        protected override Int32 ExtractPatientPostcode(string strs)
        {
            return (ExtractPostcodeStd(strs));
        }

        protected override string ExtractPatientCity(string strs)
        {
            return (ExtractCityStd(strs));
        }

        protected override string ExtractPatientSurname(string strs)
        {
            return (ExtractSurnameStd(strs));
        }

        protected override string ExtractPatientName(string strs)
        {
            return (ExtractNameStd(strs));
        }

        protected override string ExtractPatientBirthday(string strs)
        {
            return (ExtractBirthdayStd(strs));
        }

        /// <summary>
        /// The number and card hooks return their input unchanged. As the Privatrezept steps call
        /// them, that input is null.
        /// </summary>
        protected override string ExtractVersicherungsNoStr(string strs)
        {
            return (ExtractVersicherungsNoStd(strs));
        }

        protected override string ExtractPersonenNoStr(string strs)
        {
            return (ExtractPersonenNoStd(strs));
        }

        protected override string ExtractKarteGueltigBisStr(string strs)
        {
            return (ExtractKarteGueltigBisStd(strs));
        }
    }
}
