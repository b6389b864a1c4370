using System.Collections;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
	/// <summary>
	/// Represents a strategy chain, i.e. a number of <see cref="IModelBuilderStrategy{TBuildProduct}"/>s bound together.
	/// </summary>
	/// <typeparam name="TBuildProduct">MUtable product.</typeparam>
	public class ModelBuilderStrategyChain<TBuildProduct> : IModelBuilderStrategyChain<TBuildProduct>
	{
		/// <summary>
		/// Gets the first strategy in the chain.
		/// </summary>
		public IModelBuilderStrategy<TBuildProduct> Head
		{
			get
			{
				IModelBuilderStrategy<TBuildProduct> result = null;
				// An empty chain has a null Head. ModelBuilderBase checks for this before it
				// builds.
				if(_Strategies.Count > 0)
					result = _Strategies[0];
				
				return result;
			}
		}

		/// <summary>
		/// Adds <paramref name="strategy"/> to the end of the strategy chain.
		/// </summary>
		/// <param name="strategy"></param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="strategy"/> is null.</exception>
		public void Add(IModelBuilderStrategy<TBuildProduct> strategy)
		{
			Guard.ArgumentNotNull(strategy, "strategy");
			_Strategies.Add(strategy);
		}

		/// <summary>
		/// Adds <paramref name="strategies"/> to the end of the strategy chain.
		/// </summary>
		/// <param name="strategies"></param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="strategies"/> is null.</exception>
		public void AddRange(IEnumerable strategies)
		{
			Guard.ArgumentNotNull(strategies, "strategies");

			// Each item is cast to the strategy type, so an item of another type raises
			// InvalidCastException while enumerating.
			foreach(IModelBuilderStrategy<TBuildProduct> strategy in strategies)
				Add(strategy);
		}

		/// <summary>
		/// Gets the strategy following <paramref name="currentStrategy"/>.
		/// </summary>
		/// <param name="currentStrategy"></param>
		/// <returns>The subsequent strategy.</returns>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="currentStrategy"/> is null.</exception>
		public IModelBuilderStrategy<TBuildProduct> GetNext(IModelBuilderStrategy<TBuildProduct> currentStrategy)
		{
			Guard.ArgumentNotNull(currentStrategy, "currentStrategy");
			IModelBuilderStrategy<TBuildProduct> result = null;

			// The last strategy is never compared, because it has no successor. A strategy that is
			// absent or last yields null.
			for(int index = 0, last = _Strategies.Count - 1; index < last; index++)
			{
				// Strategies are matched by reference, so the first occurrence of a repeated
				// instance decides the successor.
				if(object.ReferenceEquals(currentStrategy, _Strategies[index]))
				{
					int nextIndex = index + 1;
					if(nextIndex <= last)
					{
						result = _Strategies[nextIndex];
					}

					break;
				}
			}

			return result;
		}
	
		readonly List<IModelBuilderStrategy<TBuildProduct>> _Strategies 
			= new List<IModelBuilderStrategy<TBuildProduct>>();
	}
}
