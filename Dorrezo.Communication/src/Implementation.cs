#region File Header


#endregion

namespace Dorrezo.Communication
{
    /// <summary>
    /// This class contains static methods for raising <see cref="PlatformException">PlatformExceptions</see>.
    /// </summary>
    public sealed class Implementation
    {
        #region Methods

        /// <summary>
        /// Performs check whether a particular method can be supported.
        /// </summary>
        ///
        /// <remarks>
        /// This used as an implementation safety net. It is used in property and method implementations,
        /// where the method is not supported in a particular configuration. For example the SDK library
        /// version currently in use.
        /// </remarks>
        /// 
        /// <exception cref="PlatformException">If the method is not supported.</exception>
        public static void Unsupported()
        {
            // Always throws; callers put it where a member cannot work in the current
            // configuration, so code after the call never runs.
            throw new PlatformException(SR.Exception_Implementation_UnsupportedInfo);
        }

        /// <inheritdoc cref="Unsupported()" />
        /// <param name="obj">Request object.</param>
        ///
        /// <exception cref="PlatformException">If the method is not supported.</exception>
        public static void Unsupported(object obj)
        {
            // With a request object the message names its runtime type; with null it falls back to
            // the generic message.
            if (obj != null)
                throw new PlatformException(string.Format(SR.Exception_Implementation_UnsupportedInfo_Type, (obj.GetType()).ToString()));
            else
                Unsupported();
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Private so this static helper class is never instantiated.
        /// </summary>
        private Implementation()
        {
        }

        #endregion
    }
}
