/*
 * Loads a named assembly, creates an instance of the first type whose full name matches, and
 * forwards field names and values to that type's public ModifyField and ModifyValue methods
 * through reflection. Loading, type lookup and instantiation all happen in the constructor, which
 * throws InvalidModifyAssemblyException on any failure or when no type matches. Afterwards, each
 * method returns its input unchanged when the input is null or the plugin lacks that method.
 */
#region

using System;
using System.Globalization;
using System.Reflection;

using Dorrezo.Evlerio.DataExchange.Xdt.Exceptions;

#endregion

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    /// <summary>
    /// Führt dynamisches Modifieren der Daten mit Hilfe eines externen Plugins durch
    /// </summary>
    internal class DynamicModification : IModification
    {
        #region Members

        private const string _ModifyFieldMethodName = "ModifyField";
        private const string _ModifyValueMethodName = "ModifyValue";
        /// <summary>
        /// Instance created through the type's parameterless constructor; both method calls run
        /// against it.
        /// </summary>
        private object _Modifier;
        private MethodInfo _ModifyFieldMethod;
        private MethodInfo _ModifyValueMethod;

        #endregion

        #region Construction

        /// <summary>
        /// Initialisiert Instanz
        /// </summary>
        /// <param name="assemblyName">Name der Assembly</param>
        /// <param name="modifierTypeName">Typ, der das Modifizieren ausführt</param>
        internal DynamicModification(string assemblyName, string modifierTypeName)
        {
            // Any exception from loading, scanning, Activator or GetMethod, such as an ambiguous
            // match on an overloaded name, is wrapped in InvalidModifyAssemblyException.
            try
            {
                Type[] types = Assembly.Load(assemblyName).GetTypes();
                for (int i = 0; i < types.Length; i++)
                {
                    // The match on the namespace-qualified name is exact and case-sensitive, and
                    // the first matching type wins.
                    if (types[i].FullName.Equals(modifierTypeName))
                    {
                        _Modifier = Activator.CreateInstance(types[i]);
                        // GetMethod returns null when no public method has that name; the calls
                        // below then pass input through unchanged.
                        _ModifyFieldMethod = types[i].GetMethod(_ModifyFieldMethodName);
                        _ModifyValueMethod = types[i].GetMethod(_ModifyValueMethodName);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new InvalidModifyAssemblyException(ex);
            }

            throw new InvalidModifyAssemblyException(ExceptionMessages.TypeNotFound);
        }
        #endregion Construction

        #region IModification Members

        /// <summary>
        /// Nimmt die Modifikation auf einem Feldnamen vor.
        /// </summary>
        /// <param name="field">Feldname</param>
        /// <returns>modifizierte Daten</returns>
        public string ModifyField(string field)
        {
            if (field == null || _Modifier == null || _ModifyFieldMethod == null)
            {
                return field;
            }
            else
            {
                // The plugin's result is cast to string, so a non-string return throws
                // InvalidCastException, while a null return passes through as null. Exceptions
                // raised inside the plugin arrive wrapped in TargetInvocationException.
                return (string)_ModifyFieldMethod.Invoke(_Modifier, BindingFlags.InvokeMethod, null, new object[] { field }, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Nimmt die Modifikation auf einem Feldwert vor.
        /// </summary>
        /// <param name="value">Wert eines Feldes</param>
        /// <returns>modifizierte Daten</returns>
        public string ModifyValue(string value)
        {
            if (value == null || _Modifier == null || _ModifyValueMethod == null)
            {
                return value;
            }
            else
            {
                return (string)_ModifyValueMethod.Invoke(_Modifier, BindingFlags.InvokeMethod, null, new object[] { value }, CultureInfo.InvariantCulture);
            }
        }
        #endregion IModification Members
    }
}
