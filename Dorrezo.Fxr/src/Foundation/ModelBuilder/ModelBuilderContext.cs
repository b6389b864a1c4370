using System;
using System.Collections.Generic;
using Dorrezo.Common;
using System.Collections.ObjectModel;

namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
	/// <summary>
	/// Used to maintain information needed by <see cref="IModelBuilderStrategy{TBuildProduct}"/>s during build-up and tear-down. 
	/// This is an implementation using a <see cref="ServiceContainer"/>.
	/// </summary>
	/// <typeparam name="TBuildProduct"></typeparam>
	public sealed class ModelBuilderContext<TBuildProduct> : IModelBuilderContext<TBuildProduct>, IDisposable
	{
		/// <summary>
		/// Initializes the parameter with an instance of <see  cref="ServiceContainer"/> and <see cref="IModelBuilderStrategyChain{TBuildProduct}"/> respectively.
		/// </summary>
		/// <param name="services"><see cref="ServiceContainer"/> that encapsulates services used by the <see cref="IModelBuilderStrategy{TBuildProduct}"/>.</param>
		/// <param name="strategyChain">The chain of strategies that are used in the build process.</param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="services"/> is null or <paramref name="strategyChain"/> is null.</exception>
		public ModelBuilderContext(ServiceContainer services, IModelBuilderStrategyChain<TBuildProduct> strategyChain)
		{
			Guard.ArgumentNotNull(services, "services");
			Guard.ArgumentNotNull(strategyChain, "strategyChain");

			_Services = services;
			_StrategyChain = strategyChain;
		}

		/// <summary>
		/// Gets a service from the services with type <paramref name="serviceType"/>, or null.
		/// </summary>
		/// <param name="serviceType"></param>
		/// <returns>The resolved service</returns>
		public object GetService(Type serviceType)
		{
			return _Services.GetService(serviceType);
		}

		/// <summary>
		/// Gets a service from the services with type <paramref name="serviceType"/>.
		/// </summary>
		/// <param name="serviceType"></param>
		/// <param name="throwOnMissing">If true, an exception will be thrown when the service cannot be found, otherwise null is returned.</param>
		/// <returns></returns>
		public object GetService(Type serviceType, bool throwOnMissing)
		{
			return _Services.GetService(serviceType, throwOnMissing);
		}

		/// <summary>
		/// Gets a service from the services with type <typeparamref name="TService"/>.
		/// </summary>
		/// <typeparam name="TService"></typeparam>
		/// <returns></returns>
		public TService GetService<TService>() where TService : class
		{
			return _Services.GetService<TService>();
		}

		/// <summary>
		/// Gets a service from the services with type <typeparamref name="TService"/>.
		/// </summary>
		/// <typeparam name="TService"></typeparam>
		/// <param name="throwOnMissing">If true, an exception will be thrown when the service cannot be found, otherwise null is returned.</param>
		/// <returns></returns>
		public TService GetService<TService>(bool throwOnMissing) where TService : class
		{
			return _Services.GetService<TService>(throwOnMissing);
		}

		/// <summary>
		/// Adds a context item.
		/// </summary>
		/// <param name="item"></param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when <paramref name="item"/> is null.</exception>
		public void AddContextItem(object item)
		{
			Guard.ArgumentNotNull(item, "item");

			// A new Guid gives each keyless item a unique key, so these items are never
			// overwritten.
			Guid newGuid = Guid.NewGuid();
			_ContextItems.Add(newGuid.ToString(), item);
		}

		/// <summary>
		/// Adds a context item, associated with <paramref name="key"/>.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="item"></param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when <paramref name="item"/> or <paramref name="key"/> is null.</exception>
		public void AddContextItem(string key, object item)
		{
			Guard.ArgumentNotNullOrEmptyString(key, "key");
			Guard.ArgumentNotNull(item, "item");

			// A repeated key replaces the earlier item instead of throwing.
			if(_ContextItems.ContainsKey(key))
				_ContextItems[key] = item;
			else
				_ContextItems.Add(key, item);
		}

		/// <summary>
		/// Finds the context item.
		/// </summary>
		/// <typeparam name="TContextItem"></typeparam>
		/// <param name="key"></param>
		/// <returns></returns>
		public TContextItem FindContextItemByKey<TContextItem>(string key)
		{
			Guard.ArgumentNotNullOrEmptyString(key, "key");

			TContextItem result = default(TContextItem);
			object context;
			if(_ContextItems.TryGetValue(key, out context))
			{
				// A stored item of another type yields default(TContextItem) instead of a cast
				// error.
				if(context is TContextItem)
					result = (TContextItem)context;
			}

			return result;
		}

		/// <summary>
		/// Finds the first occurance without regards of key of a context item with a specific type.
		/// </summary>
		/// <typeparam name="TContextItem"></typeparam>
		/// <returns></returns>
		public TContextItem FindContextItemByType<TContextItem>()
		{
			TContextItem result = default(TContextItem);
			// Dictionary order is not insertion order in general, so "first" here means first in
			// enumeration order, not first added.
			foreach(object contextItem in _ContextItems.Values)
			{
				if(contextItem is TContextItem)
				{
					result = (TContextItem) contextItem;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Finds all context items with a specific type.
		/// </summary>
		/// <typeparam name="TContextItem"></typeparam>
		/// <returns></returns>
		public ReadOnlyCollection<TContextItem> FindContextItemsByType<TContextItem>()
		{
			IList<TContextItem> accumulatedItems = new List<TContextItem>();

			// The result is a snapshot. Items added later do not appear in it.
			foreach(object contextItem in _ContextItems.Values)
			{
				if(contextItem is TContextItem)
				{
					accumulatedItems.Add((TContextItem) contextItem);
				}
			}

			return new ReadOnlyCollection<TContextItem>(accumulatedItems);
		}
		
		/// <summary>
		/// Locates the following <see cref="IModelBuilderStrategy{TBuildProduct}"/> in the strategy chain.
		/// </summary>
		/// <param name="currentStrategy"></param>
		/// <returns><see cref="IModelBuilderStrategy{TBuildProduct}"/> if a following strategy exists, otherwise null.</returns>
		public IModelBuilderStrategy<TBuildProduct> GetNextStrategy(IModelBuilderStrategy<TBuildProduct> currentStrategy)
		{
			return _StrategyChain.GetNext(currentStrategy);
		}

		/// <summary>
		/// Releases <see cref="IModelBuilderContext{TBuildProduct}"/>.
		/// </summary>
		public void Dispose() 
		{
			Dispose(true /* explicit/user requested dispose */);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing) 
		{
			if(disposing) 
			{
				// After disposal the services and the chain are null, so service and strategy
				// lookups fail with NullReferenceException.
				_ContextItems.Clear();
				_Services = null;
				_StrategyChain = null;
			}
		}

		private ServiceContainer _Services;
		private IModelBuilderStrategyChain<TBuildProduct> _StrategyChain;
		private readonly Dictionary<string, object> _ContextItems 
			= new Dictionary<string, object>();
	}
}
