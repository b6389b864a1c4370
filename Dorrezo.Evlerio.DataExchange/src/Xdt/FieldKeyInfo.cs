/*
 * Answers per-field metadata questions and supplies the expected field layout for the ADT, BDT and
 * GDT exchange formats. Scalar queries (maximum data length, field name, whether a field may be
 * split, whether it opens a sub-package) all go through GetAttribute, which asks the shared
 * FieldInfoCache for the key's FieldAttribute, and each query supplies its own default when none
 * is found. Structure queries are fixed switch tables: a PackageDataType maps to the ordered
 * top-level keys of that package, and a FieldKey maps to the ordered keys nested under it. A
 * caller can therefore walk a package as a tree by asking for the children of each yielded key in
 * turn. Every table entry becomes a lazy enumerator through NewFieldEnumerable, and a package or
 * key with no entry yields an empty sequence rather than null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.DataExchange.Xdt.Fields;

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
	// http://de.wikibooks.org/wiki/Datei:Xdt3.0-0.png
	// http://de.wikibooks.org/wiki/GDT_-_Record-Codes
	internal static class FieldKeyInfo 
	{
		#region Generated Methods

		/// <summary>
		/// Returns the ADT limit stored on the key's attribute, or the shared
		/// FieldAttribute.MaxDataLength default when the cache has no attribute for the key, so
		/// callers always get a number and need no null check.
		/// </summary>
		internal static int GetAdtMaxDataLength(FieldKey key)
		{
			// A null result is the only sign of an unknown key; each getter repeats this lookup on
			// its own, so every call costs one cache access.
			var attribute = GetAttribute(key);
			return attribute == null ? FieldAttribute.MaxDataLength : attribute.MaxLengthAdt;
		}
	
		/// <summary>
		/// The three format limits are separate properties of one attribute, so a key can have a
		/// different limit per format, while all unknown keys share the single MaxDataLength
		/// default.
		/// </summary>
		internal static int GetBdtMaxDataLength(FieldKey key)
		{
			var attribute = GetAttribute(key);
			return attribute == null ? FieldAttribute.MaxDataLength : attribute.MaxLengthBdt;
		}
	
		/// <summary>
		/// GDT counterpart of the two length getters above, with the same fallback for keys that
		/// have no attribute.
		/// </summary>
		internal static int GetGdtMaxDataLength(FieldKey key)
		{
			var attribute = GetAttribute(key);
			return attribute == null ? FieldAttribute.MaxDataLength : attribute.MaxLengthGdt;
		}

		/// <summary>
		/// Unlike the length getters, the name getters have no default: a key without an attribute
		/// yields null, so code that formats or displays the name must handle null.
		/// </summary>
		internal static string GetBdtFieldName(FieldKey key)
		{
			var attribute = GetAttribute(key);
			return attribute == null ? null : attribute.FieldNameBdt;
		}

		/// <summary>
		/// Same null-on-unknown rule as the BDT name getter, reading the ADT name property.
		/// </summary>
		internal static string GetAdtFieldName(FieldKey key)
		{
			var attribute = GetAttribute(key);
			return attribute == null ? null : attribute.FieldNameAdt;
		}

		/// <summary>
		/// Same null-on-unknown rule, reading the GDT name property.
		/// </summary>
		internal static string GetGdtFieldName(FieldKey fieldKey)
		{
			var attribute = GetAttribute(fieldKey);
			return attribute == null ? null : attribute.FieldNameGdt;
		}

		/// <summary>
		/// Reads FieldNameGdt from the attribute, so for any key it returns the same string as
		/// GetGdtFieldName, including null for keys without an attribute.
		/// </summary>
		internal static string GetLdtFieldName(FieldKey fieldKey)
		{
			var attribute = GetAttribute(fieldKey);
			return attribute == null ? null : attribute.FieldNameGdt;
		}

		/// <summary>
		/// A missing attribute counts as not splittable; only an attribute whose CanSplit flag is
		/// set yields true.
		/// </summary>
		internal static bool CanSplit(FieldKey key)
		{
			var attribute = GetAttribute(key);
			return attribute != null && attribute.CanSplit;
		}

		/// <summary>
		/// GenericCustom is rejected before the cache lookup, so it never opens an ADT sub-package
		/// whatever its attribute says; any other key opens one only when its attribute exists and
		/// has OpenSubPackageAdt set.
		/// </summary>
		internal static bool OpenSubPackageAdt(FieldKey key)
		{
			if (key == FieldKey.GenericCustom)
				return false;
	
			var attribute = GetAttribute(key);
			return attribute != null && attribute.OpenSubPackageAdt;
		}

		/// <summary>
		/// Same GenericCustom guard and null handling as the ADT check. This matters because
		/// GenericCustom appears among the BDT children of FK6200 and in Package6100.
		/// </summary>
		internal static bool OpenSubPackageBdt(FieldKey key)
		{
			if (key == FieldKey.GenericCustom)
				return false;
	
			var attribute = GetAttribute(key);
			return attribute != null && attribute.OpenSubPackageBdt;
		}

		/// <summary>
		/// Same GenericCustom guard and null handling, reading the GDT flag.
		/// </summary>
		internal static bool OpenSubPackageGdt(FieldKey key)
		{
			if (key == FieldKey.GenericCustom)
				return false;
	
			var attribute = GetAttribute(key);
			return attribute != null && attribute.OpenSubPackageGdt;
		}

		/// <summary>
		/// Gives the ordered child keys nested under a GDT field. Walked recursively, the tables
		/// form a tree: Package6302 lists FK8410, FK8410 yields 16 keys including FK8430, and
		/// FK8430 yields FK8431, giving a path three levels below the package. Keys with no case
		/// here, leaf keys included, fall to the default and yield nothing.
		/// </summary>
		internal static IEnumerator<FieldKey> GetGdtFieldEnumerator(FieldKey fieldKey)
		{
			switch(fieldKey)
			{
				// In the GDT package table, FK6302 is listed only under Package6310.
				case FieldKey.FK6302:
					return NewFieldEnumerable(new[]{FieldKey.FK6303,FieldKey.FK6304,FieldKey.FK6305}).GetEnumerator();
				case FieldKey.FK8410:
					return NewFieldEnumerable(new[]{FieldKey.FK8411,FieldKey.FK8428,FieldKey.FK8429,FieldKey.FK8430,FieldKey.FK8437,FieldKey.FK8438,FieldKey.FK8418,FieldKey.FK8420,FieldKey.FK8421,FieldKey.FK8432,FieldKey.FK8439,FieldKey.FK8460,FieldKey.FK8461,FieldKey.FK8462,FieldKey.FK8470,FieldKey.FK8480}).GetEnumerator();
				case FieldKey.FK8430:
					return NewFieldEnumerable(new[]{FieldKey.FK8431}).GetEnumerator();
				default:
					// A fresh empty array is built on each call. The returned enumerator's first
					// MoveNext returns false, the same result a leaf key gives.
					return NewFieldEnumerable(new FieldKey[0]).GetEnumerator();
			}
		}

		/// <summary>
		/// Lists the top-level GDT keys of a package in their set order. The lists build on one
		/// another: Package6301 repeats the five keys of Package6300 and adds thirteen, and
		/// Package6302 repeats those eighteen and appends FK8402 and FK8410. Package6310 contains
		/// all twenty of those, with ten more keys inserted between FK8402 and FK8410, for thirty
		/// in total.
		/// </summary>
		internal static IEnumerator<FieldKey> GetGdtEnumerator(PackageDataType type)
		{
	        switch (type)
	        {
				case PackageDataType.Package6300: 
					return NewFieldEnumerable(new[]{FieldKey.FK8315,FieldKey.FK8316,FieldKey.FK9206,FieldKey.FK9218,FieldKey.FK3000}).GetEnumerator();
				case PackageDataType.Package6301: 
					return NewFieldEnumerable(new[]{FieldKey.FK8315,FieldKey.FK8316,FieldKey.FK9206,FieldKey.FK9218,FieldKey.FK3000,FieldKey.FK3100,FieldKey.FK3101,FieldKey.FK3102,FieldKey.FK3103,FieldKey.FK3104,FieldKey.FK3105,FieldKey.FK3106,FieldKey.FK3107,FieldKey.FK3108,FieldKey.FK3110,FieldKey.FK3622,FieldKey.FK3623,FieldKey.FK3628}).GetEnumerator();
				case PackageDataType.Package6302: 
					return NewFieldEnumerable(new[]{FieldKey.FK8315,FieldKey.FK8316,FieldKey.FK9206,FieldKey.FK9218,FieldKey.FK3000,FieldKey.FK3100,FieldKey.FK3101,FieldKey.FK3102,FieldKey.FK3103,FieldKey.FK3104,FieldKey.FK3105,FieldKey.FK3106,FieldKey.FK3107,FieldKey.FK3108,FieldKey.FK3110,FieldKey.FK3622,FieldKey.FK3623,FieldKey.FK3628,FieldKey.FK8402,FieldKey.FK8410}).GetEnumerator();
				case PackageDataType.Package6310: 
					return NewFieldEnumerable(new[]{FieldKey.FK8315,FieldKey.FK8316,FieldKey.FK9206,FieldKey.FK9218,FieldKey.FK3000,FieldKey.FK3100,FieldKey.FK3101,FieldKey.FK3102,FieldKey.FK3103,FieldKey.FK3104,FieldKey.FK3105,FieldKey.FK3106,FieldKey.FK3107,FieldKey.FK3108,FieldKey.FK3110,FieldKey.FK3622,FieldKey.FK3623,FieldKey.FK3628,FieldKey.FK8402,FieldKey.FK6200,FieldKey.FK6201,FieldKey.FK6205,FieldKey.FK6220,FieldKey.FK6221,FieldKey.FK6227,FieldKey.FK6226,FieldKey.FK6228,FieldKey.FK6302,FieldKey.FK8410,FieldKey.FK8990}).GetEnumerator();
				case PackageDataType.Package6311: 
					// Package6311 keeps only the first ten shared keys, through FK3104. It lists
					// FK8432 and FK8439 directly at package level, although in the GDT field table
					// they are children of FK8410.
					return NewFieldEnumerable(new[]{FieldKey.FK8315,FieldKey.FK8316,FieldKey.FK9206,FieldKey.FK9218,FieldKey.FK3000,FieldKey.FK3100,FieldKey.FK3101,FieldKey.FK3102,FieldKey.FK3103,FieldKey.FK3104,FieldKey.FK6200,FieldKey.FK6201,FieldKey.FK8402,FieldKey.FK8432,FieldKey.FK8439}).GetEnumerator();
			   default:
					return NewFieldEnumerable(new FieldKey[0]).GetEnumerator();
			}
		}
		 
		/// <summary>
		/// Chosen over the PackageDataType overload by argument type; gives the ordered BDT
		/// children of a field. Nesting runs several levels deep: FK6200 yields 33 keys including
		/// FK8401, FK8401 yields FK8402 and FK8410, and FK8410 yields 22 more. Here FK8430 and
		/// FK8431 are siblings under FK8410, whereas the GDT table nests FK8431 under FK8430, so
		/// the same keys nest differently depending on which format method is asked.
		/// </summary>
		internal static IEnumerator<FieldKey> GetBdtEnumerator(FieldKey fieldKey)
		{
			switch(fieldKey)
			{
				case FieldKey.FK3649:
					return NewFieldEnumerable(new[]{FieldKey.FK3650}).GetEnumerator();
				case FieldKey.FK3651:
					return NewFieldEnumerable(new[]{FieldKey.FK3652}).GetEnumerator();
				case FieldKey.FK6200:
					// GenericCustom sits among these children; OpenSubPackageBdt returns false for
					// it up front, whatever its attribute holds.
					return NewFieldEnumerable(new[]{FieldKey.FK6205,FieldKey.FK6210,FieldKey.FK6211,FieldKey.FK6215,FieldKey.FK6220,FieldKey.FK6221,FieldKey.FK6222,FieldKey.FK6225,FieldKey.FK6230,FieldKey.FK6240,FieldKey.FK6260,FieldKey.FK6265,FieldKey.FK6280,FieldKey.FK6285,FieldKey.FK6286,FieldKey.FK6290,FieldKey.FK6291,FieldKey.FK6300,FieldKey.FK6306,FieldKey.FK6310,FieldKey.FK6311,FieldKey.FK6312,FieldKey.FK6313,FieldKey.FK6314,FieldKey.FK6315,FieldKey.FK6316,FieldKey.FK6317,FieldKey.FK6319,FieldKey.FK6320,FieldKey.FK6325,FieldKey.GenericCustom,FieldKey.FK8401,FieldKey.FK8990}).GetEnumerator();
				case FieldKey.FK6300:
					return NewFieldEnumerable(new[]{FieldKey.FK6301}).GetEnumerator();
				case FieldKey.FK6306:
					return NewFieldEnumerable(new[]{FieldKey.FK6307}).GetEnumerator();
				case FieldKey.FK6325:
					return NewFieldEnumerable(new[]{FieldKey.FK6326,FieldKey.FK6327}).GetEnumerator();
				case FieldKey.FK8401:
					return NewFieldEnumerable(new[]{FieldKey.FK8402,FieldKey.FK8410}).GetEnumerator();
				case FieldKey.FK8410:
					return NewFieldEnumerable(new[]{FieldKey.FK8411,FieldKey.FK8418,FieldKey.FK8420,FieldKey.FK8421,FieldKey.FK8422,FieldKey.FK8429,FieldKey.FK8430,FieldKey.FK8431,FieldKey.FK8432,FieldKey.FK8433,FieldKey.FK8440,FieldKey.FK8441,FieldKey.FK8442,FieldKey.FK8443,FieldKey.FK8444,FieldKey.FK8445,FieldKey.FK8446,FieldKey.FK8447,FieldKey.FK8460,FieldKey.FK8470,FieldKey.FK8480,FieldKey.FK8490}).GetEnumerator();
				default:
					return NewFieldEnumerable(new FieldKey[0]).GetEnumerator();
			}
		}

		/// <summary>
		/// Top-level BDT keys of a package. Package6200 lists only four keys, and its FK6200 opens
		/// the 33-key child list of the FieldKey overload, so most of that package's fields are
		/// reached through nesting rather than listed here.
		/// </summary>
		internal static IEnumerator<FieldKey> GetBdtEnumerator(PackageDataType packageDataType)
		{
	        switch (packageDataType)
	        {
				case PackageDataType.Package6100: 
					// The order is not numeric (FK2002 follows FK3104), and the enumerator keeps
					// it exactly. FK3649 and FK3651 here get their children FK3650 and FK3652 from
					// the FieldKey overload, and GenericCustom also appears at top level.
					return NewFieldEnumerable(new[]{FieldKey.FK3000,FieldKey.FK3100,FieldKey.FK3101,FieldKey.FK3102,FieldKey.FK3103,FieldKey.FK3104,FieldKey.FK2002,FieldKey.FK3105,FieldKey.FK3106,FieldKey.FK3107,FieldKey.FK3108,FieldKey.FK3109,FieldKey.FK3110,FieldKey.FK3115,FieldKey.FK3201,FieldKey.FK3202,FieldKey.FK3203,FieldKey.FK3204,FieldKey.FK3205,FieldKey.FK3210,FieldKey.FK3211,FieldKey.FK3601,FieldKey.FK3602,FieldKey.FK3603,FieldKey.FK3610,FieldKey.FK3612,FieldKey.FK3618,FieldKey.FK3619,FieldKey.FK3620,FieldKey.FK3625,FieldKey.FK3626,FieldKey.FK3627,FieldKey.FK3628,FieldKey.FK3630,FieldKey.FK3631,FieldKey.FK3635,FieldKey.FK3637,FieldKey.FK3649,FieldKey.FK3651,FieldKey.FK3654,FieldKey.FK3656,FieldKey.FK3658,FieldKey.FK3660,FieldKey.FK3662,FieldKey.FK3664,FieldKey.FK3666,FieldKey.FK3668,FieldKey.FK3670,FieldKey.FK3672,FieldKey.GenericCustom,FieldKey.FK4104,FieldKey.FK4108,FieldKey.FK4109,FieldKey.FK4110,FieldKey.FK4111,FieldKey.FK4112,FieldKey.FK4113,FieldKey.FK4131,FieldKey.FK4132,FieldKey.FK4133,FieldKey.FK4134}).GetEnumerator();
				case PackageDataType.Package6200: 
					return NewFieldEnumerable(new[]{FieldKey.FK3000,FieldKey.FK3622,FieldKey.FK3623,FieldKey.FK6200}).GetEnumerator();
			   default:
					return NewFieldEnumerable(new FieldKey[0]).GetEnumerator();
			}
		}		

		/// <summary>
		/// Ordered ADT children of a field; this table has the deepest nesting. Starting from
		/// FK5000 in Package0101: FK5000 yields FK5001, FK6001, FK0960, FK6211 and FK6215, FK5001
		/// yields 39 keys including FK5012, and FK5012 yields FK5011, FK5074, FK5075 and FK5076. So
		/// FK5011 occurs both directly under FK5001 and one level deeper under FK5012.
		/// </summary>
		internal static IEnumerator<FieldKey> GetAdtEnumerator(FieldKey fieldKey)
		{
			switch(fieldKey)
			{
				// FK0212 and FK0223 share an identical five-key list, and FK0211 is also a child
				// of FK0213, so one key can occur under several parents.
				case FieldKey.FK0212:
					return NewFieldEnumerable(new[]{FieldKey.FK0219,FieldKey.FK0220,FieldKey.FK0221,FieldKey.FK0211,FieldKey.FK0222}).GetEnumerator();
				case FieldKey.FK0223:
					return NewFieldEnumerable(new[]{FieldKey.FK0219,FieldKey.FK0220,FieldKey.FK0221,FieldKey.FK0211,FieldKey.FK0222}).GetEnumerator();
				case FieldKey.FK0224:
					return NewFieldEnumerable(new[]{FieldKey.FK0227,FieldKey.FK0228}).GetEnumerator();
				case FieldKey.FK0225:
					return NewFieldEnumerable(new[]{FieldKey.FK0226}).GetEnumerator();
				case FieldKey.FK0213:
					return NewFieldEnumerable(new[]{FieldKey.FK0211,FieldKey.FK0214}).GetEnumerator();
				case FieldKey.FK0919:
					return NewFieldEnumerable(new[]{FieldKey.FK0922,FieldKey.FK0920,FieldKey.FK0923}).GetEnumerator();
				// FK0960's children include FK0919, which has three children of its own, and
				// FK6210, which has five children in this ADT table but no case in the BDT table,
				// where it yields nothing.
				case FieldKey.FK0960:
					return NewFieldEnumerable(new[]{FieldKey.FK0962,FieldKey.FK6210,FieldKey.FK0919,FieldKey.FK0925}).GetEnumerator();
				case FieldKey.FK3010:
					return NewFieldEnumerable(new[]{FieldKey.FK3011,FieldKey.FK3012,FieldKey.FK3013}).GetEnumerator();
				// FK3649 maps to FK3673 here, while the BDT table maps it to FK3650, so a key's
				// child set depends on the format method chosen.
				case FieldKey.FK3649:
					return NewFieldEnumerable(new[]{FieldKey.FK3673}).GetEnumerator();
				case FieldKey.FK3651:
					return NewFieldEnumerable(new[]{FieldKey.FK3652}).GetEnumerator();
				case FieldKey.FK3652:
					return NewFieldEnumerable(new[]{FieldKey.FK0975,FieldKey.FK0950}).GetEnumerator();
				case FieldKey.FK3673:
					return NewFieldEnumerable(new[]{FieldKey.FK3674,FieldKey.FK3675,FieldKey.FK3676,FieldKey.FK3677}).GetEnumerator();
				case FieldKey.FK4234:
					return NewFieldEnumerable(new[]{FieldKey.FK4235}).GetEnumerator();
				// Together with the FK4234 case this forms a four-level chain: FK4234, then
				// FK4235, then FK4244, then FK4245 and FK4246.
				case FieldKey.FK4235:
					return NewFieldEnumerable(new[]{FieldKey.FK4299,FieldKey.FK4247,FieldKey.FK4244,FieldKey.FK4250,FieldKey.FK4252,FieldKey.FK4253,FieldKey.FK4255,FieldKey.FK4256}).GetEnumerator();
				case FieldKey.FK4244:
					return NewFieldEnumerable(new[]{FieldKey.FK4245,FieldKey.FK4246}).GetEnumerator();
				case FieldKey.FK4250:
					return NewFieldEnumerable(new[]{FieldKey.FK4251}).GetEnumerator();
				case FieldKey.FK4253:
					return NewFieldEnumerable(new[]{FieldKey.FK4254}).GetEnumerator();
				case FieldKey.FK4256:
					return NewFieldEnumerable(new[]{FieldKey.FK4257}).GetEnumerator();
				case FieldKey.FK4261:
					return NewFieldEnumerable(new[]{FieldKey.FK4262}).GetEnumerator();
				case FieldKey.FK4267:
					return NewFieldEnumerable(new[]{FieldKey.FK4268}).GetEnumerator();
				case FieldKey.FK4103:
					return NewFieldEnumerable(new[]{FieldKey.FK4114,FieldKey.FK4115,FieldKey.FK4105}).GetEnumerator();
				case FieldKey.FK5000:
					return NewFieldEnumerable(new[]{FieldKey.FK5001,FieldKey.FK6001,FieldKey.FK0960,FieldKey.FK6211,FieldKey.FK6215}).GetEnumerator();
				case FieldKey.FK5001:
					return NewFieldEnumerable(new[]{FieldKey.FK5002,FieldKey.FK5003,FieldKey.FK5005,FieldKey.FK5006,FieldKey.FK5008,FieldKey.FK5009,FieldKey.FK5010,FieldKey.FK5012,FieldKey.FK5011,FieldKey.FK5013,FieldKey.FK5015,FieldKey.FK5016,FieldKey.FK5017,FieldKey.FK5018,FieldKey.FK5019,FieldKey.FK5020,FieldKey.FK5023,FieldKey.FK5024,FieldKey.FK5025,FieldKey.FK5026,FieldKey.FK5034,FieldKey.FK5035,FieldKey.FK5036,FieldKey.FK5037,FieldKey.FK5038,FieldKey.FK5039,FieldKey.FK5040,FieldKey.FK5050,FieldKey.FK5042,FieldKey.FK5044,FieldKey.FK5070,FieldKey.FK5071,FieldKey.FK5077,FieldKey.FK5079,FieldKey.FK5098,FieldKey.FK5102,FieldKey.FK5099,FieldKey.FK5101,FieldKey.FK5100}).GetEnumerator();
				case FieldKey.FK5012:
					return NewFieldEnumerable(new[]{FieldKey.FK5011,FieldKey.FK5074,FieldKey.FK5075,FieldKey.FK5076}).GetEnumerator();
				case FieldKey.FK5020:
					return NewFieldEnumerable(new[]{FieldKey.FK5021}).GetEnumerator();
				case FieldKey.FK5035:
					return NewFieldEnumerable(new[]{FieldKey.FK5041}).GetEnumerator();
				case FieldKey.FK5042:
					return NewFieldEnumerable(new[]{FieldKey.FK5043}).GetEnumerator();
				case FieldKey.FK5050:
					return NewFieldEnumerable(new[]{FieldKey.FK5051,FieldKey.FK5052}).GetEnumerator();
				case FieldKey.FK5070:
					return NewFieldEnumerable(new[]{FieldKey.FK5072}).GetEnumerator();
				case FieldKey.FK5071:
					return NewFieldEnumerable(new[]{FieldKey.FK5073}).GetEnumerator();
				case FieldKey.FK5077:
					return NewFieldEnumerable(new[]{FieldKey.FK5078}).GetEnumerator();
				case FieldKey.FK6001:
					return NewFieldEnumerable(new[]{FieldKey.FK6003,FieldKey.FK6004,FieldKey.FK6006,FieldKey.FK6008}).GetEnumerator();
				case FieldKey.FK6210:
					return NewFieldEnumerable(new[]{FieldKey.FK0976,FieldKey.FK0917,FieldKey.FK0915,FieldKey.FK0970,FieldKey.FK0961}).GetEnumerator();
				case FieldKey.FK6211:
					return NewFieldEnumerable(new[]{FieldKey.FK0977,FieldKey.FK0918,FieldKey.FK0951,FieldKey.FK0971}).GetEnumerator();
				case FieldKey.FK6215:
					return NewFieldEnumerable(new[]{FieldKey.FK0978,FieldKey.FK0953,FieldKey.FK0952,FieldKey.FK0972}).GetEnumerator();
				case FieldKey.FK6285:
					return NewFieldEnumerable(new[]{FieldKey.FK6287}).GetEnumerator();
				case FieldKey.FK6287:
					return NewFieldEnumerable(new[]{FieldKey.FK6288,FieldKey.FK6289}).GetEnumerator();
				case FieldKey.FK6290:
					return NewFieldEnumerable(new[]{FieldKey.FK6292}).GetEnumerator();
				case FieldKey.FK6292:
					return NewFieldEnumerable(new[]{FieldKey.FK6293,FieldKey.FK6294}).GetEnumerator();
				default:
					return NewFieldEnumerable(new FieldKey[0]).GetEnumerator();
			}
		}

		/// <summary>
		/// Top-level ADT keys of a package. The lists for Package0101 to Package0104 share a long
		/// common prefix. Each ends with FK4103, FK5000, FK6001 and FK3673, except that Package0104
		/// inserts FK4243 between FK4103 and FK5000.
		/// </summary>
		internal static IEnumerator<FieldKey> GetAdtEnumerator(PackageDataType packageDataType)
		{
	        switch (packageDataType)
	        {
				case PackageDataType.Packagecon0: 
					return NewFieldEnumerable(new[]{FieldKey.FK9103,FieldKey.FK9106,FieldKey.FK9132}).GetEnumerator();
				case PackageDataType.Packageprax: 
					return NewFieldEnumerable(new[]{FieldKey.FK0201,FieldKey.FK0202,FieldKey.FK0203,FieldKey.FK0213,FieldKey.FK0205,FieldKey.FK0215,FieldKey.FK0216,FieldKey.FK0208,FieldKey.FK0209,FieldKey.FK0218,FieldKey.FK9233}).GetEnumerator();
				case PackageDataType.Packagebesa: 
					return NewFieldEnumerable(new[]{FieldKey.FK0201,FieldKey.FK0213,FieldKey.FK0203,FieldKey.FK0212,FieldKey.FK0223,FieldKey.FK0205,FieldKey.FK0215,FieldKey.FK0216,FieldKey.FK0208,FieldKey.FK0209,FieldKey.FK0218,FieldKey.FK0224,FieldKey.FK0225}).GetEnumerator();
				case PackageDataType.Packagervsa: 
					return NewFieldEnumerable(new[]{FieldKey.FK0201,FieldKey.FK0300,FieldKey.FK0301,FieldKey.FK0302,FieldKey.FK0303,FieldKey.FK0304,FieldKey.FK0305}).GetEnumerator();
				case PackageDataType.Packageadt0: 
					// Packageadt0, Packagekad0 and Packagestd0 share the same first seventeen
					// keys, FK0105 through FK0103, and differ only in the keys that follow.
					return NewFieldEnumerable(new[]{FieldKey.FK0105,FieldKey.FK9102,FieldKey.FK9212,FieldKey.FK0102,FieldKey.FK0121,FieldKey.FK0122,FieldKey.FK0123,FieldKey.FK0124,FieldKey.FK0125,FieldKey.FK0111,FieldKey.FK0126,FieldKey.FK0127,FieldKey.FK0128,FieldKey.FK0129,FieldKey.FK0130,FieldKey.FK0131,FieldKey.FK0103,FieldKey.FK0132,FieldKey.FK9115,FieldKey.FK9204,FieldKey.FK9260,FieldKey.FK9261}).GetEnumerator();
				case PackageDataType.Package0101: 
					return NewFieldEnumerable(new[]{FieldKey.FK3000,FieldKey.FK3003,FieldKey.FK3004,FieldKey.FK3006,FieldKey.FK3010,FieldKey.FK3100,FieldKey.FK3120,FieldKey.FK3101,FieldKey.FK3102,FieldKey.FK3103,FieldKey.FK3104,FieldKey.FK3105,FieldKey.FK3119,FieldKey.FK3107,FieldKey.FK3109,FieldKey.FK3115,FieldKey.FK3112,FieldKey.FK3114,FieldKey.FK3113,FieldKey.FK3121,FieldKey.FK3122,FieldKey.FK3123,FieldKey.FK3124,FieldKey.FK3116,FieldKey.FK3108,FieldKey.FK3110,FieldKey.FK3200,FieldKey.FK3201,FieldKey.FK3202,FieldKey.FK3203,FieldKey.FK3206,FieldKey.FK3205,FieldKey.FK3207,FieldKey.FK3209,FieldKey.FK4101,FieldKey.FK4102,FieldKey.FK4104,FieldKey.FK4106,FieldKey.FK4108,FieldKey.FK4109,FieldKey.FK4112,FieldKey.FK4133,FieldKey.FK4110,FieldKey.FK4111,FieldKey.FK4134,FieldKey.FK4112,FieldKey.FK4113,FieldKey.FK4131,FieldKey.FK4132,FieldKey.FK4121,FieldKey.FK4122,FieldKey.FK4123,FieldKey.FK4124,FieldKey.FK4125,FieldKey.FK4126,FieldKey.FK4202,FieldKey.FK4204,FieldKey.FK4206,FieldKey.FK4234,FieldKey.FK4236,FieldKey.FK4239,FieldKey.FK4103,FieldKey.FK5000,FieldKey.FK6001,FieldKey.FK3673}).GetEnumerator();
				case PackageDataType.Package0102: 
					return NewFieldEnumerable(new[]{FieldKey.FK3000,FieldKey.FK3003,FieldKey.FK3004,FieldKey.FK3006,FieldKey.FK3010,FieldKey.FK3100,FieldKey.FK3120,FieldKey.FK3101,FieldKey.FK3102,FieldKey.FK3103,FieldKey.FK3104,FieldKey.FK3105,FieldKey.FK3119,FieldKey.FK3107,FieldKey.FK3109,FieldKey.FK3115,FieldKey.FK3112,FieldKey.FK3114,FieldKey.FK3113,FieldKey.FK3121,FieldKey.FK3122,FieldKey.FK3123,FieldKey.FK3124,FieldKey.FK3116,FieldKey.FK3108,FieldKey.FK3110,FieldKey.FK3200,FieldKey.FK3201,FieldKey.FK3202,FieldKey.FK3203,FieldKey.FK3206,FieldKey.FK3205,FieldKey.FK3207,FieldKey.FK3209,FieldKey.FK4101,FieldKey.FK4102,FieldKey.FK4104,FieldKey.FK4106,FieldKey.FK4108,FieldKey.FK4109,FieldKey.FK4112,FieldKey.FK4133,FieldKey.FK4110,FieldKey.FK4111,FieldKey.FK4134,FieldKey.FK4112,FieldKey.FK4113,FieldKey.FK4131,FieldKey.FK4132,FieldKey.FK4121,FieldKey.FK4122,FieldKey.FK4123,FieldKey.FK4124,FieldKey.FK4125,FieldKey.FK4126,FieldKey.FK4202,FieldKey.FK4204,FieldKey.FK4205,FieldKey.FK4207,FieldKey.FK4208,FieldKey.FK4206,FieldKey.FK4209,FieldKey.FK4214,FieldKey.FK4217,FieldKey.FK4225,FieldKey.FK4218,FieldKey.FK4226,FieldKey.FK4219,FieldKey.FK4220,FieldKey.FK4221,FieldKey.FK4222,FieldKey.FK4223,FieldKey.FK4229,FieldKey.FK4234,FieldKey.FK4239,FieldKey.FK4103,FieldKey.FK5000,FieldKey.FK6001,FieldKey.FK3673}).GetEnumerator();
				case PackageDataType.Package0103: 
					return NewFieldEnumerable(new[]{FieldKey.FK3000,FieldKey.FK3003,FieldKey.FK3004,FieldKey.FK3006,FieldKey.FK3010,FieldKey.FK3100,FieldKey.FK3120,FieldKey.FK3101,FieldKey.FK3102,FieldKey.FK3103,FieldKey.FK3104,FieldKey.FK3105,FieldKey.FK3119,FieldKey.FK3107,FieldKey.FK3109,FieldKey.FK3115,FieldKey.FK3112,FieldKey.FK3114,FieldKey.FK3113,FieldKey.FK3121,FieldKey.FK3122,FieldKey.FK3123,FieldKey.FK3124,FieldKey.FK3116,FieldKey.FK3108,FieldKey.FK3110,FieldKey.FK3200,FieldKey.FK3201,FieldKey.FK3202,FieldKey.FK3203,FieldKey.FK3206,FieldKey.FK3205,FieldKey.FK3207,FieldKey.FK3209,FieldKey.FK4101,FieldKey.FK4102,FieldKey.FK4104,FieldKey.FK4106,FieldKey.FK4108,FieldKey.FK4109,FieldKey.FK4112,FieldKey.FK4133,FieldKey.FK4110,FieldKey.FK4111,FieldKey.FK4134,FieldKey.FK4112,FieldKey.FK4113,FieldKey.FK4131,FieldKey.FK4132,FieldKey.FK4121,FieldKey.FK4122,FieldKey.FK4123,FieldKey.FK4124,FieldKey.FK4126,FieldKey.FK4202,FieldKey.FK4204,FieldKey.FK4205,FieldKey.FK4207,FieldKey.FK4208,FieldKey.FK4206,FieldKey.FK4209,FieldKey.FK4218,FieldKey.FK4233,FieldKey.FK4239,FieldKey.FK4103,FieldKey.FK5000,FieldKey.FK6001,FieldKey.FK3673}).GetEnumerator();
				case PackageDataType.Package0104: 
					return NewFieldEnumerable(new[]{FieldKey.FK3000,FieldKey.FK3003,FieldKey.FK3004,FieldKey.FK3006,FieldKey.FK3010,FieldKey.FK3100,FieldKey.FK3120,FieldKey.FK3101,FieldKey.FK3102,FieldKey.FK3103,FieldKey.FK3104,FieldKey.FK3105,FieldKey.FK3119,FieldKey.FK3107,FieldKey.FK3109,FieldKey.FK3115,FieldKey.FK3112,FieldKey.FK3114,FieldKey.FK3113,FieldKey.FK3121,FieldKey.FK3122,FieldKey.FK3123,FieldKey.FK3124,FieldKey.FK3116,FieldKey.FK3108,FieldKey.FK3110,FieldKey.FK3200,FieldKey.FK3201,FieldKey.FK3202,FieldKey.FK3203,FieldKey.FK3206,FieldKey.FK3205,FieldKey.FK3207,FieldKey.FK3209,FieldKey.FK4101,FieldKey.FK4104,FieldKey.FK4106,FieldKey.FK4108,FieldKey.FK4109,FieldKey.FK4112,FieldKey.FK4133,FieldKey.FK4110,FieldKey.FK4111,FieldKey.FK4134,FieldKey.FK4112,FieldKey.FK4113,FieldKey.FK4131,FieldKey.FK4132,FieldKey.FK4121,FieldKey.FK4122,FieldKey.FK4123,FieldKey.FK4124,FieldKey.FK4125,FieldKey.FK4126,FieldKey.FK4202,FieldKey.FK4239,FieldKey.FK4103,FieldKey.FK4243,FieldKey.FK5000,FieldKey.FK6001,FieldKey.FK3673}).GetEnumerator();
				// Packageadt9, Packagekad9, Packagestd9 and Packagecon9 are named here but return
				// the same empty sequence as the default branch, so they have no top-level keys.
				case PackageDataType.Packageadt9: 
					return NewFieldEnumerable(new FieldKey[0]).GetEnumerator();
				case PackageDataType.Packagekad0: 
					return NewFieldEnumerable(new[]{FieldKey.FK0105,FieldKey.FK9102,FieldKey.FK9212,FieldKey.FK0102,FieldKey.FK0121,FieldKey.FK0122,FieldKey.FK0123,FieldKey.FK0124,FieldKey.FK0125,FieldKey.FK0111,FieldKey.FK0126,FieldKey.FK0127,FieldKey.FK0128,FieldKey.FK0129,FieldKey.FK0130,FieldKey.FK0131,FieldKey.FK0103,FieldKey.FK9116,FieldKey.FK9204}).GetEnumerator();
				case PackageDataType.Package0109: 
					return NewFieldEnumerable(new[]{FieldKey.FK3000,FieldKey.FK3003,FieldKey.FK3004,FieldKey.FK3006,FieldKey.FK3010,FieldKey.FK3100,FieldKey.FK3101,FieldKey.FK3102,FieldKey.FK3103,FieldKey.FK3104,FieldKey.FK3105,FieldKey.FK3119,FieldKey.FK3107,FieldKey.FK3112,FieldKey.FK3114,FieldKey.FK3113,FieldKey.FK3108,FieldKey.FK3110,FieldKey.FK4102,FieldKey.FK4108,FieldKey.FK4109,FieldKey.FK4110,FieldKey.FK4111,FieldKey.FK4112,FieldKey.FK4113,FieldKey.FK4261,FieldKey.FK4263,FieldKey.FK4264,FieldKey.FK4265,FieldKey.FK4266,FieldKey.FK4267,FieldKey.FK4269,FieldKey.FK4270,FieldKey.FK4271,FieldKey.FK5000,FieldKey.FK6001}).GetEnumerator();
				case PackageDataType.Packagekad9: 
					return NewFieldEnumerable(new FieldKey[0]).GetEnumerator();
				case PackageDataType.Packagestd0: 
					return NewFieldEnumerable(new[]{FieldKey.FK0105,FieldKey.FK9102,FieldKey.FK9212,FieldKey.FK0102,FieldKey.FK0121,FieldKey.FK0122,FieldKey.FK0123,FieldKey.FK0124,FieldKey.FK0125,FieldKey.FK0111,FieldKey.FK0126,FieldKey.FK0127,FieldKey.FK0128,FieldKey.FK0129,FieldKey.FK0130,FieldKey.FK0131,FieldKey.FK0103,FieldKey.FK0132,FieldKey.FK9118,FieldKey.FK9601}).GetEnumerator();
				case PackageDataType.Packagest13: 
					// Several keys here carry nested children from the FieldKey overload; for
					// example FK6285 yields FK6287, which yields FK6288 and FK6289.
					return NewFieldEnumerable(new[]{FieldKey.FK3000,FieldKey.FK3108,FieldKey.FK3110,FieldKey.FK3111,FieldKey.FK3112,FieldKey.FK3114,FieldKey.FK3116,FieldKey.FK4104,FieldKey.FK4106,FieldKey.FK4111,FieldKey.FK4112,FieldKey.FK4113,FieldKey.FK4206,FieldKey.FK3649,FieldKey.FK3651,FieldKey.FK4233,FieldKey.FK5000,FieldKey.FK6285,FieldKey.FK6290}).GetEnumerator();
				case PackageDataType.Packagestd9: 
					return NewFieldEnumerable(new FieldKey[0]).GetEnumerator();
				case PackageDataType.Packagecon9: 
					return NewFieldEnumerable(new FieldKey[0]).GetEnumerator();
			    default:
					return NewFieldEnumerable(new FieldKey[0]).GetEnumerator();
		    }
		}

		#endregion Generated Methods

		/// <summary>
		/// Hands out an iterator over the array instead of the array itself, so callers see only a
		/// forward enumerator. Nothing runs until the first MoveNext. Each public call builds a new
		/// array and iterator, so enumerators from separate calls never share position. Reset on an
		/// iterator-block enumerator throws NotSupportedException, so a second pass needs a new
		/// call to the public method.
		/// </summary>
		private static IEnumerable<FieldKey> NewFieldEnumerable(FieldKey[] types)
		{
			// Yields in array order, which keeps the order in which each table lists its keys.
			for (int i = 0; i < types.Length; i++)
			{
				yield return types[i];
			}
		}

		private static readonly Type _FieldAttribType = typeof(FieldAttribute);

		/// <summary>
		/// Single route from every scalar getter to the cache. A null return means the key has no
		/// FieldAttribute, and each caller maps that to its own default: the shared maximum length,
		/// a null name, or false.
		/// </summary>
		private static FieldAttribute GetAttribute(FieldKey key)
		{
			return _FieldInfoCache.GetAttribute(key);
		}
		/// <summary>
		/// One static instance serves every getter for the whole process. Static field initializers
		/// run before any member of the class executes, so GetAttribute never sees this field unset
		/// even though it is declared last.
		/// </summary>
		private static FieldInfoCache  _FieldInfoCache = new FieldInfoCache(100);
	}	
}
