/*
 * Abstract base that holds one form type's fields and reads them from a page. Before ExtractData
 * is called, a subclass must assign each field object with its expected position or region, set
 * the flags through SetMainFlags, and supply the five string hooks. ExtractData then fills the
 * fields in a fixed order. Number and status fields take the text of the object that CheckMbbFit
 * matches against the main box. AUBis, OPDate, Quarter and Sex read the horizontal text of a
 * region offset from the main box's top-left corner.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	public abstract class Ueberweisung : MiForm
	{
		/// <summary>
		/// Each value is the index of a flag in the array passed to SetMainFlags: Kurativ 0,
		/// Praeventiv 1, BelegarztBehandlung 2, and so on up to Weiterbehandlung 6. That array
		/// therefore needs at least seven entries in this order.
		/// </summary>
		private enum FlagNames
		{
			Kurativ,
			Praeventiv,
			BelegarztBehandlung,
			Unfall,
			Auftragsleistungen,
			Konsiliaruntersuchung,
			Weiterbehandlung
		};

		private Kostentraeger _kostentraeger;
		private Patient _patient;
		private KassenNo _kassenno;
		private VersichertenNo _versichertenno;
		private VertragsarztNo _vertragsarztno;
		private Status _status;
		private FormDate _date;
		private VKGueltigBis _vkgueltigbis;
		private FormDate _opdate;
		private FormDate _aubis;
		private Quarter _quarter;
		private Sex _sex;

		private FormFlag[] _MainFlags;

		/// <summary>
		/// Hooks that turn an object's raw text into the string handed to the matching field's
		/// Extract; the Std helpers below return the text unchanged.
		/// </summary>
		protected abstract string ExtractKassenNoStr(string strs);
		protected abstract string ExtractVersichertenNoStr(string strs);
		protected abstract string ExtractStatusStr(string strs);
		protected abstract string ExtractVertragsarztNoStr(string strs);
		protected abstract string ExtractVKGueltigBisStr(string strs);

		protected Ueberweisung ()
		{
		}

		/// <summary>
		/// Each field object used here must already be assigned, because every step calls Reset or
		/// reads Roi on it without a null check.
		/// </summary>
		public void ExtractData (BoundingBox mbb, Page page)
		{
			// Null arguments only print a message, and no field is reset or read.
			if (mbb == null || page == null)
			{
				Console.WriteLine ("FATAL ERROR: Ueberweisung.ExtractData(): invalid parameter");
				return;
			}

			ExtractXMainInfo (mbb, page);
			ExtractKostentraeger (mbb, page);
			ExtractPatient (mbb, page);
			ExtractDate (mbb, page);
			ExtractKassenNo (mbb, page);
			ExtractStatus (mbb, page);
			ExtractVersichertenNo (mbb, page);
			ExtractVertragsarztNo (mbb, page);
			ExtractVKGueltigBis (mbb, page);
			ExtractAUBis (mbb, page);
			ExtractOPDate (mbb, page);
			ExtractQuarter (mbb, page);
			ExtractSex (mbb, page);
		}

		/// <summary>
		/// Keeps the marker object indices whose vertical centre lies above the main box's lower
		/// edge Y2, in their original order. One pass counts the matches to size the result and a
		/// second pass fills it. Example: an object with Y1=100 and Y2=300 has centre 200, so it is
		/// kept when mbb.Y2 is 250. Returns null when there are no markers or none qualify.
		/// </summary>
		protected override int[] GetMainX (BoundingBox mbb, Page page)
		{
			int[] possiblePositions = GetMarkerObjects (page);
			int cnt = 0;

			if (possiblePositions == null)
				return null;

			for (int i=0; i<possiblePositions.Length; i++)
			{
				BoundingBox bbi = page.GetObject (possiblePositions[i]).Rectangle;
				double ypos = (bbi.Y1 + (bbi.Y2-bbi.Y1)/2.0);

				if (ypos < mbb.Y2)
					cnt++;
			}
			if (cnt == 0)
				return null;

			int[] res = new int[cnt];
			int idx = 0;
			for (int i=0; i<possiblePositions.Length; i++)
			{
				BoundingBox bbi = page.GetObject (possiblePositions[i]).Rectangle;
				double ypos = (bbi.Y1 + (bbi.Y2-bbi.Y1)/2.0);

				if (ypos < mbb.Y2)
				{
					res[idx] = possiblePositions[i];
					idx++;
				}
			}
			return res;
		}

		protected string ExtractKassenNoStd (string strs)
		{
			return strs;
		}

		private void ExtractKassenNo (BoundingBox mbb, Page page)
		{
			InsuranceNo.Reset ();

			// A negative index means no page object fits the expected position. Because Reset ran
			// just before, the early return leaves the field in its reset state.
			int obji = CheckMbbFit (mbb, page, InsuranceNo.Pos);
			if (obji < 0)
				return;

			InsuranceNo.Extract (ExtractKassenNoStr (page.GetObject (obji).Text));
		}

		protected string ExtractStatusStd (string strs)
		{
			return strs;
		}

		private void ExtractStatus (BoundingBox mbb, Page page)
		{
			// Same reset, match and hook sequence as ExtractKassenNo.
			Status.Reset ();

			int obji = CheckMbbFit (mbb, page, Status.Pos);
			if (obji < 0)
				return;

			Status.Extract (ExtractStatusStr (page.GetObject (obji).Text));
		}

		protected string ExtractVersichertenNoStd (string strs)
		{
			return strs;
		}

		private void ExtractVersichertenNo (BoundingBox mbb, Page page)
		{
			VersichertenNo.Reset ();

			int obji = CheckMbbFit (mbb, page, VersichertenNo.Pos);
			if (obji < 0)
				return;

			VersichertenNo.Extract (ExtractVersichertenNoStr (page.GetObject (obji).Text));
		}

		protected string ExtractVertragsarztNoStd (string strs)
		{
			return strs;
		}

		private void ExtractVertragsarztNo (BoundingBox mbb, Page page)
		{
			VertragsarztNo.Reset ();

			int obji = CheckMbbFit (mbb, page, VertragsarztNo.Pos);
			if (obji < 0)
				return;

			VertragsarztNo.Extract (ExtractVertragsarztNoStr (page.GetObject (obji).Text));
		}

		protected string ExtractVKGueltigBisStd (string strs)
		{
			return strs;
		}

		private void ExtractVKGueltigBis (BoundingBox mbb, Page page)
		{
			VKGueltigBis.Reset ();

			int obji = CheckMbbFit (mbb, page, VKGueltigBis.Pos);
			if (obji < 0)
				return;

			VKGueltigBis.Extract (ExtractVKGueltigBisStr (page.GetObject (obji).Text));
		}

		private void ExtractAUBis (BoundingBox mbb, Page page)
		{
			AUBis.Reset ();

			// The field's Roi is relative to the main box's top-left corner, so it is shifted by
			// mbb.X1 and mbb.Y1. Example: mbb X1=1000, Y1=2000 with Roi (100, 50, 600, 150) gives
			// the box (1100, 2050, 1600, 2150).
			BoundingBox abb = new BoundingBox (mbb.X1+AUBis.Roi.X1, mbb.Y1+AUBis.Roi.Y1, mbb.X1+AUBis.Roi.X2, mbb.Y1+AUBis.Roi.Y2);
			string roistr = page.GetHorizontalStringBB (abb);
			// When the box holds no text, Extract is skipped and AUBis stays reset.
			if (roistr != null)
				AUBis.Extract (roistr);
		}

		private void ExtractOPDate (BoundingBox mbb, Page page)
		{
			OPDate.Reset ();

			// Same region offset as for AUBis, using OPDate.Roi.
			BoundingBox abb = new BoundingBox (mbb.X1+OPDate.Roi.X1, mbb.Y1+OPDate.Roi.Y1, mbb.X1+OPDate.Roi.X2, mbb.Y1+OPDate.Roi.Y2);
			string roistr = page.GetHorizontalStringBB (abb);
			if (roistr != null)
				OPDate.Extract (roistr);
		}

		private void ExtractQuarter (BoundingBox mbb, Page page)
		{
			Quarter.Reset ();

			BoundingBox abb = new BoundingBox (mbb.X1+Quarter.Roi.X1, mbb.Y1+Quarter.Roi.Y1, mbb.X1+Quarter.Roi.X2, mbb.Y1+Quarter.Roi.Y2);
			string roistr = page.GetHorizontalStringBB (abb);
			if (roistr != null)
				Quarter.Extract (roistr);
		}

		private void ExtractSex (BoundingBox mbb, Page page)
		{
			Sex.Reset ();

			BoundingBox abb = new BoundingBox (mbb.X1+Sex.Roi.X1, mbb.Y1+Sex.Roi.Y1, mbb.X1+Sex.Roi.X2, mbb.Y1+Sex.Roi.Y2);
			string roistr = page.GetHorizontalStringBB (abb);
			if (roistr != null)
				Sex.Extract (roistr);
		}

		private bool ValidateData ()
		{
			return false;
		}

		//
		// Properties
		//

		// Ankreuzfelder
		public bool Kurativ
		{
			// Reads false while no flags are set. Once flags are set, the array must reach index
			// 6, or this indexing throws IndexOutOfRangeException.
			get { return (_MainFlags != null && _MainFlags[(int)FlagNames.Kurativ].Data); }
			// Until SetMainFlags has been called, the setter does nothing.
			internal set { if (_MainFlags != null) _MainFlags[(int)FlagNames.Kurativ].Data = value; }
		}

		public bool Konsiliaruntersuchung
		{
			get { return (_MainFlags != null && _MainFlags[(int)FlagNames.Konsiliaruntersuchung].Data); }
			internal set { if (_MainFlags != null) _MainFlags[(int)FlagNames.Konsiliaruntersuchung].Data = value; }
		}

		public bool Praeventiv
		{
			get { return (_MainFlags != null && _MainFlags[(int)FlagNames.Praeventiv].Data); }
			internal set { if (_MainFlags != null) _MainFlags[(int)FlagNames.Praeventiv].Data = value; }
		}

		public bool Auftragsleistungen
		{
			get { return (_MainFlags != null && _MainFlags[(int)FlagNames.Auftragsleistungen].Data); }
			internal set { if (_MainFlags != null) _MainFlags[(int)FlagNames.Auftragsleistungen].Data = value; }
		}

		public bool Belegarzt
		{
			get { return (_MainFlags != null && _MainFlags[(int)FlagNames.BelegarztBehandlung].Data); }
			internal set { if (_MainFlags != null) _MainFlags[(int)FlagNames.BelegarztBehandlung].Data = value; }
		}

		public bool Unfall
		{
			get { return (_MainFlags != null && _MainFlags[(int)FlagNames.Unfall].Data); }
			internal set { if (_MainFlags != null) _MainFlags[(int)FlagNames.Unfall].Data = value; }
		}

		public bool Weiterbehandlung
		{
			get { return (_MainFlags != null && _MainFlags[(int)FlagNames.Weiterbehandlung].Data); }
			internal set { if (_MainFlags != null) _MainFlags[(int)FlagNames.Weiterbehandlung].Data = value; }
		}

		/// <summary>
		/// Stores the array reference itself, so the flag properties and GetMainFlags read and
		/// write the caller's elements.
		/// </summary>
		protected void SetMainFlags (FormFlag[] flags)
		{
			_MainFlags = flags;
		}

		protected override FormFlag[] GetMainFlags ()
		{
			return _MainFlags;
		}

		// Nummern
		public KassenNo InsuranceNo
		{
			get { return _kassenno; }
			internal set { _kassenno = value; }
		}

		public VersichertenNo VersichertenNo
		{
			get { return _versichertenno; }
			internal set { _versichertenno = value; }
		}

		public VertragsarztNo VertragsarztNo
		{
			get { return _vertragsarztno; }
			internal set { _vertragsarztno = value; }
		}

		public Kostentraeger Kostentraeger
		{
			get { return _kostentraeger; }
			internal set { _kostentraeger = value; }
		}

		/// <summary>
		/// This getter and SetKostentraeger below route the base class's access through the
		/// Kostentraeger property.
		/// </summary>
		protected override Kostentraeger GetKostentraeger()
		{
			return Kostentraeger;
		}

		protected override void SetKostentraeger(Kostentraeger traeger)
		{
			this.Kostentraeger = traeger;
		}
		
		public Patient Patient
		{
			get { return _patient; }
			internal set { _patient = value; }
		}

		protected override Patient GetPatient()
		{
			return Patient;
		}

		public Status Status
		{
			get { return _status; }
			internal set { _status = value; }
		}
		
		public FormDate FormDate
		{
			get { return _date; }
			internal set { _date = value; }
		}
		
		protected override FormDate GetFormDate()
		{
			return FormDate;
		}

		public VKGueltigBis VKGueltigBis
		{
			get { return _vkgueltigbis; }
			internal set { _vkgueltigbis = value; }
		}
		
		public FormDate AUBis
		{
			get { return _aubis; }
			internal set { _aubis = value; }
		}
		
		public FormDate OPDate
		{
			get { return _opdate; }
			internal set { _opdate = value; }
		}
		
		public Quarter Quarter
		{
			get { return _quarter; }
			internal set { _quarter = value; }
		}
		
		public Sex Sex
		{
			get { return _sex; }
			internal set { _sex = value; }
		}

		/// <summary>
		/// Dump this Ueberweisung object to stdout.
		/// Just used for informational/debug purposes.
		/// </summary>
		public void Dump()
		{
			// Reads Data from every field object, including the patient and quarter, so each must
			// be assigned before this is called.
			Console.WriteLine ();
			Console.WriteLine ("===== Überweisung Dump =======");
			Console.WriteLine ("Ankreuzfelder:");
			Console.WriteLine ("  kurativ: " + Kurativ);
			Console.WriteLine ("  präventiv: " + Praeventiv);
			Console.WriteLine ("  belegarztbehandlung: " + Belegarzt);
			Console.WriteLine ("  unfall: " + Unfall);
			Console.WriteLine ("  auftragsleistungen: " + Auftragsleistungen);
			Console.WriteLine ("  konsiliaruntersuchung: " + Konsiliaruntersuchung);
			Console.WriteLine ("  weiterbehandlung: " + Weiterbehandlung);
			Console.WriteLine ();
			Console.WriteLine ("Nummern:");
			Console.WriteLine ("  kassennr: " + InsuranceNo.Data);
			Console.WriteLine ("  versichertennr: " + VersichertenNo.Data);
			Console.WriteLine ("  vertragsarztnr: " + VertragsarztNo.Data);
			Console.WriteLine ();
			Console.WriteLine ("kostentraeger: " + Kostentraeger.Data);
			Console.WriteLine ("status: " + Status.Data);
			Console.WriteLine ("vk gültig bis: " + VKGueltigBis.Data);
			Console.WriteLine ("date: " + FormDate.Data);
			Console.WriteLine ();
			Console.WriteLine ("patient: ");
			// Uses the backing field, which holds the same object as the Patient property.
			_patient.Dump ();
			Console.WriteLine ();
			Console.WriteLine ("Geschlecht: " + Sex.Data);
			Console.WriteLine ("Quartal:");
			// Quarter prints itself through its own Dump rather than its Data.
			Quarter.Dump ();
			Console.WriteLine ("Datum der OP: " + OPDate.Data);
			Console.WriteLine ("AU bis: " + AUBis.Data);
			Console.WriteLine ("==================");
		}
	}
}
