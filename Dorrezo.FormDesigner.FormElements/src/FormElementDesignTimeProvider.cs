using System;
using System.Collections.Generic;

using Dorrezo.FormDesigner.Common;
using Dorrezo.FormDesigner.FormElements.Diagnoses;

namespace Dorrezo.FormDesigner.FormElements
{
	/// <summary>
	/// <see cref="FormElementDesignTimeProvider"/> implements <see cref="IFormElementProvider"/>
	/// and returns the design-time version of <see cref="IFormElement"/>s onlyi. No business 
	/// related objects are instantiated.
	/// </summary>
	/// <remarks>
	/// This class is responsible for looking up a matching implementing type for a given type.
	/// The lookup depends upon the project type at hand: a web form needs to return 
	/// (non-windows onyl - i.e. web-based) implementations, a windows form needs to return windows only
	/// implementations. The FormDesigner PSD has to pass this information to the factory accordingly. 
	/// </remarks>
	/// <exception cref="NotSupportedException">
	/// thrown when trying to create an <see cref="IFormElement"/> instance that doesn't belong to 
	/// the current design type 
	/// </exception>
	/// <seealso cref="FormElementProvider"/>
	/// <seealso cref="FormElementFactory"/>
	internal class FormElementDesignTimeProvider : IFormElementProvider
	{
		private Dictionary<Type, Type> _ImplementationDictionary;

		/// <summary>
		/// Default Ctor configures the internal implementation lookup table to default
		/// values (eg IChBox =&gt; WinFormsCheckBox).
		/// </summary>
		public FormElementDesignTimeProvider()
		{
			_ImplementationDictionary = new Dictionary<Type, Type>();
			InitLookUpDictionary();
		}
		#region Protected
		/// <summary>
		/// Sets the internal implementing type dictionary to its default values.
		/// </summary>
		private void InitLookUpDictionary()
		{
			_ImplementationDictionary[typeof(IFormElement)] = null;
			_ImplementationDictionary[typeof(IPart)] = typeof(WinFormsPart);
			_ImplementationDictionary[typeof(ITextbox)] = typeof(WinFormsTextbox);
			_ImplementationDictionary[typeof(IMultiLineTextbox)] = typeof(WinFormsMultilineTextbox);
			_ImplementationDictionary[typeof(ICheckbox)] = typeof(WinFormsCheckbox);
			_ImplementationDictionary[typeof(ICombobox)] = typeof(WinFormsCombobox);
			_ImplementationDictionary[typeof(IDateTimePicker)] = typeof(WinFormsDateTimePicker);
			_ImplementationDictionary[typeof(ILabel)] = typeof(WinFormsLabel);
			_ImplementationDictionary[typeof(IPart)] = typeof(WinFormsPart);
			_ImplementationDictionary[typeof(IImagebox)] = typeof(WinFormsImagebox);
			_ImplementationDictionary[typeof(IRadiobutton)] = typeof(WinFormsRadiobutton);
			_ImplementationDictionary[typeof(IListbox)] = typeof(WinFormsListbox);

			#region Transparent X extensions
			_ImplementationDictionary[typeof(ITransparentCheckbox)] = typeof(TransparentXCheckbox);
			_ImplementationDictionary[typeof(ITransparentRadiobutton)] = typeof(TransparentXRadiobutton);
			#endregion Transparent X extensions

			_ImplementationDictionary[typeof(IDiagnosesSelector)] = typeof(DesignTimeDiagnosesSelector);
		}

		#endregion Protected
		#region IFormElementProvider Members
		/// <summary>
		/// see <see cref="IFormElementProvider.CreateInstance&lt;TFormElement&gt;"/>.
		/// </summary>
		/// <exception cref="NotSupportedException">
		/// if <typeparamref name="TFormElement"/> cannot be created, i.e. <see cref="_ImplementationDictionary"/> does
		/// not contain a mapping for <typeparamref name="TFormElement"/>.<see cref="Type"/> or the value was <c>null</c>
		/// </exception>
		public TFormElement CreateInstance<TFormElement>() where TFormElement : IFormElement
		{
			Type t;
			_ImplementationDictionary.TryGetValue(typeof(TFormElement), out t);
			if (t == null) { throw new NotSupportedException(typeof(TFormElement).FullName); }
			return (TFormElement)Activator.CreateInstance(t);
		}

