/*
 * Shows a drop-down of recent calendar quarters, newest first, and lets callers add, remove,
 * select or clear quarters. Each item's Tag packs a quarter and a year into one int, quarter *
 * 10000 + year. The list is built once in the constructor as a BindingList that becomes the
 * DataSource. Later calls change that same list in place and then assign it back through the
 * DataSource property. An optional first entry tagged NoQuarterValue stands for "no quarter".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Win
{
	/// <summary>
	/// QuarterSelection.
	/// </summary>
	public class QuarterSelection : ComboBox
	{
		/// <summary>NoQuarterValue.</summary>
		public static readonly int NoQuarterValue = -1;

		/// <summary>
		/// Requested state of the "no quarter" entry; _EmptyItem holds that entry while it is
		/// inserted, so it can be found and removed again.
		/// </summary>
		private bool _ShowEmptyItem;
		private ComboBoxItem _EmptyItem;

		/// <summary>
		/// Lower bound: quarters before this date are neither listed by the constructor nor added
		/// by DisplayQuarter.
		/// </summary>
		private static readonly DateTime _MinQuarter = new DateTime(1997, 1, 1);

		/// <summary>Constructor</summary>
		public QuarterSelection()
		{
			if (DesignMode) return;
			DropDownStyle = ComboBoxStyle.DropDownList;

			DataSource = null;
			var quarters = new BindingList<ComboBoxItem>();

			for (var i = 0; i < 8; i++)
			{
				// Each pass steps back three months from the current time, so items run newest
				// first, with at most eight quarters.
				var newestQuarter = DateTime.Now.AddMonths(i * (-3));
				if (CheckQuarterBeforeMinQuarter(newestQuarter))
					break;
				// Quarter is (month + 2) / 3, so months 4 to 6 give 2; quarter 2 of year Y gets
				// the text "2/Y" and the tag 20000 + Y.
				quarters.Add(new ComboBoxItem(String.Format("{0}/{1}", (newestQuarter.Month + 2) / 3, newestQuarter.ToString("yyyy")), (newestQuarter.Month + 2) / 3 * 10000 + newestQuarter.Year));
			}

			DataSource = quarters;

			DisplayMember = "Text";
			ValueMember = "Tag";
			// Applies the current flag to the list that was just bound.
			ShowEmptyItem = _ShowEmptyItem;
		}

		private static bool CheckQuarterBeforeMinQuarter(DateTime quarterToDisplay)
		{
			return quarterToDisplay < _MinQuarter;
		}

		/// <summary>ShowEmptyItem.</summary>
		public bool ShowEmptyItem
		{
			get { return _ShowEmptyItem; }
			set
			{
				_ShowEmptyItem = value;
				if (DataSource == null) return;
				var quarters = DataSource as BindingList<ComboBoxItem>;
				if (quarters == null) return;

				// A repeated true is ignored because the entry already exists; when shown, the
				// entry always sits at index 0.
				if (value)
				{
					if (_EmptyItem == null)
					{
						_EmptyItem = new ComboBoxItem(SR.QuarterSelection_NoQuartal, NoQuarterValue);
						quarters.Insert(0, _EmptyItem);
						_ShowEmptyItem = true;
					}
				}
				else
				{
					quarters.Remove(_EmptyItem);
					_EmptyItem = null;
					_ShowEmptyItem = false;
				}

				DataSource = quarters;
			}
		}

		/// <summary>Count.</summary>
		public int Count
		{
			get
			{
				var quarters = DataSource as BindingList<ComboBoxItem>;
				// Counts the "no quarter" entry too when it is shown, and returns 0 when no list
				// is bound, which includes design mode.
				return quarters == null ? 0 : quarters.Count;
			}
		}

		/// <summary>SetSelectedQuartal.</summary>
		/// <param name="quartal">quartal.</param>
		public void SetSelectedQuartal(int quartal)
		{
			var quarters = DataSource as BindingList<ComboBoxItem>;
			if (quarters == null) return;

			// The first item whose tag equals quartal is selected; if nothing matches, the
			// selection is left unchanged.
			for (var i = 0; i < quarters.Count; i++)
			{
				if ((int)quarters[i].Tag == quartal)
				{
					SelectedIndex = i;
					break;
				}
			}
		}

		/// <summary>Items.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ObjectCollection Items => base.Items;

		/// <summary>DisplayNothing.</summary>
		public void DisplayNothing()
		{
			if (DataSource == null) return;
			var quarters = DataSource as BindingList<ComboBoxItem>;
			// Removes every item, including the "no quarter" entry; resetting both fields lets a
			// later ShowEmptyItem = true insert a new entry.
			quarters?.Clear();

			_ShowEmptyItem = false;
			_EmptyItem = null;

			DataSource = quarters;
		}

		/// <summary>DisplayQuarter.</summary>
		/// <param name="quartal">quartal.</param>
		/// <param name="showQuarter">showQuarter.</param>
		public void DisplayQuarter(int quartal, bool showQuarter)
		{
			if (DataSource == null) return;
			var quarters = DataSource as BindingList<ComboBoxItem>;
			if (quarters == null) return;

			if (showQuarter)
			{
				// Decodes the tag into the first day of its quarter: 30000 + Y gives month (3 - 1)
				// * 3 + 1 = 7 of year Y. A quarter part outside 1 to 4 gives an invalid month, and
				// the DateTime constructor throws.
				var quarterToDisplay = new DateTime(quartal % 10000, (quartal / 10000 - 1) * 3 + 1, 1);
				if (CheckQuarterBeforeMinQuarter(quarterToDisplay))
					return;
				AddSorted(quarters, new ComboBoxItem(String.Format("{0}/{1}", (quartal / 10000), (quartal % 10000)), quartal), quartal);
			}
			else
			{
				for (var i = 0; i < quarters.Count; i++)
				{
					if ((int)quarters[i].Tag == quartal)
					{
						quarters.RemoveAt(i);
						// Returns right after the first match, so DataSource is not assigned again
						// on this path; if the quartal is absent, nothing changes.
						return;
					}
				}
			}

			DataSource = quarters;
		}

		private void AddSorted(BindingList<ComboBoxItem> quarters, ComboBoxItem comboBoxItem, int quartal)
		{
			// A quarter that is already listed is not added a second time.
			for (var i = 0; i < quarters.Count; i++)
			{
				if ((int)quarters[i].Tag == quartal)
					return;  // quartal already exists
			}

			int position;
			// Stops at the first item older than the new one, skipping the "no quarter" entry, and
			// inserts there, which keeps newest-first order. With 3/Y and 1/Y listed, adding 2/Y
			// stops at 1/Y and lands between them. If no item is older, the new one is appended.
			for (position = 0; position < quarters.Count; position++)
			{
				var tag = (int)quarters[position].Tag;
				if (tag == NoQuarterValue)
					continue;
				if (((tag % 10000 < quartal % 10000)
					 || ((tag % 10000 == quartal % 10000) && (tag / 10000 < quartal / 10000))))
				{
					break;
				}
			}

			quarters.Insert(position, comboBoxItem);
		}

		/// <summary>DataSource.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new object DataSource
		{
			get
			{
				// In the designer the list reads as null, so every method above that checks
				// DataSource does nothing there.
				if (DesignMode) return null;
				return base.DataSource;
			}
			set
			{
				if (DesignMode)
					return;
				base.DataSource = value;
			}
		}
	}
}
