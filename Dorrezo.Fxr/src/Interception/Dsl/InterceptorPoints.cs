/*
 * Builds interception rules through a fluent chain. At starts from a named form interception
 * point, and a point expression narrows the target by type, value or host id into an
 * InterceptorExpression. Intercept or Resume then turns that into an InterceptorContextInstaller,
 * whose specification decides which interceptable objects qualify. Its inner InterceptorInstaller
 * adds an active or inactive Interceptor to each of them under the point identifier. Calls must
 * run in that order, since only InterceptorExpression offers Intercept and Resume.
 */
using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Interception.Dsl
{
	/// <summary>
	/// Provides fluent interface expressions for expression of <see cref="IInterceptorPoint"/>s.
	/// </summary>
	public static class At
    {
        public static FormPrintInterceptorPointExpression FormPrintInterceptionPoint()
        {
            // The print point yields an expression whose only narrowing is by page number.
            return new FormPrintInterceptorPointExpression(FormInterceptorPoints.FormPrint.ToString());
        }

        /// <summary>
        /// The FormLoading interception point: finished loading transport, about to load elements.
        /// </summary>
        /// <returns></returns>
        public static FormInterceptionPointExpression FormLoadingInterceptionPoint()
        {
            // The identifier is the enum member's name as text, and the returned expression can
            // narrow to a manager type.
            return new FormInterceptionPointExpression(FormInterceptorPoints.FormLoading.ToString());   
        }

        /// <summary>
        /// The FormLoaded interception point: Finished loading the form, everything is processed and ready.
        /// </summary>
        /// <returns></returns>
        public static FormInterceptionPointExpression FormLoadedInterceptionPoint()
        {
            return new FormInterceptionPointExpression(FormInterceptorPoints.FormLoaded.ToString());
        }
	}

    public class FormInterceptionPointExpression : InterceptorPointExpression
    {
        public FormInterceptionPointExpression(string identifier) : base(identifier)
        {
            
        }
        /// <summary>
        /// Hands on the same point identifier, so only the targeted type changes from the form to
        /// TManager.
        /// </summary>
        public ManagerInterceptorPointExpresion<TManager> Manager<TManager>() where TManager : IInterceptable, IComponentManager
        {
            return new ManagerInterceptorPointExpresion<TManager>(Identifier);
        }
    }

	/// <summary>
	/// Provides means by which an <see cref="IInterceptor"/> can an interception point in 
	/// fluent interface queries.
	/// </summary>
	public abstract class InterceptorPointExpression
	{
		/// <summary>
		/// Gets the identifier of the interception point targeted by this query expression.
		/// </summary>
		internal string Identifier { get; private set; }

		protected InterceptorPointExpression(string identifier)
		{
			// Every point expression passes through here, so a null or empty identifier fails at
			// construction.
			Guard.ArgumentNotNullOrEmptyString(identifier, "identifier");
			Identifier = identifier;
		}

		/// <summary>
		/// Type-only match: any interceptable that is a TElementType qualifies, whatever its id or
		/// value.
		/// </summary>
		protected static InterceptorExpression CreateExpression<TElementType>(string interceptionPoint)	
		where TElementType : IInterceptable
		{
			return new InterceptorExpression { Specification = new InterceptableTypeSpecification<TElementType>(), 
												InterceptorPointIdentifier = interceptionPoint};
		}

		/// <summary>
		/// Adds a value test joined to the type test by And. For example, Page(3) checks for a Page
		/// whose IdentifyingValue is a boxed int equal to 3; a value of another type, such as a
		/// long 3, never matches.
		/// </summary>
		protected static InterceptorExpression CreateExpression<TElementType, TValue>(string interceptionPoint, TValue value)	
			where TElementType : IInterceptable
		{
			return new InterceptorExpression { Specification = 
											   new InterceptableTypeSpecification<TElementType>().And(
												new InterceptableValueSpecification<TValue>(value)),
											   InterceptorPointIdentifier = interceptionPoint
			};
		}

		protected static InterceptorExpression CreateExpression<TElementType>(string interceptionPoint, string hostId)
			where TElementType : IInterceptable
		{
			return new InterceptorExpression { Specification =
											   new InterceptableTypeSpecification<TElementType>().And(
												new InterceptableIdSpecification(hostId)),
											   InterceptorPointIdentifier = interceptionPoint
			};
		}

		/// <summary>
		/// The id test and the value test are joined first, and that pair is then joined to the
		/// type test.
		/// </summary>
		protected static InterceptorExpression CreateExpression<TElementType, TValue>(string interceptionPoint, string hostId, TValue value)
			where TElementType : IInterceptable
		{
			return new InterceptorExpression { Specification =
											   new InterceptableTypeSpecification<TElementType>().And(
												new InterceptableIdSpecification(hostId).
													And(new InterceptableValueSpecification<TValue>(value))),
											   InterceptorPointIdentifier = interceptionPoint
			};
		}
	}

	internal class InterceptorInstaller : IInterceptorInstaller
	{
		public InterceptorInstaller(string identifier, IInterceptor interceptor)
		{
			Guard.ArgumentNotNullOrEmptyString(identifier, "identifier");
			Guard.ArgumentNotNull(interceptor, "interceptor");

			_Identifier = identifier;
			_Interceptor = interceptor;
		}
		private readonly string _Identifier;
		private readonly IInterceptor _Interceptor;

		#region IInterceptorInstaller Members

		public string Identifier
		{
			get { return _Identifier; }
		}

		public void InstallOn(IInterceptable instance)
		{
			// Registers the wrapped interceptor on the instance, keyed by the point identifier.
			instance.AddInterceptor(_Identifier, _Interceptor);
		}

		public bool Equals(IInterceptorInstaller other)
		{
			// Equality uses the identifier alone, so two installers for one point with different
			// interceptors compare equal.
			return _Identifier.Equals(other.Identifier);
		}

		#endregion
	}

    public class FormPrintInterceptorPointExpression : InterceptorPointExpression
    {
        public FormPrintInterceptorPointExpression(string identifier) : base(identifier)
        {
        }
        public InterceptorExpression Page(int page)
        {
            // The page number becomes the value compared with each Page's IdentifyingValue.
            return CreateExpression<Page, int>(Identifier, page);
        }
    }
    public class ManagerInterceptorPointExpresion<TManager> : InterceptorPointExpression where TManager : IInterceptable, IComponentManager
    {
        public ManagerInterceptorPointExpresion(string identifier) : base(identifier)
        {
        }

        public InterceptorExpression ComponentsSynchronization()
        {
            // No value or id test: every interceptable that is a TManager qualifies.
            return CreateExpression<TManager>(Identifier);
        }
    }

	/// <summary>
	/// Provides the terminal expressions of fluent interface queries.
	/// </summary>
	public class InterceptorExpression
	{
		#region Class variables

		private string _Identifier;
		private ISpecification<IInterceptable> _Specification;

		#endregion

		#region IInterceptorPointExpression Members

		/// <summary>
		/// Set only through the object initializers in CreateExpression, together with
		/// Specification.
		/// </summary>
		internal string InterceptorPointIdentifier
		{
			get	{ return _Identifier; }
			set	{ _Identifier = value; }
		}

		internal ISpecification<IInterceptable> Specification
		{
			get { return _Specification;}
			set	{ _Specification = value; }
		}

		/// <summary>
		/// Identifies an <see cref="InterceptorInstaller"/> with an active
		/// <see cref="IInterceptor"/> for a specific <see cref="IInterceptorPoint"/>.
		/// </summary>
		public IInterceptorContextInstaller Intercept()
		{
			// The interceptor is built active with an intercept limit of Int32.MaxValue, so its
			// count never switches it off.
			return new InterceptorContextInstaller(Specification, new InterceptorInstaller(InterceptorPointIdentifier, new Interceptor(true)));
		}

		/// <summary>
		/// Identifies an <see cref="InterceptorInstaller"/> with an inactive
		/// <see cref="IInterceptor"/> for a specific <see cref="IInterceptorPoint"/>.
		/// </summary>
		public IInterceptorContextInstaller Resume()
		{
			// Same wiring as Intercept, but the interceptor starts inactive.
			return new InterceptorContextInstaller(Specification, new InterceptorInstaller(InterceptorPointIdentifier, new Interceptor(false)));
		}

		#endregion
	}
}
