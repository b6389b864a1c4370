/*
 * Resolves assemblies and types for the designer. Types are looked up first in the assembly that
 * defines IFormElement, which is cached on first use, and then through Type.GetType. Assemblies
 * are loaded by name, and a load failure returns null unless the caller asks for an exception.
 */
using System;
using System.ComponentModel.Design;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using Dorrezo.FormDesigner.FormElements.Localization;

namespace Dorrezo.FormDesigner.FormElements
{
    class TypeResolutionService : ITypeResolutionService
    {
        private Assembly _FormElementAssembly;

        #region ITypeResolutionService Members

        public Assembly GetAssembly(AssemblyName name, bool throwOnError)
        {
            if (name == null)
                throw new ArgumentNullException("name");

            try
            {
                return Assembly.Load(name);
            }
            catch (FileNotFoundException)
            {
                // A missing file is rethrown as a new exception carrying the full assembly name;
                // when throwOnError is false, the method returns null.
                if (throwOnError)
                {
                    throw new FileNotFoundException(name.FullName);
                }
            }
            catch (FileLoadException)
            {
                if (throwOnError)
                {
                    // Rethrows with the original stack; exception types other than these two are
                    // not caught.
                    throw;
                }
            }
            return null;
        }

        public Assembly GetAssembly(AssemblyName name)
        {
            return GetAssembly(name, false);
        }

        /// <summary>
        /// This single-argument overload throws when the type is not found, whereas
        /// GetAssembly(name) does not throw.
        /// </summary>
        public Type GetType(string name)
        {
            return GetType(name, true);
        }

        public Type GetType(string name, bool throwOnError)
        {
            return GetType(name, throwOnError, false);
        }

        public Type GetType(string name, bool throwOnError, bool ignoreCase)
        {
            if (name == null)
                throw new ArgumentNullException("name");

            if (string.IsNullOrEmpty(name))
                throw new ArgumentException(SR.TypeResolutionsService_Name_Empty_Exception);

            if (_FormElementAssembly == null)
                _FormElementAssembly = Assembly.GetAssembly(typeof(IFormElement));

            // This search never throws; a miss falls through to Type.GetType, which applies
            // throwOnError.
            Type result = _FormElementAssembly.GetType(name, false, ignoreCase);

            if (result != null)
                return result;
            else
                return Type.GetType(name, throwOnError, ignoreCase);
        }

        public string GetPathOfAssembly(AssemblyName name)
        {
            // Uses the non-throwing overload, so an assembly that cannot be loaded yields null
            // instead of a path.
            Assembly resolvedAssembly = this.GetAssembly(name);
            if (resolvedAssembly != null)
            {
                return resolvedAssembly.Location;
            }

            return null;
        }

        public void ReferenceAssembly(AssemblyName name)
        {
            // Not needed
        }
        #endregion
    }
}
