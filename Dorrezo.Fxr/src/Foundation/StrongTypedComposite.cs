using System;
using System.Collections;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Foundation
{
	/// <summary>
	/// A strongly typed composite, i.e. it contains a specified number of 
	/// strongly typed child-components.
	/// 
	/// Implements <see cref="IList{T}"/> and inherits <see cref="Composite"/>.
	/// </summary>
	/// <typeparam name="T">Strong typed component.</typeparam>
	public abstract class StrongTypedComposite<T> : Composite where T : Component
	{
		///<summary>
		///No file docs
		///</summary>
		///<param name="id"></param>
		protected StrongTypedComposite(string id)
			: base(id)
		{
		}

		/// <summary>
		/// Adds <paramref name="item"/> to the collection and sets its <see cref="Component.Parent"/>.
		/// If the item is already part of the collection no items will be added and no parent will be set.
		/// </summary>
		/// <param name="item"></param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="item"/> is null.</exception>
		/// <exception cref="ObjectDisposedException">Throws new ObjectDisposedException when Component is disposed. Use DisposableObject.WhenDisposed to check for disposed state.</exception>
		public void Add(T item)
		{
			Dorrezo.Common.Guard.ArgumentNotNull(item, "item");
			// Items are checked for null before the disposed check, so a null item raises
			// ArgumentNullException even after disposal.
			ThrowOnDisposed();

			// A duplicate add leaves both the list and the item's Parent unchanged.
			if(!_Components.Contains(item))
			{
				_Components.Add(item);
				item.Parent = this;
			}
		}

		/// <summary>
		/// Clears out all child-components.
		/// </summary>
		/// <exception cref="ObjectDisposedException">Throws new ObjectDisposedException when Component is disposed. Use DisposableObject.WhenDisposed to check for disposed state.</exception>
		public void Clear()
		{
			ThrowOnDisposed();

			// Parent links are cleared before the list is emptied, so no removed child still
			// points at this composite.
			foreach(T component in _Components)
				component.Parent = null;

			_Components.Clear();
		}

        /// <summary>
        /// Gets the number of child-components.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Throws new ObjectDisposedException when Component is disposed. Use DisposableObject.WhenDisposed to check for disposed state.</exception>
        public int Count
		{
            get
            {
                ThrowOnDisposed();
                return _Components.Count;
            }
		}

		/// <summary>
		/// Removes child-component and removes the Parent reference.
		/// If child-component is not found nothing changes takes place and false is returned.
		/// </summary>
		/// <param name="item"></param>
		/// <returns>True if child-component was found and removed.</returns>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="item"/> is null.</exception>
		/// <exception cref="ObjectDisposedException">Throws new ObjectDisposedException when Component is disposed. Use DisposableObject.WhenDisposed to check for disposed state.</exception>
        public bool Remove(T item)
		{
			Dorrezo.Common.Guard.ArgumentNotNull(item, "item");
			ThrowOnDisposed();

			// Parent is reset only for an item that is actually contained. A foreign item keeps
			// its own parent.
			if(_Components.Contains(item))
			{
				item.Parent = null;
				return _Components.Remove(item);
			}

			return false;
		}

		/// <summary>
		/// Gets the index of <paramref name="item"/>.
		/// </summary>
		/// <param name="item"></param>
		/// <returns>The index of <paramref name="item"/> or -1.</returns>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="item"/> is null.</exception>
		/// <exception cref="ObjectDisposedException">Throws new ObjectDisposedException when Component is disposed. Use DisposableObject.WhenDisposed to check for disposed state.</exception>
		public int IndexOf(T item)
		{
			Dorrezo.Common.Guard.ArgumentNotNull(item, "item");
			ThrowOnDisposed();

			if(_Components.Contains(item))
			{
				return _Components.IndexOf(item);
			}

			return -1;
		}

		/// <summary>
		/// Inserts a child-component in the collection. 
		/// If the child-component is already in the collection nothing will be changed.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="item"></param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="item"/> is null.</exception>
		/// <exception cref="ObjectDisposedException">Throws new ObjectDisposedException when Component is disposed. Use DisposableObject.WhenDisposed to check for disposed state.</exception>
		public void Insert(int index, T item)
		{
			Dorrezo.Common.Guard.ArgumentNotNull(item, "item");
			ThrowOnDisposed();

			if(!_Components.Contains(item))
			{
				// Parent is set before the insert. If the index is out of range, the item keeps
				// this parent but is not in the list.
				item.Parent = this;
				_Components.Insert(index, item);
			}
		}

		/// <summary>
		/// Removes the child-component at position <paramref name="index"/>.
		/// </summary>
		/// <param name="index"></param>
		/// <exception cref="ArgumentOutOfRangeException">Throws new ArgumentOutOfRangeException when <paramref name="index"/> if out of range</exception>
		/// <exception cref="ObjectDisposedException">Throws new ObjectDisposedException when Component is disposed. Use DisposableObject.WhenDisposed to check for disposed state.</exception>
		public void RemoveAt(int index)
		{
			ThrowOnDisposed();
			// The removed child's Parent is reset here, as in Remove(T).
			_Components[index].Parent = null;
			_Components.RemoveAt(index);
		}

		/// <summary>
		/// Gets the child-component at position <paramref name="index"/> in the collection.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		/// <exception cref="ArgumentOutOfRangeException">Throws new ArgumentOutOfRangeException when <paramref name="index"/> if out of range</exception>
		/// <exception cref="ObjectDisposedException">Throws new ObjectDisposedException when Component is disposed. Use DisposableObject.WhenDisposed to check for disposed state.</exception>
		public T this[int index]
		{
			get
			{
				ThrowOnDisposed();
				return _Components[index];
			}
		}

		/// <summary>
		/// Enumerates the strong typed child-components.
		/// </summary>
		/// <returns><see cref="IEnumerator{T}"/></returns>
		/// <exception cref="ObjectDisposedException">Throws new ObjectDisposedException when Component is disposed. Use DisposableObject.WhenDisposed to check for disposed state.</exception>
		public override IEnumerator<Component> GetEnumerator()
		{
			ThrowOnDisposed();
			// This is an iterator, so ThrowOnDisposed runs on the first MoveNext and not when
			// GetEnumerator is called.
			foreach(T component in _Components)
				yield return component;
		}

		/// <summary>
		/// Clears out any collection the child-components and disposes them.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The base disposes first, and the children are handled only while IsDisposed is still
			// false afterwards.
			base.Dispose(disposing);

			if(disposing && !IsDisposed)
			{
				// A copy is taken because Clear empties the list before the children are disposed.
				T[] tempComponents = new T[_Components.Count];
				_Components.CopyTo(tempComponents, 0);

				Clear();

				// Children are disposed after their Parent link is removed.
				foreach(T component in tempComponents)
					component.Dispose();
			}
		}

		readonly IList<T> _Components = new List<T>();
	}
}
