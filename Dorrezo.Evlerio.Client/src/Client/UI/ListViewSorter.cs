namespace Dorrezo.Evlerio.Client.UI {
    using Dorrezo;
    using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;	
	using System.Security.Permissions;

    /// <summary>
    /// Implements sorting for a listview. Create a listview. Create an instance of this class. Call
    /// the InitColumns method to specify the types of the columns for comparison.
    /// </summary>
    public sealed class ListViewSorter: IComparer, IDisposable  {
		/// <summary>
		/// Holds information about each column to sort
		/// </summary>
		private class SortColumnInfo {
			/// <summary>
			/// Sentinel sort index meaning "not part of the sort"; any real index must stay below
			/// it or the column is treated as unsorted.
			/// </summary>
			public const int _MaxSortIndex = 9999;
			public int _Column;
			public ListViewCompareType _Type;
			/// <summary>
			/// Starts unsorted, so the first click on a column always sorts ascending.
			/// </summary>
			public int _SortIndex = _MaxSortIndex;
			public bool _Ascending = true;

			public SortColumnInfo (int column, ListViewCompareType type) {
				_Column = column;
				_Type = type;
			}
		}

		private System.Globalization.CultureInfo _CompareCulture;
		private bool _SkipSorting;
		private SortedListView _ListView;
		private SortColumnInfo[] _Columns = null;
		private System.Collections.SortedList _SortedColumns = null;
		private System.Drawing.Bitmap _MoveUpBM = null;
		private System.Drawing.Bitmap _MoveDownBM = null;
		private IntPtr _MoveUpHbm = IntPtr.Zero;
		private IntPtr _MoveDownHbm = IntPtr.Zero;

		[System.Runtime.InteropServices.DllImport ("gdi32.dll")]
		private static extern bool DeleteObject (IntPtr hObject);
        private bool _Disposed = false;

        /// <summary>
        /// Initializes a new instance of the ListViewSorter class.
        /// </summary>
        /// <param name="listView"></param>
        internal ListViewSorter(SortedListView listView) {
            if (listView == null) {
                throw new ArgumentNullException("listView");
            }

            _ListView = listView;
        }

		/// <summary>
		/// Specifies a culture to use when performing the comparisons during sort. This may, for example,
		/// changed ignore case from true to false.
		/// </summary>
		public System.Globalization.CultureInfo CompareCulture {
			get {
				if(_CompareCulture != null)
					return _CompareCulture;

				// Default to the current thread UI culture. Ideally, we should use the thread UI culture
				// for the underlying list view, but I'm not sure how to get at that from here.
				return System.Threading.Thread.CurrentThread.CurrentUICulture;
			}
			set { _CompareCulture = value; }
		}

		/// <summary>
		/// Initializes the column information used for comparison. Call this after the listview has
		/// been populated. The array of comparison types must match the number of columns.
		/// </summary>
		/// <param name="compareTypes"></param>
		public void InitColumns (ListViewCompareType[] compareTypes) {
			_SortedColumns = null;
			// One entry per element of compareTypes; later code indexes _Columns by listview
			// column, so a shorter array throws on the higher columns.
			_Columns = new SortColumnInfo[compareTypes.Length];
			for (int i = 0; i < compareTypes.Length; ++i) {
				_Columns[i] = new SortColumnInfo (i, compareTypes[i]);
			}
		}

        /// <summary>
		/// Sorts a listview column
		/// </summary>
		/// <param name="listView">ListView in which to sort a column</param>
		/// <param name="column">Column to sort</param>
		public void SortColumn (ListView listView, int column) {
			SortColumn (listView, column, false);
		}

		/// <summary>
		/// Sorts two listview columns
		/// </summary>
		/// <param name="column1">Column to sort</param>
		/// <param name="column2">Column to sort</param>
		/// <param name="ascending">True for ascending, false for descending</param>
		public void SortColumns (ListView listView, int column1, int column2, bool ascending) {
			if (_Columns != null) {
				// Direction is set before sorting and passed explicitly, since SortColumn without an
				// explicit direction toggles it when the column is already sorted.
				_Columns[column1]._Ascending = ascending;
				_Columns[column2]._Ascending = ascending;
			}
			SortColumn (listView, column1, ascending, false, true);
			// Added as a secondary key; ties on column1 are broken by column2.
			SortColumn (listView, column2, ascending, true, true);
		}

		/// <summary>
		/// Sorts three listview columns
		/// </summary>
		/// <param name="listView">ListView in which to sort a column</param>
		/// <param name="column1">Column to sort</param>
		/// <param name="column2">Column to sort</param>
		/// <param name="column3">Column to sort</param>
		public void SortColumns (ListView listView, int column1, int column2, int column3) {
			if (_Columns != null) {
				// Fixed directions: column1 ascending, column2 descending, column3 ascending,
				// applied in that priority order.
				_Columns[column1]._Ascending = true;
				_Columns[column2]._Ascending = false;
				_Columns[column3]._Ascending = true;
			}
			SortColumn (listView, column1, true, false, true);
			SortColumn (listView, column2, false, true, true);
			SortColumn (listView, column3, true, true, true);
		}

        /// <summary>
		/// Sorts a listview column
		/// </summary>
		/// <param name="listView">ListView in which to sort a column</param>
		/// <param name="column">Column to sort</param>
		/// <param name="addColumn">True to add to previously sorted columns</param>
		public void SortColumn (ListView listView, int column, bool addColumn) {
			SortColumnInternal (listView, column, addColumn, true);
		}

		/// <summary>
		/// Sorts a listview column
		/// </summary>
		/// <param name="listView">ListView in which to sort a column</param>
        /// <param name="column">Column to sort</param>
        /// <param name="addColumn">True to add to previously sorted columns</param>
        /// <param name="sortDirectly"></param>
        /// <param name="ascending">Specifies the sort direction to be used</param>
		public void SortColumn (ListView listView, int column, bool ascending, bool addColumn, bool sortDirectly) {
			SortColumnInternal (listView, column, addColumn, sortDirectly, ascending);
		}

		/// <summary>
		/// Sorts a listview column
		/// </summary>
		/// <param name="listView">ListView in which to sort a column</param>
		/// <param name="column">Column to sort</param>
		/// <param name="addColumn">True to add to previously sorted columns</param>
		/// <param name="sortDirectly">True to sort the list (time consuming) - false if OnColumnClick will do the sort</param>
        /// <param name="ascending">Specifies the sort direction to be used</param>
		internal void SortColumnInternal (ListView listView, int column, bool addColumn, bool sortDirectly, bool? ascending = null) {
			if (listView == null) {
				throw new ArgumentNullException("listView");
			}
			// Out-of-range columns are ignored silently rather than throwing.
			if (column < 0 || column >= listView.Columns.Count) {
				return;
			}
			// Lazily built with one string column per header, so a sort before InitColumns still
			// works.
			if (_Columns == null) {
				// No type information was supplied for the columns - default all columns to 
				// comparion by string
				_Columns = new SortColumnInfo[listView.Columns.Count];
				for (int i = 0; i < listView.Columns.Count; ++i) {
					_Columns[i] = new SortColumnInfo (i, ListViewCompareType.String);
				}
			}
			// Columns typed None are never added to the sort and do not change the current sort
			// order.
			if (_Columns[column]._Type == ListViewCompareType.None) {
				// This column is not sortable - ignore it
				return;
			}

			int maxSortIndex = 0;
			for (int i = 0; i < _Columns.Length; ++i) {

				if (addColumn == false) {
					if (i != column) {
						// Without addColumn every other column is dropped, leaving this one as the
						// only key.
						_Columns[i]._SortIndex = SortColumnInfo._MaxSortIndex; // Not a sorted column
					} else {
						if (ascending.HasValue) {
							_Columns[i]._Ascending = ascending.Value;
						} else {
							// A column not yet sorted starts ascending; clicking an already sorted
							// column flips its direction. Example: ascending sort on column 2,
							// click it again, it becomes descending.
							_Columns[i]._Ascending = _Columns[i]._SortIndex == SortColumnInfo._MaxSortIndex
								? true : !_Columns[i]._Ascending;
						}
						// Index 1 makes this the primary key; Compare walks _SortedColumns in
						// ascending index order.
						_Columns[i]._SortIndex = 1; // The primary sort column
					}
				} else {
					if (i == column) {
						if (ascending.HasValue) {
							_Columns[i]._Ascending = ascending.Value;
						} else {
							_Columns[i]._Ascending = _Columns[i]._SortIndex == SortColumnInfo._MaxSortIndex
								? true : !_Columns[i]._Ascending;
						}
					}
					// Collects the highest index in use so a newly added column goes to the end of
					// the priority chain. Example: indexes 1 and 2 in use, the new column gets 3.
					if (_Columns[i]._SortIndex != SortColumnInfo._MaxSortIndex) {
						if (maxSortIndex < _Columns[i]._SortIndex) {
							maxSortIndex = _Columns[i]._SortIndex;
						}
					}
				}
			}

			// A column already in the sort keeps its position; only its direction changes.
			if (_Columns[column]._SortIndex == SortColumnInfo._MaxSortIndex) {
				// This was not a previously sorted column
				_Columns[column]._SortIndex = maxSortIndex + 1;
			}

			// Rebuilt on every call from the current indexes; Compare reads its Values in key
			// order, and index uniqueness per column keeps Add from meeting a duplicate key.
			_SortedColumns = new SortedList ();
			foreach (SortColumnInfo info in _Columns) {
				if (info._SortIndex != SortColumnInfo._MaxSortIndex) {
					_SortedColumns.Add (info._SortIndex, info);
				}
			}

			// Assigning ListViewItemSorter makes the listview sort at once; _SkipSorting makes
			// Compare return 0 during that assignment so the real sort happens only through Sort()
			// or the column-click path.
			if (listView.ListViewItemSorter != this) {
				_SkipSorting = true;
				try {
					// Specifying `this' here actually causes Compare to be called for the items
					// in the listview. That's why I added the check for _SkipSorting above
					listView.ListViewItemSorter = this;
				} finally {
					// Reset in finally so a failing assignment cannot leave every later comparison
					// returning 0.
					_SkipSorting = false;
				}
			}
			if (sortDirectly) {
				listView.Sort ();
				// Header arrows are refreshed only when this call did the sort, so headers match
				// the sorted order.
				this.SetIcons (listView);
			}
		}

		/// <summary>
		/// Called when a column in the list view is clicked - sort the items by the selected
		/// column
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnListViewColumnClick (object sender, ColumnClickEventArgs e) {
			if (e == null) {
				throw new ArgumentNullException ("e");
			}
			// Holding Ctrl while clicking adds the column as another sort key instead of replacing
			// the sort.
			bool addColumn = ((Control.ModifierKeys & Keys.Control) == Keys.Control);
			this.SortColumn ((ListView)sender, e.Column, addColumn);
		}

		/// <summary>
		/// Creates a bitmap to be displayed in a listview column header
		/// </summary>
		/// <param name="Ascending">True for an up arrow</param>
		/// <returns></returns>
		private static Bitmap GetBitmap (bool Ascending) {
			Bitmap bm = new Bitmap (8, 8);
			
			// Create a graphics object to draw with
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bm))	
			{
				Pen penLight = SystemPens.ControlLightLight;
				Pen penDark =  SystemPens.ControlDark;

				// fill background of bitmap
				g.FillRectangle(SystemBrushes.Control, 0, 0, 8, 8);

				// Draw triangle
				if (Ascending) {
					if (Application.RenderWithVisualStyles) {
						int iCenter = bm.Width / 2;
						// Centres a triangle 5 pixels high in the 8x8 bitmap: top at y=1, base at
						// y=6, spanning x=-1 to 9, so its edges are clipped.
						int iTop = (bm.Height - 5) / 2;

						int iCalc = iCenter - 5;
						int iCalc2 = iTop + 5;
						int iCalcRight = iCenter + 5;

						Point[] pts = new Point[3];
						pts[0] = new Point(iCalc, iCalc2);
						pts[1] = new Point(iCenter, iTop);
						pts[2] = new Point(iCalcRight, iCalc2);

						// FillPolygon must use brush
						using(SolidBrush bmBrush = new SolidBrush(SystemColors.ControlDark))	
						{
							g.FillPolygon(bmBrush, pts);
						}
					} else {
						g.DrawLine (penLight, 0, 7, 7, 7);
						g.DrawLine (penLight, 7, 7, 4, 0);
						g.DrawLine (penDark, 3, 0, 0, 7);
					}
				} else {
					if (Application.RenderWithVisualStyles) {
						int iCenter = bm.Width / 2;

						int iLeft = iCenter - 4;
						// Inverted triangle: base at y=2 from x=0 to x=8, tip at (4, 6).
						int iTop = (bm.Height - 4) / 2;

						int iRight = iCenter + 4;
						int iBottom = (bm.Height - 4) / 2;
						int iBottomCenter = iBottom + 4;

						Point[] pts = new Point[3];
						pts[0] = new Point(iLeft, iTop);
						pts[1] = new Point(iCenter, iBottomCenter);
						pts[2] = new Point(iRight, iBottom);

						// FillPolygon must use brush
						using(SolidBrush bmBrush = new SolidBrush(SystemColors.ControlDark))	
						{
							g.FillPolygon(bmBrush, pts);
						}
					} else {
						g.DrawLine (penLight, 4, 7, 7, 0);
						g.DrawLine (penDark, 3, 7, 0, 0);
						g.DrawLine (penDark, 0, 0, 7, 0);
					}
				}
			}
			return bm;
		}

        /// <summary>
		/// Sets the header icons in the supplied listview based on the sort columns
		/// </summary>
		/// <param name="listView"></param>
		private void SetIcons(ListView listView) {
			// Chooses between the two header message codes used below: the NT values or the
			// A-suffixed ones.
			bool isNT = (Environment.OSVersion.Platform == PlatformID.Win32NT);

			// Constants from CommCtrl.h
			int LVM_GETHEADER = 0x101F;
			int HDM_GETITEM =	0x120B;
			int HDM_SETITEM =	0x120C;
			int HDM_GETITEMA =	0x1203;
			int HDM_SETITEMA =	0x1204;
			int HDI_FORMAT = 0x0004;
			int HDI_BITMAP = 0x0010;
			int HDI_TEXT = 0x0002;
			int HDF_SORTUP = 0x0400;
			int HDF_SORTDOWN = 0x0200;
			// AND mask that clears both HDF_SORTUP and HDF_SORTDOWN before one of them is set.
			int HDF_CLEARSORT = 0xF1FF;
			int HDF_STRING = 0x4000;
			int HDF_BITMAP = 0x2000;
			int HDF_BITMAP_ON_RIGHT = 0x1000;

			IntPtr hndl = NativeMethods.SendMessage (listView.Handle,
				LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
			if (hndl.Equals (IntPtr.Zero)) {
				// Invalid handle
				return;
			}

			bool visualStyles = Application.RenderWithVisualStyles;
			if (!visualStyles) {
				// Bitmaps are made once and kept until Dispose; with visual styles the native sort
				// arrows are used and no bitmaps are made.
				if (_MoveUpBM == null) {
					_MoveUpBM = ListViewSorter.GetBitmap (true);
					_MoveDownBM = ListViewSorter.GetBitmap (false);
					_MoveUpHbm = _MoveUpBM.GetHbitmap ();
					_MoveDownHbm = _MoveDownBM.GetHbitmap ();
				}
			}

			NativeMethods.HDITEM hitem = new NativeMethods.HDITEM();
			hitem.mask = HDI_FORMAT;
			hitem.cchTextMax = 255;

			for (int i = 0; i < listView.Columns.Count; ++i) {
				// Reset each time because the previous iteration widened the mask for the set
				// call.
				hitem.mask = HDI_FORMAT;

				// Reads the current format so existing alignment bits survive; headers whose read
				// returns 0 are skipped.
				if (((IntPtr)NativeMethods.SendMessage2 (hndl, (isNT ? HDM_GETITEM : HDM_GETITEMA), new IntPtr (i), ref hitem)).ToInt32 () > 0) {
					hitem.mask = HDI_FORMAT | HDI_TEXT;

					hitem.pszText = listView.Columns[i].Text;
					// Text is written back with each update because the mask includes HDI_TEXT.
					hitem.cchTextMax = hitem.pszText.Length;

					if (!visualStyles) {
						hitem.mask |= HDI_BITMAP;
					}

					hitem.hbm = IntPtr.Zero;
					hitem.fmt |= HDF_STRING;

					// Indexed by header position, so _Columns must have at least as many entries
					// as the listview has columns.
					SortColumnInfo info = _Columns[i];
					if (info._SortIndex != SortColumnInfo._MaxSortIndex) {
						if (visualStyles) {
							hitem.fmt &= HDF_CLEARSORT;
							hitem.fmt |= info._Ascending ? HDF_SORTUP : HDF_SORTDOWN;
						} else {
							hitem.fmt |= HDF_BITMAP | HDF_BITMAP_ON_RIGHT;

							if (info._Ascending) {
								// The GDI bitmap made once from the arrow bitmap is handed to
								// the header.
								hitem.hbm = _MoveUpHbm;
							} else {
								hitem.hbm = _MoveDownHbm;
							}
						}
					} else {
						// Unsorted columns lose both bitmap and native arrow so stale indicators
						// from an earlier sort vanish.
						hitem.fmt &= ~(HDF_BITMAP | HDF_BITMAP_ON_RIGHT);
						hitem.fmt &= HDF_CLEARSORT;
					}

					NativeMethods.SendMessage2 (hndl, (isNT ? HDM_SETITEM : HDM_SETITEMA), new IntPtr (i), ref hitem);
				}
			}
		}

       /// <summary>
		/// Called by the listview to determine the next item from the listview to insert. This method is called
		/// only during the SortColumn method.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		int IComparer.Compare(Object x, Object y) {
			if (_SkipSorting) {
				// The call to Sort will cause this to be called for each item - we want to ignore it
				// until the call to Sort returns - depending upon which overload of SortColumn was called
				// we may or may not want to do the sort
				return 0;
			}
			ListViewItem item1 = x as ListViewItem;
			ListViewItem item2 = y as ListViewItem;
			if (item1 == null || item2 == null) {
				return 0;
			}
			int result;
			if (_SortedColumns != null) {
				foreach (SortColumnInfo info in _SortedColumns.Values) {
					// Descending is done by swapping the operands rather than negating the result.
					string s1 = info._Ascending ? item1.SubItems[info._Column].Text : item2.SubItems[info._Column].Text;
					string s2 = info._Ascending ? item2.SubItems[info._Column].Text : item1.SubItems[info._Column].Text;
					result = this.CompareItems (info._Column, s1, s2, info._Type, false);
					// The first key that differs decides; equal values fall through to the next
					// key by priority.
					if (result != 0) {
						return result;
					}
				}
			}
			return 0;
		}

        /// <summary>
		/// Called by the shared code to do a comparison with a custom event
		/// </summary>
		/// <param name="column"></param>
		/// <param name="item1"></param>
		/// <param name="item2"></param>
		/// <param name="ignoreCase"></param>
		/// <returns></returns>
		private int CustomComparison (int column, string item1, string item2, bool ignoreCase) {
            // Without a ColumnCompare handler, Custom columns fall back to a culture-aware string
            // compare.
            if (_ListView.ColumnCompareEventAssigned) {
                ColumnCompareEventArgs args = new ColumnCompareEventArgs (column, item1, item2, ignoreCase, this.CompareCulture);
				_ListView.OnColumnCompare (args);
				return args.ComparisonResult;
			} else {
				return String.Compare (item1, item2, ignoreCase, this.CompareCulture);
			}
		}

		/// <summary>
		/// Performs the comparison for this sorter
		/// </summary>
		/// <param name="column"></param>
		/// <param name="item1"></param>
		/// <param name="item2"></param>
		/// <param name="type"></param>
		/// <param name="ignoreCase"></param>
		/// <returns></returns>
		internal int CompareItems (int column, string item1, string item2, ListViewCompareType type, bool ignoreCase) {
			// Empty strings compare before all others
			if (item1.Length == 0 && item2.Length == 0) {
				// Empty cells sort first whatever the column type and never reach parsing, so
				// blanks in numeric or date columns do not throw.
				return 0;
			} else if (item1.Length == 0) {
				return -1;
			} else if (item2.Length == 0) {
				return 1;
			}

			switch (type) {
				case ListViewCompareType.Integer :
					// Non-empty text that does not parse for the type throws a FormatException out
					// of the sort.
					int i1 = Convert.ToInt32 (item1, this.CompareCulture);
					int i2 = Convert.ToInt32 (item2, this.CompareCulture);
					// Compared directly rather than by subtraction, so values far apart, e.g.
					// int.MaxValue and -1, keep the correct sign.
					return i1.CompareTo (i2);
				
                    case ListViewCompareType.Float :
					double d1 = Convert.ToDouble (item1, this.CompareCulture);
					double d2 = Convert.ToDouble (item2, this.CompareCulture);
					if (d1 - d2 > 0) {
						return 1;
					} else if (d1 - d2 < 0) {
						return -1;
					} else {
						return 0;
					}

				case ListViewCompareType.Date :
					return DateTime.Compare (Convert.ToDateTime (item1, this.CompareCulture),
						Convert.ToDateTime (item2, this.CompareCulture));

				case ListViewCompareType.String :
					return String.Compare (item1, item2, ignoreCase, this.CompareCulture);

				case ListViewCompareType.Custom :
					return this.CustomComparison (column, item1, item2, ignoreCase);

				default :
					return 0;
			}
		}

		/// <summary>
		/// Performs a comparison of two items.
		/// </summary>
		/// <param name="column"></param>
		/// <param name="item1"></param>
		/// <param name="item2"></param>
		/// <param name="type"></param>
		/// <param name="ignoreCase"></param>
		/// <returns></returns>
		public int ItemCompare (int column, string item1, string item2, ListViewCompareType type, bool ignoreCase) {
			return CompareItems (column, item1, item2, type, ignoreCase);
		}

		/// <summary>
		/// Performs a comparison of two items
		/// </summary>
		/// <param name="item1"></param>
		/// <param name="item2"></param>
		/// <param name="column"></param>
		/// <param name="ignoreCase"></param>
		/// <returns></returns>
		public int ItemCompare (string item1, string item2, int column, bool ignoreCase) {
			// Negative or out-of-range columns compare as equal instead of throwing.
			if (column < 0) {
				return 0;
			}
			ListViewCompareType type;
			if (_Columns == null) {
				type = ListViewCompareType.String;
			} else {
				if (column >= _Columns.Length) {
					return 0;
				}
				type = _Columns[column]._Type;
			}
			return this.CompareItems (column, item1, item2, type, ignoreCase);
		}

		/// <summary>
		/// Obtains the comparison type for a column. If the column is invalid, ListViewCompareType.None
		/// is returned
		/// </summary>
		/// <param name="column"></param>
		/// <returns></returns>
		public ListViewCompareType ColumnCompareType (int column) {
			if (column < 0) {
				return ListViewCompareType.None;
			}
			if (_Columns == null) {
				return ListViewCompareType.String;
			}
			if (column >= _Columns.Length) {
				return ListViewCompareType.None;
			}
			return _Columns[column]._Type;
		}

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if(_Disposed == false) {
                if(disposing == true) {
                    _CompareCulture = null;
                    _ListView = null;
                    if(_SortedColumns != null) {
                        _SortedColumns.Clear();
                    }
                    _SortedColumns = null;
                    _Columns = null;
                    if(_MoveDownBM != null) {
                        _MoveDownBM.Dispose();
                    }
                    _MoveDownBM = null;
                    if(_MoveUpBM != null) {
                        _MoveUpBM.Dispose();
                    }
                    _MoveUpBM = null;
                }
                if(_MoveUpHbm != IntPtr.Zero) {
                    DeleteObject(_MoveUpHbm);
                    _MoveUpHbm = IntPtr.Zero;
                }
                if(_MoveDownHbm != IntPtr.Zero) {
                    DeleteObject(_MoveDownHbm);
                    _MoveDownHbm = IntPtr.Zero;
                }
                _Disposed = true;
            }
        }

        ~ListViewSorter()
        {
            // The finalizer calls Dispose(false), so only the GDI bitmap handles are released;
            // managed members, which may already have been finalized, are not touched.
            Dispose(false);
        }
    }
}
