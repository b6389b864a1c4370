using System;
using System.Collections.Generic;
using System.Collections;

namespace Dorrezo.FormDesigner.FormElements
{
	/// <summary>
	/// Takes an IFormElement and creates an enumerable list of all children and that one.
	/// </summary>
	public class SimpleEnumerator : IDisposableEnumerable<IFormElement>
	{
		private IFormElement _StartElement;
		private IList<IFormElement> _DataList;
		private bool _Disposed;

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="startElement">The IFormElement that shuld be the base element for the enumerator</param>
		public SimpleEnumerator(IFormElement startElement)
		{
			// Rejects null up front so the recursive walk can assume a non-null element.
			if (startElement == null) throw new ArgumentNullException("startElement");
			_StartElement = startElement;
			// The list is filled once at construction; later changes to the element tree are not
			// reflected.
			_DataList = new List<IFormElement>();
			CollectData(_StartElement);
		}

		/// <summary>
		/// Recursively collect all data in children and add to the internal data list.
		/// </summary>
		/// <param name="element">the element to add to the list then check children if any and add them as well</param>
		private void CollectData(IFormElement element)
		{
			// Contains guards against duplicates but is a linear scan, so collection is quadratic
			// in the number of elements.
			if (!_DataList.Contains(element))
				_DataList.Add(element);

			// Depth-first preorder: each parent comes before its children in the enumeration
			// order.
			if (element.HasChildren)
			{
				foreach (IFormElement child in element.Children)
					CollectData(child);
			}
		}

		#region IEnumerable<IFormElement> Members

		/// <summary>
		/// Returns the enumerator for the underlying list.
		/// </summary>
		/// <returns>The enumerator for the underlying list</returns>
		public IEnumerator<IFormElement> GetEnumerator()
		{
			return _DataList.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// After disposal the list is empty, so enumerating yields nothing.
				if (this._DataList.Count > 0) this._DataList.Clear();
			}
		}

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			if (!this._Disposed)
			{
				this.Dispose(true);
				// _Disposed is set after the work, so repeated Dispose calls do nothing.
				GC.SuppressFinalize(this);
				this._Disposed = true;
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~SimpleEnumerator()
		{
			// Runs even when Dispose was never called; managed state is left untouched on the
			// finalizer thread.
			this.Dispose(false);
		}

		#endregion
	}
}
