using System;
using System.Text;

namespace Dorrezo.Evlerio.FormRecognition
{
	/// <summary>The base class for page evaluator objects. Responsibility of subclasses is to determine
	/// which form type the evaluated page represents and to extract certain data from the page according to 
	/// the detected form type.
	/// </summary>
	public abstract class PageEvaluator
	{
		/// <summary>Evaluates a page and extracts data according to the detected form type.</summary>
		public abstract void Evaluate();

		/// <summary>Dumps the evaluated page and all data to the standard output.</summary>
		public abstract void Dump();

		/// <summary>Getter Methode for detected form type.</summary>
		public abstract FormType GetFormType();

		/// <summary>Getter Method for the detected and from the evaluated page extracted data.</summary>
		public abstract object GetData();

		/// <summary>The default constructor.</summary>
		protected PageEvaluator() {}
	}


	/// <summary>An implementation of the <see cref="PageEvaluator"/> object that is used to evaluate
	/// pages containing the "Kassenrezept", "Rezept bei Privatbehandlung", "AU-Bescheinigung", 
	/// "Überweisung" or "Einweisung" form.
	/// <p>Currently the following data will be extracted from the evaluated pages according to the 
	/// detected form type:
	/// <list type="bullet">
	/// <item><term>all</term> <description>form type</description></item>
	/// <item><term>all</term> <description>date</description></item>
	/// <item><term>all</term> <description>patient surname, name, street, houseno, postcode, city and birthday</description></item>
	/// <item><term>Kassenrezept</term> <description>Kassentraeger Name and Kostenträgerkennung</description></item>
	/// <item><term>Rezept bei Privatbehandlung</term> <description>Kassentraeger Name and Kostenträgerkennung</description></item>
	/// <item><term>Einweisung</term> <description>Kassentraeger Name and Kostenträgerkennung</description></item>
	/// </list>
	/// </p>
	/// </summary>
	public abstract class MiFormPageEvaluator : PageEvaluator
	{
		/// <summary>Possible relative positions of the markers.</summary>
		private enum RelPosition {nd, left, below, right};
		/// <summary>The <see cref="Page"/> that will be evaluated.</summary>
		private Page _thePage;
		/// <summary>The form type that is detected for the evaluated page.</summary>
		private FormType _type;
		/// <summary>The extracted form data from the evaluated page.</summary>
		private object _data;

		/// <summary>An abstract method that must be implemented to extract data form pages with the specific form type. 
		/// It will be called by <see cref="MiFormPageEvaluator.Evaluate"/> method after the form type has been detected.</summary>
		protected abstract void ExtractData();

		/// <summary>Gets or sets the Page to evaluate.</summary>
		protected Page Page {get{return _thePage;} set{_thePage = value;}}
		/// <summary>Gets or sets the detected form type of the evaluated page.</summary>
		protected FormType Type {get{return _type;} set{_type = value;}}
		/// <summary>Gets or sets the extraceted data of a page.</summary>
		protected object Data {get{return _data;} set{_data = value;}}

