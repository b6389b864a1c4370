/*
 * Builds a tree of PXS communication servers inside a tree document view and keeps the shared Save
 * and New application commands in step with it. The constructor registers the PXS server page with
 * the shared dialog controller and routes the base RefreshTreeView delegate to FillTreeView.
 * FillTreeView also runs on layout init and on F5, and rebuilds every node from the current user,
 * World's organisations and PxsConfiguration. Activation and deactivation pass the command states
 * through two fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Pages;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Prg.Common;

namespace Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Base
{
	/// <summary>
	/// The view of the communication servers.
	/// </summary>
	[ToolboxItem(false)]
	internal class CommunicationServerView : TreeDocumentBaseView
	{
		private IContainer _Components;
		/// <summary>
		/// Enabled state of the Save command, captured on deactivation and restored on activation;
		/// it starts false, so Save begins disabled.
		/// </summary>
		private bool _SaveButtonState;
		/// <summary>
		/// Enabled state of New; it starts true, so on first activation New depends only on rights
		/// and OnlyOnePxsServer.
		/// </summary>
		private bool _NewButtonState = true;

		private void InitializeComponent()
		{
			_Components = (IContainer)(new System.ComponentModel.Container());
			ComponentResourceManager componentResourceManager = (ComponentResourceManager)(new ComponentResourceManager(typeof(CommunicationServerView)));
			SuspendLayout();
			componentResourceManager.ApplyResources((object)treeViewCSM, "treeViewCSM");
			treeViewCSM.LineColor = Color.Black;
			treeViewCSM.KeyUp += new KeyEventHandler(TreeViewCSM_KeyUp);
			componentResourceManager.ApplyResources((object)panelGrp1, "panelGrp1");
			componentResourceManager.ApplyResources(this, "$this");
			Name = "CommunicationServerView";
			ResumeLayout(false);
		}

		public CommunicationServerView()
		{
			InitializeComponent();
			// The controller Instance is shared, so this check stops each new view from
			// registering the page under the same key again.
			if (!CSMDialogController.Instance.IsRegisteredUserManagementPage("1" + SR.CSM_PXSServer, typeof(PxsServerInfo)))
			{
				CSMDialogController.Instance.RegisterUserManagementPage("1" + SR.CSM_PXSServer, typeof(PxsServerInfo), new PXSServerPage());
			}
			RefreshTreeView += new RefreshTreeViewDelegate(FillTreeView);
		}

		protected override void InitLayout()
		{
			base.InitLayout();
			FillTreeView();
		}

		/// <summary>
		/// A non-admin gets their own organisation's server group at the root; a DORREZOAdmin gets
		/// one bold organisation root with a group per organisation beneath it. Example: an admin
		/// with 2 organisations and 3 configured servers sees 1 root, 2 group nodes and 6 server
		/// leaves, since the full server list repeats under each organisation.
		/// </summary>
		private void FillTreeView()
		{
			if (treeViewCSM.Nodes.Count > 0)
			{
				treeViewCSM.CollapseAll();
				treeViewCSM.Nodes.Clear();
			}
			
			treeViewCSM.TreeViewNodeSorter = new NodeSorter();
			Organisation[] selection = null;
			TreeNodeCollection treeNodeCollection = null;
			if (World.Instance.CurrentUser.Type != UserTypes.DORREZOAdmin)
			{
				new TreeNode(World.Instance.CurrentUser.Name);
				selection = new[] { World.Instance.CurrentUser.Organisation };
				treeNodeCollection = treeViewCSM.Nodes;
			}
			else
			{
				new TreeNode(World.Instance.CurrentUser.Name);
				selection = World.Instance.Organisations;
				TreeNode treeNodeOrganisation = new TreeNode();
				SetTreeNodeFontStyle(treeNodeOrganisation, FontStyle.Bold);
				treeNodeOrganisation.Text = SR.UM_Organization + "     ";
				treeNodeOrganisation.Name = SR.UM_Organization_Short;
				treeNodeOrganisation.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.Organisation);
				
				treeViewCSM.Nodes.Add(treeNodeOrganisation);
				treeNodeCollection = treeNodeOrganisation.Nodes;
			}

			foreach (Organisation organisation in selection)
			{
				TreeNode treeNode = new TreeNode(SR.CSM_PXSServer);
				treeNode.Name = SR.CSM_PXSServerShort;
				treeNode.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.PXSServer);

				SetTreeNodeFontStyle(treeNode, FontStyle.Bold);
				treeNodeCollection.Add(treeNode);
				foreach (PxsServerInfo server in PxsConfiguration.GetAllServers())
				{
					TreeNode connectionNode = new TreeNode(server.ToString());
					
					// The organisation is the parent, and the server fills both the object and the
					// data slots.
					connectionNode.Tag = new TripleOfSBOD(organisation, server, server);
					treeNode.Nodes.Add(connectionNode);
				}
			}

			// A root node always exists here: the organisation root for admins, or the single
			// group node otherwise.
			treeViewCSM.SelectedNode = treeViewCSM.Nodes[0];
			treeViewCSM.ExpandAll();
			treeViewCSM.Update();
		}

		private void SelectCurrentUser(string currentUser, TreeNodeCollection nodes)
		{
			// If no cost center exists, then it will be created.
			if (treeViewCSM.Nodes[SR.UM_CostCenter_Short].Nodes.Count == 0 &&
				RightsForCurrentUser.CanAddData)
			{
				treeViewCSM.SelectedNode = treeViewCSM.Nodes[SR.UM_CostCenter_Short];
				AddNewTreeSubItem();
				return;
			}

			foreach (TreeNode tn in nodes)
			{
				if (tn.Parent != null && tn.Parent.Text == SR.UM_User && tn.Text == currentUser)
				{
					treeViewCSM.SelectedNode = tn;
					return;
				}
				else
				{
					SelectCurrentUser(currentUser, tn.Nodes);
				}
			}
		}

		private void TreeViewCSM_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				// F5 rebuilds the tree, returns the selection to the first root node and then
				// calls RefreshTreeViewCurrentSelection for it.
				FillTreeView();

				treeViewCSM.TreeViewNodeSorter = new NodeSorter();
				treeViewCSM.SelectedNode = treeViewCSM.Nodes[0];

				RefreshTreeViewCurrentSelection();
			}
		}

		private Type GetTypeByTreeViewObjectTypes(TreeViewObjectTypesView treeViewObjectTypes)
		{
			Type type = null;
			switch (treeViewObjectTypes)
			{
				case TreeViewObjectTypesView.PXSServer:
					type = typeof(PxsServerInfo);
					break;
				case TreeViewObjectTypesView.Organisation:
					type = typeof(Organisation);
					break;
			}

			return type;
		}

		protected override void OnActivateView(EventArgs e)
		{
			base.OnActivateView(e);

			// New is enabled when its stored state was on or the first root node has no children,
			// and only if the user may add data and OnlyOnePxsServer returns true.
			AppRuntime.GetApplicationCommand("UserManagement.RootData.Save").Enabled = _SaveButtonState;
			AppRuntime.GetApplicationCommand("UserManagement.RootData.New").Enabled = (
					_NewButtonState ||
					treeViewCSM.Nodes[0].Nodes.Count == 0) &&
				RightsForCurrentUser.CanAddData
			    && OnlyOnePxsServer();
		}

		protected override void OnDeactivateView(CancelEventArgs e)
		{
			base.OnDeactivateView(e);

			// Captures the current command states so OnActivateView can restore them.
			_SaveButtonState = AppRuntime.GetApplicationCommand("UserManagement.RootData.Save").Enabled;
			_NewButtonState = AppRuntime.GetApplicationCommand("UserManagement.RootData.New").Enabled;
		}
	}
}
