/*
 * Lets the user build a list of FK4233 date ranges. Two date pickers supply the from and until
 * dates, the add button creates an FK4233 from them, and the remove button deletes the selected
 * rows. Fk4233ValueList is the list callers work with, and the two-column ListView mirrors it.
 * Each row keeps its FK4233 in Tag, which is how a removal finds the matching list entry.
 * Assigning the property rebuilds the view from the new list, while the buttons change view and
 * list together, so the two stay in step only while the list is changed through this control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.ScheinManagement; //FK4233

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    [System.ComponentModel.ToolboxItem(false)]
    public class Fk4233InputControl : UserControl
    {
        #region members

        /// <summary>
        /// Created on first read, so the getter never returns null.
        /// </summary>
        private BindingList<FK4233> _Fk4233ValueList = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<FK4233> Fk4233ValueList
        {
            get {
                if (_Fk4233ValueList == null)
                {
                    _Fk4233ValueList = new BindingList<FK4233>();
                }
                return _Fk4233ValueList;
            }
            set
            {
                // A null assignment becomes an empty list, and the old rows are cleared before the
                // new list's entries are shown.
                _Fk4233ValueList = value ?? new BindingList<FK4233>();
                sortedListViewDates.Items.Clear();
                // Change notifications stay off during the rebuild and are always switched back on
                // afterwards, including when the loop does not run because the list is empty.
                _Fk4233ValueList.RaiseListChangedEvents = false;
                for (var i = 0; i < _Fk4233ValueList.Count; i++)
                {
                    if (i == _Fk4233ValueList.Count - 1)
                    {
                        _Fk4233ValueList.RaiseListChangedEvents = true;
                    }
                    AddFk4233ToList(_Fk4233ValueList[i]);
                }
                _Fk4233ValueList.RaiseListChangedEvents = true;
            }
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DateTimePicker dateTimePickerFrom;
        private DateTimePicker dateTimePickerUntil;
        private Button buttonAdd;
        private Button buttonRemove;
        private ListView sortedListViewDates;
        private Label labelFrom;
        private Label labelUntil;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        public Fk4233InputControl()
        {
            InitializeComponent();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                var width = sortedListViewDates.Width;
                // Each column gets 49 % of the width left after a vertical scrollbar, e.g. a width
                // of 400 and a 17-pixel scrollbar give 383 * 0.49 = 187.67, truncated to 187.
                if (sortedListViewDates.Scrollable)
                {
                    width -= SystemInformation.VerticalScrollBarWidth;
                }
                sortedListViewDates.Columns[0].Width =
                    sortedListViewDates.Columns[1].Width = (int)(width*0.49);
            }
            catch (Exception ex)
            {
                // Sizing errors, such as a missing list view or second column, are only traced and
                // not rethrown.
                Trace.WriteLine(ex.Message);
            }
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            var newFk4233 = new FK4233
            {
                FK4233Von = dateTimePickerFrom.Value,
                FK4233Bis = dateTimePickerUntil.Value
            };
            AddFk4233ToList(newFk4233);
            Fk4233ValueList.Add(newFk4233);
        }

        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            if (sortedListViewDates.SelectedItems.Count < 1) return;

            Fk4233ValueList.RaiseListChangedEvents = false;
            // The loop runs backwards because each removal from Items shrinks SelectedItems.
            // Notifications are re-enabled just before index 0, so only the last Remove raises
            // ListChanged.
            for (var i = sortedListViewDates.SelectedItems.Count - 1; i >= 0; i--)
            {
                if (i == 0)
                {
                    Fk4233ValueList.RaiseListChangedEvents = true;
                }
                // Rows whose Tag is not an FK4233 are only removed from the view.
                if (sortedListViewDates.SelectedItems[i].Tag is FK4233)
                {
                    var fk4233 = (FK4233) sortedListViewDates.SelectedItems[i].Tag;
                    Fk4233ValueList.Remove(fk4233);
                }
                sortedListViewDates.Items.Remove(sortedListViewDates.SelectedItems[i]);
            }
            Fk4233ValueList.RaiseListChangedEvents = true;
        }

        private ListViewItem GetItemFromFk4233(FK4233 fk4233)
        {
            var item = new ListViewItem
            {
                Text = fk4233.FK4233Von.ToString("dd.MM.yyyy"),
                SubItems = {fk4233.FK4233Bis.ToString("dd.MM.yyyy")}
            };
            return item;
        }

        private void AddFk4233ToList(FK4233 fk4233)
        {
            var item = GetItemFromFk4233(fk4233);
            sortedListViewDates.Items.Add(item);
            item.Tag = fk4233;
            // Recomputes the column widths, since a new row can make the vertical scrollbar
            // appear.
            OnSizeChanged(EventArgs.Empty);
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Fk4233InputControl));
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerUntil = new System.Windows.Forms.DateTimePicker();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.sortedListViewDates = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.labelFrom = new System.Windows.Forms.Label();
            this.labelUntil = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dateTimePickerFrom
            // 
            resources.ApplyResources(this.dateTimePickerFrom, "dateTimePickerFrom");
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            // 
            // dateTimePickerUntil
            // 
            resources.ApplyResources(this.dateTimePickerUntil, "dateTimePickerUntil");
            this.dateTimePickerUntil.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerUntil.Name = "dateTimePickerUntil";
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // sortedListViewDates
            // 
            resources.ApplyResources(this.sortedListViewDates, "sortedListViewDates");
            this.sortedListViewDates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.sortedListViewDates.FullRowSelect = true;
            this.sortedListViewDates.Name = "sortedListViewDates";
            this.sortedListViewDates.UseCompatibleStateImageBehavior = false;
            this.sortedListViewDates.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // labelFrom
            // 
            resources.ApplyResources(this.labelFrom, "labelFrom");
            this.labelFrom.Name = "labelFrom";
            // 
            // labelUntil
            // 
            resources.ApplyResources(this.labelUntil, "labelUntil");
            this.labelUntil.Name = "labelUntil";
            // 
            // Fk4233InputControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelUntil);
            this.Controls.Add(this.labelFrom);
            this.Controls.Add(this.sortedListViewDates);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.dateTimePickerUntil);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Name = "Fk4233InputControl";
            this.ResumeLayout(false);

        }
    }
}