		/// <summary>Dumps the evaluated page and all data to the standard output.</summary>
		public override void Dump()
		{
			Console.WriteLine();
			Console.WriteLine("===== Evaluator Dump =======");

			BoundingBox mbb = EstimateMainInfoField(Page);
			if (mbb != null)
			{
				Console.WriteLine();
				Console.WriteLine("Page content with relativ coordinates:");
				Console.WriteLine();
				for (int i = 0;i<Page.ContentCount;i++)
				{
					TextPageContent to = Page.GetObject(i);
					double[] disp;
					if (MiForm.IsMarker(to))
					{
						disp = mbb.CalcDisplacement(to.Rectangle, BoundingBox.DispOrigin.ULToCenter);
						Console.WriteLine(disp[0]+"/"+disp[1]+": "+to.Text);
					}
					else
					{
						disp = mbb.CalcDisplacement(to.Rectangle, BoundingBox.DispOrigin.ULToUL);
						Console.WriteLine(disp[0]+"/"+disp[1]+"; "+(disp[0]+(to.Rectangle.X2-to.Rectangle.X1))+"/"+(disp[1]+(to.Rectangle.Y2-to.Rectangle.Y1))+": "+to.Text);
					}
				}

				Console.WriteLine();
				Console.WriteLine("Main Info Field BB:");
				mbb.Dump();
			}

			if (MiForm.GetMarkerObjects(Page) != null)
			{
				Console.WriteLine();
				Console.WriteLine("Marker at:");
				DumpMarkerPositions();
				Console.WriteLine();
				Console.WriteLine("BB of all marker:");
				MarkerBB.Dump();
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine("NO MARKER DETECTED");
			}

			switch (Type)
			{
				case FormType.GkvRezept:
					Console.WriteLine();
					Console.WriteLine("Dumping GkvRezept Infos:");
					((GkvRezept)Data).Dump();
					break;
				case FormType.PrivatRezept:
					Console.WriteLine();
					Console.WriteLine("Dumping PrivatRezept Infos:");
					((Privatrezept)Data).Dump();
					break;
				case FormType.AU:
					Console.WriteLine();
					Console.WriteLine("Dumping AU Infos:");
					((AU)Data).Dump();
					break;
				case FormType.Ueberweisung:
					Console.WriteLine();
					Console.WriteLine("Dumping Ueberweisung Infos:");
					((Ueberweisung)Data).Dump();
					break;
				case FormType.Krankenhauseinweisung:
					Console.WriteLine();
					Console.WriteLine("Dumping Krankenhauseinweisung Infos:");
					((KrankenhausEinweisung)Data).Dump();
					break;
				case FormType.Unknown:
					Console.WriteLine();
					Console.WriteLine("FormType == Unknown");
					break;
				case FormType.None:
					Console.WriteLine();
					Console.WriteLine("FormType == None");
					break;
			}
			Console.WriteLine("==================");
		}
		
		/// <summary>Evaluates a page and extracts data according to the detected form type.</summary>
		public override void Evaluate()
		{
			DetermineType();
			ExtractData();
		}


		/// <summary>Checks whether the typical marker positions for the "Kassenrezept" form are true 
		/// with respect to the through <paramref name="mainInfoBB"/> specified main info bounding box.</summary>
		/// <param name="mainInfoBB">The estimated main info bounding box.</param>
		/// <returns>True, if the evaluated page has typical "Kassenrezept"-like marker positions.</returns>
		private bool RezeptMatch(BoundingBox mainInfoBB)
		{
			// Markers left of the main info field mark a prescription, and a left layout that also
			// passes the private check is left to PrivatRezeptMatch, so the two never both match.
			RelPosition relpos = EvaluateMarkerPos(mainInfoBB, Page);
			if (relpos != RelPosition.left)
				return false;
			if (IsPrivatrezept())
				return false;
			return true;
		}


		/// <summary>Checks whether the typical marker positions for the "Privatrezept" form are true 
		/// with respect to the through <paramref name="mainInfoBB"/> specified main info bounding box.</summary>
		/// <param name="mainInfoBB">The estimated main info bounding box.</param>
		/// <returns>True, if the evaluated page has typical "Privatrezept"-like marker positions.</returns>
		private bool PrivatRezeptMatch(BoundingBox mainInfoBB)
		{
			// A page without any marker may still be a private prescription, so the decision then
			// rests on IsPrivatrezept alone.
			BoundingBox mbb = MarkerBB;
			if (mbb == null)
				return IsPrivatrezept();
			RelPosition relpos = EvaluateMarkerPos(mainInfoBB, Page);
			if (relpos != RelPosition.left)
				return false;
			if (IsPrivatrezept())
				return true;
			return false;
		}


