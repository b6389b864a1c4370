using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq.Expressions;

namespace Dorrezo.Common
{
    /// <summary>
    /// This utility class provides methods to validate method arguments
    /// when accepting parameters.
    /// </summary>
    public class Guard
    {
        /// <summary>
        /// Verifies that an argument is not NULL (or refers to nothing).
        /// </summary>
        /// <param name="value">The value of the argument</param>
        /// <param name="name">The name of the argument</param>
        public static void ArgumentNotNull<T>(T value, string name)
        {
            // System.ValueTypes typically cannot be null but they
            // do indeed have nullable versions (nullables) so they
            // need to be checked.
            if (value == null)
                throw new ArgumentNullException(name);
        }

        /// <summary>
        /// Verifies that a string argument is not NULL or empty (String.Empty).
        /// </summary>
        /// <param name="argumentValue">The value of the argument.</param>
        /// <param name="argumentName">The name of the argument.</param>
        public static void ArgumentNotNullOrEmptyString(string argumentValue,
        string argumentName)
        {
            // A string argument binds to the generic overload, so null throws
            // ArgumentNullException before the empty check.
            ArgumentNotNull(argumentValue, argumentName);
            if (String.Empty == argumentValue)
                throw new ArgumentException (
                            string.Format(CultureInfo.InvariantCulture,
                                SR.StringCannotBeEmpty,
                                argumentName));
        }
        /// <summary>
        /// Verifies that an array is not Null or empty (0 value elements)
        /// </summary>
        /// <param name="argumentValue">The string collection in the argument.</param>
        /// <param name="argumentName">The name of the argument.</param>
        public static void ArgumentNotNullOrEmptyStrings(string[] argumentValue, string argumentName)
        {
            // The argument name is checked before the value, so a null or empty name throws first.
            ThrowOnInvalidString(argumentName);
            ArgumentNotNull(argumentValue, argumentName);
            ThrowOnEmptyArray(argumentValue, argumentName);
            foreach (string item in argumentValue)
            {
                // A null item throws ArgumentNullException and an empty item throws
                // ArgumentException.
                ThrowOnInvalidString(item);
            }
        }

        /// <summary>
        /// Verifies that an argument is not NULL (or refers to nothing).
        /// </summary>
        /// <param name="argumentValue">The value of the argument</param>
        /// <param name="argumentName">The name of the argument</param>
        public static void ArgumentNotNull(object argumentValue,
            string argumentName)
        {
            if (argumentValue == null)
                throw new ArgumentNullException(argumentName);
        }

        /// <summary>
        /// Verifies that a series of arguments are not NULL (or refers to nothing).
        /// </summary>
        /// <param name="argumentValues">The values of the argument</param>
        /// <param name="argumentName">The name of the argument</param>
        public static void ArgumentsNotNull(object[] argumentValues, string argumentName)
        {
            foreach (object o in argumentValues)
            {
                ArgumentNotNull(o, argumentName);
            }
        }

        /// <summary>
        /// Verifies that a given value is a matching allowable
        /// value of an enumeration.
        /// </summary>
        /// <param name="enumType">The type of the enum.</param>
        /// <param name="value">The value being tested as a member of the enum.</param>
        public static void EnumValueIsDefined(Type enumType, object value)
        {
            Guard.ArgumentNotNull(enumType, "enumType");
            Guard.ArgumentNotNull(value, "value");
            if (Enum.IsDefined(enumType, value) == false)
            {
                throw new System.ComponentModel
                    .InvalidEnumArgumentException(string.Format(CultureInfo.InvariantCulture,
                                SR.InvalidEnumValue,
                                enumType.ToString(), value.ToString()));
            }
        }

        /// <summary>
        /// Verifies that an assignee type is assignable to a target type.
        /// A throw is made otherwise.
        /// </summary>
        /// <param name="target">
        /// A type that represents a concrete type or interface.
        /// </param>
        /// <param name="assignee">
        /// A type value that will be checked to see if it can be assigned to target.
        /// </param>
        public static void IsAssignableFrom(Type target, Type assignee)
        {
            Guard.ArgumentNotNull(target, "target");
            Guard.ArgumentNotNull(assignee, "assignee");
            if (target.IsAssignableFrom(assignee) == false)
                throw new ArgumentException(string.Format(SR.TypesNotAssignable,
                            assignee.FullName,
                            target.FullName));
        }

        /// <summary>
        /// IsOfType is used to assert that an instance (argument) is exactly of specific type.
        /// </summary>
        /// <remarks>A throw is made if the instance is not of type.</remarks>
        public static void IsOfType(object instance, Type type)
        {
            Guard.ArgumentNotNull(instance, "value");
            Guard.ArgumentNotNull(type, "type");

            if (instance.GetType() != type)
                throw new ArgumentException(string.Format(
                            CultureInfo.InvariantCulture,
                            SR.Guard_InvalidTypeValue,
                            instance, type));
        }

