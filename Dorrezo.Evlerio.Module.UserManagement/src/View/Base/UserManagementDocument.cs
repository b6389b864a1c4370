/*
 * Holds a security business object together with its data and an optional parent, and builds the
 * object from that data on demand. CreateSecurityBusinessObject picks the creation call from the
 * runtime type of the data and the parent. It stores the result back in the holder and throws if
 * no object exists afterwards. PageKeys keeps fixed string keys for edit pages.
 * UserManagementDocument gives the module's title and builds its two sub views through
 * CreateSubView, which it calls from InitSubViews with the two keys it declares.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Base;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Base
{
    /* belongs together */
    public class TripleOfSBOD
    {
        /// <summary>
        /// When null, CreateSecurityBusinessObject treats the data as a top-level organisation.
        /// Otherwise the parent owns the new object and provides the create method.
        /// </summary>
        private object _ParentSecurityBusinessObject;
        private object _SecurityBusinessObject;
        private object _SecurityBusinessObjectData = new object();

        /// <summary>
        /// Chains to the two-argument constructor with nulls, so this instance starts with all
        /// three fields null.
        /// </summary>
        public TripleOfSBOD()
            : this(null, null)
        {
        }

        /// <summary>
        /// Leaves the parent null. CreateSecurityBusinessObject then handles only OrganisationData;
        /// other data types end in the exception.
        /// </summary>
        public TripleOfSBOD(object securityBusinessObject, object securityBusinessObjectData)
        {
            _SecurityBusinessObject = securityBusinessObject;
            _SecurityBusinessObjectData = securityBusinessObjectData;
        }

        public TripleOfSBOD(object parentSecurityBusinessObject, object securityBusinessObject, object securityBusinessObjectData)
        {
            _ParentSecurityBusinessObject = parentSecurityBusinessObject;
            _SecurityBusinessObject = securityBusinessObject;
            _SecurityBusinessObjectData = securityBusinessObjectData;
        }

        public object ParentSecurityBusinessObject
        {
            get { return _ParentSecurityBusinessObject; }
            set { _ParentSecurityBusinessObject = value; }
        }

        public object SecurityBusinessObject
        {            
            get { return _SecurityBusinessObject; }
            set { _SecurityBusinessObject = value; }
        }

        public object SecurityBusinessObjectData
        {
            get { return _SecurityBusinessObjectData; }
            set { _SecurityBusinessObjectData = value; }
        }

        /* hier kann man sich zB ersparen beim Speichern immer erst die Art des
         * angezeigten Objektes zu prüfen, sondern man macht das einfacher beim
         * Laden, da dort ja sowieso auch nur *ein* Objekt geladen wird...
         */
        public void CreateSecurityBusinessObject()
        {
            // Works only while the object is missing and data is present. An object that already
            // exists is left unchanged, and no exception is thrown for it.
            if (_SecurityBusinessObject == null && _SecurityBusinessObjectData != null)
            {
                // Without a parent, only OrganisationData is handled here. Any other data type
                // leaves the object null, and the check after this block throws.
                if (_ParentSecurityBusinessObject == null)
                {
                    if (_SecurityBusinessObjectData is OrganisationData)
                    {
                        // The cast back to Organisation in the branch below relies on
                        // CreateOrganisation returning an Organisation.
                        _SecurityBusinessObject = World.Instance.CreateOrganisation((OrganisationData)_SecurityBusinessObjectData);

                        // The extra administrator user and the three groups are created only when
                        // the current user has this type. For any other user the organisation is
                        // created without them.
                        if (World.Instance.CurrentUser.Type == UserTypes.DORREZOAdmin)
                        {
                            // bei einer neuen Organisation immer zusätzlich einen Administrator und die Administratoren-Gruppe anlegen

                            UserData user = UserData.Default;
                            // Starts from UserData.Default and gives it a fixed name and token.
                            // The password stored is the helper's encrypted form of the
                            // organisation admin initial password.
                            user.Name = "Administrator";
                            user.Token = "ADMN";
                            user.Password = UserManagementHelper.GetEncryptedPassword(UserManagementHelper.OrganizationAdminInitialPassword);            
                            user.Type = UserTypes.Administrator;
                            ((Organisation)_SecurityBusinessObject).CreateUser(user);

                            // The groups are created in this order: the administrator group, then
                            // the two standard groups whose names come from SR. Each one gets its
                            // rights through the Rights setter on the object CreateGroup returns.
                            GroupData group = GroupData.Default;
                            group.Name = "Administrator";
                            Dictionary<string, RightType> adminArztGroupRights = new Dictionary<string, RightType>();
                            adminArztGroupRights.Add("UserManagement", RightType.Allow);
                            adminArztGroupRights.Add("Praxis4More", RightType.Allow);

                            // Only the administrator group gets this third key. The two standard
                            // groups below get just the first two keys.
                            adminArztGroupRights.Add("Accounting.Kvdt.Admin", RightType.Allow);
                            ((Organisation)_SecurityBusinessObject).CreateGroup(group).Rights = adminArztGroupRights;

                            group = GroupData.Default;
                            group.Name = SR.UM_Group_Standard_Arzt;
                            adminArztGroupRights.Clear();
                            adminArztGroupRights.Add("UserManagement", RightType.Allow);
                            adminArztGroupRights.Add("Praxis4More", RightType.Allow);
                            ((Organisation)_SecurityBusinessObject).CreateGroup(group).Rights = adminArztGroupRights;

                            group = GroupData.Default;
                            group.Name = SR.UM_Group_Standard_Praxispersonal;
                            adminArztGroupRights.Clear();
                            // The practice staff group is denied the UserManagement key that the
                            // other two groups are allowed.
                            adminArztGroupRights.Add("UserManagement", RightType.Deny);
                            adminArztGroupRights.Add("Praxis4More", RightType.Allow);
                            ((Organisation)_SecurityBusinessObject).CreateGroup(group).Rights = adminArztGroupRights;
                        }
                    }
                }
                else if (_SecurityBusinessObjectData is CostCenterData)
                {
                    // From here on the parent is cast directly to Organisation. A parent of any
                    // other type throws InvalidCastException, and the GroupData branch is the only
                    // one that tests for another type.
                    _SecurityBusinessObject = ((Organisation)_ParentSecurityBusinessObject).CreateCostCenter((CostCenterData)_SecurityBusinessObjectData);
                }
                else if (_SecurityBusinessObjectData is CareProviderData)
                {
                    _SecurityBusinessObject = ((Organisation)_ParentSecurityBusinessObject).CreateCareProvider((CareProviderData)_SecurityBusinessObjectData);
                }
                else if (_SecurityBusinessObjectData is GroupData)
                {
                    // Unterstützung für Gruppen unterhalb von Arztnummern
                    if (_ParentSecurityBusinessObject is CareProvider)
                        _SecurityBusinessObject = ((CareProvider)_ParentSecurityBusinessObject).CreateGroup((GroupData)_SecurityBusinessObjectData);
                    else
                        _SecurityBusinessObject = ((Organisation)_ParentSecurityBusinessObject).CreateGroup((GroupData)_SecurityBusinessObjectData);
                }
                else if (_SecurityBusinessObjectData is UserData)
                {
                    _SecurityBusinessObject = ((Organisation)_ParentSecurityBusinessObject).CreateUser((UserData)_SecurityBusinessObjectData);
                }
                else if (_SecurityBusinessObjectData is CostCenterAnnexData)
                {
                    _SecurityBusinessObject = ((Organisation)_ParentSecurityBusinessObject).CreateCostCenterAnnex((CostCenterAnnexData)_SecurityBusinessObjectData);
                }
            }

            // Reached with a null object when the data was null, when its type matched no branch,
            // or when the create call returned null.
            if (_SecurityBusinessObject == null)
            {
                throw new SystemException(string.Format("An instance of member '{0}' " + 
                                                        "could not be created, because either " + 
                                                        "'{1}' and / or " + 
                                                        "'{2}' are / is set to null",
                                                        "securityBusinessObject",
                                                        "securityBusinessObjectData",
                                                        "parentSecurityBusinessObject"));
            }
        }

        /// <summary>
        /// Prefers the created object's text. While nothing has been created it falls back to the
        /// data's text, and it returns null when both are null.
        /// </summary>
        public override string ToString()
        {
            if (_SecurityBusinessObject != null)
            {
                return _SecurityBusinessObject.ToString();
            }

            if (_SecurityBusinessObjectData != null)
                return _SecurityBusinessObjectData.ToString();

            return null;
        }

    }

    /// <summary>
    /// Holds the string keys for the edit pages. These are plain static strings, and code that uses
    /// them compares by value.
    /// </summary>
    class PageKeys
    {
        internal static string CareProviderEditPage = "CareProviderEditPage";
        internal static string CareProviderIVPage = "CareProviderIVPage";
        internal static string CareProviderBGPage = "CareProviderBGPage";
        internal static string CareProviderKVConnectPage = "CareProviderKVConnectPage";
        internal static string CareProviderLANRsPage = "CareProviderLANRsPage";
        internal static string CareProviderAdditionSettingsPage = "CareProviderAdditionSettingsPage";
        internal static string CostCenterGesetzlichPage = "CostCenterGesetzlichPage";
        internal static string CostCenterIVPage = "CostCenterIVPage";
        internal static string CostCenterPrivatPage = "CostCenterPrivatPage";
        internal static string CostCenterEditPage = "CostCenterEditPage";
        /// <summary>
        /// The field name is shortened, but the key value is the full
        /// "CostCenterReceiptOptionPage". Anything matching on the value must use that spelling.
        /// </summary>
        internal static string CostCenterRcptOptPage = "CostCenterReceiptOptionPage";
        internal static string GroupEditPage = "GroupEditPage";
        internal static string GroupEditPage2 = "GroupEditPage2";
        internal static string UserEditPage = "UserEditPage";
        internal static string UserEditPage2 = "UserEditPage2";
        internal static string CostCenterComServerPage = "CostCenterComServerPage";
        internal static string CostCenterRoundRobinPage = "CostCenterRoundRobinPage";
        internal static string CostCenterFileArchivePage = "CostCenterFileArchivePage";
        internal static string CareProviderComServerPage = "CareProviderComServerPage";
        internal static string CostCenterAnnexEditPage = "CostCenterAnnexEditPage";
        internal static string CareProviderKIMPage = "CareProviderKIMPage";
        internal static string CostCenterKIMPage = "CostCenterKIMPage";
    }
}

