using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{
    /// <summary>
    /// A binding list that a grid can sort by a column (a property of T), either way.
    /// </summary>
    public class SortedBindingList<T> : BindingList<T>
    {
        private bool _IsSorted;
        private PropertyDescriptor _SortProperty;
        private ListSortDirection _SortDirection;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return _IsSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _SortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _SortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = (List<T>) Items;
            items.Sort(delegate(T x, T y)
            {
                int result = Comparer<object>.Default.Compare(prop.GetValue(x), prop.GetValue(y));
                return direction == ListSortDirection.Ascending ? result : -result;
            });
            _SortProperty = prop;
            _SortDirection = direction;
            _IsSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _IsSorted = false;
            _SortProperty = null;
        }
    }
}
