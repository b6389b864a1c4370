/*
 * Shows the daily-statistic results of display type LeistungErrors, together with a detail area
 * for the selected result. InitializeControls fills the base ContentPanel: a count and paging bar
 * in row 1, a details toggle bar in row 3, and a details group in row 4 holding the entry control
 * and the error list. It then subscribes to the list view's events. Selecting a result fills the
 * detail controls, and the item count enables or disables the group. The toggle buttons add or
 * remove panel rows and then recompute the list height. A change to the page size is saved per
 * user through the property service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;

using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.Events;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
	/// <summary>
	/// Summary description for MissingLeistungView.
	/// </summary>
	[ToolboxItem(false)]
	public class MissingLeistungView : DailyStatisticView
	{
		#region private (grafical) members
		/// <summary>
		/// Shows the selected result's patient and Schein. It starts disabled and is enabled once a
		/// result has been pushed into it.
		/// </summary>
		private EntryInputControl _EntryInputControl;

		/// <summary>
		/// The bar in row 1. Its button toggles the search criteria, and its PagingChanged event
		/// sets the list view's page range.
		/// </summary>
		private StatisticResultCountControl _CountControl;
		/// <summary>
		/// The bar in row 3. Its button toggles only the details group. It shares one button
		/// handler with the count control.
		/// </summary>
		private StatisticResultCountControl _DetailButtonControl;

		
		/// <summary>
		/// Lists the error details of the selected result, using the list view class nested in
		/// MissingDiagnosesView.
		/// </summary>
		private MissingDiagnosesView.ErrorDetailListView _ErrorDetailListView;

		/// <summary>
		/// Holds the detail controls in row 4. It is removed from ContentPanel when hidden, so it
		/// changes the control count that the size handler reads.
		/// </summary>
		private GroupBox _GbDetails;
		#endregion

		#region private members
		/// <summary>
		/// Rows per page. It is loaded from the user's properties when the controls are built and
		/// saved again whenever the paging bar reports a different value.
		/// </summary>
		private int _PagingMaxRowCount;

		/// <summary>
		/// The delegates are kept in fields so that OnClosed detaches the same instances that
		/// InitializeControls attached.
		/// </summary>
		private EventHandler<StatisticResultChangedEventArgs> _StatisticResultChangedHandler;
		private EventHandler<ButtonStateChangedClickEventArgs> _DetailButtonStateChangedHandler;
		private EventHandler<ItemCountChangedEventArgs> _ItemCountChangedHandler;
		private EventHandler<PagingChangedEventArgs> _PagingChangedHandler;

		/// <summary>
		/// Property path for this view's per-user settings, run through UncPathHelper to find the
		/// property container.
		/// </summary>
		private string _MissingLeistungViewKey = "/System/DailyStatistic/MissingLeistungView/";
		/// <summary>
		/// Property key for the stored rows per page.
		/// </summary>
		private string _PagingKey = "PagingRowCount";
		#endregion

		#region constructors
		public MissingLeistungView()
			: base()
		{
			this.InitializeComponent();

			// InitializeControls reads this value when it creates the entry and error-detail
			// controls.
			this.DisplayType = DisplayType.LeistungErrors;
		}
		#endregion

		#region public methods
		/// <summary>
		/// Passes the total to the base and also to the count bar, so the bar's paging display
		/// matches it.
		/// </summary>
		public override void SetPagingTotalRowCount(int totalRowCount)
		{
			base.SetPagingTotalRowCount(totalRowCount);
			this._CountControl.TotalRowCount = totalRowCount;
		}
		#endregion

		#region overridden methods
		/// <summary>
		/// Initialize common properties here.
		/// </summary>
		public override void InitializeControls()
		{
			base.InitializeControls();

			// initialize StatisticResult count control
			this._CountControl = new StatisticResultCountControl(true, true, SR.HideSearchCriteria, DisplayType.LeistungErrors);
			this._CountControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this._CountControl.Margin = new Padding(this._CountControl.Margin.Left, 0, this._CountControl.Margin.Right, 0);
			this._CountControl.BringToFront();

			// Row 1 of the panel. The button handler re-adds the search criteria to row 0, and
			// this method places the details bar in row 3 and the details group in row 4.
			this.ContentPanel.Controls.Add(this._CountControl, 0, 1);

			// add eventhandler to the ButtonStateChanged event.
			this._DetailButtonStateChangedHandler = new EventHandler<ButtonStateChangedClickEventArgs>(this.DetailButtonControl_ButtonStateChanged);
			// The search-criteria toggle and the details toggle share this handler, which tells
			// them apart by e.DetailButtonText.
			this._CountControl.ButtonStateChanged += this._DetailButtonStateChangedHandler;

			// add eventhandler to the PagingChanged event.
			this._PagingChangedHandler = new EventHandler<PagingChangedEventArgs>(this.CountControl_PagingChanged);
			this._CountControl.PagingChanged += this._PagingChangedHandler;

			// Loaded before MaxRowCount is set, so the bar starts with the stored value or the
			// default of 10.
			this.LoadPagingMaxRowCount();
			this._CountControl.MaxRowCount = this._PagingMaxRowCount;
			
			// The bar for showing and hiding the details group, placed in row 3.
			this._DetailButtonControl = new StatisticResultCountControl(false, true, SR.HideDetails, DisplayType.All);
			this._DetailButtonControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this._DetailButtonControl.BringToFront();
			this._DetailButtonControl.Margin = new Padding(this._DetailButtonControl.Margin.Left, 0, this._DetailButtonControl.Margin.Right, 0);

			this.ContentPanel.Controls.Add(this._DetailButtonControl, 0, 3);

			this._DetailButtonControl.ButtonStateChanged += this._DetailButtonStateChangedHandler;

			// initialize container for details
			this._GbDetails = new GroupBox();
			this._GbDetails.Text = SR.DetailsOfResults;
			this._GbDetails.Dock = DockStyle.Fill;
			// The height is fixed at 150 pixels. A MaximumSize width of 0 leaves the width
			// unlimited, so only the height is capped.
			this._GbDetails.Size = new Size(this.SearchCriteriaControl.Width, 150	);
			this._GbDetails.MaximumSize = new Size(0, 150);
			this._GbDetails.Margin = new Padding(this._GbDetails.Margin.Left, 0, this._GbDetails.Margin.Right, 0);

			// initialize controls for patient and schein display
			this._EntryInputControl = new EntryInputControl(true);
			this._EntryInputControl.DisplayType = this.DisplayType;
			this._EntryInputControl.Dock = DockStyle.Top;
			// Stays disabled until the first non-null result arrives.
			this._EntryInputControl.Enabled = false;

			this._GbDetails.Controls.Add(this._EntryInputControl);

			// Docked to the bottom of the group box, below the entry control, which is docked to
			// the top.
			this._ErrorDetailListView = new MissingDiagnosesView.ErrorDetailListView(this.DisplayType);
			this._ErrorDetailListView.Dock = DockStyle.Bottom;

			this._GbDetails.Controls.Add(this._ErrorDetailListView);

			this.ContentPanel.Controls.Add(this._GbDetails, 0, 4);

			// add eventhandler to the StatisticResultChanged event
			this._StatisticResultChangedHandler = new EventHandler<StatisticResultChangedEventArgs>(this.StatisticResult_StatisticResultChanged);
			// A change of selection in the list view fills the detail controls. A change in its
			// item count updates the count bar.
			this.StatisticResultListView.StatisticResultChanged += this._StatisticResultChangedHandler;

			this._ItemCountChangedHandler = new EventHandler<ItemCountChangedEventArgs>(this.StatisticResult_ItemCountChanged);
			this.StatisticResultListView.ItemCountChanged += this._ItemCountChangedHandler;
		}


		/// <summary>
		/// remove eventhandler and call dispose of child controls
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosed(FormClosedEventArgs e)
		{
			// Uses the delegates stored by InitializeControls, so that method must have run before
			// the window closes.
			this.StatisticResultListView.StatisticResultChanged -= this._StatisticResultChangedHandler;
			this.StatisticResultListView.ItemCountChanged -= this._ItemCountChangedHandler;

			this._CountControl.ButtonStateChanged -= this._DetailButtonStateChangedHandler;
			this._CountControl.PagingChanged -= this._PagingChangedHandler;
			
			this._DetailButtonControl.ButtonStateChanged -= this._DetailButtonStateChangedHandler;

			// The child controls are disposed after their handlers are detached and before the
			// base close logic runs.
			if (this._EntryInputControl != null)
			{
				this._EntryInputControl.Dispose();
			}

			if (this._CountControl != null)
			{
				this._CountControl.Dispose();
			}

			if (this._DetailButtonControl != null)
			{
				this._DetailButtonControl.Dispose();
			}

			if (this._ErrorDetailListView != null)
			{
				this._ErrorDetailListView.Dispose();
			}

			if (this._ErrorDetailListView != null)
			{
				this._ErrorDetailListView.Dispose();
			}

			base.OnClosed(e);
		}
		#endregion

		#region private event handlers
		/// <summary>
		/// EventHandler for StatisticResultChanged event
		/// propagate the changes to the dependendant controls
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void StatisticResult_StatisticResultChanged(object sender, StatisticResultChangedEventArgs e)
		{
			// A null result changes nothing, so the previous patient, Schein and error list stay
			// on screen.
			if (e.DailyStatisticResult != null)
			{
				// Patient
				this._EntryInputControl.Patient = e.DailyStatisticResult.Patient;

				// Schein
				this._EntryInputControl.Schein = e.DailyStatisticResult.Schein;

				// error details
				this._ErrorDetailListView.FillErrorDetailList(e.DailyStatisticResult);

				// Enables the entry control once it has been filled from the result.
				this._EntryInputControl.Enabled = e.DailyStatisticResult != null;
			}
		}

		/// <summary>
		/// EventHandler for ItemCountChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void StatisticResult_ItemCountChanged(object sender, ItemCountChangedEventArgs e)
		{
			// Example: ItemCount 0 disables the details group, and ItemCount 5 shows 5 on the bar
			// and enables the group.
			this._CountControl.StatisticResultCount = e.ItemCount;

			if (e.ItemCount < 1)
			{
				this._GbDetails.Enabled = false;
			}
			else
				this._GbDetails.Enabled = true;
		}

		/// <summary>
		/// EventHandler for the ButtonStateChanged event
		/// expand/collapse sections accordingly
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">contains ButtonChangeState args</param>
		private void DetailButtonControl_ButtonStateChanged(object sender, ButtonStateChangedClickEventArgs e)
		{
			// The outer switch picks Show or Hide. The inner switch picks which control that
			// applies to, the details group or the search criteria.
			switch (e.DetailButtonState)
			{
				case ButtonStateChangedClickEventArgs.ButtonState.Show:
					switch (e.DetailButtonText)
					{
						case ButtonStateChangedClickEventArgs.ButtonText.Details:
							{
								// Re-added at the same cell (0,4) it was removed from, so the row
								// order stays the same.
								this.ContentPanel.Controls.Add(this._GbDetails, 0, 4);
								break;
							}
						case ButtonStateChangedClickEventArgs.ButtonText.SearchCriteria:
							{
								this.ContentPanel.Controls.Add(this.SearchCriteriaControl, 0, 0);
								// Row 0 is absolute while the search criteria are in it. It is set
								// to AutoSize when they are removed, so the empty row collapses.
								this.ContentPanel.RowStyles[0].SizeType = SizeType.Absolute;

								// Keeps the base's visibility flag in step with what the panel
								// holds.
								this.SearchCriteriaControlVisible = true;
							}
							break;
					}

					break;
				case ButtonStateChangedClickEventArgs.ButtonState.Hide:
					switch (e.DetailButtonText)
					{
						case ButtonStateChangedClickEventArgs.ButtonText.Details:
							{
								// The control is removed, not hidden, so
								// ContentPanel.Controls.Count drops, and the size handler depends
								// on that.
								this.ContentPanel.Controls.Remove(this._GbDetails);
								break;
							}
						case ButtonStateChangedClickEventArgs.ButtonText.SearchCriteria:
							{
								this.ContentPanel.Controls.Remove(this.SearchCriteriaControl);
								
								this.ContentPanel.RowStyles[0].SizeType = SizeType.AutoSize;
								this.SearchCriteriaControlVisible = false;
							}
							break;
					}
					break;
			}

			// Recomputes the list height right away, because a row change does not by itself
			// resize the window.
			this.MissingLeistungView_SizeChanged(null, System.EventArgs.Empty);
		}

		/// <summary>
		/// EventHandler for the PagingChange event.
		/// handle display accordingly.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
		{
			KeyValuePair<int, int> pagingIndex = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);
			// The page range is passed to the list view as a start/end pair.
			this.StatisticResultListView.PagingIndex = pagingIndex;

			// Only a change in rows per page is saved. Moving between pages writes no properties.
			if(!(this._PagingMaxRowCount == e.RowCountPerPage))
			{
				this._PagingMaxRowCount = e.RowCountPerPage;
				this.SavePagingMaxRowCount();
			}
		}

		/// <summary>
		/// Sets the list view height to the window height minus the other rows present and the
		/// margins. It infers which rows are present from ContentPanel.Controls.Count.
		/// </summary>
		private void MissingLeistungView_SizeChanged(object sender, System.EventArgs e)
		{
			// special treatment for this window since the heights are stretched
			if (this.ContentPanel != null && this.ContentPanel.Controls.Count > 0 && this.StatisticResultListView != null && this.SearchCriteriaControl != null)
			{
				// A count of 3 is taken to mean that both the search criteria and the details are
				// removed. Example: height 600, bars of 30 each, Margin.Vertical 6 gives
				// 600-30-30-12 = 528.
				if (this.ContentPanel.Controls.Count == 3)
				{
					// The width always follows SearchCriteriaControl, even when that control is
					// not in the panel.
					this.StatisticResultListView.Size = new Size(
						this.SearchCriteriaControl.Width,
						this.Size.Height - this._CountControl.Height - this._DetailButtonControl.Height - (2 * this.Margin.Vertical)
					);
				}
				else if (this.ContentPanel.Controls.Count == 4)
				{
					// With 4 controls, if the search criteria are present then the details group
					// is the one that was removed, and the reverse.
					if (this.ContentPanel.Controls.Contains(this.SearchCriteriaControl))
					{
						this.StatisticResultListView.Size = new Size(
							this.SearchCriteriaControl.Width,
							this.Size.Height - this.SearchCriteriaControl.Height - this._CountControl.Height - this._DetailButtonControl.Height - (3 * this.Margin.Vertical)
						);
					}
					else
					{
						this.StatisticResultListView.Size = new Size(
							this.SearchCriteriaControl.Width,
							this.Size.Height - this._CountControl.Height - this._DetailButtonControl.Height - this._GbDetails.Height - (3 * this.Margin.Vertical)
						);
					}
				}
				else
				{
					// Any other count is treated as every row shown, so the heights of all four
					// other rows and four margin gaps are subtracted.
					this.StatisticResultListView.Size = new Size(
						this.SearchCriteriaControl.Width,
						this.Size.Height - this.SearchCriteriaControl.Height - this._CountControl.Height - this._DetailButtonControl.Height - this._GbDetails.Height - (4 * this.Margin.Vertical)
					);
				}
			}
		}
		#endregion

		#region private methods
		private void SavePagingMaxRowCount()
		{
			// Looks up the property container by the current user's ID and this view's path. A
			// null container throws.
			IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(this._MissingLeistungViewKey)), false);

			if (pc == null)
			{
				throw new System.ArgumentNullException("pc");
			}

			// Stores the value and then persists the container. The same path and key are used
			// when loading.
			pc.SetInt32(this._PagingKey, this._PagingMaxRowCount);
			AppRuntime.PropertyService.SaveProperties(pc);
		}

		private void LoadPagingMaxRowCount()
		{
			IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(this._MissingLeistungViewKey)), false);

			if (pc == null)
			{
				throw new System.ArgumentNullException("pc");
			}

			// Passes 10 as the default value.
			this._PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey(this._PagingKey), 10); 
		}
		#endregion

		#region VS


		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Applies the form resources and connects SizeChanged to the height handler, so resizing
		/// the window also recomputes the list height.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MissingLeistungView));
			this.SuspendLayout();
			// 
			// $this
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MissingLeistungView";

			this.SizeChanged += new System.EventHandler(this.MissingLeistungView_SizeChanged);
			this.ResumeLayout(false);

		}


		#endregion VS
	}
	}
