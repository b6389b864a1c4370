using System.Collections;

namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
    /// <summary>
    /// Defines the behavior of a model builder. It has two mayor tasks. <seealso cref="IModelBuilder{TBuildProduct}.BuildUp()"/> and <seealso cref="IModelBuilder{TBuildProduct}.TearDown(TBuildProduct)"/>.
    /// </summary>
    /// <typeparam name="TBuildProduct">The type of the build product.</typeparam>
    public interface IModelBuilder<TBuildProduct> where TBuildProduct : class
    {
        /// <summary>
        /// Builds up a new product.
        /// </summary>
        /// <returns>A new product</returns>
        TBuildProduct BuildUp();

        /// <summary>
        /// Builds up the specified product by adding objects to it.
        /// </summary>
        /// <param name="services">Services to add to context to execute.</param>
        TBuildProduct BuildUp(ServiceContainer services);

        /// <summary>
        /// Builds up the specified product by adding objects to it.
        /// </summary>
        /// <param name="services">Services to add to context to execute.</param>
        /// <param name="parameters">Contextual parameters.</param>
        TBuildProduct BuildUp(ServiceContainer services, IEnumerable parameters);

        /// <summary>
        /// Tears down the specified instance by invoking a number of strategies.
        /// </summary>
        /// <param name="product">The product.</param>
        TBuildProduct TearDown(TBuildProduct product);

        /// <summary>
        /// Tears down the specified services.
        /// </summary>
        /// <param name="services">The services.</param>
        /// <param name="product">The product.</param>
        TBuildProduct TearDown(ServiceContainer services, TBuildProduct product);
    }
}
