using System.Collections;

namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
    /// <summary>
    /// Defines an interface to a structure that stores a chain of "cooperative" <see cref="Dorrezo.Fxr.Foundation.ModelBuilder.IModelBuilderStrategy{TBuildProduct}">model builder strategies</see>.
    /// </summary>
    public interface IModelBuilderStrategyChain<TBuildProduct>
    {
        /// <summary>
        /// Gets the head strategy - i.e. the first strategy to execute in the chain.
        /// </summary>
        /// <value>Head <see cref="Dorrezo.Fxr.Foundation.ModelBuilder.IModelBuilderStrategy{TBuildProduct}"/>.</value>
        IModelBuilderStrategy<TBuildProduct> Head { get; }

        /// <summary>
        /// Appends a strategy at the end of the chain
        /// </summary>
        /// <param name="strategy">The strategy to append</param>
        void Add(IModelBuilderStrategy<TBuildProduct> strategy);

        /// <summary>
        /// Appends a set of strategies at the end of the chain.
        /// </summary>
        /// <param name="strategies">The strategies to add.</param>
        void AddRange(IEnumerable strategies);

        /// <summary>
        /// Gets the next element in the chain - given a strategy.
        /// </summary>
        /// <param name="currentStrategy">The current strategy.</param>
        /// <returns>Resolved strategy from chain.</returns>
        IModelBuilderStrategy<TBuildProduct> GetNext(IModelBuilderStrategy<TBuildProduct> currentStrategy);
    }
}
