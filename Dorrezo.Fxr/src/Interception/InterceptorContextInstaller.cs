using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Interception
{
    /// <summary>
    /// Pairs a specification that decides where an interceptor goes with an installer that adds it.
    /// Identifier is the interception point id.
    /// </summary>
    public class InterceptorContextInstaller : IInterceptorContextInstaller, IEquatable<InterceptorContextInstaller>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InterceptorContextInstaller"/> class.
        /// </summary>
        /// <param name="specification">
        /// The context specification.
        /// </param>
        /// <param name="installer">
        /// The interceptor to install in the specified context.
        /// </param>
        public InterceptorContextInstaller(ISpecification<IInterceptable> specification, IInterceptorInstaller installer)
        {
            Guard.ArgumentNotNull(specification, "specification");
            Guard.ArgumentNotNull(installer, "installer");

            _Specification = specification;
            _Installer = installer;
        }

        #region Private fields

        private readonly IInterceptorInstaller _Installer;
        private readonly ISpecification<IInterceptable> _Specification;

        #endregion

        #region IInterceptorContextInstaller Members

        /// <summary>
        /// Returns the interception point identifier.
        /// </summary>
        public string Identifier
        {
            get { return _Installer.Identifier; }
        }

        /// <summary>
        /// Returns the installed <see cref="ISpecification{IInterceptable}"/>.
        /// </summary>
        public ISpecification<IInterceptable> Specification
        {
            get { return _Specification; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="IInterceptable"/> object fulfills a specific context
        /// and thus justifies installation of an interceptor.
        /// </summary>
        /// <param name="instance">
        /// The <see cref="IInterceptable"/> object to evaluate.
        /// </param>
        /// <returns>
        /// True if the <see cref="IInterceptable"/> object fulfills a specific context.
        /// </returns>
        public bool CanInstallOn(IInterceptable instance)
        {
            return _Specification.IsSatisfiedBy(instance);
        }

        /// <summary>
        /// Installs the wrapped <see cref="IInterceptor"/>.
        /// </summary>
        /// <param name="instance">
        /// The <see cref="IInterceptable"/> object on which to install the <see cref="IInterceptor"/>.
        /// </param>
        public void InstallOn(IInterceptable instance)
        {
            // InstallOn does not check the specification, so callers test CanInstallOn first.
            _Installer.InstallOn(instance);
        }

        #endregion

        #region IEquatable<InterceptorContextInstaller> Members

        public bool Equals(InterceptorContextInstaller other)
        {
            // Specification is cast to IEquatable<ISpecification<IInterceptable>>. A specification
            // that does not implement it makes this throw InvalidCastException.
            return other.IsNotNull() && Identifier.Equals(other.Identifier) && ((IEquatable<ISpecification<IInterceptable>>)Specification).Equals(other.Specification);
        }

        #endregion

        public override bool Equals(object obj)
        {
            var other = obj as InterceptorContextInstaller;

            // A null or non-installer argument gives false.
            return other.IsNotNull() && Equals(other);
        }

        public override int GetHashCode()
        {
            // Overflow in this sum wraps unless checked arithmetic is enabled.
            return Identifier.GetHashCode() + Specification.GetHashCode();
        }
    }
}
