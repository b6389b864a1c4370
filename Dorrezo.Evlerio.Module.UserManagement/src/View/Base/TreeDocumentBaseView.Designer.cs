using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Base
{
    partial class TreeDocumentBaseView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewUserMan = new System.Windows.Forms.TreeView();
            this.panelGrp1 = new System.Windows.Forms.Panel();
            this.entryListControl = new Controls.EntryListControl();
            this.tsiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ctsUserManagementTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiReActivate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiDeActivate = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ctsUserManagementTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewUserMan);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(246)))), ((int)(((byte)(251)))));
            this.splitContainer1.Panel2.Controls.Add(this.panelGrp1);
            this.splitContainer1.Size = new System.Drawing.Size(684, 781);
            this.splitContainer1.SplitterDistance = 167;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeViewUserMan
            // 
            this.treeViewUserMan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(246)))), ((int)(((byte)(251)))));
            this.treeViewUserMan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewUserMan.HideSelection = false;
            this.treeViewUserMan.Location = new System.Drawing.Point(0, 0);
            this.treeViewUserMan.Name = "treeViewUserMan";
            this.treeViewUserMan.Size = new System.Drawing.Size(167, 781);
            this.treeViewUserMan.TabIndex = 0;
            this.treeViewUserMan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeViewUserMan_MouseUp);
            this.treeViewUserMan.Enter += new System.EventHandler(this.TreeViewUserMan_Enter);
            this.treeViewUserMan.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewUserMan_AfterSelect);
            this.treeViewUserMan.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeViewUserMan_BeforeSelect);
            // 
            // panelGrp1
            // 
            this.panelGrp1.Location = new System.Drawing.Point(0, 0);
            this.panelGrp1.Name = "panelGrp1";
            this.panelGrp1.Size = new System.Drawing.Size(513, 781);
            this.panelGrp1.TabIndex = 0;
            // 
            // entryListControl
            //  
            this.entryListControl.Location = new System.Drawing.Point(0, 0);
            this.entryListControl.MinimumSize = new System.Drawing.Size(222, 130);
            this.entryListControl.Name = "entryListControl";
            this.entryListControl.Size = new System.Drawing.Size(319, 354);
            this.entryListControl.TabIndex = 0;
            // 
            // tsiDelete
            // 
            this.tsiDelete.Name = "tsiDelete";
            this.tsiDelete.Size = new System.Drawing.Size(78, 22);
            this.tsiDelete.Click += new System.EventHandler(this.TsiDelete_Click);
            // 
            // tsiAdd
            // 
            this.tsiAdd.Name = "tsiAdd";
            this.tsiAdd.Size = new System.Drawing.Size(78, 22);
            this.tsiAdd.Click += new System.EventHandler(this.TsiAdd_Click);
            // 
            // ctsUserManagementTree
            // 
            this.ctsUserManagementTree.BackColor = System.Drawing.SystemColors.Control;
            this.ctsUserManagementTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiAdd,
            this.tsiDelete,
            this.tsiReActivate,
            this.tsiDeActivate});
            this.ctsUserManagementTree.Name = "ctsUserManama";
            this.ctsUserManagementTree.Size = new System.Drawing.Size(79, 92);
            // 
            // tsiReActivate
            // 
            this.tsiReActivate.Name = "tsiReActivate";
            this.tsiReActivate.Size = new System.Drawing.Size(78, 22);
            this.tsiReActivate.Click += new System.EventHandler(this.TsiReActivate_Click);
            // 
            // tsiDeActivate
            // 
            this.tsiDeActivate.Name = "tsiDeActivate";
            this.tsiDeActivate.Size = new System.Drawing.Size(78, 22);
            this.tsiDeActivate.Click += new System.EventHandler(this.TsiDeActivate_Click);
            // 
            // TreeDocumentBaseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(246)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.splitContainer1);            
            this.Name = "TreeDocumentBaseView";
            this.Size = new System.Drawing.Size(684, 781);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctsUserManagementTree.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        private System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.TreeView treeViewUserMan;
        protected System.Windows.Forms.Panel panelGrp1;
        private System.Windows.Forms.ContextMenuStrip ctsUserManagementTree;
        private Dorrezo.Evlerio.Module.UserManagement.Controls.EntryListControl entryListControl;
        private System.Windows.Forms.ToolStripMenuItem tsiAdd;
        private System.Windows.Forms.ToolStripMenuItem tsiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsiReActivate;
        private System.Windows.Forms.ToolStripMenuItem tsiDeActivate;

        #endregion
    }
}