		/// <summary>
		/// True if the upper left string contains "PRIVAT" in any case, or if exactly four
		/// non-blank contents share its left edge between its top and the bottom of the main info
		/// field.
		/// </summary>
		private bool IsPrivatrezept()
		{
			int i = MiForm.GetUpperLeftString(Page);
			if (i<0)
				return false;
			if (Page.GetObject(i).Text.ToUpper().Contains("PRIVAT"))
				return true;
			// Element [1] is the Y2 of the date object chosen for the lower right corner and
			// bounds the column search from below.
			double[] llp = DetectMifLowerRight(Page);
			if (llp == null)
				return false;
			int[] ri = Page.GetObjectsWithX(Page.GetObject(i).Rectangle.X1, Page.GetObject(i).Rectangle.Y1, llp[1]);
			int cntri = ri.Length;
			for (int j = 0;j<ri.Length;j++)
				if ( Page.GetObject(ri[j]).Text.Equals("") || Char.IsWhiteSpace(Page.GetObject(ri[j]).Text[0]) )
				{
					ri[j] = -1;
					cntri--;
				}
			if (cntri == 4)
				return true;
			return false;
		}


		/// <summary>Checks whether the typical marker positions for the "AU-Bescheinigung" form are true 
		/// with respect to the through <paramref name="mainInfoBB"/> specified main info bounding box.</summary>
		/// <param name="mainInfoBB">The estimated main info bounding box.</param>
		/// <returns>True, if the evaluated page has typical "AU"-like marker positions.</returns>
		private bool AUMatch(BoundingBox mainInfoBB)
		{
			RelPosition relpos = EvaluateMarkerPos(mainInfoBB, Page);
			// Only a marker box below the main info field counts as an AU; left and right are
			// judged by other matchers.
			if (relpos != RelPosition.below)
				return false;
			return true;
		}


		/// <summary>Checks whether the typical marker positions for the "Überweisung" and Krankenhauseinweisung form are true 
		/// with respect to the through <paramref name="mainInfoBB"/> specified main info bounding box.</summary>
		/// <param name="mainInfoBB">The estimated main info bounding box.</param>
		/// <returns>True, if the evaluated page has typical "Überweisung"-like marker positions.</returns>
		private bool UeberweisungMatch(BoundingBox mainInfoBB)
		{
			RelPosition relpos = EvaluateMarkerPos(mainInfoBB, Page);
			if (relpos != RelPosition.right)
				return false;
			// A right-hand marker layout is shared with the hospital admission form, and only a
			// valid quarter and page number in the upper right string tells a referral apart.
			if (CheckUpperRightValidQuarter(Page))
				return true;
			return false;
		}


		/// <summary>Checks whether the upper right string is of the form "I 0 1 Seite 1 von 2" where the first
		/// "I" stands for "I", "II", "III" or "IV" and the string "01" stands for the page number by whatever
		/// means that might be "00" or " 1" or "1" and finally there is the page number counter "1 von 2"</summary>
		private bool CheckUpperRightValidQuarter(Page thePage)
		{
			int ur = MiForm.GetUpperRightString(thePage);
			if (ur <0)
				return false;

			// The last blank-separated token of the upper right string must be an integer from 0
			// to 99, e.g. "1 von 2" gives "2".
			String lastNo = thePage.GetObject(ur).Text.Trim();
			int lhi = lastNo.LastIndexOf(' ');
			if (lhi >= 0)
				lastNo = lastNo.Remove(0, lhi+1);
			int lNo;
			try
			{
				lNo = Convert.ToInt32(lastNo);
			}
			catch (FormatException)
			{
				return false;
			}
			catch (OverflowException)
			{
				return false;
			}
			if (lNo <0 || lNo >= 100)
				return false;

			// Joins the whole line at the height of the upper right string, from the left page
			// edge up to its right end, so the digits before it are included.
			String wholeS = thePage.GetHorizontalString(thePage.GetObject(ur).Rectangle.Y1, 0.0, thePage.GetObject(ur).Rectangle.X1 + thePage.GetObject(ur).Rectangle.Width - 1);
			if (wholeS == null)
				return false;
			// After removing blanks the last two characters are read as page number and the one
			// before as quarter; e.g. "I01Seite1von2" ends in "n2", so the parse fails, while a
			// line ending "201" gives quarter 2 and page 01.
			wholeS = RemoveBlanks(wholeS);
			if (wholeS.Length < 3)
				return false;
			int pNo;
			try
			{
				pNo = Convert.ToInt32(wholeS.Substring(wholeS.Length -2));
			}
			catch (FormatException)
			{
				return false;
			}
			if (pNo < 0 || pNo > 99)
				return false;
			int quNo;
			try
			{
				quNo = Convert.ToInt32(wholeS.Substring(wholeS.Length - 3, 1));
			}
			catch (FormatException)
			{
				return false;
			}
			// Quarter digits outside 1 to 4 reject the line.
			if (quNo < 1 || quNo > 4)
				return false;

			return true;
		}


