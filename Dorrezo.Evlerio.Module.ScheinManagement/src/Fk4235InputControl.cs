/*
 * Lets the user collect the treatment start dates of a Schein as FK4235 entries. A date editor
 * supplies a date, the add button appends it, and the remove button deletes the selected rows.
 * Fk4235ValueList is the two-way bindable source, and the one-column SortedListView mirrors it.
 * Each row carries its FK4235 in Tag so that a removal can find the matching entry. Assigning the
 * property rebuilds the view from the new list, while the buttons change view and list together.
 * DateListView hands the list view itself to callers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement; //FK4235
using Dorrezo.Evlerio.Client.UI; //SortedListView

using Trace = System.Diagnostics.Trace;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Control zur Eingabe des Behandlungsbeginns
    /// im Abrechnungsfall (Schein) mit Verknüpfung
    /// mit seinen Behandlungszeiträumen. 
    /// 
    /// [FK4235 ~ FK4244[]]
    /// </summary>
    [ToolboxItem(false)]
    public class Fk4235InputControl : UserControl
    {
        #region members

        /// <summary>
        /// Never null on read: the list is created on first access, and a null assignment is
        /// replaced by an empty list.
        /// </summary>
        private BindingList<FK4235> _Fk4235ValueList = null;
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<FK4235> Fk4235ValueList
        {
            get {
                if (_Fk4235ValueList == null)
                {
                    _Fk4235ValueList = new BindingList<FK4235>();
                }
                return _Fk4235ValueList;
            }
            set
            {
                _Fk4235ValueList = value ?? new BindingList<FK4235>();
                sortedListViewDates.Items.Clear();
                // Notifications are off while the view is rebuilt and are always back on
                // afterwards, also for an empty list.
                _Fk4235ValueList.RaiseListChangedEvents = false;
                for (var i = 0; i < _Fk4235ValueList.Count; i++)
                {
                    if (i == _Fk4235ValueList.Count - 1)
                    {
                        _Fk4235ValueList.RaiseListChangedEvents = true;
                    }
                    AddFk4235ToList(_Fk4235ValueList[i]);
                }
                _Fk4235ValueList.RaiseListChangedEvents = true;
            }
        }

        /// <summary>
        /// [ABRECH-10655] Property declared to expose DateListView (Behandlungsbeginn)
        /// </summary>
        public ListView DateListView
        {
            get {   return this.sortedListViewDates;    }
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private SortedListView sortedListViewDates;
        private Button buttonRemove;
        private Button buttonAdd;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimePicker;
        private ColumnHeader columnHeader1;
        private ToolTip toolTip1;

        public Fk4235InputControl()
        {
            InitializeComponent();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                var width = sortedListViewDates.Width;
                if (sortedListViewDates.Scrollable)
                {
                    width -= SystemInformation.VerticalScrollBarWidth;
                }
                // The single column takes 95 % of the width left after a vertical scrollbar, e.g.
                // 400 - 17 = 383 gives (int)363.85 = 363.
                sortedListViewDates.Columns[0].Width = (int) (width*0.95);
            }
            catch (Exception ex)
            {
                // Exceptions while sizing, such as the list view or its column not yet existing,
                // are only traced.
                Trace.WriteLine(ex.Message);
            }
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            // Nothing happens while the editor is empty.
            if (dateTimePicker.Value != null)
            {
                // Each new start date begins with an empty FK4244 list.
                var newFk4235 = new FK4235
                {
                    FK4235Value = dateTimePicker.DateTime,
                    FK4244 = new List<FK4244>()
                };
                // Contains uses FK4235's equality. A date already present is skipped and the
                // editor keeps its value; otherwise the editor is emptied for the next entry.
                if (!Fk4235ValueList.Contains(newFk4235))
                {
                    AddFk4235ToList(newFk4235);
                    Fk4235ValueList.Add(newFk4235);

                    dateTimePicker.Value = null;
                }
            }
        }

        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            if (sortedListViewDates.SelectedItems.Count < 1) return;

            Fk4235ValueList.RaiseListChangedEvents = false;
            // The loop runs backwards because removing from Items shrinks SelectedItems.
            // Re-enabling notifications before index 0 lets only the last Remove raise
            // ListChanged.
            for (var i = sortedListViewDates.SelectedItems.Count - 1; i >= 0; i--)
            {
                if (i == 0)
                {
                    Fk4235ValueList.RaiseListChangedEvents = true;
                }
                if (sortedListViewDates.SelectedItems[i].Tag is FK4235)
                {
                    var fk4235 = (FK4235) sortedListViewDates.SelectedItems[i].Tag;
                    Fk4235ValueList.Remove(fk4235);
                }
                sortedListViewDates.Items.Remove(sortedListViewDates.SelectedItems[i]);
            }
            Fk4235ValueList.RaiseListChangedEvents = true;
        }

        private void AddFk4235ToList(FK4235 fk4235)
        {
            var item = new ListViewItem();
            // The row shows only the date, as day.month.four-digit year, and Tag links it back to
            // its FK4235 for removal.
            item.Text = fk4235.FK4235Value.ToString("dd.MM.yyyy");
            sortedListViewDates.Items.Add(item);
            item.Tag = fk4235;
            OnSizeChanged(EventArgs.Empty);
            // Selects the new row and then unselects it, so the row ends up unselected and the
            // list view's selection-change handlers see both changes.
            item.Selected = true;           //select item
            item.Selected = false;          //so set item to state "deselected"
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fk4235InputControl));
            this.sortedListViewDates = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.dateTimePicker = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePicker)).BeginInit();
            this.SuspendLayout();
            // 
            // sortedListViewDates
            // 
            resources.ApplyResources(this.sortedListViewDates, "sortedListViewDates");
            this.sortedListViewDates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.sortedListViewDates.FullRowSelect = true;
            this.sortedListViewDates.Name = "sortedListViewDates";
            this.toolTip1.SetToolTip(this.sortedListViewDates, resources.GetString("sortedListViewDates.ToolTip"));
            this.sortedListViewDates.UseCompatibleStateImageBehavior = false;
            this.sortedListViewDates.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // dateTimePicker
            // 
            resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
            this.dateTimePicker.FormatString = "dd.MM.yyyy";
            this.dateTimePicker.Name = "dateTimePicker";
            this.toolTip1.SetToolTip(this.dateTimePicker, resources.GetString("dateTimePicker.ToolTip"));
            this.dateTimePicker.Value = null;
            // 
            // Fk4235InputControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.sortedListViewDates);
            this.Name = "Fk4235InputControl";
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePicker)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
