using System;
using System.Collections;
using Dorrezo.Common.Diagnostics;


namespace Dorrezo.Common.Util
{
	public class EnumDataMap
	{
		/// <summary>
		/// A sentinel key under which the value marked Default is stored in both tables.
		/// </summary>
		private const string OPTION_DEFAULT_KEY = "____________________________________DEFAULT___________________________________________";
		private static ILog log = LogManager.GetLogger("Dorrezo.Common.Util.EnumDataMap");

		#region Constructor, Fields

		public EnumDataMap()
		{
		}

		private Hashtable enum_table = new Hashtable();
		private Hashtable data_table = new Hashtable();
		#endregion

		#region Constructor to init all tables

		/// <summary>
		/// Builds the map from each member's EnumDataAttribute. Enum.GetValues throws when the type
		/// is not an enum.
		/// </summary>
		public EnumDataMap(Type type)
		{
			if (type == null)
			{
				throw new ArgumentException("Null value is invalid");
			}

			Array arr = Enum.GetValues(type);

			foreach (object o in arr)
			{
				Type ot = o.GetType();
				if (ot != null)
				{
					System.Reflection.FieldInfo fi = ot.GetField(o.ToString());

					if (fi != null)
					{
						var atts = (EnumDataAttribute[])fi.GetCustomAttributes(typeof(EnumDataAttribute), false);
						if (atts != null)
						{
							foreach (var temp in atts)
							{
								// The Default entry is stored under the sentinel key only and
								// never as a normal mapping. If several members are marked
								// Default, the last one wins.
								if (temp.Option == EnumDataOption.Default)
								{
									data_table[OPTION_DEFAULT_KEY] = o;
									enum_table[OPTION_DEFAULT_KEY] = temp.Data;
								}
								else
								{
									Add(o, temp.Data);
								}
							}
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Add mapping between an enum and some data
		/// </summary>
		/// <param name="en"></param>
		/// <param name="map"></param>
		public void Add(object en, object map)
		{
			// The call is ignored when either argument is null.
			if (map != null && en != null)
			{
				// The mapping is one-to-one in both directions, so a repeated enum value or
				// repeated data throws.
				if (enum_table.ContainsKey(en) || data_table.ContainsKey(map))
				{
					string s_en = en.ToString();
					throw new ArgumentException("Could not add mapping for string [" + s_en + "->" + map + "]: Key is already present");
				}

				enum_table.Add(en, map);
				data_table.Add(map, en);
			}
		}

		/// <summary>
		/// Get / Retrieve the Enum value from the given mapped data
		/// </summary>
		/// <param name="map"></param>
		/// <returns></returns>
		public object GetEnum(object map)
		{
			// Unknown data falls back to the Default member when one exists, otherwise to null.
			if (map != null && data_table.ContainsKey(map))
			{
				return data_table[map];
			}
			else if (data_table.ContainsKey(OPTION_DEFAULT_KEY))
			{
				return data_table[OPTION_DEFAULT_KEY];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Get / Retrieve the mapped data (probably a string) from the given Enum value
		/// </summary>
		/// <param name="en"></param>
		/// <returns></returns>
		public string GetString(object en)
		{
			if (en != null)
			{
				object oRes = GetData(en);
				if (oRes != null)
				{
					// Returns null when the mapped data is not a string.
					return oRes as string;
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Get / Retrieve the mapped data (probably an int) from the given Enum value
		/// </summary>
		/// <param name="en"></param>
		/// <returns></returns>
		public int GetInt(object en)
		{
			object d = GetData(en);
			if (d != null && d is int)
			{
				return (int)d;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Get / Retrieve the mapped data from the given Enum value
		/// </summary>
		/// <param name="en"></param>
		/// <returns></returns>
		public object GetData(object en)
		{
			// Unknown enum values fall back to the Default data when one exists.
			if (en != null && enum_table.ContainsKey(en))
			{
				return enum_table[en];
			}
			else if (enum_table.ContainsKey(OPTION_DEFAULT_KEY))
			{
				return enum_table[OPTION_DEFAULT_KEY];
			}
			else
			{
				return null;
			}
		}
	}
}
