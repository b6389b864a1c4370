/*
 * Dialog built on DialogBase, with a label and a text box placed in ContentPanel and their layout
 * and text taken from the form's resources. Callers read the typed name through NewContactName.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Chat.ChatControl
{
	internal class NewContactPopup : DialogBase
	{
		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private TextBox textBox1;

		public NewContactPopup()
		{
			InitializeComponent();		
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewContactPopup));
        	this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.textBox1);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // NewContactPopup
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "NewContactPopup";
            this.Activated += new System.EventHandler(this.NewContactPopup_Activated);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Reads the text box live and untrimmed, so it may be empty.
        /// </summary>
        internal string NewContactName { get { return this.textBox1.Text; } }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only a line-feed key character ends the dialog; Handled keeps it out of the text
            // box, and setting DialogResult closes a modal form.
            if( e.KeyChar == '\n')
            {
                e.Handled = true;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void NewContactPopup_Activated(object sender, EventArgs e)
        {
            // Runs on each activation, so returning to the dialog puts the cursor back in the text
            // box.
            this.textBox1.Focus();
        }
}


}
