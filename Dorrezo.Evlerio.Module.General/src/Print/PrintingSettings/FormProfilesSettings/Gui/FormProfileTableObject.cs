using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings.Gui
{
	/// <summary>
	/// Wird benötigt damit die Daten in der Tabelle angezeigt werden können
	/// und ein FormProfile verwendet werden kann.
	/// </summary>
	public class FormProfileTableObject
	{
		#region Felder

		/// <summary>
		/// Fixed at construction. The parameterless constructor leaves it null, so GetFormProfile
		/// then returns null.
		/// </summary>
		private readonly FormProfile _FormProfile;

		#endregion

		#region Eigenschaften

		/// <summary>
		/// Anzeigename für das Formular
		/// </summary>
		public string FormularName { get; set; }

		/// <summary>
		/// Anzeigename der Gruppe, der das Formular zugeordnet ist.
		/// </summary>
		public string FormularGroup { get; set; }

		/// <summary>
		/// Anzeigename für das Druckerprofil
		/// </summary>
		public string PrinterProfileName { get; set; }

		/// <summary>
		/// Anzeigename für den Drucker
		/// </summary>
		public string PrinterName { get; set; }

		/// <summary>
		/// mit/ohne Blankopapier drucken
		/// </summary>
		public bool IsBlanko { get; set; }

		/// <summary>
		/// ganzseitig drucken
		/// </summary>
		public bool IsFullPrint { get; set; }

        /// <summary>
        /// Flag für den Selektionsstatus in der Tabelle
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Tooltip Text
        /// </summary>
        internal string ToolTipText { get; set; }

		#endregion

		#region Kontruktoren

		/// <summary>
		/// Standardkonstruktor
		/// </summary>
		public FormProfileTableObject()
		{
		}

		/// <summary>
		/// Konstruktor setzt das übergebene FormProfile als intern zu 
		/// verwendendes Profil
		/// </summary>
		/// <param name="profile"></param>
		public FormProfileTableObject(FormProfile profile)
		{
            Guard.ArgumentNotNull(profile, "profile");
			_FormProfile = profile;
			SetTableData();
		}

        /// <summary>
        /// Konstruktor setzt das übergebene FormProfile als intern zu 
        /// verwendendes Profil
        /// </summary>
        /// <param name="profile"></param>
        /// <param name="group"></param>
        /// <param name="toolTipText"></param>
        public FormProfileTableObject(FormProfile profile, string group, string toolTipText)
        {
            Guard.ArgumentNotNull(profile, "profile");
            _FormProfile = profile;
            FormularGroup = group;
            ToolTipText = toolTipText;
            // Display fields are copied once from the profile, and later changes to the profile do
            // not show until a new row object is built. SetTableData also resets Selected to
            // false.
            SetTableData();
        }

		#endregion

		#region Methoden

		/// <summary>
		/// füllt die anzuzeigenden Informationsfelder
		/// </summary>
		private void SetTableData()
		{
			FormularName = _FormProfile.FormularDisplayName;
			// Without a printer profile, both names are null and IsFullPrint is false.
			PrinterProfileName = _FormProfile.PrinterProfile == null ? null : _FormProfile.PrinterProfile.PrinterProfileName;
			PrinterName = _FormProfile.PrinterProfile == null ? null : _FormProfile.PrinterProfile.PrinterName;
			IsBlanko = _FormProfile.PrintAsBlankoFormular;
			// IsFullPrint is true only for a monochrome printer type.
			IsFullPrint =  _FormProfile.PrinterProfile != null && _FormProfile.PrinterProfile.PrinterType == PrinterType.Monochrome;
            Selected = false;
		}

		/// <summary>
		/// aktuelles FormProfile der Tabellenzeile wird zurückgegeben
		/// </summary>
		/// <returns>FormProfile</returns>
		public FormProfile GetFormProfile()
		{
			return _FormProfile;
		}

        /// <summary>
        /// Equality and the hash code delegate to the wrapped FormProfile, so two rows wrapping
        /// equal profiles count as the same row. With no profile, the hash code is 0.
        /// </summary>
        public override bool Equals(object obj)
        {
            FormProfileTableObject that = obj as FormProfileTableObject;
            if (that == null)
                return false;

            return object.Equals(_FormProfile, that.GetFormProfile());
        }

        public override int GetHashCode()
        {
            if (_FormProfile != null)
                return _FormProfile.GetHashCode();
            return 0;
        }

		#endregion
	}
}
