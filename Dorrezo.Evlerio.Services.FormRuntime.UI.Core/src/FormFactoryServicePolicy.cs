using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
	/// <summary>
	///     A wrapper class operating on a collection of IFormPolicy instances.
	/// </summary>
	public class FormFactoryServicePolicy : IFormFactoryServicePolicy
	{
		//attributes
		private readonly FormPolicyCollection _Policies = new FormPolicyCollection();

		//function
		/// <summary>
		///     Appends a policy to this collection.
		/// </summary>
		public void Add(IFormPolicy policy)
		{
			Guard.ArgumentNotNull(policy, "policy");
			_Policies.Add(policy);
		}

		/// <summary>
		///     Looks up a policy on this collection.
		/// </summary>
		/// <returns>
		///     <code>true</code> if the instance is found, otherwise <code>false</code>.
		/// </returns>
		public bool Contains(IFormPolicy policy)
		{
			return _Policies.Contains(policy);
		}

		/// <summary>
		///     Detemines wether a given expression is effected by at least one policy in this collection.
		/// </summary>
		/// <remarks>
		///     Interruption means that no target instance should be created, representing the given expression.
		/// </remarks>
		public bool IsIntervening(IFormExpression expression)
		{
			Guard.ArgumentNotNull(expression, "expression");
			return _Policies.Get(expression).Count > 0;
		}

		/// <summary>
		///     Executes the policy rules on the given expression.
		/// </summary>
		/// <remarks>
		///     Interruption happens be throwing the ApplicationException with some custom text message describing the rule that
		///     sets off the commotion.
		/// </remarks>
		public void Intervene(IFormExpression expression)
		{
			Guard.ArgumentNotNull(expression, "expression");

			if (IsIntervening(expression))
			{
				_Policies.Get(expression).Intervene(expression);
			}
		}
	}
}