		/// <summary>Removes all blanks from the string <paramref name="str"/> and returns the processed string.</summary>
		private String RemoveBlanks(String str)
		{
			StringBuilder sb = new StringBuilder();
			String strt = str.Trim();
			for (int i = 0; i < strt.Length;i++)
				if (! Char.IsWhiteSpace(strt[i]) )
					sb.Append(strt[i]);
			return sb.ToString();
		}


		/// <summary>Checks whether the typical marker positions for the "Einweisung" and Krankenhauseinweisung form are true 
		/// with respect to the through <paramref name="mainInfoBB"/> specified main info bounding box.</summary>
		/// <param name="mainInfoBB">The estimated main info bounding box.</param>
		/// <returns>True, if the evaluated page has typical "KEinweisung"-like marker positions.</returns>
		private bool KEinweisungMatch(BoundingBox mainInfoBB)
		{
			// With no markers at all the page is taken as a hospital admission unless it looks
			// like a private prescription; PrivatRezeptMatch runs earlier and has already caught
			// that case.
			if (MarkerBB == null)
			{
				if (IsPrivatrezept())
					return false;
				return true;
			}
			RelPosition relpos = EvaluateMarkerPos(mainInfoBB, Page);
			if (relpos != RelPosition.right)
				return false;
			// The opposite test to UeberweisungMatch: a right-hand layout without a valid quarter
			// line is an admission.
			if (CheckUpperRightValidQuarter(Page))
				return false;
			return true;
		}
		#region infoBBMethods
		/// <summary>Estimates the main info bounding box of the by <paramref name="thePage"/> specified page.</summary>
		protected BoundingBox EstimateMainInfoField(Page thePage)
		{
			// Both corners must be found, or no box is built and the caller treats the page as
			// Unknown.
			double[] ul_p = DetectMifUpperLeft(thePage);
			if (ul_p == null)
			{
				Console.WriteLine("EstimateMainInfoField: ERROR detecting upper left");
				return null;
			}
			double[] lr_p = DetectMifLowerRight(thePage);
			if (lr_p == null)
			{
				Console.WriteLine("EstimateMainInfoField: ERROR detecting lower right");
				return null;
			}
			// The box spans from the top left of the upper left string to the bottom right of the
			// chosen date object.
			return new BoundingBox(ul_p[0], ul_p[1], lr_p[0], lr_p[1]);
		}


