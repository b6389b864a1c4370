using System;

namespace Dorrezo.Evlerio.Security
{
  /// <summary>
  /// Enthält alle Information über einen Bankaccount
  /// </summary>
	[Serializable()]
	public struct BankAccountData
	{
    /// <summary>
    /// Die Id des BankAccounts in der DB-Tabelle
    /// </summary>
	  public long BankAccountID;

    public long OwnerPartyID;

    /// <summary>
    /// Repräsentiert die verknüpfung PartID-BankAccountID
    /// </summary>
    public long ID;

    /// <summary>
    /// Kontoinhaber
    /// </summary>
	  public string AccountOwner;

    /// <summary>
    /// Kontonummer
    /// </summary>
	  public string AccountNumber;

    /// <summary>
    /// Bankleitzahl
    /// </summary>
	  public string BLZ;

    /// <summary>
    /// Kreditinstitut
    /// </summary>
	  public string BankName;

    public string IBAN;

    public string BIC;

    public string Description;

    /// <summary>
    /// Abrechnungsart dem der Eintrag zugeordnet werden soll
    /// </summary>
    public AccountingMode AccountingMode;

    /// <summary>
    /// liefert die Standardwerte
    /// </summary>
    public static BankAccountData Default
    {
      get
      {
        return new BankAccountData();
      }
    }

    /// <summary>
    /// Rows loaded from the database default Description to an empty string, so BankName is used
    /// whenever Description is null or empty.
    /// </summary>
    public override string ToString()
    {
      return !string.IsNullOrEmpty(this.Description) ? this.Description : this.BankName;
    }

    /// <summary>
    /// Überprüft die Werte auf Plausibilität.
    /// Wirft eine Exception falls die Werte nicht gültig sind
    /// </summary>
    internal void Validate()
    {
      // Either a classic account number or an IBAN satisfies this check; the message names BIC,
      // but the code tests IBAN.
      if (string.IsNullOrEmpty(AccountNumber) && string.IsNullOrEmpty(this.IBAN))
      {
        throw new ValidationException("Entweder AccountNumber oder BIC müssen gefüllt sein", null);
      }
      // Likewise either the BLZ or the BIC is enough.
      if (string.IsNullOrEmpty(this.BLZ) && string.IsNullOrEmpty(this.BIC))
      {
        throw new ValidationException("Entweder BLZ oder BIC müssen gefüllt sein", null);
      }
      if (string.IsNullOrEmpty(this.AccountOwner))
      {
        throw new ValidationException("Inhaber darf nicht leer sein", null);
      }
    }
	}

  /// <summary>
  /// Stellt eine Bankdaten bereit
  /// </summary>
	[Serializable()]
  public class BankAccount : Party
	{
    private CareProvider _CareProvider;
    private CostCenter _CostCenter;
    private Organisation _Organisation;

    /// <summary>
    /// Allle Details zum BankAccount
    /// </summary>
    public BankAccountData Data
    {
      get { return this._Data; }
      set
      {
        // The incoming value cannot change the database id: it is overwritten with the current one
        // before validation and update.
        value.BankAccountID = this._Data.BankAccountID;

        value.Validate();
        // Persisted before the in-memory copy is replaced, so a failing update leaves _Data as it
        // was.
        World.Dal.UpdateBankAccount(value);
        this._Data = value;
      }
    }

    /// <summary>
    /// Alle Details zum BankAccount
    /// </summary>
	  public long BankAccountID 
    {
      get { return this._Data.BankAccountID; }
	  }

    /// <summary>
    /// Alle Details zum BankAccount
    /// </summary>
	  public long CareProviderID
    {
      // CareProviderID and CostCenterID both return OwnerPartyID; which one is meaningful depends
      // on the owner type set in the row constructor.
      get
      {
        return this._Data.OwnerPartyID;
      }

    }

    /// <summary>
    /// ID der Kostenstelle, Readonly, da wird im der DB vorgehalten wird
    /// </summary>
	  public long CostCenterID
    {
      get
      {
        return this._Data.OwnerPartyID;
      }
    }

    /// <summary>
    /// Alle Details zum BankAccount
    /// </summary>
	  public string AccountOwner
    {
      get
      {
        return this._Data.AccountOwner;
      }
    }

    /// <summary>
    /// Alle Details zum BankAccount
    /// </summary>
	  public string AccountNumber
    {
      get
      {
        return this._Data.AccountNumber;
      }

    }

    /// <summary>
    /// Alle Details zum BankAccount
    /// </summary>
	  public string BLZ
    {
      get
      {
        return this._Data.BLZ;
      }
    }

    /// <summary>
    /// Alle Details zum BankAccount
    /// </summary>
    public string IBAN
    {
      get
      {
        return this._Data.IBAN;
      }
    }

    /// <summary>
    /// Alle Details zum BankAccount
    /// </summary>
    public string BIC
    {
      get
      {
        return this._Data.BIC;
      }
    }

