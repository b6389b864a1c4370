namespace Dorrezo.Evlerio.Module.HausarztPlus
{
	/// <summary>
	/// HausarztPlus
	/// </summary>
	public sealed class SystemHausarztPlusConstants
	{

		#region Member für Properties
        /// <summary>
        /// Dieser Servicekonstant wird verwendet um die Eigenschaften des Services im Eigenschaft-Dienst zu persistieren
        /// Da die Eigenschaften im OE on Mandantenbasis betrachte wird müssen die entsprechenden Meldungen mit 99 beginnen
        /// </summary>
        /// 
        public const string PropertyHausarztPlusPath = "/System/HausarztPlus/";

        /// <summary>
        /// Wird verwendet um die Anzeige der Option im Optionsdialog für aktuelle Behandlungsfall zu steuern 
        /// </summary>
        /// 
        public const string ShowParticipationCheckOption = "ShowParticipationCheckOption";

        /// <summary>
        /// Wird verwendet um die Anzeige der Option im Optionsdialog für Diagnose Kodierassistenz zu steuern 
        /// </summary>
        /// 
        public const string ShowCodingAssistanceOption = "ShowCodingAssistanceOption";

		
        /// <summary>
        /// Wird verwendet um die Anzeige der Option im Optionsdialog für Diagnose Kodierassistenz zu steuern 
        /// </summary>
        /// 
        public const string ShowUrgentCodingAssistanceOption = "ShowUrgentCodingAssistanceOption";


        /// <summary>
        /// Wird verwendet um die Anzeige der Option im Optionsdialog für die Therapieassistenz nach einer Diagnosedokumentation zu steuern
        /// </summary>
        /// 
        public const string ShowConditionAfterDiagnosisOption = "ShowConditionAfterDiagnosisOption";

        /// <summary>
        /// Wird verwendet um die Anzeige der Arriba Datenübermittlung zu steuern
        /// </summary>
        /// 
        public const string ShowArribaSendDataOption = "ShowArribaSendDataOption";


        /// <summary>
        /// Wird verwendet um die Anzeige der VERAH zu steuern
        /// </summary>
        /// 
        public const string ShowVerahOption = "ShowVerahOption";
		
		/// <summary>
		/// Property key for the accounting server address, read and written by AccountingOptionPage
		/// under PropertyHausarztPlusPath. Stored values are found by this exact string, so
		/// renaming it leaves saved addresses unread.
		/// </summary>
		public const string AccountingServerUrl = "AccountingServerUrl";
		#endregion
	}

}
