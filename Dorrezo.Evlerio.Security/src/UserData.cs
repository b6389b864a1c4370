using System;
using System.Data;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Userdatastructure
    /// </summary>
    [Serializable]
    public struct UserData
    {
        /// <summary>
        /// Name of the User
        /// </summary>
        [Constraint(NonNull = true, MaxChars = 60)]
        public String Name;
        /// <summary>
        /// Type of the User
        /// </summary>
        public UserTypes Type;
        /// <summary>
        /// The Password of the user
        /// </summary>
        public String Password;
        /// <summary>
        /// The Token of the user
        /// </summary>
        [Constraint(NonNull = true, MaxChars = 4)]
        public String Token;
        /// <summary>
        /// Firstname of the user
        /// </summary>
        [Constraint(MaxChars = 60)]
        public String FirstName;
        /// <summary>
        /// Lastname of the user
        /// </summary>
        [Constraint(MaxChars = 60)]
        public String LastName;
        /// <summary>
        /// The User enabled or not
        /// </summary>
        public bool Enabled;
        /// <summary>
        /// Rights of the user
        /// </summary>
        public UserRights Rights;
        /// <summary>
        /// rights bitmap represented as 64-bit integer (repropcated to DB)
        /// </summary>
        public Int64 RightsBitMap;
        /// <summary>
        /// default-Parameters
        /// </summary>
        public static UserData Default
        {
            get
            {
                return new UserData() { Rights = new UserRights() };
            }
        }

        public override string ToString()
        {
            return Name;
        }
        internal void Validate(User data, Organisation parent)
        {
            // With no user and no organisation given, no checks run at all, not even the
            // constraints.
            if (data == null && parent == null) return;
            ConstraintAttribute.Validate(this);
            String ErrorMessage = String.Empty;
            foreach (User u in World.Instance._AllUser.Values)
            {
                // parent is dereferenced here, so a call with a user but a null parent throws. An
                // organisation with no users skips every clash check.
                if (parent.Users.Length != 0 && u.Name.ToUpper() == Name.ToUpper() && (u.Organisation == null || parent == u.Organisation) && (data == null || u.ID != data.ID))
                {
                    if (u.IsDeactivated) ErrorMessage = "\n" + string.Format(SR.Message_UserIsDeactive, Name);
                    throw new ValidationException(String.Format(SR.Message_AlreadyExists, SR.MessagePart_Loginname) + ErrorMessage, this.GetType().GetField("Name"));
                } else if (u != data && parent.Users.Length != 0 && u.Token.ToUpper() == Token.ToUpper() && (u.Organisation == null || parent == u.Organisation) && (data == null || u.ID != data.ID))
                {
                    throw new ValidationException(String.Format(SR.Message_AlreadyExists, SR.MessagePart_Token),
                        this.GetType().GetField("Token"));
                };
            }
            foreach (CareProvider u in World.Instance._AllCareProvider.Values)
            {
                // A user token must also be unique among this organisation's care providers,
                // compared without regard to case.
                if (u != null && parent.CareProviders.Length != 0 && u.Token.ToUpper() == Token.ToUpper()
                    && parent == u.Organisation)
                {
                    throw new ValidationException(String.Format(SR.Message_AlreadyExists, SR.MessagePart_Token),
                        this.GetType().GetField("Token"));
                }
            }
        }
    }
}
