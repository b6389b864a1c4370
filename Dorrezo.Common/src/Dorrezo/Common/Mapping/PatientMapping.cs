/*
 * Holds one extension per identifier root for a single patient; ToString uses the default identity
 * hash code, so log lines can tell instances apart.
 */
using Dorrezo.Common.Cda;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Dorrezo.Common.Mapping
{
	public class PatientMapping
	{
		Dictionary<string, string> _Mappings = new Dictionary<string, string>();

		public void Add(InstanceIdentifier ii)
		{
			// Dictionary.Add throws ArgumentException on a root already present, which is why
			// ExternalMapping checks GetExtension first.
			this._Mappings.Add(ii.Root, ii.Extension);
		}

		//used by ExternalMapping.
		internal Collection<InstanceIdentifier> InstanceIdentifiers
		{
			get 
			{
				Collection<InstanceIdentifier> iicol = new Collection<InstanceIdentifier>();

				foreach (string root in this._Mappings.Keys)
				{
					// Builds fresh InstanceIdentifier objects on each read, passing extension then
					// root.
					iicol.Add(new InstanceIdentifier(this._Mappings[root], root));				
				}

				return iicol;
			}
		}

		public string GetExtension(ObjectIdentifier oid)
		{
			return this.GetExtension(oid.ToString());
		}

		public string GetExtension(string root)
		{
			if (this._Mappings.ContainsKey(root))
			{
				return this._Mappings[root];
			}

			return null;
		}

		public override string ToString()
		{
 			return "PatientMapping("+this.GetHashCode()+")";
		}
	}
}
