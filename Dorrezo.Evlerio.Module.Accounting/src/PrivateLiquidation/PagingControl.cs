/*
 * Splits a total row count into pages of a user-chosen size, lists them as "n / total" entries in
 * a drop-down, and raises PagingChanged with the 1-based first and last row of the selected page.
 * Setting RowCountPerPage or TotalRowCount, or pressing Enter in the page size box, runs
 * CalculatePages, which rebuilds the list and selects the first entry. The navigation buttons only
 * change the drop-down selection, so every page change goes through
 * ComboBoxPage_SelectedIndexChanged, which computes the row range, raises the event and sets which
 * buttons are enabled. While the page size box has focus, the main window's AcceptButton is taken
 * away and kept in _FormerAcceptButton until the box is left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
  /// <summary>
  /// UserControl for entering a page size and browsing the desired page
  /// </summary>
  [ToolboxItem(false)]
  public class PagingControl : UserControl
  {

    /// <summary>
    /// Shared paging state: the start and end indices are 1-based and inclusive, and the end index
    /// is capped at _TotalRowCount.
    /// </summary>
    private int _TotalRowCount;
    private int _RowCountPerPage;
    private int _TotalPageCount;
    private int _CurrentPageStartIndex;
    private int _CurrentPageEndIndex;
    /// <summary>
    /// The main window's AcceptButton, saved while the page size box has focus so it can be put
    /// back afterwards.
    /// </summary>
    private IButtonControl _FormerAcceptButton;

    /// <summary>
    /// Event to inform receivers that the page index has been changed
    /// </summary>
    [field: NonSerialized]
    public event EventHandler<PagingChangedEventArgs> PagingChanged;

    private System.Windows.Forms.Button button_MoveFirst;
    private System.Windows.Forms.Button buttonPrevious;
    private System.Windows.Forms.Button buttonNext;
    private System.Windows.Forms.Button buttonMoveLast;
    private System.Windows.Forms.ComboBox comboBoxPage;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.MaskedTextBox tb_pageCount;

    /// <summary>
    /// Property for the record count per page
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int RowCountPerPage {
      get { return _RowCountPerPage; }
      // The text box is kept in step with the value; a value of 0 leaves the page list unchanged
      // because CalculatePages returns early.
      set {
        _RowCountPerPage = value;
        tb_pageCount.Text = _RowCountPerPage.ToString();
        CalculatePages();
      }
    }

    /// <summary>
    /// Property that sets the total record count from outside
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int TotalRowCount {
      get { return _TotalRowCount; }
      set {
        _TotalRowCount = value;
        CalculatePages();
      }
    }

    /// <summary>
    /// Property for the selected page start index
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int CurrentPageStartIndex { get { return _CurrentPageStartIndex; } }

    /// <summary>
    /// Property for the selected page end index
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int CurrentPageEndIndex { get { return _CurrentPageEndIndex; } }

    /// <summary>
    /// Constructor
    /// </summary>
    public PagingControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="rowCountPerPage">Record count per page</param>
    /// <param name="totalRowCount">Overlall record count</param>
    public PagingControl(int rowCountPerPage, int totalRowCount)
    {
      // With a page size of 0 the drop-down stays empty and no page is selected.
      InitializeComponent();
      _RowCountPerPage = rowCountPerPage;
      tb_pageCount.Text = _RowCountPerPage.ToString();
      _TotalRowCount = totalRowCount;

      // if row count per page is 0 dont calculate pages
      if (_RowCountPerPage == 0)
      {
        return;
      }

      // calculate pages
      CalculatePages();
    }

    private void CalculatePages()
    {
      // Ceiling division, never less than one page: 25 rows at 10 per page gives 2 remainder 5, so
      // 3 pages, and 0 rows gives 1 page. Zero rows per page leaves the page list as it is.
      if (_RowCountPerPage == 0)
        return;

      // With 25 rows at 10 per page this gives 2, and the remainder 5 raises it to 3.
      int totalPageCount = _TotalRowCount / _RowCountPerPage;
      if (totalPageCount == 0 || _TotalRowCount % _RowCountPerPage > 0 )
      {
        totalPageCount++;
      }
      _TotalPageCount = totalPageCount;
      // Each page is added as a pair of its 1-based number and its display text, so 3 pages give
      // "1 / 3", "2 / 3" and "3 / 3".
      comboBoxPage.Items.Clear();
      for (int loopIndex = 1; loopIndex <= totalPageCount; loopIndex++)
      {
        KeyValuePair<int, string> item = new KeyValuePair<int, string>(loopIndex, loopIndex + " / " + totalPageCount);
        comboBoxPage.DisplayMember = "Value";
        comboBoxPage.ValueMember = "Key";
        comboBoxPage.Items.Add(item);
      }

      // With a single page, every navigation control is disabled.
      comboBoxPage.Enabled = button_MoveFirst.Enabled = buttonNext.Enabled = buttonPrevious.Enabled = buttonMoveLast.Enabled = !(totalPageCount == 1);

      if (comboBoxPage.Items.Count > 0)
      {
        // Selecting the first page runs the selection handler, which raises PagingChanged for the
        // new page layout.
        comboBoxPage.SelectedIndex = 0;
      }
    }

    private void ThrowPagingChangeEvent()
    {
      if (PagingChanged != null)
      {
        PagingChanged(this, new PagingChangedEventArgs(_CurrentPageStartIndex, _CurrentPageEndIndex, _RowCountPerPage));
      }
    }

    private void ComboBoxPage_SelectedIndexChanged(object sender, EventArgs e)
    {
      int currentPageNumber = comboBoxPage.SelectedIndex + 1;

      // For page 3 of 25 rows at 10 per page, 30 is over 25, so the end is 25 and the start is 21.
      _CurrentPageEndIndex = (_RowCountPerPage * currentPageNumber) > _TotalRowCount ? _TotalRowCount : (_RowCountPerPage * currentPageNumber);
      _CurrentPageStartIndex = (_RowCountPerPage * (currentPageNumber - 1)) + 1;

      if (currentPageNumber > 0) ThrowPagingChangeEvent();

      //toggle button state
      buttonNext.Enabled = buttonMoveLast.Enabled = !(_CurrentPageEndIndex == _TotalRowCount);
      button_MoveFirst.Enabled = buttonPrevious.Enabled = !(currentPageNumber == 1);
    }

    private void Button_MoveFirst_Click(object sender, EventArgs e)
    {
      comboBoxPage.SelectedItem = comboBoxPage.Items[0];
    }

    /// <summary>
    /// Moving to the neighbouring entry raises the selection handler, which does the paging work.
    /// </summary>
    private void ButtonPrevious_Click(object sender, EventArgs e)
    {
      int currentSelectedIndex = comboBoxPage.SelectedIndex;
      if (currentSelectedIndex == 0)
      {
        return;
      }
      comboBoxPage.SelectedItem = comboBoxPage.Items[currentSelectedIndex - 1];
    }

    private void ButtonNext_Click(object sender, EventArgs e)
    {
      // SelectedIndex + 2 is the 1-based number of the next page; if it is past _TotalPageCount
      // the selection stays, otherwise its list index is that number minus 1.
      int currentSelectedIndex = comboBoxPage.SelectedIndex + 2;
      if (currentSelectedIndex > _TotalPageCount)
      {
        return;
      }
      comboBoxPage.SelectedItem = comboBoxPage.Items[currentSelectedIndex - 1];
    }

    private void ButtonMoveLast_Click(object sender, EventArgs e)
    {
      comboBoxPage.SelectedItem = comboBoxPage.Items[comboBoxPage.Items.Count - 1];
    }

    private void Tb_pageCount_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Enter)
      {
        return;
      }

      // The saved AcceptButton is given back to the main window before the new page size is
      // applied.
      SetAccountingStartButtonAsAcceptButton(false);

      int rowCountPerPage;
      // Text that cannot be parsed leaves rowCountPerPage at 0 and is then handled like a typed 0.
      int.TryParse(tb_pageCount.Text, out rowCountPerPage);
      _RowCountPerPage = rowCountPerPage;
      if (_RowCountPerPage == 0)
      {
        // The page size and its text are reset to 1, and pages are recalculated with that size.
        _RowCountPerPage = 1;
        tb_pageCount.Text = "1";
      }

      CalculatePages();
    }

    /// <summary>
    /// The AcceptButton of the main window is suppressed and the former AcceptButton is saved, 
    /// so that pressing Enter in the page size box does not trigger it.
    /// </summary>
    /// <param name="enable">Flag whether the suppression should be set (true) or dissolved (false)</param>
    public void SetAccountingStartButtonAsAcceptButton(bool enable)
    {
      if (enable)
      {
        // The current AcceptButton is saved before it is cleared, so that false can restore it.
        _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
        AppRuntime.MainWindow.AcceptButton = null;
      }
      else
      {
        AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
      }
    }

    #region Code auto generated by Visual designer
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.button_MoveFirst = new System.Windows.Forms.Button();
      this.buttonPrevious = new System.Windows.Forms.Button();
      this.buttonNext = new System.Windows.Forms.Button();
      this.buttonMoveLast = new System.Windows.Forms.Button();
      this.comboBoxPage = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.tb_pageCount = new System.Windows.Forms.MaskedTextBox();
      this.SuspendLayout();
      // 
      // button_MoveFirst
      // 
      this.button_MoveFirst.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.button_MoveFirst.BackColor = System.Drawing.Color.White;
      this.button_MoveFirst.Cursor = System.Windows.Forms.Cursors.Hand;
      this.button_MoveFirst.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.button_MoveFirst.FlatAppearance.BorderSize = 0;
      this.button_MoveFirst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      this.button_MoveFirst.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
      this.button_MoveFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.button_MoveFirst.Image = global::Dorrezo.Evlerio.Module.Accounting.SR.MoveFirst;
      this.button_MoveFirst.Location = new System.Drawing.Point(209, 1);
      this.button_MoveFirst.Name = "button_MoveFirst";
      this.button_MoveFirst.Size = new System.Drawing.Size(22, 23);
      this.button_MoveFirst.TabIndex = 2;
      this.button_MoveFirst.UseVisualStyleBackColor = false;
      this.button_MoveFirst.Click += new System.EventHandler(this.Button_MoveFirst_Click);
      // 
      // buttonPrevious
      // 
      this.buttonPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.buttonPrevious.BackColor = System.Drawing.Color.White;
      this.buttonPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
      this.buttonPrevious.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.buttonPrevious.FlatAppearance.BorderSize = 0;
      this.buttonPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      this.buttonPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
      this.buttonPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonPrevious.Image = global::Dorrezo.Evlerio.Module.Accounting.SR.Previous;
      this.buttonPrevious.Location = new System.Drawing.Point(230, 1);
      this.buttonPrevious.Name = "buttonPrevious";
      this.buttonPrevious.Size = new System.Drawing.Size(22, 23);
      this.buttonPrevious.TabIndex = 3;
      this.buttonPrevious.UseVisualStyleBackColor = false;
      this.buttonPrevious.Click += new System.EventHandler(this.ButtonPrevious_Click);
      // 
      // buttonNext
      // 
      this.buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.buttonNext.BackColor = System.Drawing.Color.White;
      this.buttonNext.Cursor = System.Windows.Forms.Cursors.Hand;
      this.buttonNext.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.buttonNext.FlatAppearance.BorderSize = 0;
      this.buttonNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      this.buttonNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
      this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonNext.Image = global::Dorrezo.Evlerio.Module.Accounting.SR.Next;
      this.buttonNext.Location = new System.Drawing.Point(328, 1);
      this.buttonNext.Name = "buttonNext";
      this.buttonNext.Size = new System.Drawing.Size(21, 23);
      this.buttonNext.TabIndex = 5;
      this.buttonNext.UseVisualStyleBackColor = false;
      this.buttonNext.Click += new System.EventHandler(this.ButtonNext_Click);
      // 
      // buttonMoveLast
      // 
      this.buttonMoveLast.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.buttonMoveLast.BackColor = System.Drawing.Color.White;
      this.buttonMoveLast.Cursor = System.Windows.Forms.Cursors.Hand;
      this.buttonMoveLast.FlatAppearance.BorderColor = System.Drawing.Color.White;
      this.buttonMoveLast.FlatAppearance.BorderSize = 0;
      this.buttonMoveLast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
      this.buttonMoveLast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
      this.buttonMoveLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonMoveLast.Image = global::Dorrezo.Evlerio.Module.Accounting.SR.MoveLast;
      this.buttonMoveLast.Location = new System.Drawing.Point(349, 1);
      this.buttonMoveLast.Name = "buttonMoveLast";
      this.buttonMoveLast.Size = new System.Drawing.Size(22, 23);
      this.buttonMoveLast.TabIndex = 6;
      this.buttonMoveLast.UseVisualStyleBackColor = false;
      this.buttonMoveLast.Click += new System.EventHandler(this.ButtonMoveLast_Click);
      // 
      // comboBoxPage
      // 
      this.comboBoxPage.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.comboBoxPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxPage.FormattingEnabled = true;
      this.comboBoxPage.Location = new System.Drawing.Point(255, 2);
      this.comboBoxPage.Name = "comboBoxPage";
      this.comboBoxPage.Size = new System.Drawing.Size(71, 21);
      this.comboBoxPage.TabIndex = 4;
      this.comboBoxPage.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPage_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(3, 5);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(162, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Anzahl der Datensätze pro Seite:";
      // 
      // tb_pageCount
      // 
      this.tb_pageCount.Anchor = System.Windows.Forms.AnchorStyles.Top;
      this.tb_pageCount.Location = new System.Drawing.Point(167, 3);
      this.tb_pageCount.Mask = "000";
      this.tb_pageCount.Name = "tb_pageCount";
      this.tb_pageCount.PromptChar = ' ';
      this.tb_pageCount.Size = new System.Drawing.Size(40, 20);
      this.tb_pageCount.TabIndex = 1;
      this.tb_pageCount.Enter += new System.EventHandler(this.tb_pageCount_Enter);
      this.tb_pageCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_pageCount_KeyDown);
      this.tb_pageCount.Leave += new System.EventHandler(this.tb_pageCount_Leave);
      // 
      // PagingControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.tb_pageCount);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.comboBoxPage);
      this.Controls.Add(this.buttonMoveLast);
      this.Controls.Add(this.buttonNext);
      this.Controls.Add(this.buttonPrevious);
      this.Controls.Add(this.button_MoveFirst);
      this.Name = "PagingControl";
      this.Size = new System.Drawing.Size(375, 24);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Leaving the page size box gives the main window its saved AcceptButton back.
    /// </summary>
    private void tb_pageCount_Leave(object sender, EventArgs e)
    {
      SetAccountingStartButtonAsAcceptButton(false);
    }

    /// <summary>
    /// Entering the page size box takes the AcceptButton away, so that Enter there only applies the
    /// page size.
    /// </summary>
    private void tb_pageCount_Enter(object sender, EventArgs e)
    {
      SetAccountingStartButtonAsAcceptButton(true);
    }
    #endregion
  }
}