    /// <summary>
    /// Alle Details zum BankAccount
    /// </summary>
    public AccountingMode AccountingMode
    {
      get
      {
        return this._Data.AccountingMode;
      }
    }

    /// <summary>
    /// Alle Details zum BankAccount
    /// </summary>
	  public string BankName
    {
      get
      {
        return this._Data.BankName;
      }
    }

    /// <summary>
    /// Alle Details zum BankAccount
    /// </summary>
    public string Description
    {
      get 
      { 
        return this._Data.Description; 
      }
    }

	  /// <summary>
	  /// erzeugt eine neue Beziehung zwischen einem Bankaccount und der Kostenstelle/Einrichtung
	  /// </summary>
	  /// <param name="partyId">Die Kostenstellen/Organisation Id</param>
	  /// <param name="bankAccountId">Die ID des Bankaccounts der mit der einrichtung verbunden werden soll</param>
	  public static void CreatePartyBankAccount(long partyId, long bankAccountId, string descriptor, bool enabled)
    {
      World.Dal.CreatePartyBankAccount(partyId, bankAccountId, descriptor, enabled);
	  }

    /// <summary>
    /// aktualisiert eine Beziehung zwischen einem Bankaccount und der Kostenstelle/Einrichtung
    /// </summary>
    /// <param name="partyId">Die Kostenstellen/Organisation Id</param>
    /// <param name="bankAccountId">Die ID des Bankaccounts der mit der Kostenstelle verbunden werden soll</param>
    public static void UpdatePartyBankAccountID(long partyId, long bankAccountId, string descriptor, bool enabled)
    {
      World.Dal.UpdatePartyBankAccountID(partyId, bankAccountId, descriptor, enabled);
    }

	  /// <summary>
	  /// löscht die Beziehung zwischen einem Bankaccount und der Kostenstelle/Einrichtung
	  /// </summary>
	  /// <param name="partyId">Die Kostenstellen/Organisation Id</param>
	  /// <param name="bankAccountId">Die ID des Bankaccounts der mit der Kostenstelle verbunden werden soll</param>
    public static void DeletePartyBankAccount(long partyId, long bankAccountId)
    {
      World.Dal.DeletePartyBankAccount(partyId, bankAccountId);
	  }

	  /// <summary>
	  /// Default is an all-null struct, so before construction the strings are null and ToString
	  /// falls back to BankName.
	  /// </summary>
	  private BankAccountData _Data = BankAccountData.Default;

	  /// <summary>
		/// Erzeugt ein BankAccount-Objekt welches intern verwendet wird und aus der DB erzeugt wurde.
		/// </summary>
    /// <param name="Id">Id des Eintrags</param>
		/// <param name="data">Daten</param>
    internal BankAccount(long Id, BankAccountData data) : base(Id)
		{
      // keine Daten-Kontrolle notwendig
		  this._Data = data;
		  // The constructor id overrides any BankAccountID in data, keeping the two in step.
		  this._Data.BankAccountID = Id;
      // Registers or replaces the instance in the global cache under its party id, so a later
      // object with the same id supersedes this one.
      World.Instance._AllBankAccount[this.ID] = this;
		}

    internal BankAccount(System.Data.DataRow row, Party partyObject)
      : base(row)
    {
      FromDataSetHelper data = new FromDataSetHelper(row);
      
      this._Data = BankAccountData.Default;
      this._Data.AccountNumber = data.ToString("AccountNumber", String.Empty);
      this._Data.AccountOwner = data.ToString("AccountOwner", String.Empty);
      this._Data.BankAccountID = data.ToInt64("BankAccountID",0L);
      this._Data.BankName = data.ToString("BankName", String.Empty);
      this._Data.BLZ = data.ToString("BLZ", String.Empty);
      this._Data.IBAN = data.ToString("IBAN", String.Empty);
      this._Data.BIC = data.ToString("BIC", String.Empty);
      // Missing AccountingMode defaults to Privat here, unlike AbrechnungsInfo which defaults to
      // Gesetzlich.
      this._Data.AccountingMode = (AccountingMode)data.ToInt32("AccountingMode", (int)AccountingMode.Privat);
      this._Data.Description = data.ToString("Description", String.Empty);

      // The order matters: Organisation and CostCenter are tested first, and anything else is cast
      // to CareProvider, which throws InvalidCastException for another Party type and
      // NullReferenceException for a null partyObject.
      if (partyObject is Organisation)
      {
        this._Organisation = (Organisation)partyObject;
        this._Data.OwnerPartyID = partyObject.ID;
      }
      else if( partyObject is CostCenter)
      {
        this._CostCenter = (CostCenter)partyObject;
        this._Data.OwnerPartyID = partyObject.ID;
      }
      else
      {
        this._CareProvider = (CareProvider)partyObject;
        this._Data.OwnerPartyID = partyObject.ID;
      }

      // Registration happens last, so a failed cast leaves no half-built entry in the cache.
      World.Instance._AllBankAccount[this.ID] = this;
    }
	}
}
