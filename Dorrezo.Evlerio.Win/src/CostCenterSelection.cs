/*
 * Lists the current user's cost centers for an accounting mode in a drop-down-only combo box. The
 * box is bound to a BindingList of ComboBoxItem, whose Text is the name and whose Tag holds the
 * CostCenter. Setting AccountigType builds that list. ShowEmptyItem, DisplayNothing,
 * DisplaySurgery and SelectCostcenter leave the items alone while no list is bound, so
 * AccountigType must be set first. After each change to the list, it is assigned to DataSource
 * again, and DisplayMember and ValueMember are set again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Win
{
    public class CostCenterSelection : ComboBox
    {
        /// <summary>
        /// Tag of the empty item; searches skip items whose Tag equals it before casting to
        /// CostCenter.
        /// </summary>
        public static readonly CostCenter NoSurgeryValue = null;
        private bool _ShowEmptyItem;
        private ComboBoxItem _EmptyItem;
        private AccountingMode _AccountingType;

        public CostCenterSelection() : base()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DisplayMember = "Text";
            this.ValueMember = "Tag";
        }

        /// <summary>
        /// Inserts the empty item at index 0 or removes it, only on a list already bound. With no
        /// list the flag is just stored, and AccountigType builds a fresh list without the empty
        /// item.
        /// </summary>
        public bool ShowEmptyItem
        {
            get { return _ShowEmptyItem; }
            set
            {
                _ShowEmptyItem = value;

                if (this.DataSource == null)
                {
                    return;
                }

                BindingList<ComboBoxItem> source = this.DataSource as BindingList<ComboBoxItem>;
                if (source == null)
                {
                    return;
                }

                if (value)
                {
                    // Keeps a second true from inserting another empty item.
                    if (_EmptyItem == null)
                    {
                        _EmptyItem = new ComboBoxItem(SR.CostCenterSelection_NoCostCenter, NoSurgeryValue);
                        source.Insert(0, _EmptyItem);
                    }
                }
                else
                {
                    source.Remove(_EmptyItem);
                    _EmptyItem = null;
                }

                this.DataSource = source;
                this.DisplayMember = "Text";
                this.ValueMember = "Tag";
            }
        }

        public AccountingMode AccountigType
        {
            get { return _AccountingType; }
            set
            {
                // Rebuilds the list from the current user's cost centers for the mode, selects the
                // first one and enables the box only with more than one entry.
                _AccountingType = value;
                _EmptyItem = null;
                // Unbinds the old list before the new one is built and bound.
                this.DataSource = null;

                BindingList<ComboBoxItem> items = new BindingList<ComboBoxItem>();

                foreach (CostCenter cc in World.Instance.CurrentUser.GetCostCenters(_AccountingType))
                {
                    items.Add(new ComboBoxItem(cc.Name, cc));
                }

                this.DataSource = items;

                if (items.Count > 0)
                {
                    this.SelectedIndex = 0;
                }

                this.DisplayMember = "Text";
                this.ValueMember = "Tag";

                this.Enabled = (this.Items.Count > 1);
            }
        }

        /// <summary>
        /// Hides the inherited Items from the designer; entries come only through the bound list.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        private ObjectCollection Items
        {
            get { return base.Items; }
        }

        /// <summary>
        /// Returns null and ignores sets in design mode, so the designer neither binds nor
        /// serializes a list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get
            {
                if (this.DesignMode)
                {
                    return null;
                }

                return base.DataSource;
            }
            set
            {
                if (this.DesignMode)
                {
                    return;
                }
                base.DataSource = value;
            }
        }

        /// <summary>
        /// Empties the bound list in place and forgets the empty item, leaving nothing to select.
        /// </summary>
        public void DisplayNothing()
        {
            if (this.DataSource == null)
            {
                return;
            }
            BindingList<ComboBoxItem> items = this.DataSource as BindingList<ComboBoxItem>;

            if (items != null)
            {
                items.Clear();
            }
            _ShowEmptyItem = false;
            _EmptyItem = null;

            this.DataSource = items;
            this.DisplayMember = "Text";
            this.ValueMember = "Tag";
        }

        /// <summary>
        /// Shows or hides the cost center whose BSNR equals kvId, ignoring case. Hiding removes the
        /// first match. Showing adds the user's first matching cost center at the end, unless one
        /// is already listed. Example: with "A1" listed, DisplaySurgery("a1", true) returns at once
        /// and DisplaySurgery("a1", false) removes it.
        /// </summary>
        public void DisplaySurgery(string kvId, bool display)
        {
            if (this.DataSource == null)
            {
                return;
            }
            BindingList<ComboBoxItem> items = this.DataSource as BindingList<ComboBoxItem>;

            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Tag != NoSurgeryValue && (items[i].Tag as CostCenter).BSNR.Equals(kvId, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (display)
                    {
                        return;
                    }
                    else if (!display)
                    {
                        items.RemoveAt(i);
                        this.DataSource = items;
                        this.DisplayMember = "Text";
                        this.ValueMember = "Tag";
                        return;
                    }
                }
            }
            if (display)
            {
                foreach (CostCenter cc in World.Instance.CurrentUser.GetCostCenters(_AccountingType))
                {
                    if (cc.BSNR.Equals(kvId, StringComparison.InvariantCultureIgnoreCase))
                    {
                        items.Add(new ComboBoxItem(cc.Name, cc));
                        break;
                    }
                }
                this.DataSource = items;
                this.DisplayMember = "Text";
                this.ValueMember = "Tag";
            }
        }

        /// <summary>
        /// Selects the first item whose cost center ID matches; without a match the selection stays
        /// as it is.
        /// </summary>
        public void SelectCostcenter(long costcenterId)
        {
            if (this.DataSource == null)
            {
                return;
            }

            BindingList<ComboBoxItem> items = this.DataSource as BindingList<ComboBoxItem>;

            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Tag != NoSurgeryValue && (items[i].Tag as CostCenter).ID == costcenterId)
                {
                    SelectedIndex = i;
                    return;
                }
            }
        }

    }
}