namespace Dorrezo.Evlerio.Module.UserManagement.View.Base
{
    /* belongs together end*/

    public class UserManagementDocument : Document
    {
        /// <summary>
        /// These keys are used both by the switch in CreateSubView and by AddSubView in
        /// InitSubViews. Changing one value changes both places at once, which keeps the lookup
        /// consistent.
        /// </summary>
        internal const string USER_VIEW = "UsrMan_UserView";
        internal const string CSM_VIEW = "CSM_ServerView";

        #region public

        /// <summary>
        /// Title and LongTitle both return the same SR.UM_Title string.
        /// </summary>
        public override String Title
        {
            get { return SR.UM_Title; }
        }

        public override string LongTitle
        {
            get { return SR.UM_Title; }
        }

        /// <summary>
        /// Runs the base setup first, then creates and adds the user management view followed by
        /// the communication server view. Each view gets its own SR caption.
        /// </summary>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);

            SubView subView = CreateSubView(USER_VIEW);
            childWindow.AddSubView(USER_VIEW, subView, SR.RibbonUserManagement);

            // Reuses the local variable. Each CreateSubView call returns a new instance, so the
            // two registrations do not share a view.
            subView = CreateSubView(CSM_VIEW);
            childWindow.AddSubView(CSM_VIEW, subView, SR.CSM_Title);
        }

        /// <summary>
        /// Returns null for a null or empty key, and also for any key not listed in the switch.
        /// Callers get no exception for an unknown key.
        /// </summary>
        protected override SubView CreateSubView(string key)
        {
            if (String.IsNullOrEmpty(key)) return null;

            switch (key)
            {
                case USER_VIEW:
                    return new UserManagementView();
                case CSM_VIEW:
                    return new CommunicationServerView();
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Only shows a fixed message box and writes no data.
        /// </summary>
        private void OnSave(object sender, CommandEventArgs args)
        {
            MessageBox.Show("Daten werden an dieser Stelle abgespeichert!");
        }
    }
}