		/// <summary>Detects the upper left point of the main info bounding box by using the most upper left
		/// string in the page. This heuristics seems to be correct for all forms.</summary>
		/// <param name="thePage">The Page in which to detect <see cref="EstimateMainInfoField"/>.</param>
		/// <returns>The upper left point of the main info bounding box.</returns>
		private double[] DetectMifUpperLeft(Page thePage)
		{
			int ul = MiForm.GetUpperLeftString(thePage);
			if (ul < 0)
				return null;
			double[] ul_p = new Double[2];
			ul_p[0] = thePage.GetObject(ul).Rectangle.X1;
			ul_p[1] = thePage.GetObject(ul).Rectangle.Y1;
			return ul_p;
		}

		
		/// <summary>Detects the lower right point of the main info bounding box by using the date string. Very unspecific!</summary>
		/// <param name="thePage">The Page in which to detect <see cref="EstimateMainInfoField"/>.</param>
		/// <returns>The lower right point of the main info bounding box.</returns>
		private double[] DetectMifLowerRight(Page thePage)
		{
			int llind = GetMainInfoBBDate(thePage.GetDateObjects());
			if (llind<0)
				return null;
			double[] ll_p = new Double[2];
			// X2/Y2 of the date content become the lower right corner, so the date lies inside the
			// main info field.
			ll_p[0] = thePage.GetObject(llind).Rectangle.X2;
			ll_p[1] = thePage.GetObject(llind).Rectangle.Y2;
			return ll_p;
		}

		/// <summary>Sorts the date objects in <paramref name="di"/> by their absolute distance to the origin and
		/// returns the most suitable one of them for the lower right corner of the main info field.</summary>
		/// <param name="di">The array with indices to <see name="Page"/>content objects, that are assumed to be
		/// date objects. They form the candidates for being the most suitable object to correspond to the
		/// whole form. </param>
		/// <returns>The index <b>to</b> <see name="Page"/> to <b>the</b> most suitable candidate. This index
		/// is to be used to integrate into the calculation of the estimated main info field. Returns -1 if <paramref name="di"/> is null or
		/// only one element long.</returns>
		private int GetMainInfoBBDate(int[] di)
		{
			// At least two date contents are required; a page with a single date yields no main
			// info field.
			if (di == null || di.Length < 2)
				return -1;
			// Sorts di in place by distance of each top left corner to the origin, nearest first.
			Array.Sort(di, new Comparison<int>(CompareTextObjectBy2DDist));
			double maxy1 = 0.0;
			int maxi = -1;
			int count = 0;
			// Walks nearest first and keeps a date only if it lies lower than the last kept one;
			// after the second kept date the loop stops, so at most the second step down is
			// returned. E.g. Y1 values 120, 80, 300 in sorted order keep 120 and then 300.
			for (int i=0;i<di.Length;i++)
				if (Page.GetObject(di[i]).Rectangle.Y1 > maxy1)
				{
					maxy1 = Page.GetObject(di[i]).Rectangle.Y1;
					maxi = di[i];
					count++;
					if (count == 2)
						break;
				}
			return maxi;
		}


		private int CompareTextObjectBy2DDist(int to1, int to2)
		{
			double[] p1 = new double[2];
			p1[0] = Page.GetObject(to1).Rectangle.X1;
			p1[1] = Page.GetObject(to1).Rectangle.Y1;
			double[] p2 = new double[2];
			p2[0] = Page.GetObject(to2).Rectangle.X1;
			p2[1] = Page.GetObject(to2).Rectangle.Y1;
			double dist1 = FormPos.GetDvAbsDir(p1)[0];
			double dist2 = FormPos.GetDvAbsDir(p2)[0];
			// Compares the boxed doubles by value; an equal distance yields 0 and leaves order
			// undefined between the two.
			if (Object.Equals(dist1, dist2))
				return 0;
			if (dist1 > dist2)
				return 1;
			return -1;
		}
		#endregion


