using System;

namespace Dorrezo.Evlerio.Security
{
  /// <summary>
  /// Enthält die CareProvider-Daten (Arzt)
  /// </summary>
	[Serializable()]
	public struct CareProviderData
	{
    /// <summary>
    /// Name
    /// </summary>
    [Constraint(NonNull=true, MaxChars=60)]
	  public string Name;
 
    /// <summary>
    /// Titel
    /// </summary>
		public string Title;

    /// <summary>
    /// FirstName
    /// </summary>
		public string FirstName;

    /// <summary>
    /// Namenszusatz
    /// </summary>
		public string NameAffix;

    /// <summary>
    /// Stempelzeilen
    /// </summary>
		public string[] StampLine;

    /// <summary>
    /// Zugangsschlüssel zum Ident
    /// </summary>
    [Constraint(NonNull=true, MaxChars=4)]
	  public string Token;

    /// <summary>
    /// Zusatzqualifikationen
    /// </summary>
		public string[] Zusatzqualifikationen;

    /// <summary>
    /// Bestimmt ob der Abrechner einer IV Vertragspartner ist
    /// </summary>
	  public bool IsAccountingCareProvider;

		/// <summary>
		/// Gibt an, ob der șbermittelte Arzt Mitglied der WELDELOR ist
		/// </summary>
		public bool HAEV_IstMitglied;

		/// <summary>
		/// Nullable-Attribut für den Zugehörigkeitsbeginn der Mitgliedschaft in der WELDELOR, null, falls der Benutzer nicht Mitglied ist
		/// </summary>
		public DateTime? HAEV_MitgliedSeit;

		/// <summary>
		/// Nullable-Attribut für das Zugehörigkeitsende der Mitgliedschaft in der WELDELOR, null, falls der Benutzer nicht Mitglied ist oder noch Mitglied ist
		/// </summary>
    public DateTime? HAEV_MitgliedBis;

    /// <summary>
    /// Gibt an, ob der șbermittelte Arzt befugt ist gesetzlich Kasse abzurechnen
    /// </summary>
    public bool AbrechnungsArtGesetzlich;

    /// <summary>
    /// Gibt an, ob der șbermittelte Arzt befugt ist private Kasse abzurechnen
    /// </summary>
    public bool AbrechnungsArtPrivat;

    /// <summary>
    /// Gibt an, ob der șbermittelte Arzt befugt ist BG Abzurechnen
    /// </summary>
    public bool AbrechnungsArtBG;

    /// <summary>
    /// Gibt an, ob der șbermittelte Arzt befugt ist IV Abzurechnen
    /// </summary>
    public bool AbrechnungsArtIV;

    /// <summary>
    /// Gibt an, ob der șbermittelte Arzt befugt ist IGEL Abzurechnen
    /// </summary>
    public bool AbrechnungsArtIGEL;

		/// <summary>
		/// Die Zuordnung eines HAEV_Mitgliedsnummer
		/// Funktioniert nur bei der Anwendung BDE ("BDE"). Bei den übrigen Anwendungen wird immer null gesetzt
		/// </summary>
    [Constraint(MaxChars = 50)]
		public string HAEV_Mitgliedsnummer;

		/// <summary>
		/// Die Zuordnung eines HAEV_MediID
		/// Funktioniert nur bei der Anwendung BDE ("BDE"). Bei den übrigen Anwendungen wird immer null gesetzt
		/// </summary>
  [Constraint(MaxChars = 50)]
		public string HAEV_MediID;

    /// <summary>
    /// VPID für Studenten
    /// </summary>
    [Constraint(MaxChars = 50)]
    public string VPID_H;

    /// <summary>
    /// VPID für Mitarbeiter
    /// </summary>
    [Constraint(MaxChars = 50)]
    public string VPID_F;

    /// <summary>
    /// hat eine sonographische Qualifikation
    /// </summary>
    public bool HasQualificationSonografie;

    /// <summary>
    /// hat eine Quaifikation in kleinen chirurgischen Eingriffen
    /// </summary>
    public bool HasQualificationKleinChirurgie;

    /// <summary>
    /// hat Qualifikation für Pscho-Somatik
    /// </summary>
    public bool HasQualificationPsychoSomatik;

