using System.Collections.ObjectModel;

namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
	/// <summary>
	/// A context that contains a valid-state for a specific model strategy that is executed in the chain.
	/// </summary>
	public interface IModelBuilderContext<TBuildProduct>
	{
		/// <summary>
		/// Gets the service object of the specified type.
		/// </summary>
		/// <param name="serviceType">An object that specifies the type of service object to get.</param>
		/// <returns>A service object of type serviceType- or null if there is no service object of type serviceType</returns>
		object GetService(System.Type serviceType);

		/// <summary>
		/// Gets the service object of the specified type - or throws if no service object found.
		/// </summary>
		/// <param name="serviceType">An object that specifies the type of service object to get.</param>
		/// <param name="throwOnMissing">Specify whether to throw an exception if the requested type was not found.</param>
		/// <returns>
		/// A service object of type serviceType- or null if there is no service object of type serviceType and if <see cref="ServiceMissingException"/> is not thrown from the set of arguments
		/// </returns>
		object GetService(System.Type serviceType, bool throwOnMissing);

		/// <summary>
		/// Gets the service object - by using templates.
		/// </summary>
		/// <typeparam name="TService">A class inheriting IService</typeparam>
		/// <returns>A service object of type TService- or null if there is no service object of type TService</returns>
		TService GetService<TService>() where TService : class;

		/// <summary>
		/// Gets the service object - by using templates - or throws if no service object found.
		/// </summary>
		/// <typeparam name="TService">A class inheriting IService</typeparam>
		/// <param name="throwOnMissing">Determines whether a missing service type should result in throw of exception.</param>
		/// <returns>A service object of type TService- or null if there is no service object of type TService and if <see cref="ServiceMissingException"/> is not thrown from the set of arguments</returns>
		TService GetService<TService>(bool throwOnMissing) where TService : class;

		/// <summary>
		/// Adds an item to this context.
		/// </summary>
		/// <param name="item">The item.</param>
		void AddContextItem(object item);

		/// <summary>
		/// Adds an item to this context.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="item">The item.</param>
		void AddContextItem(string key, object item);

		/// <summary>
		/// Finds the context item by key.
		/// </summary>
		/// <typeparam name="TContextItem">The type of the context item.</typeparam>
		/// <param name="key">The key.</param>
		/// <returns>A context item of type TContextItem- or null if there is no service object of type TContextItem</returns>
		TContextItem FindContextItemByKey<TContextItem>(string key);

		/// <summary>
		/// Finds the context item by the type.
		/// </summary>
		/// <typeparam name="TContextItem">The type of the context item.</typeparam>
		/// <returns>A context item of type TContextItem- or null if there is no service object of type TContextItem</returns>
		TContextItem FindContextItemByType<TContextItem>();

		/// <summary>
		/// Finds all context item that derives from a type specified.
		/// </summary>
		/// <typeparam name="TContextItem">The type of the context item.</typeparam>
		/// <returns>All matching context items</returns>
		ReadOnlyCollection<TContextItem> FindContextItemsByType<TContextItem>();

		/// <summary>
		/// Gets the next strategy in the context.
		/// </summary>
		/// <param name="currentStrategy">The current strategy doing work.</param>
		/// <returns>The next strategy to be built</returns>
		IModelBuilderStrategy<TBuildProduct> GetNextStrategy(IModelBuilderStrategy<TBuildProduct> currentStrategy);
	}
}