		#region MarkerPositionMethods
		/// <summary>Evaluates the marker positions of the <see name="Page"/> <paramref name="thePage"/> in relation
		/// to the estimated main info field <paramref name="mifBB"/>. This needs some heuristics to get rid of
		/// additional form lines and boxes below and to the right of the main info bounding box.</summary>
		/// <param name="mifBB">The estimated main info bounding box.</param>
		/// <returns>The <see name="RelPosition"/> of the markers, which´s corresponding constant value gives
		/// a hint on the form, <see name="Page"/> <paramref name="Page"/> instance belongs to.</returns>
		private RelPosition EvaluateMarkerPos(BoundingBox mifBB, Page thePage)
		{
			// Without markers the position is nd, which no matcher accepts except where MarkerBB
			// is checked for null first.
			int[] xno = MiForm.GetMarkerObjects(thePage);
			if (xno == null)
				return RelPosition.nd;
			BoundingBox ixBB = MarkerBB;
			// Markers that already lie fully outside the main info field are judged as a whole;
			// only if they overlap are outliers removed step by step.
			if ( ! mifBB.Overlap(ixBB ) )
				return GetRelBBPos(mifBB, ixBB);
			// Markers above the field are dropped first, then those to its right, rechecking
			// overlap after each step.
			xno = GetMarkerWithoutUpperOutlier(mifBB, xno);

			ixBB = Page.GetObjectBB(xno);
			if ( ! mifBB.Overlap(ixBB ) )
				return GetRelBBPos(mifBB, ixBB);
			xno = GetMarkerWithoutUpperRightOutlier(mifBB, xno);

			ixBB = Page.GetObjectBB(xno);
			if ( ! mifBB.Overlap(ixBB ) )
				return GetRelBBPos(mifBB, ixBB);

			// Still overlapping after both filters means no clear side, so nd.
			return RelPosition.nd;
		}


		/// <summary>Throws out all marker positions that are completed included in the main info field's width,
		/// but which are above the main info field completely.</summary>
		/// <param name="mifBB">The estimated main info field.</param>
		/// <param name="xno">The array of candidates of <see cref="Page"/> object indices.</param>
		/// <returns>An array that contains all elements of <paramref name="xno"/>
		/// with exception of all outliers.</returns>
		private int[] GetMarkerWithoutUpperOutlier(BoundingBox mifBB, int[] xno)
		{
			if (xno == null)
				return null;
			int outc = 0;
			int i;
			for (i=0;i<xno.Length;i++)
				if (Page.GetObject(xno[i]).Rectangle.Y2 < mifBB.Y1 && Page.GetObject(xno[i]).Rectangle.X1 >= mifBB.X1 && Page.GetObject(xno[i]).Rectangle.X2 <= mifBB.X2)
				{
					// -1 flags a removed entry; the input array is modified as well as used to
					// build the result.
					xno[i] = -1;
					outc++;
				}
			if (outc == 0)
				return xno;
			int[] b = new int[xno.Length - outc];
			int j = 0;
			for (int k=0;k<xno.Length;k++)
				if (xno[k] != -1)
				{
					b[j] = xno[k];
					j++;
				}
			return b;
		}


		/// <summary>Throws out all marker positions that are completed included in the main info field's height on the right
		/// side of the main info field, which is where there might be an additional box or form lines printed.</summary>
		/// <param name="mifBB">The estimated main info bounding box.</param>
		/// <param name="xno">The array of candidates of <see cref="Page"/> object indices.</param>
		/// <returns>An array that contains all elements of <paramref name="xno"/>
		/// with exception of all outliers.</returns>
		private int[] GetMarkerWithoutUpperRightOutlier(BoundingBox mifBB, int[] xno)
		{
			if (xno == null)
				return null;
			int outc = 0;
			int i;
			for (i=0;i<xno.Length;i++)
				if (Page.GetObject(xno[i]).Rectangle.X1 > mifBB.X2 && Page.GetObject(xno[i]).Rectangle.Y1 >= mifBB.Y1 && Page.GetObject(xno[i]).Rectangle.Y2 <= mifBB.Y2)
				{
					xno[i] = -1;
					outc++;
				}
			if (outc == 0)
				return xno;
			int[] b = new int[xno.Length - outc];
			int j = 0;
			for (int k=0;k<xno.Length;k++)
				if (xno[k] != -1)
				{
					b[j] = xno[k];
					j++;
				}
			return b;
		}
		#endregion


