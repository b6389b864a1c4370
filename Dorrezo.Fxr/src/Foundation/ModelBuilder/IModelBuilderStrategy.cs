namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
	/// <summary>
	/// A strategy with execution-chain behavior. It pipes the context to the next element in the chain.
	/// </summary>
	/// <typeparam name="TBuildProduct">Any type - most likely a class or struct.</typeparam>
	public interface IModelBuilderStrategy<TBuildProduct>
	{
		/// <summary>
		/// Invoked whenever the strategy is responsible for building
		/// </summary>
		/// <param name="context">The context to work with.</param>
		/// <param name="existing">The existing build product (if used a a decorator).</param>
		/// <exception cref="ModelBuilderStrategyException">An exception of any kind is thrown by a strategy</exception>
		TBuildProduct Build(IModelBuilderContext<TBuildProduct> context, TBuildProduct existing);

		/// <summary>
		/// Instructs to perform a clean-up
		/// </summary>
		/// <param name="context">The context to work with.</param>
		/// <param name="existing">The existing build product (if used a a decorator).</param>
		/// <exception cref="ModelBuilderStrategyException">An exception of any kind is thrown by a strategy</exception>
		TBuildProduct TearDown(IModelBuilderContext<TBuildProduct> context, TBuildProduct existing);
	}
}
