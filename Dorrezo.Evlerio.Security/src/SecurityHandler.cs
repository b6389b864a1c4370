using System.Data;
using System;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.Security
{
	/// <summary>
	/// Klasse für Berechtigungsprüfung
	/// </summary>
	[Serializable]
	public class UserRights
	{
		private bool _LaborManagement = false;
		private bool _LDTImport = false;
		private bool _KVAbrechnung = false;
		private bool _PrivatAbrechnung = false;
		private bool _PVSAbrechnung = false;
		private bool _DMPManagement = false;
		private bool _ReaccountSchein = false;
		private bool _Statistic = false;
		private bool _MovePatient = false;
		private bool _ShowPricesInStatistic = false;

		private long _RightsBitMap = 0;
		private long _UserId = -1;

        #region Public Properties
        /// <summary>
        /// Gets or sets the Id of the current User.
        /// </summary>
        /// <value>UserId as long value</value>
        public long UserId
        {
            get { return _UserId; }
            set
            {
                // Write-once: only the first assignment after construction takes effect.
                // SetUserRights bypasses this and can replace the id at any time.
                if (_UserId == -1)
                {
                    _UserId = value;
                }
            }
        }

        /// <summary>
        /// Gets the Right in bitmap format
        /// </summary>
        /// <value>Rights in bitmap format</value>
        public long RightsBitMap { get { return _RightsBitMap; } }

        public bool LaborManagement
        {
            get { return _LaborManagement; }
            set
            {
                // The old value is compared before the field is assigned, so this call must stay
                // above the assignment or wasChanged would always be false.
                SetValues(!(_LaborManagement == value), value, UserRightsDefinition.LaborManagement);

                _LaborManagement = value;
            }
        }

        public bool LDTImport
        {
            get { return _LDTImport; }
            set
            {
                SetValues(!(_LDTImport == value), value, UserRightsDefinition.LDTImport);

                _LDTImport = value;
            }
        }

        public bool KVAbrechnung
        {
            get { return _KVAbrechnung; }
            set
            {
                SetValues(!(_KVAbrechnung == value), value, UserRightsDefinition.KVAbrechnung);

                _KVAbrechnung = value;
            }
        }

        public bool PrivatAbrechnung
        {
            get { return _PrivatAbrechnung; }
            set
            {
                SetValues(!(_PrivatAbrechnung == value), value, UserRightsDefinition.PrivatAbrechnung);

                _PrivatAbrechnung = value;
            }
        }

        public bool PVSAbrechnung
        {
            get { return _PVSAbrechnung; }
            set
            {
                SetValues(!(_PVSAbrechnung == value), value, UserRightsDefinition.PVSAbrechnung);

                _PVSAbrechnung = value;
            }
        }

        public bool DMPManagement
        {
            get { return _DMPManagement; }
            set
            {
                SetValues(!(_DMPManagement == value), value, UserRightsDefinition.DMPManagement);

                _DMPManagement = value;
            }
        }

        public bool ReaccountSchein
        {
            get { return _ReaccountSchein; }
            set
            {
                SetValues(!(_ReaccountSchein == value), value, UserRightsDefinition.ReaccountSchein);

                _ReaccountSchein = value;
            }
        }

        public bool MovePatient
        {
            get { return _MovePatient; }
            set
            {
                SetValues(!(_MovePatient == value), value, UserRightsDefinition.MovePatient);

                _MovePatient = value;
            }
        }

        public bool ShowPricesInStatistic
        {
            get { return _ShowPricesInStatistic; }
            set
            {
                SetValues(!(_ShowPricesInStatistic == value), value, UserRightsDefinition.ShowPricesInStatistic);

                _ShowPricesInStatistic = value;
            }
        }

        public bool Statistic
        {
            get { return _Statistic; }
            set
            {
                SetValues(!(_Statistic == value), value, UserRightsDefinition.Statistic);

                _Statistic = value;
            }
        }

        /// <summary>
        /// Sets all User Rights in Bitmap format
        /// </summary>
        /// <param name="rightsBitMap">Rights as Bitmap value</param>
        /// <param name="userId">Id of the User</param>
        internal void SetUserRights(long rightsBitMap, long userId)
        {
            // Loads flags straight into the fields without SetValues, so nothing is written back
            // to the user record here. Bits not defined in UserRightsDefinition are kept in
            // _RightsBitMap but have no flag.
            _LaborManagement = (rightsBitMap & UserRightsDefinition.LaborManagement) > 0;
            _LDTImport = (rightsBitMap & UserRightsDefinition.LDTImport) > 0;
            _KVAbrechnung = (rightsBitMap & UserRightsDefinition.KVAbrechnung) > 0;
            _DMPManagement = (rightsBitMap & UserRightsDefinition.DMPManagement) > 0;
            _PrivatAbrechnung = (rightsBitMap & UserRightsDefinition.PrivatAbrechnung) > 0;
            _PVSAbrechnung = (rightsBitMap & UserRightsDefinition.PVSAbrechnung) > 0;
            _ReaccountSchein = (rightsBitMap & UserRightsDefinition.ReaccountSchein) > 0;
            _Statistic = (rightsBitMap & UserRightsDefinition.Statistic) > 0;
            _MovePatient = (rightsBitMap & UserRightsDefinition.MovePatient) > 0;
            _ShowPricesInStatistic = (rightsBitMap & UserRightsDefinition.ShowPricesInStatistic) > 0;

            // Stored as given, so any extra bits survive later SetValues calls untouched.
            _RightsBitMap = rightsBitMap;
            _UserId = userId;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Keeps _RightsBitMap in step with a flag: adds or subtracts the bit only when the
        /// matching bit state differs, so a repeated set never adds a bit twice or borrows into a
        /// neighbouring bit. Example: map 5 (LaborManagement|KVAbrechnung), turning KVAbrechnung
        /// off gives 5 - 4 = 1.
        /// </summary>
        private void SetValues(bool wasChanged, bool newValue, long userRightDef)
        {
            if (wasChanged)
            {
                if (newValue)
                {
                    if ((RightsBitMap & userRightDef) == 0)
                        _RightsBitMap += userRightDef;
                }
                else
                {
                    if ((RightsBitMap & userRightDef) > 0)
                        _RightsBitMap -= userRightDef;
                }

                // Only a real user id is written back; while _UserId is still -1 (or 0) the map
                // changes only in memory.
                if (_UserId > 0)
                {
                    // Pushes the whole map, not the single bit, to the user record on every
                    // effective change.
                    User.FindByID(_UserId).RightsBitMapNr = _RightsBitMap;
                }
            }
        }
        #endregion Private Methods
    }

    /// <summary>
    /// Each right is one distinct power of two; a new right needs the next unused bit (1024 after
    /// 512) or it would overlap an existing flag in the bitmap.
    /// </summary>
    public class UserRightsDefinition
	{
		public const long LaborManagement = 1;
		public const long LDTImport = 2;
		public const long KVAbrechnung = 4;
		public const long DMPManagement = 8;
		public const long PrivatAbrechnung = 16;
		public const long PVSAbrechnung = 32;
		public const long ReaccountSchein = 64;
		public const long Statistic = 128;
		public const long MovePatient = 256;

		public const long ShowPricesInStatistic = 512;
	}

    /// <summary>
    /// Represents Validation exceptions thrown when a persisent object's data is invalid.
    /// </summary>
    public class ValidationException : Exception
    {
        /// <summary>
        ///  Instance of FieldInfo of the property from the database object wich is not valid.
        /// </summary>
        private FieldInfo _Field;

        /// <summary>
        /// Gets the Fieldinfo of the property from the database object wich is not valid.
        /// </summary>
        /// <value>ValidationException</value>
        public FieldInfo Field
        {
            get { return (_Field); }
        }

        /// <summary>
        /// ValidationException Constructor.
        /// </summary>
        /// <param name="message">Exception Message.</param>
        /// <param name="offendingField">FieldInfo of the property from the database object wich is not valid.</param>
        public ValidationException(String message) : base(message)
        {
        }

        public ValidationException(String message, FieldInfo offendingField) : base(message)
        {
            _Field = offendingField;
        }

        /// <summary>
        /// ValidationException Constructor.
        /// </summary>
        /// <param name="message">Exception Message.</param>
        /// <param name="inner">Exception</param>
        /// <param name="offendingField">FieldInfo of the property from the database object wich is not valid.</param>
        public ValidationException(String message, Exception inner, FieldInfo offendingField) : base(message, inner)
        {
            _Field = offendingField;
        }
    }

    /// <summary>
    /// Attribute to check if the dataproperty is valid e.g. NonNull, MinChars, MaxChars, Chars.
    /// </summary>
    public sealed class ConstraintAttribute : Attribute
    {
        private Boolean _NonNull = false;

        /// <summary>
        /// 0 switches the minimum check off.
        /// </summary>
        private int _MinChars = 0;

        /// <summary>
        /// -1 means no limit; see Validate.
        /// </summary>
        private int _MaxChars = -1;

        /// <summary>
        /// -1 means no exact length required.
        /// </summary>
        private int _Chars = -1;

        private Boolean _Numeric = false;

        /// <summary>
        /// Gets or sets the Flag to determine if the property is nullable.
        /// </summary>
        /// <value>Boolean</value>
        public Boolean NonNull
        {
            get { return (_NonNull); }
            set { _NonNull = value; }
        }

        /// <summary>
        /// Gets or sets the Flag to determine the minimum size of the value of the property.
        /// </summary>
        /// <value>Integer</value>
        public int MinChars
        {
            get { return (_MinChars); }
            set { _MinChars = value; }
        }

        /// <summary>
        /// Gets or sets the Flag to determine the maximum size of the value of the property.
        /// </summary>
        /// <value>Integer</value>
        public int MaxChars
        {
            get { return (_MaxChars); }
            set { _MaxChars = value; }
        }

        /// <summary>
        /// Gets or sets the Flag to determine the amount of chars of the value of the property.
        /// </summary>
        /// <value>Integer</value>
        public int Chars
        {
            get { return (_Chars); }
            set { _Chars = value; }
        }

        /// <summary>
        /// Gets or sets the Flag to determine if the value of the property is numeric.
        /// </summary>
        /// <value>Boolean</value>
        public bool Numeric
        {
            get { return (_Numeric); }
            set { _Numeric = value; }
        }

        /// <summary>
        /// Validates the properties of a database object.
        /// </summary>
        /// <param name="obj">Database object wich will be validated.</param>
        /// <exception cref="ValidationException">If validation failed.</exception>
        public static void Validate(Object obj)
        {
            // Only public instance fields are checked; properties carry no constraints here. The
            // first failing rule throws, so at most one error is reported per call.
            foreach (FieldInfo field in obj.GetType().GetFields())
            {
                // Inherited attributes count as well; if several are present only the first is
                // used.
                object[] connaAttributes = field.GetCustomAttributes(typeof(ConstraintAttribute), true);
                if (connaAttributes.Length == 0)
                {
                    continue;
                }

                ConstraintAttribute conna = connaAttributes[0] as ConstraintAttribute;
                object value = field.GetValue(obj);

                if (conna.NonNull == true)
                {
                    // Null and "" fail; a string of blanks passes this rule.
                    if ((value == null) || (value is System.String && ((string)value) == ""))
                    {
                        // For UserData and OrganisationData with an empty Name, the message names
                        // the login name or organisation instead of the offending field itself.
                        if (obj.GetType() == typeof(UserData) && ((UserData)obj).Name == String.Empty)
                            throw new ValidationException(String.Format(SR.Message_NotEmpty, SR.MessagePart_Loginname), field);
                        else if (obj.GetType() == typeof(OrganisationData) && ((OrganisationData)obj).Name == String.Empty)
                            throw new ValidationException(String.Format(SR.Message_NotEmpty, SR.MessagePart_Organisation), field);
                        else
                            throw new ValidationException(String.Format(SR.Message_NotEmpty, GetTranslatedFieldName(field.Name)), field);
                    }
                }

                // A null value fails MinChars whenever a minimum above 0 is set, even if NonNull
                // is false. Lengths come from ToString, so non-string fields are measured by their
                // text form.
                if ((conna.MinChars > 0 && value == null) || (value != null && value.ToString().Length < conna.MinChars && conna.MinChars > 0))
                    throw new ValidationException(String.Format(SR.Message_MinChars, GetTranslatedFieldName(field.Name), conna.MinChars), field);

                // -1 (the default) switches the maximum check off; 0 permits only an empty value.
                if (conna.MaxChars >= 0 && value != null && value.ToString().Length > conna.MaxChars)
                    throw new ValidationException(String.Format(SR.Message_MaxChars, GetTranslatedFieldName(field.Name), conna.MaxChars), field);

                // Exact length check, also off at -1. Example: Chars = 5 rejects "1234" and
                // "123456".
                if (conna.Chars >= 0 && value != null && value.ToString().Length != conna.Chars)
                    throw new ValidationException(String.Format(SR.Message_CountChars, GetTranslatedFieldName(field.Name), conna.Chars), field);

                // Any character outside 0-9 fails, including a sign, decimal point or blank, so
                // "-1" and "1.5" are rejected; an empty string passes.
                if (conna.Numeric == true && value != null && new Regex("[^0-9]").IsMatch(value.ToString()) == true)
                    throw new ValidationException(String.Format(SR.Message_Numeric, GetTranslatedFieldName(field.Name)), field);
            }
        }

        /// <summary>
        /// Maps a field name to its localized label; names not listed are returned unchanged and
        /// appear raw in the message.
        /// </summary>
        internal static string GetTranslatedFieldName(string fieldName)
        {
            string ret = fieldName;
            switch (fieldName)
            {
                case "Name":
                    ret = SR.MessagePart_Name;
                    break;
                case "Loginname":
                    ret = SR.MessagePart_Loginname;
                    break;
                case "Token":
                    ret = SR.MessagePart_Token;
                    break;
                case "Password":
                    ret = SR.MessagePart_Password;
                    break;
                case "FirstName":
                    ret = SR.MessagePart_FirstName;
                    break;
                case "LastName":
                    ret = SR.MessagePart_LastName;
                    break;
                case "Description":
                    ret = SR.MessagePart_Description;
                    break;
                case "VersorgungsauftragEBMCode":
                    ret = SR.MessagePart_Versorgungsauftrag;
                    break;
                case "VersorgungsbereichEBMCode":
                    ret = SR.MessagePart_Versorgungsbereich;
                    break;
                case "Street":
                    ret = SR.MessagePart_Street;
                    break;
                case "Postcode":
                    ret = SR.MessagePart_Postcode;
                    break;
                case "City":
                    ret = SR.MessagePart_City;
                    break;
                case "Phone":
                    ret = SR.MessagePart_Phone;
                    break;
            }
            return ret;
        }
    }

}