		/// <summary>Returns the bounding box of all markers of the page, or null if the page has no markers.</summary>
		private BoundingBox MarkerBB
		{
			get
			{
				// Recomputed on every access from all markers of the page, so it never reflects
				// the filtered sets used in EvaluateMarkerPos.
				int[] mk = MiForm.GetMarkerObjects(Page);
				if ( mk == null)
					return null;
				return Page.GetObjectBB(mk);
			}
		}


		#region CommonForm
		/// <summary>Returns the <see name="RelPosition"/> of the bounding box <paramref name="ixBB"/> in relation
		/// to the bounding box <paramref name="mifBB"/>. The result is either left, below, right, or nd which stands for
		/// not defined.
		/// <p>Note: This might be not exact enough, since the marker bounding box might be 'below' and 'right'.
		/// Then the result is right with this method, which is not intended. We need bigmarker and smallmarker concepts
		/// additionally to the bounding box concept to separate the relative marker position.
		/// </p></summary>
		private RelPosition GetRelBBPos(BoundingBox mifBB, BoundingBox ixBB)
		{
			double[] disp = mifBB.CalcDisplacement(ixBB, BoundingBox.DispOrigin.ULToUL);
			// Element [1] is taken as a direction in degrees; 0 to 85 is left, above 85 to 140
			// below, above 140 to 180 right, anything else nd.
			double dt = FormPos.GetDvAbsDir(disp)[1];
			if (dt >= 0.0 && dt <= 85.0)
				return RelPosition.left;
			if (dt >  85.0 && dt <= 140.0)
				return RelPosition.below;
			if (dt > 140.0 && dt <= 180.0)
				return RelPosition.right;
			return RelPosition.nd;
		}


		/// <summary>Dumps to the standard output all positions of all <see name="Page"/> objects
		/// that match <see cref="MiForm.IsMarker"/> together with their text.</summary>
		public void DumpMarkerPositions()
		{
			int[] ixxno = MiForm.GetMarkerObjects(Page);
			if (ixxno == null)
			{
				Console.WriteLine("(null)");
				return;
			}
			for (int i = 0;i<ixxno.Length;i++)
			{
				BoundingBox ixxBB = Page.GetObject(ixxno[i]).Rectangle;
				Console.Write("'"+Page.GetObject(ixxno[i]).Text.Trim()+"'"+"  ");
				ixxBB.Dump();
			}
		}
		#endregion


		/// <summary>Calls the match methods of all known form types on an estimated main info field (if any)
		/// and sets the detected form type accordingly.</summary>
		private void DetermineType()
		{
			// The match order matters: each matcher assumes earlier ones have failed, and the
			// first hit wins.
			BoundingBox mifBB = EstimateMainInfoField(Page);
			if (mifBB == null)
			{
				Type = FormType.Unknown;
				return;
			}
			if (RezeptMatch(mifBB))
			{
				Type = FormType.GkvRezept;
				return;
			}
			if (PrivatRezeptMatch(mifBB))
			{
				Type = FormType.PrivatRezept;
				return;
			}
			if (AUMatch(mifBB))
			{
				Type = FormType.AU;
				return;
			}
			if (UeberweisungMatch(mifBB))
			{
				Type = FormType.Ueberweisung;
				return;
			}
			if (KEinweisungMatch(mifBB))
			{
				Type = FormType.Krankenhauseinweisung;
				return;
			}
			Type = FormType.Unknown;
		}


		/// <summary>Returns the detected form type of this <see cref="PageEvaluator"/>.</summary>
		public override FormType GetFormType()
		{
			return Type;
		}


		/// <summary>Returns the form data extracted for the detected form type.</summary>
		public override object GetData()
		{
			return Data;
		}
	}
}
