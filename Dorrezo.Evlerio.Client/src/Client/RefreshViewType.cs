namespace Dorrezo.Evlerio.Client
{
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for RefreshViewType.
	/// </summary>
	public enum RefreshViewType
	{
        /// <summary>
        /// Patient zum Bild zuordnen
        /// am BildManager registriert werden muss!
        /// </summary>
        Patient,

        /// <summary>
        /// PatientPhrView zum Bild zuordnen
        /// am BildManager registriert werden muss!
        /// </summary>
        PatientPhrView
	}    
}
