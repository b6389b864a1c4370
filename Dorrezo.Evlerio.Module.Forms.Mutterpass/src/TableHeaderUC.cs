/*
 * Table header that, once the table supplies the delete-column position and its list of delete
 * checkboxes, adds a master checkbox that checks or unchecks every checkbox in that list. The list
 * is shared with TableControlUC and can grow later through AddDependingDeleteCheckBox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using Infragistics.Win.UltraWinEditors;
using System.Collections;
using Dorrezo.Evlerio.Win;
namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class TableHeaderUC : UserControl
    {
        private UltraCheckEditor _HeaderDeleteCheckBox = null;
		private ArrayList _ActiveDeleteCheckBoxes = null;

		private IContainer components = null;

		public TableHeaderUC()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Places the master checkbox 2 pixels right of the rows' delete column and widens the
        /// header by 20 pixels. The list is kept by reference.
        /// </summary>
        internal void AppendDeleteCheckBox(int positionX, ArrayList activeDeleteCheckBoxes)
		{
            _HeaderDeleteCheckBox = new UltraCheckEditor();
            Controls.Add(_HeaderDeleteCheckBox);
            _HeaderDeleteCheckBox.Location = new Point(positionX + 2, _HeaderDeleteCheckBox.Location.Y);
			Width += 20;

			_HeaderDeleteCheckBox.CheckedChanged += new EventHandler(DeleteCheckBox_CheckedChanged);
			_ActiveDeleteCheckBoxes = activeDeleteCheckBoxes;
		}

        /// <summary>
        /// Requires AppendDeleteCheckBox to have run first, because before that the list is null.
        /// </summary>
        internal void AddDependingDeleteCheckBox(UltraCheckEditor checkBox)
		{
			_ActiveDeleteCheckBoxes.Add(checkBox);
		}

		/// <summary>
		/// Copies the master checkbox's new state onto every listed checkbox.
		/// </summary>
		private void DeleteCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (_ActiveDeleteCheckBoxes != null)
			{
                if (((UltraCheckEditor)sender).Checked)
				{
					foreach (UltraCheckEditor lCheckBox in _ActiveDeleteCheckBoxes)
					{
						lCheckBox.Checked = true;
					}
				}
				else
				{
                    foreach (UltraCheckEditor lCheckBox in _ActiveDeleteCheckBoxes)
					{
						lCheckBox.Checked = false;
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TableHeaderUC));
			this.SuspendLayout();
			// 
			// TableHeaderUC
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Name = "TableHeaderUC";
			this.ResumeLayout(false);
		}
	}
}
