namespace Dorrezo.Evlerio.Beo.Lab
{
	//! <summary>
	//! Enumeration der unterschiedlichen Labortypen
	//! </summary>
	public enum LabType
	{
		//! <summary>
		//! Kein Labortyp
		//! </summary>
		None						= 0,
		//! <summary>
		//! Labor-Gemeinschaftseinrichtungen.
		//! </summary>
		Laborgemeinschaft			= 1,
		//! <summary>
		//! Fremdlabore
		//! </summary>
		Facharzt					= 2,
		//! <summary>
		//! Die Einsendepraxen.
		//! </summary>
		SonstigeEinsendepraxis	= 3,
		//! <summary>
		//! The labs the import maps findings to by Satzart: external (8201, 8203; 8202) and the
		//! practice's own (8204).
		//! </summary>
		External_LGPKrebs,
		External_MB,
		Internal
	}
}
