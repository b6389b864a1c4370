/*
 * Presents a model element's string items in a single-selection list box and keeps the selected
 * string in step with the model's SelectedItem. Initialize casts the model, subscribes to its
 * changes, fills the list and selects the model's item. After that, user selection flows to the
 * model in OnSelectedIndexChanged, and model changes to Items, State, Visible, Tooltip and Enabled
 * come back through OnModelPropertyChanged. Validation runs when focus leaves, and
 * ForceWriteOfPendingChanges pushes the current selection to the model inside the model's
 * ExecuteWithoutChangeNotifications.
 */
namespace Dorrezo.Fxr.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Dorrezo.Common;
    using Dorrezo.Fxr.Common.Extensions;
    using Elements;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    [ToolboxItem(false)]
    public class ListBox : System.Windows.Forms.ListBox, IWidget
    {
        public ListBox()
        {
            SelectionMode = SelectionMode.One;
            // The horizontal scroll bar lets long item strings be read in full.
            HorizontalScrollbar = true;
        }

        private Elements.ListBox _Model;
        private bool _HasNotifications;
        private INotificationProvider _NotificationProvider;
        private ToolTip _ToolTip = new ToolTip();

        #region IWidget Implementation

        public Control WidgetInstance
        {
            get { return this; }
        }

        public void Initialize(INotificationProvider notificationProvider, Dorrezo.Fxr.Foundation.Component modelElement)
        {
            // A null provider is rejected before any state is set.
            Guard.ArgumentNotNull(notificationProvider, "notificationProvider");

            _Model = Shared.TryDownCast<Elements.ListBox>(modelElement);
            _NotificationProvider = notificationProvider;

            _ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
            _ToolTip.ShowAlways = true;

            _Model.PropertyChanged += OnModelPropertyChanged;
            Shared.Initialize(this, _Model);
            Shared.AddBinding(this, "HasNotifications", _Model, "HasNotifications");

            // The list is filled before the model's selection is applied, so SelectedItem can be
            // matched against the new items.
            Items.Clear();
            FillItems(_Model.Items);
            SelectedItem = _Model.SelectedItem;

            Tooltip = _Model.Tooltip;
            ForeColor = _Model.ForeColor;
        }

        public void ReleaseResources()
        {
            Shared.ReleaseResouces(this);

            _Model.PropertyChanged -= OnModelPropertyChanged;
            _Model = null;
            _NotificationProvider = null;
        }

        public void ForceWriteOfPendingChanges()
        {
            // Diese Zeile wird benötigt.
            // Die WidgetBindingFactory setzt die Propertie SelectedItem auf das Modell.
            // Danach wird das Binding von SelectedItem auf das Modell aufgehoben.
            // Um nun beim scanAndFill auch das richtige Resultat zu erhalten muss in der ForceWriteOfPendingChanges SelectedItem gesetzt werden.
            _Model.ExecuteWithoutChangeNotifications(c =>
                                                         {
                                                             // With nothing selected the model keeps its value
                                                             // here, unlike OnSelectedIndexChanged, which writes
                                                             // null. A non-string item becomes null through the
                                                             // as cast.
                                                             if (SelectedIndex != -1)
                                                             {
                                                                 var item = SelectedItem as string;
                                                                 if (_Model.SelectedItem != item)
                                                                     _Model.SelectedItem = item;
                                                             }
                                                         });
        }

        public bool ValidateOnLeave
        {
            get { return _Model.IsNotNull() && _Model.ValidateOnLeave; }
        }

        public void Validate()
        {
            if (ValidateOnLeave)
            {
                HasNotifications = _Model.Validate(new Dorrezo.Common.Validation.ValidationContext()).ContainsErrors;
            }
        }

        public void ForceShowTooltip(int Duration)
        {
            if (_ToolTip != null && !string.IsNullOrEmpty(Tooltip))
            {
                _ToolTip.Show(Tooltip, this, Duration);
            }
        }

        public bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
                if (value)
                {
                    this.BringToFront();
                }
            }
        }
        #endregion

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Reads _Model, so Initialize has to have run before Enabled changes. Disabled lists
            // get Shared.ReadOnlyColor, enabled ones the model's BackColor.
            BackColor = Enabled ? _Model.BackColor : Shared.ReadOnlyColor;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            Validate();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            _ToolTip?.Dispose();
            _ToolTip = null; // to prevent double dispose
        }

        public string Tooltip
        {
            get { return _ToolTip.GetToolTip(this); }
            set
            {
                _ToolTip.RemoveAll();
                _ToolTip.SetToolTip(this, value);
            }
        }

        private void FillItems(ReadOnlyCollection<string> items)
        {
            Items.Clear();
            // A null or empty list leaves the box empty.
            if (items != null &&
                items.Count > 0)
            {
                foreach (string item in _Model.Items)
                {
                    Items.Add(item);
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            // Index -1 (no selection) writes null to the model. Otherwise the string is written
            // only when it differs by value, which avoids a redundant model change.
            if (SelectedIndex == -1)
            {
                _Model.SelectedItem = null; 
            }
            else
            {
                var item = SelectedItem as string;
                if (_Model.SelectedItem != item)
                    _Model.SelectedItem = item;
            }

            // The tool tip is re-read from the model after each selection change.
            Tooltip = _Model.Tooltip;
        }

        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Items")
            {
                // Unbind because FillItems causes index to be set and index causes 
                // winforms listbox to set MVVM property. but it has to much power because it causes a 
                // messed up index
                Binding itemBinding = DataBindings["SelectedItem"];
                if (itemBinding.IsNotNull())
                    DataBindings.Remove(itemBinding);

                // Compares the model's items with the ListBox items element by element, so the list
                // is refilled only when they really differ.
                if (ModelAndViewItemsDiffer())
                {
                    FillItems(_Model.Items);
                }
            }
            else if (e.PropertyName == "State")
            {
                // State re-applies the model's selection to the list.
                SelectedItem = _Model.SelectedItem;
            }
            else if (e.PropertyName == "Visible")
            {
                Visible = _Model.Visible;
            }
            else if (e.PropertyName == "Tooltip")
            {
                Tooltip = _Model.Tooltip;
            }
            else if (e.PropertyName == "Enabled")
            {
                // Enabled is copied only when view and model disagree.
                if (ModelAndViewEnableDiffer()) 
                    Enabled = _Model.Enabled;
            }
        }

        private bool ModelAndViewItemsDiffer()
        {
            var modelItems = _Model.Items;
            // A null model list counts as equal to an empty box. For example, with a null model
            // list and 2 items in the box, this returns true, and FillItems then clears the box.
            return modelItems == null ? Items.Count != 0 : !modelItems.ItemsEquals(Items);
        }

        private bool ModelAndViewEnableDiffer()
        {
            return !(Enabled == _Model.Enabled);
        }

        public bool HasNotifications
        {
            get { return _HasNotifications; }
            set
            {
                _HasNotifications = value;
                // Refreshes the provider's display from the model whenever the flag is set,
                // whether by the binding or by Validate.
                Shared.UpdateNotifications(_NotificationProvider, this, _Model);
            }
        }
    }
}
