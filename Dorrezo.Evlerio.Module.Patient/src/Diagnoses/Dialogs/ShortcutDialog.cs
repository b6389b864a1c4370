/*
 * Lists the shortcuts of one kind, diagnosis or OPS, and lets the user create, rename or delete
 * them. The list comes from IDiagnosesService.LoadAllShortcuts and is reloaded from the service
 * after each create, edit or confirmed delete. Create and edit open a ShortcutDataDialog with the
 * catalog this dialog received.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;

using Dorrezo.Evlerio.Beo.Diagnoses;

using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.Ops;


namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    using Shortcut = Dorrezo.Evlerio.Beo.Diagnoses.Shortcut;
    public partial class ShortcutDialog : DialogBase
    {
        private long _UserId;
        /// <summary>
        /// Only one of the two catalogs is set, by whichever constructor was used; the other stays
        /// null. _IsDiagnosis must match that constructor, because the click handlers use it to
        /// pick the catalog they pass on.
        /// </summary>
        private ICollection<IcdSection> _IcdCatalog;
        private ICollection<OpsChapter> _OpsCatalog;
        private bool _IsDiagnosis;

        public ShortcutDialog()
        {
            InitializeComponent();
        }

        public ShortcutDialog(  IWin32Window owner, long userId, ICollection<IcdSection> icdCatalog, bool isDiagnosis) : this()
        {
            btn_createShortcut.Select();

            _UserId = userId;
            _IcdCatalog = icdCatalog;
            _IsDiagnosis = isDiagnosis;

            // The columns must exist before InitShortcuts adds items that fill them.
            InitListViewColumns();
            InitShortcuts();
        }

        public ShortcutDialog(IWin32Window owner, long userId, ICollection<OpsChapter> opsCatalog, bool isDiagnosis) : this()
        {
            btn_createShortcut.Select();

            _UserId = userId;
            _OpsCatalog = opsCatalog;
            _IsDiagnosis = isDiagnosis;

            InitListViewColumns();
            InitShortcuts();
        }

        /// <summary>
        /// Clears the list and reloads every item from the service. Each item shows the shortcut
        /// name, then the diagnosis FK6001 if one is set and otherwise the OPS key, and keeps the
        /// Shortcut in Additive for the edit and delete handlers.
        /// </summary>
        private void InitShortcuts()
        {
            lv_shortcuts.BeginUpdate();
            lv_shortcuts.Items.Clear();

            ICollection<Shortcut> shortcutList;

            using (IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>())
            {
                shortcutList = service.LoadAllShortcuts(_IsDiagnosis);
            }

            lv_shortcuts.InitColumns(new[] { ListViewCompareType.String, ListViewCompareType.String });
            // No column counts as sorted while items are added; afterwards column 0, the name, is
            // recorded as the sorted one.
            lv_shortcuts.LastSortedColumn = -1;

            foreach ( Shortcut shortcut in shortcutList )
            {
                 DiagnosisListViewItem item = new DiagnosisListViewItem(shortcut.ShortcutName);
                if (shortcut.Diagnosis != null)
                   item.SubItems.Add(shortcut.Diagnosis.FK6001);
               else
                   item.SubItems.Add(shortcut.Ops.Key);

                item.Additive = shortcut;
                    lv_shortcuts.Items.Add(item);
            }
            lv_shortcuts.LastSortedColumn = 0;
            lv_shortcuts.Scrollable = false;
            lv_shortcuts.Scrollable = true;
            lv_shortcuts.EndUpdate();
        }

        private void InitListViewColumns()
        {
            lv_shortcuts.Items.Clear();
            lv_shortcuts.Columns.Clear();

            lv_shortcuts.AutoSizeLastColumn = true;

            ColumnHeader firstColumn = new ColumnHeader();

            if (_IsDiagnosis)
                firstColumn.Text = SR.DiagnosesView_Diagnosis;
            else
                firstColumn.Text = SR.DiagnosesView_OpsKey;
            firstColumn.Width = 130;

            ColumnHeader secondColumn = new ColumnHeader();

            secondColumn.Text = SR.DiagnosesView_Shortcuts;
            secondColumn.Width = 125;

            // The name column is added first, so column 0 matches the item text and column 1
            // matches the code subitem.
            lv_shortcuts.Columns.AddRange(new ColumnHeader[]{ secondColumn, firstColumn} );
        }

        /// <summary>
        /// The list is reloaded after the data dialog closes, whether it saved a shortcut or was
        /// cancelled.
        /// </summary>
        private void Btn_createShortcut_Click(object sender, EventArgs e)
        {
            if (_IsDiagnosis)
            {
                using (ShortcutDataDialog lannetor = new ShortcutDataDialog(this, _IcdCatalog, null, DialogMode.Create, _UserId, _IsDiagnosis))
                {
                    lannetor.ShowDialog(this);
                }
            }
            else
            {
                using (ShortcutDataDialog lannetor = new ShortcutDataDialog(this, _OpsCatalog, null, DialogMode.Create, _UserId, _IsDiagnosis))
                {
                    lannetor.ShowDialog(this);
                }
            }

            InitShortcuts();
        }

        /// <summary>
        /// Needs at least one selected row. After a Yes answer every selected shortcut is deleted,
        /// each through its own service instance, and then the list is reloaded.
        /// </summary>
        private void Btn_deleteShortcut_Click(object sender, EventArgs e)
        {
            if (lv_shortcuts.SelectedItems.Count == 0)
            {
                MessageDialog.Show(this, SR.DiagnosesView_DeleteShortcutException);
            }
            else
            {
                // Button2 makes No the default answer.
                DialogResult result = MessageDialog.YesNo(this, SR.DiagnosesView_ReallyDelete, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    foreach (DiagnosisListViewItem item in lv_shortcuts.SelectedItems)
                    {
                        Shortcut shortcut = (Shortcut)item.Additive;

                        using (IDiagnosesService service = ServiceManager.GetService<IDiagnosesService>())
                        {
                            service.DeleteShortcut(shortcut);
                        }
                    }
                    InitShortcuts();
                }
            }
        }

        /// <summary>
        /// Editing needs exactly one selected row; with two or more, a message is shown and the
        /// selection is cleared.
        /// </summary>
        private void Btn_editShortcut_Click(object sender, EventArgs e)
        {
            if (lv_shortcuts.SelectedItems.Count == 0)
            {
                MessageDialog.Show(this, SR.DiagnosesView_EditShortcutException);
            }
            else if (lv_shortcuts.SelectedItems.Count > 1)
            {
                MessageDialog.Show(this, SR.DiagnosesView_EditTooManyShortcutException);
                lv_shortcuts.SelectedItems.Clear();
            }
            else
            {
                Shortcut shortcut = (Shortcut)((DiagnosisListViewItem)lv_shortcuts.SelectedItems[0]).Additive;
                if (_IsDiagnosis)
                {
                    using (ShortcutDataDialog lannetor = new ShortcutDataDialog(this, _IcdCatalog, shortcut, DialogMode.Edit, _UserId, _IsDiagnosis))
                    {
                        lannetor.ShowDialog(this);
                        // Reloads even when the data dialog was cancelled, since the dialog's
                        // result is not checked.
                        InitShortcuts();
                    }
                }
                else
                {
                    using (ShortcutDataDialog lannetor = new ShortcutDataDialog(this, _OpsCatalog, shortcut, DialogMode.Edit, _UserId, _IsDiagnosis))
                    {
                        lannetor.ShowDialog(this);
                        InitShortcuts();
                    }
                }
            }
        }
    }
}
