using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation
{
	/// <summary>
	/// Maintains relation betweens <see cref="IBindable"/> instances and <see cref="IBinding"/> instances.
	/// This is an implementation based on a <see cref="Dictionary{TKey,TValue}"/>. 
	/// </summary>
	public class SimpleBindingService : IBindingService
	{
		/// <summary>
		/// Gets all <see cref="IBinding"/> instances registered with the service.
		/// </summary>
		public IEnumerable<IBinding> Bindings
		{
			get
			{
				return _Bindings.Values;
			}
		}

		/// <summary>
		/// Binds a <see cref="IBindable.BindingKey"/> with a <see cref="IBinding"/> that have been added using <see cref="Add"/>.
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="context"></param>
		/// <returns>True if established a bind.</returns>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="instance"/> null is or <paramref name="context"/> is null.</exception>
		public bool Bind(IBindable instance, BindingContext context)
		{
			Guard.ArgumentNotNull(instance, "instance");
			Guard.ArgumentNotNull(context, "context");

			bool result = false;
			// An instance with no key is never bound, and the result stays false.
			if(!string.IsNullOrEmpty(instance.BindingKey))
			{
				IBinding binding;
				if(_Bindings.TryGetValue(instance.BindingKey, out binding))
				{
					bool skipBinding = false;
					// A one-time binding runs only while the context reports the initial binding.
					// On later passes it is skipped and Bind returns false.
					if(binding.IsOneTimeBinding)
					{
						// Only do the one time binding when bound the first time.
						// PreCondition: instance != null and context != null.
						if(!context.IsInitialBinding)
						{
							// Skip one time bindings, due to 
							// we only want to do it the first time.
							skipBinding = true;
						}
					}

					if(!skipBinding)
					{
						binding.Bind(instance, context);
						result = true;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Adds a binding with the service.
		/// </summary>
		/// <param name="binding"></param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="binding"/> is null.</exception>
		public void Add(IBinding binding)
		{
			Guard.ArgumentNotNull(binding, "binding");

			// A binding whose key is already registered is ignored, so the first binding added for
			// a key keeps it.
			if(!Contains(binding))
				_Bindings.Add(binding.Key, binding);
		}

		/// <summary>
		/// Removes a binding from the service.
		/// </summary>
		/// <param name="binding"></param>
		public void Remove(IBinding binding)
		{
			Guard.ArgumentNotNull(binding, "binding");

			// Removal goes by key, so any binding with an equal key removes the registered one.
			if(Contains(binding))
				_Bindings.Remove(binding.Key);
		}

		/// <summary>
		/// Removes the binding of the type T.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		public void Remove<T>() where T : IBinding
		{
			Type searchType = typeof(T);
			// The loop stops after the first match because removing changes the dictionary that is
			// being enumerated. Only one binding of type T is removed per call.
			foreach(IBinding binding in _Bindings.Values)
			{
				if(IsFromType(binding, searchType))
				{
					Remove(binding);
					break;
				}
			}
		}
		
		/// <summary>
		/// Checks whether the service contans the binding.
		/// </summary>
		/// <param name="binding"></param>
		/// <returns>True if correspondence</returns>
		public bool Contains(IBinding binding)
		{
			Guard.ArgumentNotNull(binding, "binding");

			// Membership is by key only, not by binding instance.
			return _Bindings.Keys.Contains(binding.Key);
		}

		/// <summary>
		/// Checks whether the service contanis a binding of the type T.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns>True if correspondence</returns>
		public bool Contains<T>() where T : IBinding
		{
			Type searchType = typeof(T);
			foreach(IBinding binding in _Bindings.Values)
			{
				if(IsFromType(binding, searchType))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Gets the number of bindings with the service.
		/// </summary>
		public int Count
		{
			get
			{
				return _Bindings.Count;
			}
		}

		/// <summary>
		/// Releases the bindable.
		/// </summary>
		/// <param name="bindable"></param>
		public void Release(IBindable bindable)
		{
			Guard.ArgumentNotNull(bindable, "bindable");

			IBinding binding;
			// A bindable with no key, or with an unknown key, is ignored without error.
			if(!string.IsNullOrEmpty(bindable.BindingKey) && _Bindings.TryGetValue(bindable.BindingKey, out binding))
			{
				binding.Release(bindable);
			}
		}

		private static bool IsFromType(object instance, Type type)
		{
			Type instanceType = instance.GetType();
			// This matches T itself or any subtype of T.
			return instanceType == type || type.IsAssignableFrom(instanceType);		
		}

		readonly IDictionary<string, IBinding> _Bindings = new Dictionary<string, IBinding>();
	}
}
