using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
	/// <summary>
	/// Base class for any <see cref="IModelBuilderStrategy{TBuildProduct}"/> implementation.
	/// </summary>
	/// <typeparam name="TBuildProduct"></typeparam>
	public class ModelBuilderStrategy<TBuildProduct> : IModelBuilderStrategy<TBuildProduct>
	{
		/// <summary>
		/// Implements <see cref="IModelBuilderStrategy{TBuildProduct}.Build"/> method that delegates the build up
		/// to <see cref="OnBuildUp"/>.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="existing"></param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="context"/> is null.</exception>
		public TBuildProduct Build(IModelBuilderContext<TBuildProduct> context, TBuildProduct existing)
		{
			Guard.ArgumentNotNull(context, "context");

			// Each strategy transforms the product and then hands it to the next strategy, so the
			// last strategy's result is returned to the caller.
			TBuildProduct result = OnBuildUp(context, existing);

			// The successor is looked up by this instance's reference in the context's chain.
			IModelBuilderStrategy<TBuildProduct> nextStrategy = context.GetNextStrategy(this);
			if(nextStrategy != null)
				return nextStrategy.Build(context, result);
			
			return result;
		}

		/// <summary>
		/// Implements <see cref="IModelBuilderStrategy{TBuildProduct}.TearDown"/> method that delegates the tear down
		/// to <see cref="OnTearDown"/>.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="existing"></param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="context"/> or <paramref name="existing"/> is null.</exception>
		public TBuildProduct TearDown(IModelBuilderContext<TBuildProduct> context, TBuildProduct existing)
		{
			Guard.ArgumentNotNull(context, "context");
			// Unlike Build, tear-down requires an existing product.
			Guard.ArgumentNotNull(existing, "existing");

			TBuildProduct result = OnTearDown(context, existing);

			IModelBuilderStrategy<TBuildProduct> nextStrategy = context.GetNextStrategy(this);
			if(nextStrategy != null)
				return nextStrategy.TearDown(context, result);

			return result;
		}

		/// <summary>
		/// Default implementation returns the <paramref name="existing"/> and sub-classes may override to change behavior.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="existing"></param>
		/// <returns>The mutable build product.</returns>
		protected virtual TBuildProduct OnBuildUp(IModelBuilderContext<TBuildProduct> context, TBuildProduct existing)
		{
			return existing;
		}

		/// <summary>
		/// Default implementation returns the <paramref name="existing"/> and sub-classes may override to change behavior.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="existing"></param>
		/// <returns>The mutable build product.</returns>
		protected virtual TBuildProduct OnTearDown(IModelBuilderContext<TBuildProduct> context, TBuildProduct existing)
		{
			return existing;
		}
	}
}
