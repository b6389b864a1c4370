/*
 * Option page where the user picks a file path and enters an interval in minutes. Loading and
 * saving are handed to the ArribaOptionPresenter created in the constructor. The page exposes
 * FileName and Interval through IArribaOptionPage. The presenter fills them from stored settings
 * in InitializePage and reads them back in ApplyChanges. The file box is read-only, so its text
 * changes only through the file dialog, the FileName setter or the Delete/Back key handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
 [ToolboxItem(false)]
	public partial class ArribaOptionPage : OptionPage, IArribaOptionPage
	{
    private ArribaOptionPresenter _Presenter;

    /// <summary>
    /// Initializes a new instance of the <see cref="ArribaOptionPage"/> class.
    /// </summary>
    public ArribaOptionPage()
			: base()
		{
				InitializeComponent();

        // The presenter keeps this page as its view and looks up IArribaService here, but it reads
        // stored settings only when InitializePage runs.
        this._Presenter = new ArribaOptionPresenter(this);
		}

    /// <summary>
    /// Opens a single-file dialog with the configured filter. Only an OK result assigns FileName,
    /// which also recolours the box.
    /// </summary>
    private void ButtonOpenFileDialog_Click(object sender, EventArgs e)
    {
      using (OpenFileDialog openFileDialog = new OpenFileDialog())
      {
        openFileDialog.Multiselect = false;
        openFileDialog.Filter = ExternalProgramsStrings.Arriba_OpenFileDialogFilter;

        if (openFileDialog.ShowDialog(this) == DialogResult.OK)
        {
          this.FileName = openFileDialog.FileName;
        }
      }
    }

    protected override void InitializePage()
    {
      base.InitializePage();
      _Presenter.Initialize();
    }

    protected override void ApplyChanges()
    {
      base.ApplyChanges();
      _Presenter.ApplyChanges();
    }

    public string FileName
    {
      get { return this.textBoxFileName.Text; }
      set 
      { 
        this.textBoxFileName.Text = value;

        // File.Exists returns false for a null, empty or nonexistent path, so each of these is
        // shown in red.
        if (!System.IO.File.Exists(value))
        {
          this.textBoxFileName.ForeColor = Color.Red;
        }
        else
        {
          this.textBoxFileName.ForeColor = SystemColors.ControlText;
        }
      }
    }

    /// <summary>
    /// Empty text reads as 0 and 0 is shown as empty text, so both directions round-trip; for
    /// example 20 shows as "20". The "000" mask allows at most three digits.
    /// </summary>
    public int Interval
    {
      get 
      {
        if (string.IsNullOrEmpty(this.textBoxInterval.Text))
        {
          return 0;
        }
        return Convert.ToInt32(this.textBoxInterval.Text);
      }
      set
      {
        if (value == 0)
        {
          this.textBoxInterval.Text = string.Empty;
          return;
        }

        this.textBoxInterval.Text = value.ToString();
      }
    }

    private void TextBoxFileName_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
      {
        // The text is cleared directly rather than through FileName, so the colour last set by the
        // setter stays as it was.
        this.textBoxFileName.Text = string.Empty;
      }
    }

  }
}
