/*
 * Shows the daily-statistic results of display type ScheinErrors, with a Schein error detail
 * control for the selected result. InitializeControls places a count and paging bar in row 1, a
 * details toggle bar in row 3 and the detail control in row 4, then subscribes to the list view's
 * selection event. A new selection is passed straight to the detail control. The toggle buttons
 * add or remove the search criteria or the detail control and then recompute the list height. A
 * paging change sets the list's page range and, when the rows per page changes, saves that value
 * in the user's properties.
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
	/// Summary description for MissingScheinDataView.
	/// </summary>
	[ToolboxItem(false)]
	public class MissingScheinDataView : DailyStatisticView
	{
		#region private (grafical) members
		/// <summary>
		/// Shows the Schein errors of the selected result. It is removed from row 4 of ContentPanel
		/// when the details are hidden.
		/// </summary>
		private ScheinErrorDetailControl _ScheinErrorDetailControl;

		/// <summary>
		/// The bar in row 1. Its button toggles the search criteria, and it reports paging changes.
		/// </summary>
		private StatisticResultCountControl _CountControl;
		/// <summary>
		/// The bar in row 3. Its button toggles only the detail control, through the same handler
		/// as the count bar.
		/// </summary>
		private StatisticResultCountControl _DetailButtonControl;
		#endregion

		#region private members
		/// <summary>
		/// Rows per page, read from the user's properties and saved again only when the paging bar
		/// reports a new value.
		/// </summary>
		private int _PagingMaxRowCount;

		/// <summary>
		/// The delegates are stored so that OnClosed can detach exactly these instances.
		/// </summary>
		private EventHandler<StatisticResultChangedEventArgs> _StatisticResultChangedHandler;
		private EventHandler<ButtonStateChangedClickEventArgs> _DetailButtonStateChangedHandler;
		private EventHandler<PagingChangedEventArgs> _PagingChangedHandler;

		/// <summary>
		/// Property path for this view's per-user settings, resolved through UncPathHelper.
		/// </summary>
		private string _MissingScheinDataViewKey = "/System/DailyStatistic/MissingScheinDataView/";
		/// <summary>
		/// Property key for the stored rows per page.
		/// </summary>
		private string _PagingKey = "PagingRowCount";
		#endregion

		#region constructors
		public MissingScheinDataView()
			: base()
		{
			this.InitializeComponent();

			// This is the display type of this view. InitializeControls passes ScheinErrors to the
			// count bar.
			this.DisplayType = DisplayType.ScheinErrors;
		}
		#endregion

		#region public methods
		/// <summary>
		/// Forwards the total to the base and to the count bar for its paging display.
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
			this._CountControl = new StatisticResultCountControl(true, true, SR.HideSearchCriteria, DisplayType.ScheinErrors);
			this._CountControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this._CountControl.Margin = new Padding(this._CountControl.Margin.Left, 0, this._CountControl.Margin.Right, 0);
			this._CountControl.BringToFront();

			// Placed in row 1. Row 0 holds the search criteria when shown, row 3 the details bar
			// and row 4 the detail control.
			this.ContentPanel.Controls.Add(this._CountControl, 0, 1);

			// add eventhandler to the ButtonStateChanged event.
			this._DetailButtonStateChangedHandler = new EventHandler<ButtonStateChangedClickEventArgs>(this.DetailButtonControl_ButtonStateChanged);
			// This handler serves both bars. e.DetailButtonText tells the search-criteria button
			// from the details button.
			this._CountControl.ButtonStateChanged += this._DetailButtonStateChangedHandler;

			// add eventhandler to the PagingChanged event.
			this._PagingChangedHandler = new EventHandler<PagingChangedEventArgs>(this.CountControl_PagingChanged);
			this._CountControl.PagingChanged += this._PagingChangedHandler;

			// The stored value, or the default of 10, must be loaded before MaxRowCount is set.
			this.LoadPagingMaxRowCount();
			this._CountControl.MaxRowCount = this._PagingMaxRowCount;

			this._DetailButtonControl = new StatisticResultCountControl(false, true, SR.HideDetails, DisplayType.All);
			this._DetailButtonControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this._DetailButtonControl.BringToFront();
			this._DetailButtonControl.Margin = new Padding(this._DetailButtonControl.Margin.Left, 0, this._DetailButtonControl.Margin.Right, 0);

			// The details toggle bar goes in row 3.
			this.ContentPanel.Controls.Add(this._DetailButtonControl, 0, 3);

			this._DetailButtonControl.ButtonStateChanged += this._DetailButtonStateChangedHandler;

			// initialize scheinErrorDetailControl display
			this._ScheinErrorDetailControl = new ScheinErrorDetailControl();
			this._ScheinErrorDetailControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this._ScheinErrorDetailControl.BringToFront();
			this._ScheinErrorDetailControl.Margin = new Padding(this._ScheinErrorDetailControl.Margin.Left, 0, this._ScheinErrorDetailControl.Margin.Right, 0);

			// The detail control starts in row 4, so the details are visible at first.
			this.ContentPanel.Controls.Add(this._ScheinErrorDetailControl, 0, 4);

			// add eventhandler to the StatisticResultChanged event
			this._StatisticResultChangedHandler = new EventHandler<StatisticResultChangedEventArgs>(this.StatisticResult_StatisticResultChanged);
			// Only selection changes are received here. The detail control is refreshed from them.
			this.StatisticResultListView.StatisticResultChanged += this._StatisticResultChangedHandler;
		}


		/// <summary>
		/// remove eventhandler and call dispose of child controls
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosed(FormClosedEventArgs e)
		{
			// Detaches with the delegates created in InitializeControls, so that method must have
			// run before closing.
			this.StatisticResultListView.StatisticResultChanged -= this._StatisticResultChangedHandler;

			this._CountControl.ButtonStateChanged -= this._DetailButtonStateChangedHandler;
			this._CountControl.PagingChanged -= this._PagingChangedHandler;

			this._DetailButtonControl.ButtonStateChanged -= this._DetailButtonStateChangedHandler;

			// Children are disposed after their handlers are detached and before the base close
			// logic runs.
			if (this._ScheinErrorDetailControl != null)
			{
				this._ScheinErrorDetailControl.Dispose();
			}

			if (this._CountControl != null)
			{
				this._CountControl.Dispose();
			}

			if (this._DetailButtonControl != null)
			{
				this._DetailButtonControl.Dispose();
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
			// scheinErrors
			this._ScheinErrorDetailControl.SetScheinErrorValues(e.DailyStatisticResult);
		}

		/// <summary>
		/// EventHandler for the ButtonStateChanged event
		/// expand/collapse sections accordingly
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">contains ButtonChangeState args</param>
		private void DetailButtonControl_ButtonStateChanged(object sender, ButtonStateChangedClickEventArgs e)
		{
			// Show or Hide, combined with the button text, decides which control is added to or
			// removed from the panel.
			switch (e.DetailButtonState)
			{
				case ButtonStateChangedClickEventArgs.ButtonState.Show:
					switch (e.DetailButtonText)
					{
						case ButtonStateChangedClickEventArgs.ButtonText.Details:
							{
								// Goes back into the same cell (0,4), so the rows keep their
								// order.
								this.ContentPanel.Controls.Add(this._ScheinErrorDetailControl, 0, 4);
								break;
							}
						case ButtonStateChangedClickEventArgs.ButtonText.SearchCriteria:
							{
								this.ContentPanel.Controls.Add(this.SearchCriteriaControl, 0, 0);
								// Row 0 is absolute while it holds the search criteria and
								// AutoSize after they are removed, so the empty row takes no
								// space.
								this.ContentPanel.RowStyles[0].SizeType = SizeType.Absolute;

								// Keeps the base's flag in step with the panel content.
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
								// Removing the control, not hiding it, lowers
								// ContentPanel.Controls.Count, which the size handler uses.
								this.ContentPanel.Controls.Remove(this._ScheinErrorDetailControl);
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

			// Called directly because adding or removing a row does not raise SizeChanged.
			this.MissingScheinDataView_SizeChanged(null, System.EventArgs.Empty);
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
			// The list view receives the page range as a start/end pair.
			this.StatisticResultListView.PagingIndex = pagingIndex;

			// Saves only on a change of rows per page, so moving between pages writes nothing.
			if(!(this._PagingMaxRowCount == e.RowCountPerPage))
			{
				this._PagingMaxRowCount = e.RowCountPerPage;
				this.SavePagingMaxRowCount();
			}
		}

		/// <summary>
		/// Computes the list view height from the window height minus the heights and margins of
		/// whichever other rows ContentPanel.Controls.Count implies.
		/// </summary>
		private void MissingScheinDataView_SizeChanged(object sender, System.EventArgs e)
		{
			// special treatment for this window since the heights are stretched
			if (this.ContentPanel != null && this.ContentPanel.Controls.Count > 0 && this.StatisticResultListView != null && this.SearchCriteriaControl != null)
			{
				// A count of 3 means neither the search criteria nor the detail control is
				// present. Example: height 500, bars of 25 each, Margin.Vertical 4 gives
				// 500-25-25-8 = 442.
				if (this.ContentPanel.Controls.Count == 3)
				{
					this.StatisticResultListView.Size = new Size(
						this.SearchCriteriaControl.Width,
						this.Size.Height - this._CountControl.Height - this._DetailButtonControl.Height - (2 * this.Margin.Vertical)
					);
				}
				else if (this.ContentPanel.Controls.Count == 4)
				{
					// With 4 controls, whichever of the search criteria and the detail control is
					// present is the one subtracted.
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
							this.Size.Height - this._CountControl.Height - this._DetailButtonControl.Height - this._ScheinErrorDetailControl.Height - (3 * this.Margin.Vertical)
						);
					}
				}
				else
				{
					// Any other count subtracts all four other rows and four margin gaps.
					this.StatisticResultListView.Size = new Size(
						this.SearchCriteriaControl.Width,
						this.Size.Height - this.SearchCriteriaControl.Height - this._CountControl.Height - this._DetailButtonControl.Height - this._ScheinErrorDetailControl.Height - (4 * this.Margin.Vertical)
					);
				}
			}
		}
		#endregion

		#region private methods
		private void SavePagingMaxRowCount()
		{
			// Gets the container for the current user's ID and this view's path. A null container
			// throws.
			IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(this._MissingScheinDataViewKey)), false);

			if (pc == null)
			{
				throw new System.ArgumentNullException("pc");
			}

			// Sets the value and persists the container under the same path and key that loading
			// uses.
			pc.SetInt32(this._PagingKey, this._PagingMaxRowCount);
			AppRuntime.PropertyService.SaveProperties(pc);
		}

		private void LoadPagingMaxRowCount()
		{
			IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(this._MissingScheinDataViewKey)), false);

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
		/// Applies resources and hooks SizeChanged to the height handler, so resizing the window
		/// also recomputes the list height.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MissingScheinDataView));
			this.SuspendLayout();
			// 
			// $this
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MissingScheinDataView";

			this.SizeChanged += new System.EventHandler(this.MissingScheinDataView_SizeChanged);
			this.ResumeLayout(false);

		}


		#endregion VS
	}
}
