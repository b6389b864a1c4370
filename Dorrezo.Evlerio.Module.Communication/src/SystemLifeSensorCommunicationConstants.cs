using System;

namespace Dorrezo.Evlerio.Module.Communication
{
	/// <summary>
	/// System-level keys that sit under "/System", apart from the per-user LifeSensor path that has
	/// the same constant name.
	/// </summary>
	public sealed class SystemLifeSensorCommunicationConstants
	{
        #region Properties	
        /// <summary>
        /// PropertyDirectory für System-LifeSensor-Konstanten (ScanToken)
        /// </summary>
        public const String PropertyCommunicationLifeSensorPath				                    = "/System/Communication/LifeSensor/";

		public const String PropertyCommunicationLifeSensorMockupServiceUse					    = "MockupUse";
		/// <summary>
		/// Used together with the mockup flag; its default is the local directory given below.
		/// </summary>
		public const String PropertyCommunicationLifeSensorMockupServicePath					= "MockupPathUrl";

        /// <summary>
        /// Spiegel-System Identifier
        /// </summary>
		public const String	PropertyCommunicationLifeSensorSystemId				                = "PhrSystemId";


		/// <summary>
		/// The custom login and web API URL keys are read under the same system path as the PHR
		/// system id.
		/// </summary>
		public const String PropertyCommunicationLifeSensorSystemCustomLoginUrl =			"PhrSystemCustomLoginUrl";
		public const String PropertyCommunicationLifeSensorSystemCustomWebApiUrl =			"PhrSystemCustomWebApiUrl";


		/// <summary>
		/// Identifier für Versichertennummer (ContractIDRoot = ContractId.Root)
		/// Die ContractID findet der PVS im Medikationsprofil/-medikation in 
		/// SourceInfo/Source/Identifiers/Identifier/@root (im Task abgelegt)
		/// </summary>
		public const String PropertyCommunicationLifeSensorDorrezoInsurantsIDRoot=			"DORREZO_INSURANTS";

		/// <summary>
		/// Versichertennummer/Vertragsnummer (ContractID = ContractId.Extension)
		/// Statische Variable zum Vergleich, ob die ContractID vom PVS korrekt
		/// in die erzeugte Dokumentaußenverpackung geschrieben wurde.
		/// </summary>
		public const String PropertyCommunicationLifeSensorDorrezoPraxisPlusIDRoot=			"DORREZO_MEXPPTMP";

		/// <summary>
		/// MockupService-Parameter (Default-Value)
		/// </summary>
		public const	String	PropertyCommunicationLifeSensorMockupServicePathDefaultValue       =		"c:\\temp\\p4m\\documents";
		#endregion
	}
}
