/*
 * Holds a map from names to float values for a graph, and exposes its keys as a fresh list and a
 * lookup that falls back to zero.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
	[Serializable]
	public class GraphItem
	{
		private Dictionary<string, float>	_GraphValues;
		
		public Dictionary<string, float> GraphValues
		{
			get { return _GraphValues; }
			set { _GraphValues = value; }
		}
		
		public GraphItem(Dictionary<string, float> values)
		{
			_GraphValues	= values;
		}
		
		public List<string> GetKeyList()
		{
			List<string> keyList = new List<string>();
			
			// A null or empty map yields an empty list rather than null.
			if(_GraphValues != null && _GraphValues.Count > 0)
			{
				foreach(string s in _GraphValues.Keys)
				{
					keyList.Add(s);
				}
			}
			
			return keyList;
		}
		
		public float GetValueForKey(string key)
        {
            // A missing key leaves the out value at 0, so an absent key reads the same as a stored
            // 0.
            float value = 0;
            _GraphValues.TryGetValue(key, out value);
			return value;
		}
	}
}
