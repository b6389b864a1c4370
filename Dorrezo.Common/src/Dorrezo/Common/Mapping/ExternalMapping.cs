/*
 * Builds an index from patient identifiers to shared PatientMapping objects, so every identifier
 * listed for one patient resolves to the same mapping. ParseXml fills the index from an
 * externalMapping document, Extend adds identifiers at run time, and the Get overloads, GetList
 * and Dump read it. An identifier is accepted only once across all patients, and each patient
 * holds at most one identifier per root; rejected identifiers are logged and skipped.
 * ExternalMappingLoader reads a file and passes its text to ParseXml.
 */
using System;
using Dorrezo.Common.Cda;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Common.Mapping
{
	public class ExternalMapping
	{
		private static ILog log = LogManager.GetLogger("Dorrezo.Common.Mapping.ExternalMapping");
		/// <summary>
		/// Keyed by InstanceIdentifier, so lookups depend on that type's Equals and GetHashCode;
		/// several keys point to the same PatientMapping value.
		/// </summary>
		private Dictionary<InstanceIdentifier, PatientMapping> _Mapping = new Dictionary<InstanceIdentifier,PatientMapping>();

		public ExternalMapping()
		{}

		public void ParseXml(string xml)
		{
			XmlDocument doc = new XmlDocument();
			// Malformed XML throws XmlException here, before anything is added.
			doc.LoadXml(xml);

			XmlNodeList patientRoles = doc.SelectNodes("externalMapping/patientRole");

			foreach (XmlNode patientRole in patientRoles)
			{
				PatientMapping patMapping = new PatientMapping();
				XmlNodeList ids = patientRole.SelectNodes("id");
				
				foreach (XmlNode id in ids)
				{
					// An id lacking either the extension or the root attribute is skipped without
					// a log entry. A patientRole whose ids are all rejected yields a
					// PatientMapping that is never stored.
					if (id.Attributes["extension"] != null && id.Attributes["root"] != null)
					{
						string extension = id.Attributes["extension"].Value;
						string root = id.Attributes["root"].Value;

						InstanceIdentifier ii = new InstanceIdentifier(extension, root);
						// The id is kept only when no other patient claims it and its root is
						// not yet present in this patientRole.
 
						if (!this._Mapping.ContainsKey(ii) && patMapping.GetExtension(ii.OID) == null)
						{
							patMapping.Add(ii);
							this._Mapping.Add(ii, patMapping);
							log.Debug("Adding InstanceIdentifier (" + ii.ToString() + ") to PatientMapping (" + patMapping.ToString() +")");
						}
						else
						{
							log.Warn("Could not add InstanceIdentifier (" + ii.ToString() + ") to PatientMapping (" + patMapping.ToString() + ") - Reason: InstanceIdentifier has already been added. Possible conflict!");
						}
					}
				}
			}
		}

		public void Dump()
		{
			// Values repeat once per identifier of the same patient, so each mapping is collected
			// once; Contains compares PatientMapping by reference, since that class has no Equals
			// override.
			Collection<PatientMapping> col = new Collection<PatientMapping>();

			foreach (PatientMapping pmap in this._Mapping.Values)
			{
				if (!col.Contains(pmap))
				{
					col.Add(pmap);
				}
			}

			foreach (PatientMapping pmap in col)
			{
				foreach (InstanceIdentifier ii in pmap.InstanceIdentifiers)
				{
					log.Info("PatientMapping (" + pmap.ToString() + ") has InstanceIdentifier (" + ii.ToString() + ")");
				}
			}
		}

		public PatientMapping Get(InstanceIdentifier ii)
		{
			log.Debug("Looking for InstanceIdentifier (" + ii.ToString() + ")");

			if (this._Mapping.ContainsKey(ii))
			{
				return this._Mapping[ii];

			}

			return null;
		}

		public Collection<PatientMapping> GetList()
		{
			Collection<PatientMapping> ret = new Collection<PatientMapping>();

			foreach (PatientMapping pmap in this._Mapping.Values)
			{
				if (!ret.Contains(pmap))
					ret.Add(pmap);
			}

			return ret;
		}

		public PatientMapping Extend(List<InstanceIdentifier> iilist)
		{
			// Reuses the mapping of the first already known identifier: with A mapped to P and B
			// unknown, P is returned and B is added to it, unless P already holds an extension for
			// B's root.
			PatientMapping pmap = this.Get(iilist);

			// With no known identifier a new mapping is made; it is stored only if at least one
			// identifier is then added, so an empty list returns an unstored mapping.
			if (pmap == null)
			{
				log.Debug("PatientMapping does not exist. Creating new instance for instanceidentifier list");
				pmap = new PatientMapping();
			}

			foreach (InstanceIdentifier ii in iilist)
			{
				if (pmap.GetExtension(ii.OID) == null && !this._Mapping.ContainsKey(ii))
				{
					log.Debug("Extending PatientMapping with new InstanceIdentifier (" + ii.ToString() + ")");
					pmap.Add(ii);
					this._Mapping.Add(ii, pmap);
				}
				else
				{
					log.Debug("Incoming InstanceIdentifier (" + ii.ToString() + ") is already known");
				}
			}

			return pmap;
		}

		/// <summary>
		/// Returns the mapping of the first known identifier, or null; the remaining identifiers
		/// are checked so that conflicting mappings are warned about.
		/// </summary>
		public PatientMapping Get(List<InstanceIdentifier> iilist)
		{
			PatientMapping pmap = null;

			foreach (InstanceIdentifier ii in iilist)
			{
				log.Debug("Searching for InstanceIdentifier (" + ii.ToString() + ")");

				if (pmap == null)
				{
					if (this._Mapping.ContainsKey(ii))
					{
						pmap = this._Mapping[ii];
					}
				}
				else
				{
					//continue just to search for conflicting patient mappings
					if (this._Mapping.ContainsKey(ii))
					{
						// Reference comparison; a conflict is only logged, and the mapping found
						// first is still returned.
						if (pmap != this._Mapping[ii])
						{
							log.Warn("Conflicting PatientMapping Definition!");
						}
					}
				}
			}

			if (pmap != null)
			{
				log.Debug("Returning PatientMapping=" + pmap.ToString());
			}
			else
			{
				log.Debug("No PatientMapping found (iilist.Count= "+((iilist != null) ? iilist.Count : -1)+")");
			}

			return pmap;
		}
	}

	public class ExternalMappingLoader
	{
		public static ExternalMapping Load(string filename) 
		{
			// File and XML errors propagate to the caller.
			System.IO.StreamReader sr = new System.IO.StreamReader(filename);
			string xml = sr.ReadToEnd();
			sr.Close();

			ExternalMapping em = new ExternalMapping();
			em.ParseXml(xml);

			return em;
		}
	}
}
