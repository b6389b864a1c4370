/*
 * Shows a dialog of option pages arranged as a two-level tree of categories and subcategories,
 * built from a list of OptionPageInfo. Each page control is created only when its pane is first
 * activated. The current page may veto leaving it through OnDeactivateInternal. On OK, the current
 * page gets that same veto, and then every page created so far applies its changes. Pages that
 * were never opened are never created, so they never apply anything.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI.PropertyTree;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	/// <summary>
	/// Summary description for ApplicationOptionsDialog.
	/// </summary>
	internal class ApplicationOptionsDialog : DialogBase
	{
		#region Fields
		/// <summary>
		/// Holds one node per category and one child per OptionPageInfo. It is created by
		/// InitializePageControl, so it stays null after the parameterless constructor.
		/// </summary>
		private PropertyTree _PropertyTree;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructors

		public ApplicationOptionsDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// InitializePageControl must run before InitializePages, which adds nodes to
		/// _PropertyTree. With an empty list the tree has no nodes and nothing is selected.
		/// </summary>
		public ApplicationOptionsDialog(IWin32Window owner, List<OptionPageInfo> optionsPages) : base(owner)
		{
			if(optionsPages == null)
			{
				throw new ArgumentNullException("optionsPages");
			}

			InitializeComponent();
			InitializePageControl();
			InitializePages(optionsPages);
			if (_PropertyTree.PaneNodes.Count > 0)
			{
				_PropertyTree.SelectedPaneNode = _PropertyTree.PaneNodes[0];
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Sets up a tree with no splitter, pane header or plus/minus glyphs and hooks
		/// PaneActivating. The tree is then docked to fill ContentPanel, which comes from
		/// DialogBase.
		/// </summary>
		private void InitializePageControl()
		{
			_PropertyTree = new PropertyTree();
			_PropertyTree.Dock = DockStyle.Fill;
			_PropertyTree.Visible = true;
			_PropertyTree.SplitterEnabled = false;
			_PropertyTree.PaneHeaderVisible = false;
			_PropertyTree.AutoNavigate = true;
			_PropertyTree.ShowPlusMinus = false;
			_PropertyTree.PaneActivating += new Dorrezo.Evlerio.Client.UI.PropertyTree.PropertyTree.PaneActivatingEventHandler(PropertyTreePaneActivating);
			_PropertyTree.ShowBottomSeparator = true;

			ContentPanel.Controls.Add(_PropertyTree);
		}

		/// <summary>
		/// Runs when the selection changes. The outgoing page can cancel the switch. The incoming
		/// subcategory pane, whose Tag holds its OptionPageInfo, gets its page built on first
		/// visit. After that the page sits in Controls[0] and is reused on later visits.
		/// </summary>
		private void PropertyTreePaneActivating(object sender, Dorrezo.Evlerio.Client.UI.PropertyTree.PaneSelectionEventArgs e)
		{
			if (e.CurPaneNode != null && e.CurPaneNode.PropertyPane.Controls.Count > 0)
			{
				// The page sets Cancel to true to refuse deactivation. Copying that into e.Cancel
				// keeps the old pane selected, and the new page is neither built nor activated.
				CancelEventArgs cancelArgs = new CancelEventArgs(false);
			
				((OptionPage) e.CurPaneNode.PropertyPane.Controls[0]).OnDeactivateInternal(cancelArgs);
				if (cancelArgs.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}

			if (e.NewPaneNode != null && e.NewPaneNode.PropertyPane.Controls.Count == 0)
			{
				// The page is docked and added before InitializePageInternal runs, so it is
				// already parented during initialisation. OnActivateInternal below then runs on
				// every activation, first one included.
				OptionPage page = (OptionPage) Activator.CreateInstance(((OptionPageInfo)e.NewPaneNode.PropertyPane.Tag).OptionPageType);
				page.Dock = DockStyle.Fill;
				e.NewPaneNode.PropertyPane.Controls.Add(page);
				page.InitializePageInternal();
			}

			if (e.NewPaneNode != null && e.NewPaneNode.PropertyPane.Controls.Count > 0)
			{
				((OptionPage) e.NewPaneNode.PropertyPane.Controls[0]).OnActivateInternal(EventArgs.Empty);
			}

		}

		/// <summary>
		/// Starts a new category node only when the category differs from the previous entry's, so
		/// the input should be grouped by category. For example, categories A, A, B, A give three
		/// category nodes: A with two subcategories, B with one, and A again with one.
		/// </summary>
		private void InitializePages(List<OptionPageInfo> optionsPages) 
		{
			if(optionsPages == null)
			{
				throw new ArgumentNullException("optionsPages");
			}

			PropertyPane categoryPane = null;

			foreach(OptionPageInfo optionPageInfo in optionsPages)
			{
				if(categoryPane == null || categoryPane.Text != optionPageInfo.Category)
				{
					categoryPane = new PropertyPane();
					categoryPane.ImageIndex = -1;
					categoryPane.SelectedImageIndex = -1;
					categoryPane.Text = optionPageInfo.Category;
					_PropertyTree.PaneNodes.Add(categoryPane, _PropertyTree.PaneNodes.Count, -1, -1);
				}
				
				PropertyPane subCategoryPane = new PropertyPane();
				subCategoryPane.ImageIndex = -1;
				subCategoryPane.SelectedImageIndex = -1;
				subCategoryPane.Tag = optionPageInfo;
				subCategoryPane.Text = optionPageInfo.SubCategory;
				categoryPane.PaneNodes.Add(subCategoryPane, categoryPane.PaneNodes.Count, -1, -1);
			}
		}

		public void ShowOptionPage(string initalCategory, string initialSubCategory)
		{
			// An empty string is rejected with ArgumentNullException, the same as null.
			if(initalCategory == null || initalCategory.Length == 0)
			{
				throw new ArgumentNullException("initalCategory");
			}

			if (initialSubCategory == null || initialSubCategory.Length == 0)
			{
				throw new ArgumentNullException("initialSubCategory");
			}

			bool categoryFound = false;

			// Searches every category node with a matching text, so a repeated category is
			// searched in full. The first subcategory whose text matches is selected.
			foreach(PaneNode categoryPaneNode in _PropertyTree.PaneNodes)
			{
				if(categoryPaneNode.Text == initalCategory)
				{
					categoryFound = true;
					
					foreach(PaneNode subCategoryPaneNode in categoryPaneNode.PaneNodes)
					{
						if(subCategoryPaneNode.Text == initialSubCategory)
						{
							_PropertyTree.SelectedPaneNode = subCategoryPaneNode;
							return;
						}
					}
				}
			}

			// The exception names the category if no node had that text. Otherwise it names the
			// subcategory.
			if(!categoryFound) 
			{
				throw new ArgumentOutOfRangeException("initalCategory", initalCategory, SR.ExcNotFound);
			}

			throw new ArgumentOutOfRangeException("initialSubCategory", initialSubCategory, SR.ExcNotFound);
		}

		/// <summary>
		/// Setting e.Cancel makes DialogBase.OkBtn_Click return without closing. Only the current
		/// page is asked to deactivate, but every page whose control exists gets
		/// ApplyChangesInternal.
		/// </summary>
		protected override void OnOkButtonClick(CancelEventArgs e)
		{
			base.OnOkButtonClick(e);
			
			if (_PropertyTree.SelectedPaneNode != null && _PropertyTree.SelectedPaneNode.PropertyPane.Controls.Count > 0)
			{
				CancelEventArgs cancelArgs = new CancelEventArgs(false);
			
				((OptionPage) _PropertyTree.SelectedPaneNode.PropertyPane.Controls[0]).OnDeactivateInternal(cancelArgs);
				if (cancelArgs.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}

			// The active node need not be the same as the initial node
			// Loop though and initiate the apply process to update changed settings
			foreach (PaneNode categoryPane in _PropertyTree.PaneNodes)
			{
				if (categoryPane.PaneNodes.Count != 0)
				{
					// Iterate through all the optionpages
					foreach (PaneNode node in categoryPane.PaneNodes)
					{
						if (null != node.PropertyPane && node.PropertyPane.Controls.Count > 0)
						{
							OptionPage page = (OptionPage) node.PropertyPane.Controls[0];
							if (null != page)
							{
								page.ApplyChangesInternal();
							}
						}
					}
				}
			}
		}
		#endregion

		#region Windows Form Designer generated code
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationOptionsDialog));
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			// 
			// BtnPanel
			// 
			resources.ApplyResources(this.BtnPanel, "BtnPanel");
			// 
			// CancelBtn
			// 
			resources.ApplyResources(this.CancelBtn, "CancelBtn");
			// 
			// OkBtn
			// 
			resources.ApplyResources(this.OkBtn, "OkBtn");
			// 
			// ApplicationOptionsDialog
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "ApplicationOptionsDialog";
			this.ResumeLayout(false);
		}
		#endregion
	}
} 
