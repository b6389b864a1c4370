using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	/// <summary>Abstracts helper methods that are very typically for the medical forms "Kassenrezept",
	/// "Rezept bei Privatbehandlung", "AU-Bescheinigung", "Überweisung" and "Einweisung" in Germany
	/// but not neccessarily for all medical forms. It provides methods to detect marker postions,
	/// extract main info positions or to extract Date or <see cref="Patient"/> data.<p>
	/// The purpose of this <see cref="MiForm"/> object is to provide specific functionality that is
	/// shared among the following specific types of <see cref="MiFormPageEvaluator"/> implementations:<br/>
	/// 1. Rezept<br/>
	/// 2. Privatrezept<br/>
	/// 3. AU<br/>
	/// 4. Überweisung und KEinweisung<br/>
	/// Note: These methods are all heuristics and all the positions and flag definitions are hard coded.</p>
	/// </summary>
	public abstract class MiForm
	{
		/// <summary>An abstract method that needs to implemented to provide the main flags that specify which
		/// check boxes and other markers need to be specifiyed in the main info field. This determines a certain
		/// specific <see cref="FormPos"/> to a specific <see cref="FormFlag"/>.</summary>
		protected abstract FormFlag[] GetMainFlags();

		/// <summary>An abstract method that needs to be implemented to determine the positions in the main info field
		/// that contain check boxes. Returns an array containing the indices <b>to</b> <see name="Page"/> elements that have a 
		/// position inside the main info field and that are known to be a possible position of a check box.<br/>
		/// Note: This candidates array may
		/// contain indices to <see cref="Page"/> elements that are non marker characters, since the main information field
		/// does usually contain text.</summary>
		/// <param name="mbb">Needs to be set to the main info field's extent.</param>
		/// <param name="page">The <see name="Page"/> that is evaluated.</param>
		protected abstract int[] GetMainX(BoundingBox mbb, Page page);

		/// <summary>Abstract access method that will be implemented to access the <see name="FormDate"/> data instance
		/// of the form data object.</summary>
		protected abstract FormDate GetFormDate();

		/// <summary>Abstract access method that will be implemented to access the <see name="Patient"/> data instance
		/// of the form data object.</summary>
		protected abstract Patient GetPatient();

		/// <summary>Abstract access method that will be implemented to access the <see name="Kostentraeger"/> data instance
		/// of the form data object.</summary>
		protected abstract Kostentraeger GetKostentraeger();

		/// <summary>Abstract access method that will be implemented to set the <see name="Kostentraeger"/> data instance
		/// of the form data object.</summary>
		protected abstract void SetKostentraeger(Kostentraeger traeger);

		/// <summary>Abstract method that needs to analyse a single string given by <c><paramref name="strs"/></c> in such a way, that
		/// the surname of a patient (data that is class <c>Patient</c>) is extracted out of the string. The meta-data position that
		/// corresponds to the surname of a patient field of a form is to be given in the implementation of <c>GetPatient()</c>.</summary>
		/// <param name="strs">Usually the original page content String object.</param>
		protected abstract string ExtractPatientSurname(string strs);
		/// <summary>See <see cref="ExtractPatientSurname"/>.</summary>
		protected abstract string ExtractPatientName(string strs);
		/// <summary>See <see cref="ExtractPatientSurname"/>.</summary>
		protected abstract string ExtractPatientStreet(string strs);
		/// <summary>See <see cref="ExtractPatientSurname"/>.</summary>
		protected abstract string ExtractPatientHouseNo(string strs);
		/// <summary>See <see cref="ExtractPatientSurname"/>.</summary>
		protected abstract int ExtractPatientPostcode(string strs);
		/// <summary>See <see cref="ExtractPatientSurname"/>.</summary>
		protected abstract string ExtractPatientCity(string strs);
		/// <summary>See <see cref="ExtractPatientSurname"/>.</summary>
		protected abstract string ExtractPatientBirthday(string strs);
		

		/// <summary>Clears all main flags in <see cref="MiForm.GetMainFlags"/>, i.e. sets them all to false.</summary>
		private void ClearMainFlags()
		{
			// Calls GetMainFlags on every pass, so an implementation must return the same array
			// each time for the clearing to stick.
			for (int i = 0;i<GetMainFlags().Length;i++)
				GetMainFlags()[i].Data = false;
		}


		/// <summary>Performs analysis of the main info field given by the bounding box <c><paramref name="mbb"/></c> in <c><paramref name="page"/></c>
		/// except the date position and the <see cref="Patient"/> information positions. Clears all main flags and sets those whose
		/// position fits one of the candidates returned by <see cref="GetMainX"/>.</summary>
		/// <param name="mbb">The estimated main info field of the by <c><paramref name="page"/></c> specified <see name="Page"/>.</param>
		/// <param name="page">The specified <see name="Page"/>. The estimated main info field is assumed to be correct.</param>
		protected void ExtractXMainInfo(BoundingBox mbb, Page page)
		{
			// Flags are cleared first so that no flag from a previous page survives when GetMainX
			// finds nothing.
			ClearMainFlags();
			int[] mxxno = GetMainX(mbb, page);
			if (mxxno == null)
				return;
			double[] disp = new Double[2];
			for (int i = 0;i<mxxno.Length;i++)
			{
				BoundingBox xBB = page.GetObject(mxxno[i]).Rectangle;
				// Flag positions are compared against the centre of each candidate relative to the
				// field's upper left corner.
				disp = mbb.CalcDisplacement(xBB, BoundingBox.DispOrigin.ULToCenter);
				FormFlag.SetFlaggedIfFit(GetMainFlags(), disp);
			}
		}


		/// <summary>Performs analysis of the main info field given by the bounding box <c><paramref name="mbb"/></c> in <c><paramref name="page"/></c>
		/// concerning the <see cref="FormDate"/>. Uses a Date content of <c><paramref name="page"/></c> inside the main info field
		/// to initialize the internal instance of <see name="FormDate"/> and this evokes writing the extracted date into <c>GetFormDate()</c>.</summary>
		/// <param name="mbb">The estimated main info field of the by <c><paramref name="page"/></c> specified <see name="Page"/>.</param>
		/// <param name="page">The specified <see name="Page"/>. The estimated main info field is assumed to be correct.</param>
		protected void ExtractDate(BoundingBox mbb, Page page)
		{
			// Only date contents that also overlap the main info field are candidates.
			int[] ov = page.GetOverlappingObjects(mbb);
			int[] di = page.GetDateObjects();
			int maxi = -1;
			GetFormDate().Reset();
			for (int i=0;i<di.Length;i++)
				for (int j=0;j<ov.Length;j++)
					if (ov[j] == di[i])
					{
						// The first matching date is taken and the inner loop ends; later dates
						// replace it only when lower on the page, so the lowest date inside the
						// field wins.
						if (maxi < 0)
						{
							maxi = di[i];
							break;
						}
						else if (page.GetObject(di[i]).Rectangle.Y1 > page.GetObject(maxi).Rectangle.Y1)
							maxi = di[i];
					}

			if (maxi >= 0)
			{
				String datestr = page.GetObject(maxi).Text;
				// Keeps only the last blank-separated word; the leading blank left by Remove is
				// kept in the string passed on. ix1 is an index into the trimmed text.
				int ix1 = datestr.Trim().LastIndexOf(' ');
				if (ix1 >= 0)
					datestr = datestr.Trim().Trim().Remove(0, ix1);
				GetFormDate().Extract(datestr);
			}
		}


		/// <summary>Checks if a content of <c><paramref name="page"/></c> overlapping the bounding box <c><paramref name="mbb"/></c> <i>fits</i> (heuristics) the 
		/// <see cref="FormPos"/> <c><paramref name="pos"/></c>. If so, the method returns the index of the first <see cref="TextPageContent"/> in <c><paramref name="page"/></c>
		/// that meets this criterion. Returns -1 otherwise.</summary>
		/// <param name="mbb">Main info field of the form page.</param>
		/// <param name="page">The <see name="Page"/> to be checked.</param>
		/// <param name="pos">The form position to be checked for.</param>
		protected int CheckMbbFit(BoundingBox mbb, Page page, FormPos pos)
		{
			// Returns the first overlapping content whose upper left offset fits pos, in the order
			// GetOverlappingObjects yields them.
			int loi = -1;
			int[] ov = page.GetOverlappingObjects(mbb);
			double[] disp = new Double[2];
			for (int i=0;i<ov.Length;i++)
			{
				disp = mbb.CalcDisplacement(page.GetObject(ov[i]).Rectangle, BoundingBox.DispOrigin.ULToUL);
				if (pos.Fits(disp))
				{
					loi = ov[i];
					break;
				}
			}
			return loi;
		}


		/// <summary>Performs analysis of the main info field given by the bounding box <c><paramref name="mbb"/></c> in <c><paramref name="page"/></c>
		/// concerning the <see cref="Patient"/> information positions. Resets the internal instance of <see name="Patient"/> and evokes writing the extracted
		/// information into <see name="GetPatient"/>.</summary>
		/// <param name="mbb">The estimated main info field of the by <c><paramref name="page"/></c> specified <see name="Page"/>.</param>
		/// <param name="page">The specified <see name="Page"/>. The estimated main info field is assumed to be correct.</param>
		protected void ExtractPatient(BoundingBox mbb, Page page)
		{
			// Fields are filled in order and the first missing position stops extraction, leaving
			// all later fields as Reset left them.
			GetPatient().Reset();

			int loi = CheckMbbFit(mbb, page, GetPatient().GetPositions()[0]);
			if (loi < 0)
				return;
			GetPatient().Surname = ExtractPatientSurname(page.GetObject(loi).Text);

			loi = CheckMbbFit(mbb, page, GetPatient().GetPositions()[1]);
			if (loi < 0)
				return;
			GetPatient().Name = ExtractPatientName(page.GetObject(loi).Text);

			loi = CheckMbbFit(mbb, page, GetPatient().GetPositions()[2]);
			if (loi < 0)
				return;
			GetPatient().Street = ExtractPatientStreet(page.GetObject(loi).Text);

			loi = CheckMbbFit(mbb, page, GetPatient().GetPositions()[3]);
			if (loi < 0)
				return;
			GetPatient().Houseno = ExtractPatientHouseNo(page.GetObject(loi).Text);

			loi = CheckMbbFit(mbb, page, GetPatient().GetPositions()[4]);
			if (loi < 0)
				return;
			GetPatient().Postcode = ExtractPatientPostcode(page.GetObject(loi).Text);

			loi = CheckMbbFit(mbb, page, GetPatient().GetPositions()[5]);
			if (loi < 0)
				return;
			GetPatient().City = ExtractPatientCity(page.GetObject(loi).Text);

			loi = CheckMbbFit(mbb, page, GetPatient().GetPositions()[6]);
			if (loi < 0)
				return;
			GetPatient().Birthday = ExtractPatientBirthday(page.GetObject(loi).Text);
		}
		

		/// <summary>Performs analysis of the <c><paramref name="page"/></c>
		/// concerning the <see cref="Patient"/> <see name="Kostentraeger"/> information and evokes writing the extracted
		/// information through <see name="SetKostentraeger"/>.</summary>
		/// <param name="mbb">The estimated main info field of the by <c><paramref name="page"/></c> specified <see name="Page"/>.</param>
		/// <param name="page">The specified <see name="Page"/>. The estimated main info field is assumed to be correct.</param>
		protected void ExtractKostentraeger(BoundingBox mbb, Page page)
		{
			SetKostentraeger(ExK1(page));
		}
		

		/// <summary>Extracts the <see name="Kostentraeger"/> information of <paramref name="page"/> using the
		/// String located in the upper left corner.</summary>
		private Kostentraeger ExK1(Page page)
		{
			int ix = MiForm.GetUpperLeftString(page);
			if (ix < 0)
				return null;
			BoundingBox bb = page.GetObject(ix).Rectangle;
			// The insurer position is the upper left string's corner with a tolerance of 50 in
			// each direction.
			Kostentraeger k = new Kostentraeger( new Double[] {bb.X1, bb.Y1}, new Double[] {50.0, 50.0} );
			k.Extract(page.GetObject(ix).Text);
			return k;
		}


		/// <summary>Extracts the <see name="Kostentraeger"/> information of <paramref name="page"/> using the
		/// contents of the main info field.</summary>
		private Kostentraeger ExK2(BoundingBox mbb, Page page)
		{
			int[] ov = page.GetOverlappingObjects(mbb);
			// Picks the topmost content overlapping the field; fails with an index error when
			// nothing overlaps.
			int miny1 = 0;
			for (int i=0;i<ov.Length;i++)
				if (page.GetObject(ov[i]).Rectangle.Y1 < page.GetObject(ov[miny1]).Rectangle.Y1)
					miny1 = i;
			BoundingBox bb = page.GetObject(ov[miny1]).Rectangle;
			Kostentraeger k = new Kostentraeger( new Double[] {bb.X1, bb.Y1}, new Double[] {50.0, 50.0} );
			k.Extract(page.GetObject(ov[miny1]).Text);
			return k;
		}


		/// <summary>Returns true if the content <c><paramref name="pc"/></c> meets the criterion that defines
		/// 'marker' , i.e. that it can possibly be regarded as a marker in a medical form. Does not indicate anything
		/// about the certain position of such a marker within the whole medical form.<p>
		/// Note: This method is used to find heuristically all markers on a medical form.</p></summary>
		/// <param name="pc">The page content in question to check, consisting of one or more 'X'. Some forms print 'X' markers.</param>
		public static bool IsMarker(TextPageContent pc)
		{
			// A content counts as a marker only if it consists of one or more 'X' characters.
			return Page.EqualsOneOrMore(pc, 'X');
		}


		/// <summary>Returns the index of the most upper left non-marker content in the upper left quarter of
		/// <c><paramref name="thePage"/></c>, or -1 if there is none.</summary>
		public static int GetUpperLeftString(Page thePage)
		{
			if (thePage == null)
				return -1;
			// The quarter is derived from the spread of all top left corners; e.g. X1 from 100 to
			// 900 limits the search to X1 up to 500.
			double minx=Double.MaxValue,maxx=Double.MinValue,miny=Double.MaxValue,maxy=Double.MinValue;
			for (int i = 0;i<thePage.ContentCount;i++)
			{
				if (thePage.GetObject(i).Rectangle.X1 < minx)
					minx = thePage.GetObject(i).Rectangle.X1;
				if (thePage.GetObject(i).Rectangle.X1 > maxx)
					maxx = thePage.GetObject(i).Rectangle.X1;
				if (thePage.GetObject(i).Rectangle.Y1 < miny)
					miny = thePage.GetObject(i).Rectangle.Y1;
				if (thePage.GetObject(i).Rectangle.Y1 > maxy)
					maxy = thePage.GetObject(i).Rectangle.Y1;
			}
			double sx1 = minx;
			double sy1 = miny;
			double sx2 = minx+(maxx-minx)/2.0;
			double sy2 = miny+(maxy-miny)/2.0;

			int lix = -1;
			double lminx = Double.MaxValue, lminy = Double.MaxValue;
			for (int i = 0;i<thePage.ContentCount;i++)
				if ( ! MiForm.IsMarker(thePage.GetObject(i)) && thePage.GetObject(i).Rectangle.X1 < lminx && thePage.GetObject(i).Rectangle.Y1 <= lminy && thePage.GetObject(i).Rectangle.X1 >= sx1 && thePage.GetObject(i).Rectangle.Y1 >= sy1 && thePage.GetObject(i).Rectangle.X1 <= sx2 && thePage.GetObject(i).Rectangle.Y1 <= sy2)
				{
					lix = i;
					lminx = thePage.GetObject(i).Rectangle.X1;
					lminy = thePage.GetObject(i).Rectangle.Y1;
				}
			return lix;
		}


		/// <summary>Returns the index of the most upper right non-marker content in the upper right quarter of
		/// <c><paramref name="thePage"/></c>, or -1 if there is none.</summary>
		public static int GetUpperRightString(Page thePage)
		{
			if (thePage == null)
				return -1;
			double minx=Double.MaxValue,maxx=Double.MinValue,miny=Double.MaxValue,maxy=Double.MinValue;
			for (int i = 0;i<thePage.ContentCount;i++)
			{
				if (thePage.GetObject(i).Rectangle.X1 < minx)
					minx = thePage.GetObject(i).Rectangle.X1;
				if (thePage.GetObject(i).Rectangle.X1 > maxx)
					maxx = thePage.GetObject(i).Rectangle.X1;
				if (thePage.GetObject(i).Rectangle.Y1 < miny)
					miny = thePage.GetObject(i).Rectangle.Y1;
				if (thePage.GetObject(i).Rectangle.Y1 > maxy)
					maxy = thePage.GetObject(i).Rectangle.Y1;
			}
			// The right half starts at the midpoint of the X1 spread and ends at the largest X1.
			double sx1 = minx+(maxx-minx)/2.0;
			double sy1 = miny;
			double sx2 = maxx;
			double sy2 = miny+(maxy-miny)/2.0;

			int lix = -1;
			double lmaxx = Double.MinValue, lminy = Double.MaxValue;
			for (int i = 0;i<thePage.ContentCount;i++)
				if ( ! MiForm.IsMarker(thePage.GetObject(i)) && thePage.GetObject(i).Rectangle.X1 > lmaxx && thePage.GetObject(i).Rectangle.Y1 <= lminy && thePage.GetObject(i).Rectangle.X1 >= sx1 && thePage.GetObject(i).Rectangle.Y1 >= sy1 && thePage.GetObject(i).Rectangle.X1 <= sx2 && thePage.GetObject(i).Rectangle.Y1 <= sy2)
				{
					lix = i;
					lmaxx = thePage.GetObject(i).Rectangle.X1;
					lminy = thePage.GetObject(i).Rectangle.Y1;
				}
			return lix;
		}


		/// <summary>Returns an int[] array that contains all indices to the elements of
		/// <c><paramref name="thePage"/></c> that are regarded as 'marker'. This is heuristically determined by
		/// searching for contents consisting of one or more 'X'.</summary>
		public static int[] GetMarkerObjects(Page thePage)
		{
			return thePage.GetOneOrMoreChar('X');
		}


		#region helperMethods4Inheritance
		/// <summary>This method splits the string at the first occurrence of two or more consecutive whitespace characters.
		/// This determines a behaviour, when two or more words are concatenated with a blank character.
		/// </summary>
		/// <param name="strs">The string, which will be evaluated.</param>
		/// <param name="fFirst">If this parameter is true, the part before the split is returned. Else the part after the split
		/// is returned.</param>
		protected string GetStringPart(string strs, bool fFirst)
		{
			// alws counts consecutive whitespace characters and resets on any other character.
			bool wsc = false;
			int alws = 0;
			string strt = strs.Trim();
			int i;
			for (i = 0;i<strt.Length;i++)
			{
				if ( Char.IsWhiteSpace(strt[i]) )
					wsc = true;
				else
				{
					wsc = false;
					alws = 0;
				}
				if (wsc)
				{
					alws++;
					if (alws > 1)
						break;
				}
			}
			// On a break i points at the second whitespace; the first part ends before the first
			// one and the second starts at i. E.g. "Meier  Hans" gives "Meier" or "Hans".
			if (alws > 1)
			{
				if (fFirst)
					return strt.Remove(i - 1).Trim();
				else
					return strt.Remove(0, i).Trim();
			}
			else
				return strt;
		}
		

		/// <summary>This method extracts the street without the houseno inside the string
		/// <c><paramref name="strs"/></c>.
		/// </summary>
		/// <param name="strs">The string, which will be evaluated.</param>
		protected string ExtractStreetStd(string strs)
		{
			// The last blank separates street and house number, so "Haupt Str 12" gives "Haupt
			// Str"; a string without a blank returns null.
			int hix = strs.Trim().LastIndexOf(' ');
			if (hix < 0)
				return null;
			return strs.Trim().Remove(hix).Trim();
		}
		

		/// <summary>This method evaluates the houseno inside the string
		/// <c><paramref name="strs"/></c>.
		/// </summary>
		/// <param name="strs">The string, which will be evaluated.</param>
		protected string ExtractHouseNoStd(string strs)
		{
			int hix = strs.Trim().LastIndexOf(' ');
			if (hix < 0)
				return null;
			return strs.Trim().Remove(0, hix+1).Trim();
		}


		/// <summary>This method evaluates the postcode inside the string
		/// <c><paramref name="strs"/></c>.
		/// </summary>
		/// <param name="strs">The string, which will be evaluated.</param>
		protected int ExtractPostcodeStd(string strs)
		{
			// The postcode is the text before the first blank; a non-numeric start or a number too
			// large for an int yields 0 instead of an error. Leading blanks are not trimmed here.
			string pc1 = strs.Split(new Char[] {' '}, 2)[0];
			int ret;
			try
			{
				ret = Convert.ToInt32(pc1);
			}
			catch (System.FormatException)
			{
				return 0;
			}
			catch (System.OverflowException)
			{
				return 0;
			}
			return ret;
		}


		/// <summary>This method evaluates the city inside the string
		/// <c><paramref name="strs"/></c>.
		/// </summary>
		/// <param name="strs">The string, which will be evaluated.</param>
		protected string ExtractCityStd(string strs)
		{
			String city;
			try
			{
				// Everything after the first blank is the city; without a blank the index error is
				// caught and null returned.
				city = strs.Trim().Split(new Char[] {' '}, 2)[1].Trim();
			}
			catch (System.IndexOutOfRangeException)
			{
				city = null;
			}
			return city;
		}


		/// <summary>This method evaluates the surname inside the string
		/// <c><paramref name="strs"/></c>.
		/// </summary>
		/// <param name="strs">The string, which will be evaluated.</param>
		protected string ExtractSurnameStd(string strs)
		{
			return strs.Trim();
		}


		/// <summary>This method evaluates the name inside the string
		/// <c><paramref name="strs"/></c>.
		/// </summary>
		/// <param name="strs">The string, which will be evaluated.</param>
		protected string ExtractNameStd(string strs)
		{
			return strs.Trim();
		}


		/// <summary>This method evaluates the birthday inside the string
		/// <c><paramref name="strs"/></c>.
		/// </summary>
		/// <param name="strs">The string, which will be evaluated.</param>
		protected string ExtractBirthdayStd(string strs)
		{
			return strs.Trim();
		}
		#endregion
	}
}
