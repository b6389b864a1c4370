/*
 * Looks up, through reflection, the PackageAttribute on a PackageDataType member and returns one
 * of its values. It also provides fixed orderings of package types for BDT and ADT. Each lookup
 * finds the member's name with Enum.GetName, gets the matching FieldInfo, and reads the first
 * PackageAttribute on that field.
 */
namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    using System;
    using System.Collections.Generic;
    using Enums;

    /// <summary>
    /// This class is offering methods to get information about a special <c>PackageDataType</c>.
    /// </summary>
    internal static class PackageDataTypeInfo
    {
        #region Constants

        /// <summary>
        /// Cached once so that each lookup filters GetCustomAttributes by the same Type object.
        /// </summary>
        private static readonly Type _PackageAttributeType = typeof(PackageAttribute);

        #endregion Constants
        #region Methods

        /// <summary>
        /// Reads the BDT package name from the <c>PackageAttribute</c> of the given <c>PackageDataType</c>.
        /// </summary>
        /// <param name="type">The package data type.</param>
        /// <returns>The BDT package name.</returns>
        internal static string GetBdtPackageName(PackageDataType type)
        {
            // The same three steps repeat in each getter below: enum value to name, name to
            // FieldInfo, FieldInfo to attribute.
            Type enumType = type.GetType();
            string name = Enum.GetName(enumType, type)!;
            // A value with no defined name gives a null name, so GetField throws
            // ArgumentNullException. A member without a PackageAttribute gives an empty array, so
            // [0] throws IndexOutOfRangeException.
            return ((PackageAttribute)enumType.GetField(name)!.GetCustomAttributes(_PackageAttributeType, false)[0]).PackageNameBdt;
        }

        internal static string GetLdtPackageName(PackageDataType type)
        {
            Type enumType = type.GetType();
            string name = Enum.GetName(enumType, type)!;
            return ((PackageAttribute)enumType.GetField(name)!.GetCustomAttributes(_PackageAttributeType, false)[0]).PackageNameLdt;
        }

        internal static string GetAdtPackageName(PackageDataType type)
        {
            Type enumType = type.GetType();
            string name = Enum.GetName(enumType, type)!;
            return ((PackageAttribute)enumType.GetField(name)!.GetCustomAttributes(_PackageAttributeType, false)[0]).PackageNameAdt;
        }

        internal static string GetGdtPackageName(PackageDataType packageDataType)
        {
            Type enumType = packageDataType.GetType();
            string name = Enum.GetName(enumType, packageDataType)!;
            return ((PackageAttribute)enumType.GetField(name)!.GetCustomAttributes(_PackageAttributeType, false)[0]).PackageNameGdt;
        }

        internal static int GetCustomFieldMin(PackageDataType type)
        {
            Type enumType = type.GetType();
            string name = Enum.GetName(enumType, type)!;
            // Returns the configured minimum minus one: an attribute min of 8000 yields 7999. The
            // max getter below returns its value unchanged.
            return ((PackageAttribute)enumType.GetField(name)!.GetCustomAttributes(_PackageAttributeType, false)[0]).CustomFieldNameMin - 1;
        }

        internal static int GetCustomFieldMax(PackageDataType type)
        {
            Type enumType = type.GetType();
            string name = Enum.GetName(enumType, type)!;
            return ((PackageAttribute)enumType.GetField(name)!.GetCustomAttributes(_PackageAttributeType, false)[0]).CustomFieldNameMax;
        }

        internal static PackageDataType GetAdtHeader(PackageDataType packageDataType)
        {
            Type enumType = packageDataType.GetType();
            string name = Enum.GetName(enumType, packageDataType)!;
            return ((PackageAttribute)enumType.GetField(name)!.GetCustomAttributes(_PackageAttributeType, false)[0]).PackageHeaderAdt;
        }

        /// <summary>
        /// Returns the BDT package types in this fixed order. Each call creates a fresh enumerator
        /// that starts before the first element.
        /// </summary>
        internal static IEnumerator<PackageDataType> GetBdtTypeEnumerator()
        {
            return NewPackageEnumerable(new[]
                {
                    PackageDataType.Package0020,
                    PackageDataType.Package0022,
                    PackageDataType.Package0010,
                    PackageDataType.Package0101,
                    PackageDataType.Package0102,
                    PackageDataType.Package0103,
                    PackageDataType.Package0104,
                    PackageDataType.Package0190,
                    PackageDataType.Package0191,
                    PackageDataType.Package0199,
                    PackageDataType.Package6100,
                    PackageDataType.Package6200,
                    PackageDataType.Package0023,
                    PackageDataType.Package0021
            }).GetEnumerator();
        }

        /// <summary>
        /// An iterator method, so the values are yielded lazily from the given array, and calling
        /// Reset on the resulting enumerator throws NotSupportedException.
        /// </summary>
        private static IEnumerable<PackageDataType> NewPackageEnumerable(PackageDataType[] types)
        {
            for (int i = 0; i < types.Length; i++) yield return types[i];
        }

        /// <summary>
        /// Returns the ADT package types in this fixed order. Package0101 to Package0104 also
        /// appear in the BDT sequence.
        /// </summary>
        internal static IEnumerator<PackageDataType> GetAdtTypeEnumerator()
        {
            return
                NewPackageEnumerable(new[]
                {
                    PackageDataType.Packagecon0,
                    PackageDataType.Packageprax,
                    PackageDataType.Packagebesa,
                    PackageDataType.Packagervsa,
                    PackageDataType.Packageadt0,
                    PackageDataType.Package0101,
                    PackageDataType.Package0102,
                    PackageDataType.Package0103,
                    PackageDataType.Package0104,
                    PackageDataType.Packageadt9,
                    PackageDataType.Packagekad0,
                    PackageDataType.Package0109,
                    PackageDataType.Packagekad9,
                    PackageDataType.Packagestd0,
                    PackageDataType.Packagest13,
                    PackageDataType.Packagestd9,
                    PackageDataType.Packagecon9
            }).GetEnumerator();
        }

        #endregion Methods
    }
}