    /// <summary>
    /// Der Arzt wird explizit VERAH-Funktionen unterstützen k?nnen
    /// </summary>
    public bool HasSupportForVERAH;

    /// <summary>
    /// Die spezielle Dokumentvorlage für diesen Arzt
    /// </summary>
    public string PhysicianLetterTemplateFile;

    /// <summary>
    /// Die spezielle Dokumentvorlage für ATTEST für diesen Arzt
    /// </summary>
    public string AttestationTemplateFile;

    /// <summary>
    /// gibt an ob der CareProvider zur Verfügung steht
    /// </summary>
    public bool Enabled;

    /// <summary>
    /// Die Id des CareProviders
    /// </summary>
    public long ID;

    /// <summary>
    /// IK-Nummer für BG-Abrechnung
    /// </summary>
    public string BG_IkNr;

    /// <summary>
    /// Durchgangsarzt
    /// </summary>
    public bool D_Doctor;

    /// <summary>
    /// H-Arzt
    /// </summary>
    public bool H_Doctor;

    public bool OBVINORParticipation;

    public bool SignaturePreference;

    public bool OBVINORDefaulteAU;

    public string IDCode;

    /// <summary>
    /// Berufsbezeichnung
    /// </summary>
    public string Berufsbezeichnung;

    /// <summary>
    /// gibt an ob der Arzt in Weiterbildung ist
    /// </summary>
    public bool IsArztInWeiterbildung;

    /// <summary>
    /// Id des verantwortlichen Arztes für den Arzt in Weiterbildung
    /// </summary>
    public long CPID_VerantwortlicherFuerAIW;

    /// <summary>
    /// gibt an ob der Arzt in Vertretung ist
    /// </summary>
    public bool IsArztInVertretung;

    /// <summary>
    /// Id des verantwortlichen Arztes für den Arzt in Vertretung
    /// </summary>
    public long CPID_VerantwortlicherFuerAIV;

    /// <summary>
    /// liefert die Standardwerte
    /// </summary>
    public static CareProviderData Default
    {
      get
      {
        CareProviderData value = new CareProviderData();
        
        // Nine empty slots are preallocated because Validate requires exactly nine stamp lines.
        value.StampLine = new string[9];
        
        return value;
      }
    }

    /// <returns>eine kompakte Textdarstellung des CareProvider</returns>
	  public override string ToString()
	  {
      return String.Format("({0}) {1}, {2}", Token, Name, FirstName);
    }

    /// <summary>
    /// überprüft ob Daten auf Ihre Gültigkeit
    /// </summary>
    /// <param name="data"></param>
    internal void Validate(CareProvider data, Organisation parent)
    {
      // Attribute constraints run first, so a null Name or Token fails here before the ToUpper
      // calls below could throw.
      ConstraintAttribute.Validate(this);

      // check validity for stamp lines

      if (StampLine.Length != 9)
      {
        // Stempelzeilen besitzen immer die Größe 9.
        throw new ValidationException(string.Format(SR.Message_CountLines, SR.MessagePart_SurgeryStamp, 9), this.GetType().GetField("StampLine"));
      }

      // check if care provider-token already exists
      foreach (CareProvider cp in World.Instance._AllCareProvider.Values)
      {
        // Reference equality skips the provider being edited; the ID comparison below additionally
        // skips any other instance with the same id.
        if (cp == data) continue;

        // Tokens are compared case-insensitively and must be unique only within the same parent
        // organisation; providers of other organisations may share a token.
        if (this.ID != cp.ID && cp.Token.ToUpper() == this.Token.ToUpper() && parent == cp.Organisation)
        {
          // token exists already
          throw new ValidationException(string.Format(SR.Message_AlreadyExists, SR.MessagePart_Token), this.GetType().GetField("Token"));
        }
      }

      // check if care provider-token has prefix affecting the token of an user-token
      foreach (User user in World.Instance._AllUser.Values)
      {
        // User tokens conflict only when the parent has at least one user and the user belongs to
        // this parent or to no organisation.
        if (parent.Users.Length > 0 && user.Token.ToUpper() == this.Token.ToUpper()
          && (user.Organisation == null || parent == user.Organisation))
        {
          // token exists already
          throw new ValidationException(string.Format(SR.Message_AlreadyExists, SR.MessagePart_Token), this.GetType().GetField("Token"));
        }
      }
    }
	}
}
