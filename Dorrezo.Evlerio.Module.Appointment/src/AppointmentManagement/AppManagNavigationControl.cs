/*
 * Shows a fixed set of configuration sections as nodes in an Infragistics tree and reports
 * selection changes to its host. The constructor builds the designer layout first and then the
 * nodes. Each node's key is a StaticStrings constant, and that key is what SelectedNode and
 * PrevSelectedNode return. Before a selection changes, the control records the old key and raises
 * BeforeTreeNodeSelected, where a handler can set SelectionAllowed to false to cancel the change.
 * The flag is reset to true afterwards, so one veto blocks only one selection attempt.
 */
namespace Dorrezo.Evlerio.Module.Appointment.AppointmentManagement
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;

  using Infragistics.Win.UltraWinTree;
  
  using Dorrezo.Evlerio.Module.Appointment.Library;

  [ToolboxItem(false)]
  public class AppManagNavigationControl : UserControl
  {
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.GroupBox _gbCommon;

    private Infragistics.Win.UltraWinTree.UltraTree _utNavigation;

    /// <summary>
    /// Key of the node that was selected when the latest selection attempt began. It stays empty
    /// until an attempt is made while a node is selected.
    /// </summary>
    private string _PrevSelectedNode = string.Empty;

    /// <summary>
    /// Read and reset inside _utNavigation_BeforeSelect; a BeforeTreeNodeSelected handler sets it
    /// to false to cancel the pending selection.
    /// </summary>
    private bool _SelectionAllowed = true;

    public AppManagNavigationControl()
    {
      this.InitializeComponent();
      // Must follow InitializeComponent, which creates the _utNavigation tree that the nodes are
      // added to.
      InitControls();
    }

    /// <summary>
    /// Adds five root nodes in display order; their keys are the values host code compares
    /// SelectedNode against.
    /// </summary>
    public void InitControls()
    {
      UltraTreeNode ultraTreeNode = new UltraTreeNode();
      ultraTreeNode.Key = StaticStrings.ConfigNavigationControl_NodeKey_PracticeOHours;
      ultraTreeNode.Text = SR.TreeViewNode_PracticeOpenHours;
      _utNavigation.Nodes.Add(ultraTreeNode);

      ultraTreeNode = new UltraTreeNode();
      ultraTreeNode.Key = StaticStrings.ConfigNavigationControl_NodeKey_CalenderProperties;
      ultraTreeNode.Text = SR.TreeViewNode_CalenderProperties;
      _utNavigation.Nodes.Add(ultraTreeNode);

      ultraTreeNode = new UltraTreeNode();
      ultraTreeNode.Key = StaticStrings.ConfigNavigationControl_NodeKey_SpecialAppointments;
      ultraTreeNode.Text = SR.TreeViewNode_SpecialAppointments;
      _utNavigation.Nodes.Add(ultraTreeNode);

      ultraTreeNode = new UltraTreeNode();
      ultraTreeNode.Key = StaticStrings.ConfigNavigationControl_NodeKey_AppointmentTypes;
      ultraTreeNode.Text = SR.TreeViewNode_AppointmentTypes;
      _utNavigation.Nodes.Add(ultraTreeNode);

      ultraTreeNode = new UltraTreeNode();
      ultraTreeNode.Key = StaticStrings.ConfigNavigationControl_NodeKey_AppointmentPrintList;
      ultraTreeNode.Text = SR.TreeViewNode_AppointmentPrintList;
      _utNavigation.Nodes.Add(ultraTreeNode);
    }

    public string SelectedNode
    {
      get
      {
        // With no active node the getter returns string.Empty rather than null.
        if (_utNavigation.ActiveNode != null)
        {
          return _utNavigation.ActiveNode.Key;
        }

        return string.Empty;
      }

      set
      {
        // The node is looked up by key, so value must be one of the StaticStrings keys added in
        // InitControls.
        _utNavigation.GetNodeByKey(value).Selected = true;
      }
    }

    public string PrevSelectedNode
    {
      get
      {
        return this._PrevSelectedNode;
      }
    }

    public bool SelectionAllowed
    {
      get
      {
        return this._SelectionAllowed;
      }

      set
      {
        this._SelectionAllowed = value;
      }
    }

    public event EventHandler TreeNodeSelected;

    protected virtual void OnTreeNodeSelected(EventArgs e)
    {
      if (TreeNodeSelected != null)
      {
        TreeNodeSelected(this, e);
      }
    }

    public event EventHandler BeforeTreeNodeSelected;

    protected virtual void OnBeforeTreeNodeSelected(EventArgs e)
    {
      if (BeforeTreeNodeSelected != null)
      {
        BeforeTreeNodeSelected(this, e);
      }
    }

    private void _utNavigation_AfterSelect(object sender, SelectEventArgs e)
    {
      // Also resets the veto flag, so a SelectionAllowed value set outside a
      // BeforeTreeNodeSelected handler does not outlast a completed selection.
      this._SelectionAllowed = true;
      this.OnTreeNodeSelected(EventArgs.Empty);
    }

    private void _utNavigation_BeforeSelect(object sender, BeforeSelectEventArgs e)
    {
      if (this._utNavigation.SelectedNodes.Count > 0)
      {
        // Captured before the handlers run, so a BeforeTreeNodeSelected subscriber can read the
        // key of the node being left through PrevSelectedNode.
        this._PrevSelectedNode = this._utNavigation.SelectedNodes[0].Key;
      }

      this.OnBeforeTreeNodeSelected(EventArgs.Empty);
      // A handler that set SelectionAllowed to false during the event call above cancels this
      // selection.
      e.Cancel = !this._SelectionAllowed;
      // Reset so the veto applies only to this attempt; the next selection goes through unless a
      // handler vetoes it again.
      this._SelectionAllowed = true;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppManagNavigationControl));
      this._gbCommon = new System.Windows.Forms.GroupBox();
      this._utNavigation = new Infragistics.Win.UltraWinTree.UltraTree();
      this._gbCommon.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._utNavigation)).BeginInit();
      this.SuspendLayout();
      // 
      // _gbCommon
      // 
      this._gbCommon.Controls.Add(this._utNavigation);
      resources.ApplyResources(this._gbCommon, "_gbCommon");
      this._gbCommon.Name = "_gbCommon";
      this._gbCommon.TabStop = false;
      // 
      // _utNavigation
      // 
      resources.ApplyResources(this._utNavigation, "_utNavigation");
      this._utNavigation.HideSelection = false;
      this._utNavigation.Name = "_utNavigation";
      this._utNavigation.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this._utNavigation_AfterSelect);
      this._utNavigation.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this._utNavigation_BeforeSelect);
      // 
      // AppManagNavigationControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._gbCommon);
      this.MinimumSize = new System.Drawing.Size(210, 540);
      this.Name = "AppManagNavigationControl";
      this._gbCommon.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._utNavigation)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion Designer genrated code
  }
}
