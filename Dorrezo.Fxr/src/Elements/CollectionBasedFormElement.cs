using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
	/// <summary>
	/// Defines a base class for form elements supporting more
	/// than one item.
	/// </summary>
	public abstract class CollectionBasedFormElement<T> : StatefulFormElement<T>
	{
		private readonly ReadOnlyCollection<T> _ProtectedList;
		private readonly List<T>		_Items;
		private const string			_ItemsPropertyName = "Items";
		private int						_PreSelectedIndex = -1;
		private bool					_Editable;

		/// <summary>
		/// Initializes a new instance of the <see cref="CollectionBasedFormElement{T}"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		protected CollectionBasedFormElement(string id) : base(id)
		{
			_Items = new List<T>();
			// A read-only view over the live list: callers see every change but cannot modify it.
			_ProtectedList = new ReadOnlyCollection<T>(_Items);
		}

		/// <summary>
		/// Gets the items of this CollectionBasedFormElement
		/// </summary>
		/// <value>The items.</value>
		public ReadOnlyCollection<T> Items
		{
			get { return _ProtectedList; }
		}

		public event EventHandler<ValueArgs<T>> ItemAdded;

		/// <summary>
		/// Gets or sets the selected item.
		/// </summary>
		/// <value>The selected item.</value>
		public virtual T SelectedItem
		{
			get { return State; }
			set { SetStateInternal(value); }
		}

        /// <summary>
		/// Returns the index of whatever is currently selected in the ComboBox, or -1 if no item is currently selected.
		/// </summary>
		/// <value>The selected index.</value>
		public virtual int SelectedIndex
		{
            // Returns -1 when nothing is selected or the selection is not in the list. IndexOf
            // uses Equals, so the first equal item's index is returned.
            get { return SelectedItem.IsNotNull() && _Items.Contains(SelectedItem) ? _Items.IndexOf(SelectedItem) : -1; }
			set
			{
                // A negative value clears the selection; an index past the last item is ignored
                // and the selection stays.
                if (value < 0) SelectedItem = default(T);
				if (value >= 0 && !(value > _Items.Count - 1))
					SelectedItem = _Items[value];
			}
		}

		private void SetStateInternal(T state)
		{
			if (state == null) State = default(T);
			base.SetStateInternal(state);

		}

		/// <summary>
		/// Adds an item.
		/// </summary>
		public virtual void AddItem(T item)
		{
		    ThrowOnDefaultValue(item);

            // Duplicates by Equals are dropped silently, with no notification.
            if (_Items.Contains(item)) return;

            _Items.Add(item);
		    OnPropertyChanged(_ItemsPropertyName);
		    OnItemAdded(item);
		}

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <param name="items">The items.</param>
        public void AddRange(ICollection<T> items)
        {
            Guard.ArgumentNotNull(items, "items");
            foreach (T item in items)
                AddItem(item);
        }

        /// <summary>
		/// Removes an item.
		/// </summary>
		public void RemoveItem(T item)
		{
		    ThrowOnDefaultValue(item);
		    // Removing a selected item leaves SelectedItem set, so SelectedIndex then reports -1.
		    if (!_Items.Contains(item)) return;
            _Items.Remove(item);
		    OnPropertyChanged(_ItemsPropertyName);
		}

		/// <summary>
		/// Removes all the items.
		/// </summary>
		public void Clear()
		{
			// The selection is left as it was.
			_Items.Clear();
			OnPropertyChanged(_ItemsPropertyName);
		}

		/// <summary>
		/// Gets the item count.
		/// </summary>
		/// <value>The count.</value>
		public int Count
		{
			get { return _Items.Count; }
		}

		/// <summary>
		/// Preselects the index.
		/// </summary>
		/// <value>The index of the pre selected.</value>
		public int PreSelectedIndex
		{
			get { return _PreSelectedIndex; }
			set
			{
				if (value < 0)
				{
					_PreSelectedIndex = value;
                    SelectedItem = default(T);
				}

				if (value > 0 && value < _Items.Count)
				{
					_PreSelectedIndex = value;
					SelectedItem = _Items[value];
				}
					
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is editable.
		/// </summary>
		/// <value><c>true</c> if this instance is editable; otherwise, <c>false</c>.</value>
		public bool IsEditable
		{
			get { return _Editable; }
			set { _Editable = value; }
		}

		/// <summary>
		/// Throws an exception if the value is the default value.
		/// </summary>
		protected void ThrowOnDefaultValue(T value)
		{
			Type type = typeof (T);

			// IsClass is false for interfaces, so they need their own null check. Otherwise
			// default(T).Equals would run on null.
			if (type.IsClass)
			{
				if (value == null)
					throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, SR.ValueCannotBeNull, typeof(T)));
			}
			else if (type.IsInterface)
			{
				if (value == null)
					throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, SR.ValueCannotBeNull, typeof(T)));
			}
			else
			{
				T defaultValue = default(T);
				// For value types the default is rejected, e.g. 0 for int.
				if (defaultValue.Equals(value))
				{
					throw new ArgumentException(SR.DefaultValuesNotSupported);
				}	
			}
		}

		protected override void OnNotificationsResumed()
		{
			// Items is announced alongside State and Enabled when notifications resume.
			OnPropertyChanged(_ItemsPropertyName);
		}

		protected virtual void OnItemAdded(T item)
		{
			if (!(IsInitializing || IsSuspended))
			{
				if (ItemAdded != null)
					ItemAdded(this, new ValueArgs<T>(this, item));
			}
		}

        protected override void OnReadState(DataContext ctx)
        {
            FormElementInfo info = ctx.GetInfo(this.Id);
            if (info.IsNotNull())
            {
                SuspendNotifications();
                ClearAllNotifications();
                // The list is emptied first so the restored items replace rather than merge. Items
                // are added before State so the selection can match a listed item.
                Clear();

                info.Items.ForEach(item => AddItem(item.ConvertTo<T>()));

                State = info.Value.ConvertTo<T>();
                Enabled = info.Enabled;
                Visible = info.Visible;

                AddErrors(info.Notifications);
                ResumeNotifications();
            }
        }

        protected override void OnWriteState(DataContext ctx)
        {
            var info = new FormElementInfo();
            info.Id = this.Id;
            info.Type = GetType();
            // The selection is saved as Value, and items keep list order.
            info.Value = SelectedItem;
            info.BindingKey = BindingKey;
            info.Enabled = Enabled;
            info.Visible = Visible;

            this.Errors.ForEach(info.Notifications.AddError);
            foreach (T item in _Items)
                info.Items.Add(item);

            ctx.SetInfo(this.Id, info);
        }
	}
}
