using System;
using System.Collections;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
	/// <summary>
	/// Container of <see cref="IModelBuilderStrategy{TBuildProduct}"/>s together with an indication of build-up stages when they should be called. 
	/// </summary>
	/// <typeparam name="TBuildProduct">The mutable product created when the <see cref="IModelBuilderStrategyChain{TBuildProduct}"/> is called. </typeparam>
	/// <typeparam name="TStageEnum">An enum defining stages regarding build-up and tear-down.</typeparam>
	public class ModelBuilderStrategyContainer<TBuildProduct, TStageEnum>
	{
		private readonly Dictionary<TStageEnum, List<IModelBuilderStrategy<TBuildProduct>>> _BuildStageStrategies;

		private static readonly Array _BuildStages;

		static ModelBuilderStrategyContainer()
		{
			// Enum.GetValues returns the values sorted by their numeric value, and this order
			// defines the stage order.
			_BuildStages = Enum.GetValues(typeof(TStageEnum));
		}

		/// <summary>
		/// Initializes the strategy container.
		/// </summary>
		public ModelBuilderStrategyContainer()
		{
			_BuildStageStrategies =  new Dictionary<TStageEnum, List<IModelBuilderStrategy<TBuildProduct>>>();
			// Every stage gets a list up front, so Add never needs to check for a missing key.
			foreach(TStageEnum stage in _BuildStages)
				_BuildStageStrategies[stage] = new List<IModelBuilderStrategy<TBuildProduct>>();
		}

		/// <summary>
		/// Adds <paramref name="strategy"/> to the container with an indication of when the the <paramref name="strategy"/> should be called, e.g. always or only when building up.
		/// </summary>
		/// <param name="strategy"></param>
		/// <param name="stage"></param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="strategy"/>is null.</exception>
		public void Add(IModelBuilderStrategy<TBuildProduct> strategy, TStageEnum stage)
		{
			Guard.ArgumentNotNull(strategy, "strategy");
			// Within a stage, strategies keep the order in which they were added.
			_BuildStageStrategies[stage].Add(strategy);
		}

		/// <summary>
		/// Adds a strategy from type <see cref="IModelBuilderStrategy{TBuildProduct}"/> with a call indication.
		/// </summary>
		/// <typeparam name="TStrategy"></typeparam>
		/// <param name="stage"></param>
		public void AddNew<TStrategy>(TStageEnum stage) where TStrategy : IModelBuilderStrategy<TBuildProduct>, new()
		{
			// Unlike Add, no null check is needed because the strategy is created here.
			_BuildStageStrategies[stage].Add(new TStrategy());
		}

		/// <summary>
		/// Removes all strategies from the container.
		/// </summary>
		public void Clear()
		{
			foreach(TStageEnum stage in _BuildStages)
				_BuildStageStrategies[stage].Clear();
		}

		/// <summary>
		/// Makes a pre-build up <see cref="IModelBuilderStrategyChain{TBuildProduct}"/> using the stages when moving towards building up.
		/// The order of the stages are given by the enumeration type <typeparamref name="TStageEnum"/>.
		/// </summary>
		/// <returns><see cref="IModelBuilderStrategyChain{TBuildProduct}"/></returns>
		public IModelBuilderStrategyChain<TBuildProduct> MakeStrategyChain()
		{
			ModelBuilderStrategyChain<TBuildProduct> chain = new ModelBuilderStrategyChain<TBuildProduct>();

			foreach(TStageEnum stage in _BuildStages)
				chain.AddRange(_BuildStageStrategies[stage]);
			
			return chain;
		}

		/// <summary>
		/// Makes a pre-tear-down <see cref="IModelBuilderStrategyChain{TBuildProduct}"/> using the stages when moving towards tearing-down.
		/// The order of the stages are reverse given by the enumeration type <typeparamref name="TStageEnum"/>.
		/// </summary>
		/// <returns><see cref="IModelBuilderStrategyChain{TBuildProduct}"/></returns>
		public IModelBuilderStrategyChain<TBuildProduct> MakeReverseStrategyChain()
		{

			ArrayList collectedStrategies = new ArrayList();
			foreach(TStageEnum stage in _BuildStages)
				collectedStrategies.AddRange(_BuildStageStrategies[stage]);

			// The whole flattened list is reversed, so both the stage order and the order within
			// each stage are inverted.
			collectedStrategies.Reverse();

			ModelBuilderStrategyChain<TBuildProduct> chain = new ModelBuilderStrategyChain<TBuildProduct>();
			chain.AddRange(collectedStrategies);

			return chain;
		}
	}
}
