using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Controls
{
	//This Class can be used to perform paging
	//This class has a eventhandler associated to be invoked
	//when ever page change event occours. 
	//Using this eventhandler user can fire query to the database.
	[ToolboxItem(false)]
	public partial class PagingControl : UserControl
	{
		int _TotalRowCount;
		int _RowCountPerPage;
		int _TotalPageCount;
		int _CurrentPageStartIndex;
		int _CurrentPageEndIndex;
		IButtonControl _FormerAcceptButton;

		#region Constructor
		public PagingControl()
		{
			InitializeComponent();
		}

		public PagingControl(int rowCountPerPage,int totalRowCount)
		{
			InitializeComponent();

			_RowCountPerPage = rowCountPerPage;
			tb_pageCount.Text = _RowCountPerPage.ToString();
			_TotalRowCount = totalRowCount ;
			// Zero rows or zero rows per page leave the page list empty.
			if (_RowCountPerPage == 0 || _TotalRowCount == 0)
				return;

			CalculatePages();
		}
		#endregion	

		#region CalculatePages() Method
		//Calculate page setting the totalpage count based on row count and setting
		//the combo box with page numbers
		void CalculatePages()
		{
			// Ceiling division with at least one page. For example, 25 rows at 10 per page gives 3
			// pages, and 0 rows gives 1 page.
			if (_RowCountPerPage == 0)
				return;

			int pages = _TotalRowCount/_RowCountPerPage;

			if (pages == 0 || _TotalRowCount%_RowCountPerPage > 0)
			{
				pages++;
			}

			_TotalPageCount = pages;

			comboBoxPage.Items.Clear();

			for (int i = 1; i <= pages; i++)
			{
				var o = new KeyValuePair<int, string>(i, string.Format("{0} / {1}", i, pages));
				comboBoxPage.DisplayMember = "Value";
				comboBoxPage.ValueMember = "Key";
				comboBoxPage.Items.Add(o);
			}

			// With a single page, all navigation is disabled.
			comboBoxPage.Enabled = button_MoveFirst.Enabled
				= buttonMoveLast.Enabled = buttonNext.Enabled
				= buttonPrevious.Enabled = (pages != 1);

			if (comboBoxPage.Items.Count > 0)
			{
				// Selecting the first page fires SelectedIndexChanged, which raises PagingChanged
				// for page 1.
				comboBoxPage.SelectedIndex = 0;
			}
		}
		#endregion

		#region Properties
		[ DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public int RowCountPerPage
		{
			get { return _RowCountPerPage; }
			set
			{
				_RowCountPerPage = value;
				tb_pageCount.Text = _RowCountPerPage.ToString();
				CalculatePages();
			}
		}

		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public int TotalRowCount
		{
			get { return _TotalRowCount; }
			set 
			{ 
				_TotalRowCount = value; 
				CalculatePages();
			}
		}

		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public int CurrentPageStartIndex
		{
			get { return _CurrentPageStartIndex; }
		}

		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public int CurrentPageEndIndex
		{
			get { return _CurrentPageEndIndex; }
		}
		#endregion

		#region ThrowPagingChangeEvent
		//Thread paging changed event and throw current page starting index
		//and page endig index
		void ThrowPagingChangeEvent()
		{
			if (PagingChanged != null )
			{
				PagingChanged(this, new PagingChangedEventArgs(_CurrentPageStartIndex,_CurrentPageEndIndex,_RowCountPerPage));
			}
		}
		#endregion

		#region Buttons Click Events

		/// <summary>
		///  Event to notify paging change
		/// </summary>
		public event EventHandler<PagingChangedEventArgs> PagingChanged;
		
		//Event Handler to Handle combo box change event. This events fires
		//the paging changed event were the page list page will calculate page
		//indexs and fire paging change event, and where you can query to database
		//to fetch data per page.
		private void ComboBoxPage_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selected = comboBoxPage.SelectedIndex + 1;
			// Indexes are 1-based and inclusive. For example, page 3 of 25 rows at 10 per page
			// gives start 21 and end 25.
			_CurrentPageEndIndex = _RowCountPerPage * selected > _TotalRowCount ? _TotalRowCount : _RowCountPerPage*selected;
			_CurrentPageStartIndex = _RowCountPerPage * (selected-1)+1;
			
			// SelectedIndex is -1 after the list is cleared, giving selected 0. No event is raised
			// then.
			if (selected > 0) ThrowPagingChangeEvent();

			buttonMoveLast.Enabled = buttonNext.Enabled = _CurrentPageEndIndex != _TotalRowCount;
			button_MoveFirst.Enabled = buttonPrevious.Enabled = selected != 1;
		}

		//Event Handler to move the page to first page in combo box
		private void Button_MoveFirst_Click(object sender, EventArgs e)
		{
			comboBoxPage.SelectedItem = comboBoxPage.Items[0];
		}

		//Event Handler to move the page to previous page in combo box
		private void ButtonPrevious_Click(object sender, EventArgs e)
		{
			int selected = comboBoxPage.SelectedIndex;
			if (selected == 0)
				return;
			comboBoxPage.SelectedItem = comboBoxPage.Items[selected - 1];
		}

		//Event Handler to move the page to next page in combo box
		private void ButtonNext_Click(object sender, EventArgs e)
		{
			// The 1-based number of the next page.
			int selected = comboBoxPage.SelectedIndex + 2;
			if (selected > _TotalPageCount)
				return;

			comboBoxPage.SelectedItem = comboBoxPage.Items[selected - 1];
		}

		//Event Handler to move the page to Last page in combo box
		private void ButtonMoveLast_Click(object sender, EventArgs e)
		{
			comboBoxPage.SelectedItem = comboBoxPage.Items[comboBoxPage.Items.Count - 1];
		}

		private void Tb_pageCount_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return) return;

			// Enter applies the value, so the main window's accept button is restored right away.
			SetAccountingStartButtonAsAcceptButton( false );

			int rowCount;
			// The mask allows at most three digits, so the value is at most 999. Zero or
			// unparsable input resets the page size and its text to 1, and the pages are
			// recalculated with that size.
			_RowCountPerPage = int.TryParse(tb_pageCount.Text.Trim(), out rowCount) ? rowCount : 0;
			if (_RowCountPerPage == 0)
			{
				_RowCountPerPage = 1;
				tb_pageCount.Text = "1";
			}

			CalculatePages();
		}

		private void tb_pageCount_Leave(object sender, EventArgs e)
		{
			SetAccountingStartButtonAsAcceptButton(false);
		}

		private void tb_pageCount_Enter(object sender, EventArgs e)
		{
			SetAccountingStartButtonAsAcceptButton(true);
		}

		#endregion

		/// <summary>
		/// While enabled, the main window's accept button is cleared so that pressing Enter
		/// in the page count field applies the new page size instead of triggering it.
		/// When disabled, the former accept button is restored.
		/// </summary>
		public void SetAccountingStartButtonAsAcceptButton(bool enable)
		{
			// Enter and Leave must stay paired. A second true call without false in between would
			// store the already cleared null as the former button.
			if (enable)
			{
				_FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
				AppRuntime.MainWindow.AcceptButton = null;
			}
			else
			{
				AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
			}
		}
	}
}
