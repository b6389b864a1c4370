/*
 * Shows a catalog search for billing codes and collects the codes the user picks there. The search
 * control is built from the given context and fee schedule, then placed into the left group box.
 * Its GnrChosen event adds codes to the right-hand list box and skips any code already listed. The
 * user can remove codes through the list's context menu. Gebuehrenziffern is filled from the list
 * box only when OK is pressed, so it stays empty before that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search.WithoutContext;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
  public class LeistungSearchDialog : DialogBase
  {
    #region Fields

    /// <summary>
    /// Written only in OnOkButtonClick, which appends the string form of every list box item.
    /// </summary>
    private List<string> _Gebuehrenziffern = new List<string>();

    private GebuehrenOrdnung _GO;
    private LeistungContext _Context;

    private IContainer components;
    private GroupBox gbSelectedZiffern;
    private ListBox liSelectedZiffern;
    private GroupBox gbSearch;
    private ContextMenuStrip cmsSelectedZiffern;
    private ToolStripMenuItem tsmiDelete;

    #endregion Fields

    #region Properties

    #region Gebuehrenziffern
    /// <summary>
    /// Gets a String-List containing all selected classification codes
    /// </summary>
    public List<string> Gebuehrenziffern
    {
      get { return _Gebuehrenziffern; }
    }
    #endregion Gebuehrenziffern

    #region GO
    public GebuehrenOrdnung GO
    {
      get { return _GO; }
    }
    #endregion GO

    #region Context
    public LeistungContext Context
    {
      get { return _Context; }
    }
    #endregion Context

    #endregion Properties

    #region Methods

    #region Constructor

    /// <summary>
    /// context must not be null, because its StammdateiID is read while the search control is set
    /// up.
    /// </summary>
    public LeistungSearchDialog(LeistungContext context, GebuehrenOrdnung go)
      : base()
    {
      InitializeComponent();
      _GO = go;
      _Context = context;

      LeistungSearchChildWindowCatalog gnrSearch = new LeistungSearchChildWindowCatalog();
      gnrSearch.ReturnGebuehrenziffer = true;
      gnrSearch.StammdateiId = context.StammdateiID;
      gnrSearch.GO = go;
      gnrSearch.Dock = DockStyle.Fill;
      // The handler is attached before the control is added, so every choice made in the search
      // reaches the list box.
      gnrSearch.GnrChosen += new EventHandler<GnrChosenEventArgs>(GnrSearchGnrChosen);
      gbSearch.Controls.Add(gnrSearch);
      // With no AcceptButton, pressing Enter inside the embedded search does not trigger the
      // dialog's OK button.
      AcceptButton = null;
    }

    #endregion Constructor

    #endregion Methods

    #region EventHandling

    #region GnrSearchGnrChosen
    /// <summary>
    /// Adds only codes not yet listed: with "A" listed and a choice of ["A", "B"], only "B" is
    /// added.
    /// </summary>
    private void GnrSearchGnrChosen(object sender, GnrChosenEventArgs e)
    {
      foreach (string item in e.Gebuehrenziffern)
      {
        if (!liSelectedZiffern.Items.Contains(item))
        {
          liSelectedZiffern.Items.Add(item);
        }
      }
    }
    #endregion GnrSearchGnrChosen

    #region OnOkButtonClick
    protected override void OnOkButtonClick(CancelEventArgs e)
    {
      foreach (var item in liSelectedZiffern.Items)
      {
        _Gebuehrenziffern.Add(item.ToString());
      }
      base.OnOkButtonClick(e);
    }
    #endregion OnOkButtonClick

    #region SelectedZiffernListBoxMouseDown
    /// <summary>
    /// On right-click, the item under the cursor is selected so Delete acts on it. IndexFromPoint
    /// returns -1 over empty space, and then the single menu item is disabled.
    /// </summary>
    private void SelectedZiffernListBoxMouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        int index = liSelectedZiffern.IndexFromPoint(e.Location.X, e.Location.Y);
        if (index != -1)
        {
          cmsSelectedZiffern.Items[0].Enabled = true;
          liSelectedZiffern.SelectedIndex = index;
        }
        else
        {
          cmsSelectedZiffern.Items[0].Enabled = false;
        }
      }
    }
    #endregion SelectedZiffernListBoxMouseDown

    #region DeleteMenuItemClick
    /// <summary>
    /// The selection is copied first, because removing items while enumerating SelectedItems would
    /// change that collection mid-loop.
    /// </summary>
    private void DeleteMenuItemClick(object sender, EventArgs e)
    {
      List<object> itemList = new List<object>();
      foreach (var item in liSelectedZiffern.SelectedItems)
      {
        itemList.Add(item);
      }
      foreach (var item in itemList)
      {
        liSelectedZiffern.Items.Remove(item);
      }
    }

    #endregion DeleteMenuItemClick

    #endregion EventHandling

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The search group fills the left side and the selected-codes group is docked right. The
    /// multi-select list's context menu holds one item at index 0, which the MouseDown handler
    /// toggles.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.gbSelectedZiffern = new System.Windows.Forms.GroupBox();
      this.liSelectedZiffern = new System.Windows.Forms.ListBox();
      this.cmsSelectedZiffern = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.gbSearch = new System.Windows.Forms.GroupBox();
      this.ContentPanel.SuspendLayout();
      this.gbSelectedZiffern.SuspendLayout();
      this.cmsSelectedZiffern.SuspendLayout();
      this.SuspendLayout();
      // 
      // ContentPanel
      // 
      this.ContentPanel.Controls.Add(this.gbSearch);
      this.ContentPanel.Controls.Add(this.gbSelectedZiffern);
      this.ContentPanel.Size = new System.Drawing.Size(450, 449);
      // 
      // BtnPanel
      // 
      this.BtnPanel.Size = new System.Drawing.Size(306, 36);
      // 
      // gbSelectedZiffern
      // 
      this.gbSelectedZiffern.Controls.Add(this.liSelectedZiffern);
      this.gbSelectedZiffern.Dock = System.Windows.Forms.DockStyle.Right;
      this.gbSelectedZiffern.Location = new System.Drawing.Point(342, 0);
      this.gbSelectedZiffern.Name = "gbSelectedZiffern";
      this.gbSelectedZiffern.Size = new System.Drawing.Size(108, 449);
      this.gbSelectedZiffern.TabIndex = 1;
      this.gbSelectedZiffern.TabStop = false;
      this.gbSelectedZiffern.Text = "Ausgewählte Ziffern";
      // 
      // liSelectedZiffern
      // 
      this.liSelectedZiffern.ContextMenuStrip = this.cmsSelectedZiffern;
      this.liSelectedZiffern.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.liSelectedZiffern.FormattingEnabled = true;
      this.liSelectedZiffern.Location = new System.Drawing.Point(3, 26);
      this.liSelectedZiffern.Name = "liSelectedZiffern";
      this.liSelectedZiffern.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.liSelectedZiffern.Size = new System.Drawing.Size(102, 420);
      this.liSelectedZiffern.TabIndex = 0;
      this.liSelectedZiffern.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectedZiffernListBoxMouseDown);
      // 
      // cmsSelectedZiffern
      // 
      this.cmsSelectedZiffern.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete});
      this.cmsSelectedZiffern.Name = "cmsSelectedZiffern";
      this.cmsSelectedZiffern.Size = new System.Drawing.Size(125, 26);
      // 
      // tsmiDelete
      // 
      this.tsmiDelete.Name = "tsmiDelete";
      this.tsmiDelete.Size = new System.Drawing.Size(124, 22);
      this.tsmiDelete.Text = "Löschen";
      this.tsmiDelete.Click += new System.EventHandler(this.DeleteMenuItemClick);
      // 
      // gbSearch
      // 
      this.gbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbSearch.Location = new System.Drawing.Point(0, 0);
      this.gbSearch.Name = "gbSearch";
      this.gbSearch.Size = new System.Drawing.Size(342, 449);
      this.gbSearch.TabIndex = 0;
      this.gbSearch.TabStop = false;
      this.gbSearch.Text = "Suche";
      // 
      // LeistungSearchDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(474, 497);
      this.Name = "LeistungSearchDialog";
      this.Text = "Ziffernsuche";
      this.Controls.SetChildIndex(this.ContentPanel, 0);
      this.ContentPanel.ResumeLayout(false);
      this.gbSelectedZiffern.ResumeLayout(false);
      this.cmsSelectedZiffern.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