		/// <summary>
		/// see <see cref="IFormElementProvider.this"/>.
		/// </summary>
		public Type this[Type t]
		{
			get
			{
				Type result;
				_ImplementationDictionary.TryGetValue(t, out result);
				return result;
			}
		}

		/// <summary>
		/// see <see cref="IFormElementProvider.ReverseLookup"/>.
		/// </summary>
		public Type ReverseLookup(object obj)
		{
			if (obj == null) { throw new ArgumentNullException("obj"); }
			Type t = obj.GetType();
			Type result = null;
			foreach (KeyValuePair<Type, Type> pair in this)
			{
				if (object.ReferenceEquals(pair.Value, t) || pair.Key.IsAssignableFrom(t))
				{
					result = pair.Key;
				}
			}
			return result;
		}

		/// <summary>
		/// see <see cref="IFormElementProvider.ReverseLookup(string)"/>.
		/// </summary>
		/// <remarks>
		/// matches only the name (i.e. string.Compare(value.Name, unqualifiedTypeName) == 0)
		/// </remarks>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="unqualifiedTypeName"/> is <c>null</c>
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="unqualifiedTypeName"/> is <see cref="string.Empty"/>
		/// </exception>
		public Type ReverseLookup(string unqualifiedTypeName)
		{
			Guard.ArgumentNotNullOrEmptyString(unqualifiedTypeName, "unqualifiedTypeName");
			Type returnValue = null;
			foreach (KeyValuePair<Type, Type> pair in this)
			{
				string name = pair.Key.Name;
				if (string.Compare(name, unqualifiedTypeName, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					returnValue = pair.Value;
					break;
				}
			}
			return returnValue;
		}

		/// <summary>
		/// see <see cref="IFormElementProvider.this(string)"/>.
		/// </summary>
		public Type this[string unqualifiedTypeName]
		{
			get
			{
				Guard.ArgumentNotNullOrEmptyString(unqualifiedTypeName, "unqualifiedTypeName");
				foreach (KeyValuePair<Type, Type> pair in _ImplementationDictionary)
				{
					Type key = pair.Key;
					if (string.Compare(key.Name, unqualifiedTypeName, false, System.Globalization.CultureInfo.InvariantCulture) == 0)
					{
						return pair.Key;
					}
				}
				return null;
			}
		}
		#endregion IFormElementProvider Members
		#region IDisposableEnumerable<KeyValuePair<Type,Type>> Members
		/// <summary>
		/// see <see cref="IDisposable.Dispose"/>.
		/// </summary>
		public void Dispose()
		{
			if (_ImplementationDictionary != null && _ImplementationDictionary.Values.Count > 0) { _ImplementationDictionary.Clear(); }
		}

		/// <summary>
		/// see <see cref="IEnumerable&lt;T&gt;.GetEnumerator"/>.
		/// </summary>
		public IEnumerator<KeyValuePair<Type, Type>> GetEnumerator()
		{
			return _ImplementationDictionary.GetEnumerator();
		}

		#endregion IDisposableEnumerable<KeyValuePair<Type,Type>> Members
		#region IEnumerable Members
		/// <summary>
		/// see <see cref="IEnumerable.GetEnumerator"/>.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion IEnumerable Members
		#region Protected
		/// <summary>
		/// Gets the implementation dictionary.
		/// </summary>
		/// <value>The implementation dictionary.</value>
		protected Dictionary<Type, Type> ImplementationDictionary
		{
			get { return this._ImplementationDictionary; }
		}

		#endregion Protected
	} 
}
