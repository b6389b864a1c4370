using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
	/// <summary>
	/// Generic implementation for a builder operating on a specific <see cref="IModelBuilderStrategy{TBuildProduct}"/> (that build an <typeparamref name="TBuildProduct"/>) 
	/// of an enum type <typeparamref name="TStageEnum"/>.
	/// </summary>
	/// <typeparam name="TBuildProduct">The product that is build as part of the build-up and torn down as part of the tear-down.</typeparam>
	/// <typeparam name="TStageEnum">The enumeration type of stages that build-up and tear-down has.</typeparam>
	public class ModelBuilderBase<TBuildProduct, TStageEnum> : IModelBuilder<TBuildProduct> where TBuildProduct : class
	{
		private readonly ModelBuilderStrategyContainer<TBuildProduct, TStageEnum> _Strategies 
			= new ModelBuilderStrategyContainer<TBuildProduct, TStageEnum>();

		///<summary>
		///No file docs.
		///</summary>
		public TBuildProduct BuildUp()
		{
			// A new empty ServiceContainer is used, so strategies find no services.
			return BuildUp(new ServiceContainer());
		}

		/// <summary>
		/// Executes the build-up operation.
		/// </summary>
		/// <param name="services">Available services</param>
		/// <returns>The build <typeparamref name="TBuildProduct"/>.</returns>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="services"/> is null.</exception>
		/// <exception cref="ModelBuilderException">Throws new ModelBuilderException if any exception occured during the build-up.</exception>
		public TBuildProduct BuildUp(ServiceContainer services)
		{
			return BuildUp(services, null);
		}

		/// <summary>
		/// Executes the build-up operation.
		/// </summary>
		/// <param name="services">Available services.</param>
		/// <param name="parameters">An optional container of parameters (other than the available services), which strategies my use for the build-up.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="services"/> is null.</exception>
		/// <exception cref="ModelBuilderException">Throws new ModelBuilderException if any exception occured during the build-up.</exception>
		public TBuildProduct BuildUp(ServiceContainer services, IEnumerable parameters)
		{
			Guard.ArgumentNotNull(services, "services");
			try
			{
				// The chain is rebuilt on each call, so strategies added between builds take
				// effect.
				IModelBuilderStrategyChain<TBuildProduct> strategyChain = _Strategies.MakeStrategyChain();

				// MakeContext throws InvalidOperationException for an empty chain. That exception
				// is wrapped in a ModelBuilderException below.
				using(ModelBuilderContext<TBuildProduct> context = MakeContext(services, strategyChain))
				{
					if(parameters != null)
					{
						// Parameters are stored under generated keys and can only be found by
						// type, not by key.
						foreach(object item in parameters)
							context.AddContextItem(item);
					}

					// The build starts from default(TBuildProduct), which is null because
					// TBuildProduct is a class. The first strategy must create the product.
					return strategyChain.Head.Build(context, default(TBuildProduct));
				}
			}
			catch(ModelBuilderException)
			{
				// Exceptions of this type are passed on unchanged. 
				throw;
			}
			catch(Exception e)
			{
				// If not a ModelBuilderException encapsulate it to make sure we dont don't
				// leak info about implementation back to the user.
				throw new ModelBuilderException(e);
			}
		}

		/// <summary>
		/// Executes the tear-down operation.
		/// </summary>
		/// <param name="product">Mutable using during build-up.</param>
		/// <returns>The mutable <paramref name="product"/>.</returns>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="product"/> is null.</exception>
		/// <exception cref="ModelBuilderException">Throws new ModelBuilderException if any exception occured during the build-up.</exception>
		public TBuildProduct TearDown(TBuildProduct product)
		{
			Guard.ArgumentNotNull(product, "product");
			return TearDown(new ServiceContainer(), product);
		}

		/// <summary>
		/// Executes the tear-down operation.
		/// </summary>
		/// <param name="services">Available services.</param>
		/// <param name="product">Mutable using during build-up.</param>
		/// <returns>The mutated <paramref name="product"/>.</returns>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="services"/> or <paramref name="product"/> is null.</exception>
		/// <exception cref="ModelBuilderException">Throws new ModelBuilderException if any exception occured during the build-up.</exception>
		public TBuildProduct TearDown(ServiceContainer services, TBuildProduct product)
		{
			Guard.ArgumentNotNull(services, "services");
			Guard.ArgumentNotNull(product, "product");
			try
			{
				// Tear-down runs the strategies in the exact reverse of build-up order.
				IModelBuilderStrategyChain<TBuildProduct> chain = _Strategies.MakeReverseStrategyChain();


				using(ModelBuilderContext<TBuildProduct> context = MakeContext(services, chain))
				{
					return chain.Head.TearDown(context, product);
				}
			}
            catch (ModelBuilderException)
			{
				// Exceptions of this type are passed on unchanged. 
				throw;
			}
			catch(Exception e)
			{
				// If not a ModelBuilderException encapsulate it to make sure we dont don't
				// leak info about implementation back to the user.
				throw new ModelBuilderException(e);
			}
		}

		private ModelBuilderContext<TBuildProduct> MakeContext(ServiceContainer services, IModelBuilderStrategyChain<TBuildProduct> strategyChain)
		{
			ThrowOnEmptyChain(strategyChain);
			return new ModelBuilderContext<TBuildProduct>(services, strategyChain);
		}

		private static void ThrowOnEmptyChain(IModelBuilderStrategyChain<TBuildProduct> chain)
		{
			// The chain is checked here, before the context is created, so the build never starts
			// with no strategies.
			if(chain.Head == null)
				throw new InvalidOperationException(SR.ExNoBuilderStrategiesRegistered);
			
		}

		/// <summary>
		/// Gets the building stages.
		/// </summary>
		protected ModelBuilderStrategyContainer<TBuildProduct, TStageEnum> Strategies
		{
			get
			{
				return _Strategies;
			}
		}	
	}
}
