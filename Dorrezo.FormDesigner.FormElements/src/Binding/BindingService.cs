using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

using Dorrezo.FormDesigner.Common;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
	/// <summary>
	/// <see cref="BindingService"/> implements <see cref="IBindingService"/>.
	/// It creates and applies bindings to <see cref="IFormElement"/> instances.
	/// </summary>
	internal class BindingService : IBindingService
	{
		private IFormElementProvider _ElementProvider;
		private BindingAssembler _Assembler;
		private IDictionary<string, IBinding> _Bindings;
		#region Ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="BindingService"/> class.
		/// </summary>
		/// <param name="elementProvider"></param>
		/// <param name="assembler"></param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="elementProvider"/> is <c>null</c>
		/// or
		/// <paramref name="assembler"/> is <c>null</c>
		/// </exception>
		[InjectionConstructor]
		public BindingService(
			[ServiceDependency] IFormElementProvider elementProvider,
			[ServiceDependency] BindingAssembler assembler)
		{
			Guard.ArgumentNotNull(elementProvider, "elementProvider");
			Guard.ArgumentNotNull(assembler, "assembler");
			_ElementProvider = elementProvider;
			_Assembler = assembler;
			_Bindings = _Assembler.Create();
		}
		#endregion Ctor
		#region IBindingService Members
		/// <summary>
		/// see <see cref="IBindingService.ApplyExampleValue"/>
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="element"/> is <c>null</c>
		/// </exception>
		public void ApplyExampleValue(IFormElement element)
		{
			Guard.ArgumentNotNull(element, "element");
			if (string.IsNullOrEmpty(element.BindingKey)) { return; }
			ApplyBindingInternal(element, null);
		}

		/// <summary>
		/// see <see cref="IBindingService.ApplyDataValue"/>
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="element"/> is <c>null</c>
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="formData"/> is <c>null</c>
		/// </exception>
		/// <remarks>
		/// This method checks whether <paramref name="element"/>.<see cref="IFormElement.BindingKey"/> is
		/// a valid string, whether <paramref name="formData"/>.<see cref="FormSet.FormBinding"/> is not <c>null</c> (at least it is a table)
		/// and whether there is a row in that table, whose first key is equal to <paramref name="element"/>.<see cref="IFormElement.BindingKey"/>
		/// value.
		/// </remarks>
		public void ApplyDataValue(IFormElement element, FormSet formData)
		{
			Guard.ArgumentNotNull(element, "element");
			Guard.ArgumentNotNull(formData, "formData");
			if (string.IsNullOrEmpty(element.BindingKey))
			{
				return;
			}
			FormSet.FormBindingDataTable table = formData.FormBinding;
			if (table == null) { return; }
			FormSet.FormBindingRow row = table.FindByKey(element.BindingKey);
			if (row == null) { return; }
			object value = row.Value;
			if (value == null) { return; }
			ApplyBindingInternal(element, value);
		}

		/// <summary>
		/// see <see cref="IBindingService.GetBinding"/>
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="key"/> is <c>null</c>
		/// </exception>
		public IBinding GetBinding(string key)
		{
			Guard.ArgumentNotNullOrEmptyString(key, "key");
			if (_Bindings == null) { return null; }
			IBinding binding = null;
			_Bindings.TryGetValue(key, out binding);
			return binding;
		}

		/// <summary>
		/// see <see cref="IBindingService.ElementProvider"/>
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// setter: <paramref name="value"/> is <c>null</c>
		/// </exception>
		public IFormElementProvider ElementProvider
		{
			get
			{
				return _ElementProvider;
			}
			set
			{
				Guard.ArgumentNotNull(value, "value");
				_ElementProvider = value;
			}
		}

		/// <summary>
		/// see <see cref="IEnumerable&lt;IBinding&gt;.GetEnumerator"/>
		/// </summary>
		public IEnumerator<IBinding> GetEnumerator()
		{
			return _Bindings.Values.GetEnumerator();
		}

		/// <summary>
		/// see <see cref="System.Collections.IEnumerable.GetEnumerator"/>
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion IBindingService Members
		#region Private
		/// <summary>
		/// Assigns either the example value of the element's binding or <paramref name="valueToApply"/> to every
		/// writable binding member property of <paramref name="element"/>.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="element"/> is <c>null</c>
		/// </exception>
		/// <remarks>
		/// The element type is looked up via <see cref="IFormElementProvider.ReverseLookup(object)"/>. An <see cref="Assignment"/>
		/// whose type equals the looked up type is preferred; otherwise the first <see cref="Assignment"/> whose type is
		/// assignable from the looked up type is used. If none matches, or its converter cannot convert to the property type,
		/// nothing more is assigned.
		/// </remarks>
		private void ApplyBindingInternal(IFormElement element, object valueToApply)
		{
			Guard.ArgumentNotNull(element, "element");

			IBinding binding = GetBinding(element.BindingKey);
			if (binding == null || (binding != null && !binding.CanBeUsedWith(element)))
				return;

			IEnumerable<PropertyDescriptor> descriptors = ReflectionHelper.ExtractAttributedProperties(element, new BindingMemberAttribute());

			Type t = element.GetType();
			foreach (PropertyDescriptor descriptor in descriptors)
			{
				if (descriptor.IsReadOnly) continue;
				Assignment matchingAssignment = null;
				Type providerLookup = _ElementProvider.ReverseLookup(element);

				foreach (Assignment assignment in binding.Assignments)
				{
					Assignment a = assignment;
					if (providerLookup != null && providerLookup == a.Type) { matchingAssignment = a; break; }
				}
				if (matchingAssignment == null)
				{
					foreach (Assignment assignment in binding.Assignments)
					{
						Assignment a = assignment;
						if (providerLookup != null && a.Type.IsAssignableFrom(providerLookup)) { matchingAssignment = a; break; }
					}
				}
				if (matchingAssignment == null) { return; }
				ConfigurableTypeConverter converter = matchingAssignment.Converter;
				if (!converter.CanConvertTo(descriptor.PropertyType)) return;
				try
				{
					object convertedValue = converter.ConvertTo(valueToApply ?? binding.ExampleValue, descriptor.PropertyType);
					if (convertedValue != null)
						descriptor.SetValue(element, convertedValue);
				}
				catch (TargetInvocationException)
				{
				}
			}
		}
		#endregion Private
	}
}
