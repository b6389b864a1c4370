/*
 * Shows the KV areas valid today as a fully expanded tree in a dialog with one button. The tree is
 * filled on Load from the registered cache service; if that service is missing, an empty list is
 * shown.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Module.UserManagement.CacheControl;

namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
    public class ValidKvListDialog : DialogBase
    {
        public ValidKvListDialog()
        {
            // Hides Cancel and moves Accept to its place, so only one button is shown.
            InitializeComponent();
            ((Control)CancelButton).Visible = false;
            ((Control)AcceptButton).Left = ((Control)CancelButton).Left;
        }

        private void InitializeComponent()
        {
            _TreeViewKV = new System.Windows.Forms.TreeView();
            ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            ContentPanel.Controls.Add(_TreeViewKV);
            ContentPanel.Size = new System.Drawing.Size(293, 304);
            // 
            // BtnPanel
            // 
            BtnPanel.Size = new System.Drawing.Size(149, 36);
            // 
            // treeViewKV
            // 
            _TreeViewKV.Dock = System.Windows.Forms.DockStyle.Fill;
            _TreeViewKV.HideSelection = false;
            _TreeViewKV.Location = new System.Drawing.Point(0, 0);
            _TreeViewKV.Name = "treeViewKV";
            _TreeViewKV.Size = new System.Drawing.Size(293, 304);
            _TreeViewKV.TabIndex = 0;
            // 
            // ValidKvListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(317, 352);
            this.Name = "ValidKvListDialog";
            this.Text = "Gültige KV-Bereiche";
            this.Load += new System.EventHandler(ValidKvListDialog_Load);
            ContentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void ValidKvListDialog_Load(object sender, EventArgs e)
        {
            FillTreeViewWithKVs();
        }

        private void FillTreeViewWithKVs()
        {
            this._TreeViewKV.Nodes.Clear();

            // Get the cachecontrolProvider for reading the KV-Bereiche.
            ICacheControlKVBereiche ccpKV = ServiceManager.GetService<ICacheControlKVBereiche>();

            CacheControl.KVBereiche kvListe = new KVBereiche();

            // Without the service, the empty KVBereiche created above supplies the nodes.
            if (ccpKV != null)
            {
                kvListe = ccpKV.GetKVBereicheData(DateTime.Now);
            }

            this._TreeViewKV.Nodes.Clear();
            this._TreeViewKV.Nodes.AddRange(kvListe.GetTreeNodes());
            this._TreeViewKV.ExpandAll();
        }

        private TreeView _TreeViewKV;

    } //class ValidKvListDialog
} //namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