        /// <summary>
        /// Asserts that a file exists in the application base directory
        /// </summary>
        /// <remarks>A throw is made if the file cant be found.</remarks>
        public static void FileExists(string fileName)
        {
            ArgumentNotNullOrEmptyString(fileName, "fileName");
            // A relative fileName resolves against the application base directory. An absolute
            // path is returned unchanged by Path.Combine, so it is checked as it is.
            FileInfo fileInfo = new FileInfo(Path.Combine(System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase, fileName));

            if (!fileInfo.Exists)
            {
                throw new FileNotFoundException(string.Format(CultureInfo.InvariantCulture,
                                                SR.Guard_FileExists, fileName));
            }
        }

        /// <summary>
        /// Asserts that the passed in integer value is within a given range.
        /// If not within range, a ThrowArgumentOutOfRangeException is raised
        /// with the specified argument name.
        /// </summary>
        /// <remarks>
        /// Example:
        ///   Guard.InRange ( points, "points", Int32.MaxValue, 0 ); // For length
        ///   Guard.InRange ( points, "points", 360, 0); // For angle
        /// </remarks>
        public static void ArgumentInRange(int argumentValue,
            string argumentName, int upperBound, int lowerBound)
        {
            ArgumentNotNullOrEmptyString(argumentName, "argumentName");
            if (argumentValue > upperBound || argumentValue < lowerBound)
                throw new ArgumentOutOfRangeException(argumentName);
        }

        /// <summary>
        /// AgainstArgumentNull - throws an exception if the argument is null. It also outputs the variable name.
        /// <example>
        /// Sample usage:
        /// Guard.AgainstArgumentNull( Molecule, () => Molecule );
        /// </example>
        /// </summary>
        /// <typeparam name="TArgument">Type of the argument we want to test</typeparam>
        /// <param name="argument">The argument instance we want to test.</param>
        /// <param name="argumentPointer">Lambda expression argument to test.</param>
        public static void AgainstArgumentNull<TArgument>( TArgument argument, Expression<Func<TArgument>> argumentPointer ) where TArgument : class
        {
            if ( argument != null ) return;

            // The name is read only on failure, so the expression tree costs nothing when the
            // argument is set.
            string parameterName = GetParameterName( argumentPointer );

            throw new ArgumentNullException( string.Format( "Variable {0} cannot be null", parameterName ) );
        }

        /// <summary>
        /// AgainstEmptyOrNullString - throws an exception if the argument is an empty string or is still left as null. It also outputs the variable name.
        /// <example>
        /// Sample usage:
        /// Guard.AgainstEmptyOrNullString( protein, () => protein );
        /// </example>
        /// </summary>
        /// <param name="argument">The string argument to test.</param>
        /// <param name="argumentPointer">Lambda expression argument to test.</param>
        public static void AgainstEmptyOrNullString( string argument, Expression<Func<string>> argumentPointer )
        {
            // An empty string also throws ArgumentNullException, not ArgumentException.
            if ( !string.IsNullOrEmpty( argument ) ) return;

            string parameterName = GetParameterName( argumentPointer );
            throw new ArgumentNullException( string.Format( "String variable {0} cannot be null or empty", parameterName ) );
        }

        /// <summary>
        /// Returns the parameter name.
        /// </summary>
        /// <typeparam name="TArgument">Type of argument name.</typeparam>
        /// <param name="argumentPointer">Lambda expression argument to test.</param>
        /// <returns>String parameter name being tested.</returns>
        private static string GetParameterName<TArgument>( Expression<Func<TArgument>> argumentPointer )
        {
            // The lambda body must be a member access. A captured local or parameter compiles to a
            // field access, so () => x yields "x".
            MemberExpression me = argumentPointer.Body as MemberExpression;

            Debug.Assert( me != null, "Member should point to a parameter" );
            return me.Member.Name;
        }

        //implementation of BCL-CodeContracts-fail-method - to get local names instead of some internal names
        private static void ThrowOnInvalidString(string name)
        {
            if (name == null)
            {
                // The null check comes first so null gets ArgumentNullException. The second test
                // therefore catches only the empty string.
                throw new ArgumentNullException("name");
            }
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("name");
            }
        }

        //implementation of BCL-CodeContracts-fail-method - to get local names instead of some internal names
        private static void ThrowOnEmptyArray(string[] argumentValue, string argumentName)
        {
            if (argumentValue.Length == 0)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, SR.ArrayCannotBeEmpty, argumentName));
            }
        }
    }
}
