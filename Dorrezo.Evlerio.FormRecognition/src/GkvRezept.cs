/*
 * Shared extraction for statutory prescription forms. Subclasses set field positions in their
 * constructors, and ExtractData reads every field from one page relative to the main info box.
 * Each private Extract step resets its field and asks CheckMbbFit for the page object at the
 * field's position. It then passes that object's text through an abstract per-layout splitter
 * before the field parses it. The checkbox flags live in one array indexed by FlagNames and are
 * exposed as boolean properties; Kostentraeger, Patient and FormDate reach the base class through
 * overrides.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	/*
	   GKV-Rezept: gemeinsame Auswertung aller Kassenrezepte
	*/
	public abstract class GkvRezept : MiForm
	{
		private Kostentraeger  _kostentraeger;
		private Patient        _patient;
		private KassenNo       _kassenno;
		private FormDate       _date;
		private Status         _status;
		private VersichertenNo _versichertenno;
		private VertragsarztNo _vertragsarztno;
		private VKGueltigBis   _vkgueltigbis;
		private DrugField      _drugs;
		/// <summary>
		/// Null until a subclass calls SetMainFlags; the flag properties treat null as all boxes
		/// unchecked.
		/// </summary>
		private FormFlag[]     _MainFlags;
		private FormFlag       _BegrPflicht;

		/// <summary>
		/// Layout hooks: each receives the raw text of the object found at the field's position and
		/// returns the part belonging to that field, or null when the line does not match.
		/// </summary>
		protected abstract string ExtractKassenNoStr(string strs);
		protected abstract string ExtractVersichertenNoStr(string strs);
		protected abstract string ExtractStatusStr(string strs);
		protected abstract string ExtractVertragsarztNoStr(string strs);
		protected abstract string ExtractVKGueltigBisStr(string strs);

		protected GkvRezept()
		{
		}

		/// <summary>
		/// Fills every field from one page; mbb must be the main info box the subclass positions
		/// are relative to. On a null argument it only prints an error, so all fields keep the
		/// values of any earlier call.
		/// </summary>
		public void ExtractData(BoundingBox mbb, Page page)
		{
			if (mbb == null || page == null)
			{
				Console.WriteLine("FATAL ERROR: GkvRezept.ExtractData(): invalid parameter");
				return;
			}

			ExtractXMainInfo(mbb, page);
			ExtractBegrPflicht(mbb, page);
			ExtractKostentraeger(mbb, page);
			ExtractPatient(mbb, page);
			ExtractDate(mbb, page);
			ExtractKassenNo(mbb, page);
			ExtractStatus(mbb, page);
			ExtractVersichertenNo(mbb, page);
			ExtractVertragsarztNo(mbb, page);
			ExtractVKGueltigBis(mbb, page);
			ExtractDrugs(mbb, page);
		}

		/*
		   Markierungen oberhalb der Unterkante des Hauptfeldes
		*/
		protected override int[] GetMainX(BoundingBox mbb, Page page)
		{
			// Two passes over the markers. The first counts those whose vertical center is less
			// than mbb.Y2, so the result array can be sized exactly; the second copies their
			// object indices in page order. E.g. a marker with Y1 100 and Y2 140 has center 120
			// and is kept when mbb.Y2 is 130. Returns null, not an empty array, when there are no
			// markers or none qualify.
			int[] markers = MiForm.GetMarkerObjects(page);
			int count = 0;

			if (markers == null)
				return null;

			for (int i = 0; i < markers.Length; i++)
			{
				BoundingBox rect = page.GetObject(markers[i]).Rectangle;
				double centerY = rect.Y1 + (rect.Y2 - rect.Y1) / 2d;
				if (centerY < mbb.Y2)
					count++;
			}

			if (count == 0)
				return null;

			int[] result = new int[count];
			int k = 0;

			for (int i = 0; i < markers.Length; i++)
			{
				BoundingBox rect = page.GetObject(markers[i]).Rectangle;
				double centerY = rect.Y1 + (rect.Y2 - rect.Y1) / 2d;
				if (centerY < mbb.Y2)
				{
					result[k] = markers[i];
					k++;
				}
			}

			return result;
		}

		private void ExtractBegrPflicht(BoundingBox mbb, Page page)
		{
			// Sets the flag when any marker's center, measured from the main box's upper left
			// corner, fits the BegrPflicht position. The first match ends the search; without a
			// match the flag keeps what Reset left.
			BegrPflicht.Reset();

			int[] markers = MiForm.GetMarkerObjects(page);
			if (markers == null)
				return;

			for (int i = 0; i < markers.Length; i++)
			{
				BoundingBox rect = page.GetObject(markers[i]).Rectangle;
				double[] displacement = mbb.CalcDisplacement(rect, BoundingBox.DispOrigin.ULToCenter);
				if (BegrPflicht.Pos.Fits(displacement))
				{
					BegrPflicht.Data = true;
					return;
				}
			}
		}

		/// <summary>
		/// The Std helpers return the text unchanged, for layouts where the found object holds just
		/// the one value.
		/// </summary>
		protected string ExtractKassenNoStd(string strs)
		{
			return strs;
		}

		private void ExtractKassenNo(BoundingBox mbb, Page page)
		{
			// Resetting first means a page without a fitting object leaves no value from the
			// previous page. A negative index from CheckMbbFit means nothing fits. The same
			// pattern repeats for each number field below.
			InsuranceNo.Reset();
			int objectIndex = CheckMbbFit(mbb, page, InsuranceNo.Pos);
			if (objectIndex < 0)
				return;
			InsuranceNo.Extract(ExtractKassenNoStr(page.GetObject(objectIndex).Text));
		}

		protected string ExtractVersichertenNoStd(string strs)
		{
			return strs;
		}

		private void ExtractVersichertenNo(BoundingBox mbb, Page page)
		{
			this.VersichertenNo.Reset();
			int objectIndex = CheckMbbFit(mbb, page, this.VersichertenNo.Pos);
			if (objectIndex < 0)
				return;
			this.VersichertenNo.Extract(ExtractVersichertenNoStr(page.GetObject(objectIndex).Text));
		}

		protected string ExtractStatusStd(string strs)
		{
			return strs;
		}

		private void ExtractStatus(BoundingBox mbb, Page page)
		{
			this.Status.Reset();
			int objectIndex = CheckMbbFit(mbb, page, this.Status.Pos);
			if (objectIndex < 0)
				return;
			this.Status.Extract(ExtractStatusStr(page.GetObject(objectIndex).Text));
		}

		protected string ExtractVertragsarztNoStd(string strs)
		{
			return strs;
		}

		private void ExtractVertragsarztNo(BoundingBox mbb, Page page)
		{
			this.VertragsarztNo.Reset();
			int objectIndex = CheckMbbFit(mbb, page, this.VertragsarztNo.Pos);
			if (objectIndex < 0)
				return;
			this.VertragsarztNo.Extract(ExtractVertragsarztNoStr(page.GetObject(objectIndex).Text));
		}

		protected string ExtractVKGueltigBisStd(string strs)
		{
			return strs;
		}

		private void ExtractVKGueltigBis(BoundingBox mbb, Page page)
		{
			this.VKGueltigBis.Reset();
			int objectIndex = CheckMbbFit(mbb, page, this.VKGueltigBis.Pos);
			if (objectIndex < 0)
				return;
			this.VKGueltigBis.Extract(ExtractVKGueltigBisStr(page.GetObject(objectIndex).Text));
		}

		private void ExtractDrugs(BoundingBox mbb, Page page)
		{
			// The drug field searches its own region, so no position check or splitter is
			// involved.
			Drugs.Reset();
			Drugs.Extract(mbb, page);
		}

		/*
		   Ankreuzfelder
		*/
		public bool GebPfl
		{
			// Each flag property reads its slot in _MainFlags by FlagNames index. It answers false
			// while no flags are set and ignores writes then. The array needs at least six
			// entries, which both subclasses supply.
			get { return _MainFlags != null && _MainFlags[(int)FlagNames.Gebuehrenpflichtig].Data; }
			internal set
			{
				if (_MainFlags != null)
					_MainFlags[(int)FlagNames.Gebuehrenpflichtig].Data = value;
			}
		}

		public bool GebFrei
		{
			get { return _MainFlags != null && _MainFlags[(int)FlagNames.Gebuehrenfrei].Data; }
			internal set
			{
				if (_MainFlags != null)
					_MainFlags[(int)FlagNames.Gebuehrenfrei].Data = value;
			}
		}

		public bool Noctu
		{
			get { return _MainFlags != null && _MainFlags[(int)FlagNames.Noctu].Data; }
			internal set
			{
				if (_MainFlags != null)
					_MainFlags[(int)FlagNames.Noctu].Data = value;
			}
		}

		public bool Sonstig
		{
			get { return _MainFlags != null && _MainFlags[(int)FlagNames.Sonstig].Data; }
			internal set
			{
				if (_MainFlags != null)
					_MainFlags[(int)FlagNames.Sonstig].Data = value;
			}
		}

		public bool Unfall
		{
			get { return _MainFlags != null && _MainFlags[(int)FlagNames.Unfall].Data; }
			internal set
			{
				if (_MainFlags != null)
					_MainFlags[(int)FlagNames.Unfall].Data = value;
			}
		}

		public bool Arbeitsunfall
		{
			get { return _MainFlags != null && _MainFlags[(int)FlagNames.Arbeitsunfall].Data; }
			internal set
			{
				if (_MainFlags != null)
					_MainFlags[(int)FlagNames.Arbeitsunfall].Data = value;
			}
		}

		protected void SetMainFlags(FormFlag[] flags)
		{
			// Stores the caller's array reference, so its index order must follow FlagNames.
			_MainFlags = flags;
		}

		protected override FormFlag[] GetMainFlags()
		{
			// Gives the base class the same array that the flag properties read and write.
			return _MainFlags;
		}

		public FormFlag BegrPflicht
		{
			get { return _BegrPflicht; }
			internal set { _BegrPflicht = value; }
		}

		public DrugField Drugs
		{
			get { return _drugs; }
			set { _drugs = value; }
		}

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

		protected override Kostentraeger GetKostentraeger()
		{
			// No subclass constructor gives Kostentraeger a position; its value is stored through
			// SetKostentraeger rather than by an Extract step here.
			return this.Kostentraeger;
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
			return this.Patient;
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
			return this.FormDate;
		}

		public VKGueltigBis VKGueltigBis
		{
			get { return _vkgueltigbis; }
			internal set { _vkgueltigbis = value; }
		}

		public void Dump()
		{
			// Console debug output in the order checkboxes, numbers, remaining fields, patient,
			// drugs.
			Console.WriteLine();
			Console.WriteLine("===== Gkv Rezept Dump =======");
			Console.WriteLine("Ankreuzfelder:");
			Console.WriteLine("  gebührenfrei: " + GebFrei);
			Console.WriteLine("  gebührenpflichtig: " + GebPfl);
			Console.WriteLine("  noctu: " + Noctu);
			Console.WriteLine("  sonstig: " + Sonstig);
			Console.WriteLine("  unfall: " + Unfall);
			Console.WriteLine("  arbeitsunfall: " + Arbeitsunfall);
			Console.WriteLine("  begr. pflicht: " + BegrPflicht.Data);
			Console.WriteLine();
			Console.WriteLine("Nummern:");
			Console.WriteLine("  kassennr: " + InsuranceNo.Data);
			Console.WriteLine("  versichertennr: " + this.VersichertenNo.Data);
			Console.WriteLine("  vertragsarztnr: " + this.VertragsarztNo.Data);
			Console.WriteLine();
			Console.WriteLine("kostentraeger: " + this.Kostentraeger.Data);
			Console.WriteLine("status: " + this.Status.Data);
			Console.WriteLine("vk gültig bis: " + this.VKGueltigBis.Data);
			Console.WriteLine("date: " + this.FormDate.Data);
			Console.WriteLine();
			Console.WriteLine("patient: ");
			this.Patient.Dump();
			Console.WriteLine();
			Console.WriteLine("medikamente: ");
			Drugs.Dump();
			Console.WriteLine("==================");
		}

		/// <summary>
		/// Slot indices into _MainFlags; subclasses must list their checkbox positions in this
		/// order.
		/// </summary>
		private enum FlagNames : int
		{
			Gebuehrenfrei      = 0,
			Gebuehrenpflichtig = 1,
			Noctu              = 2,
			Sonstig            = 3,
			Unfall             = 4,
			Arbeitsunfall      = 5,
		}
	}
}
