using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Interaction
{
    /// <summary>
    /// Defines the methods of operation for iterating the framework.
    /// </summary>
    public sealed class EnumeratorFactory
    {
        /// <summary>
        /// The constructor is private because the factory is used only through its static method.
        /// </summary>
        private EnumeratorFactory()
        {
        }

        /// <summary>
        /// Creates an instance of an enumeration method for iterating the
        /// framework elements replying on the type specified.
        /// </summary>
        /// <typeparam name="TType">The type of framework element to iterate then enumerate.</typeparam>
        /// <param name="startElement">The starting point of the enumeration.</param>
        /// <returns>An enumerator object for the specified direction where each item in the 
        /// enumeration is typed using the generic type specified.</returns>
        public static IEnumerable<TType> CreateEnumerator<TType>(TType startElement, DirectionKind direction) where TType : class, IComponent<TType>
        {
            Guard.ArgumentNotNull(startElement, "startElement");
            // Only Up and Down produce an enumerator. Any other value that gets past this check
            // leaves the result null.
            Guard.EnumValueIsDefined(typeof(DirectionKind), direction);

            IEnumerable<TType> enumeration = null;

            // Enumerators are lazy. Nothing is walked until the result is enumerated, and each
            // enumeration walks again.
            switch (direction)
            {
                case DirectionKind.Up :
                    enumeration = new UpEnumerator<TType>(startElement);
                    break;

                case DirectionKind.Down :
                    enumeration = new DownEnumerator<TType>(startElement);
                    break;

            }

            return enumeration;
        }
    }
}
