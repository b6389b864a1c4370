/*
 * Holds an optional parent object, a security business object and the data it is built from, and
 * can create the object from that data later. CreateSecurityBusinessObject fills the object only
 * while it is still empty. Without a parent, it creates an organisation through World. With a
 * parent, it creates a cost center, group or user under that parent. When an organisation is
 * created while the current user is of type DORREZOAdmin, an administrator user and three groups
 * with preset rights are also added to it. If no object exists after the attempt, the method
 * throws. ToString shows the object if there is one, and otherwise the data.
 */
using System;

namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
	internal class UserManagementDialog
	{
		public class TripleOfSBOD1
		{
			/// <summary>
			/// Chains with two nulls, so the data ends up null. CreateSecurityBusinessObject then
			/// throws unless SecurityBusinessObjectData is set first.
			/// </summary>
			public TripleOfSBOD1()
				: this(null, null)
			{
			}

			/// <summary>
			/// Leaves the parent null, which sends creation to the organisation branch.
			/// </summary>
			public TripleOfSBOD1(object securityBusinessObject, object securityBusinessObjectData)
			{
				this._SecurityBusinessObject = securityBusinessObject;
				this._SecurityBusinessObjectData = securityBusinessObjectData;
			}

			public TripleOfSBOD1(object parentSecurityBusinessObject, object securityBusinessObject, object securityBusinessObjectData)
			{
				this._ParentSecurityBusinessObject = parentSecurityBusinessObject;
				this._SecurityBusinessObject = securityBusinessObject;
				this._SecurityBusinessObjectData = securityBusinessObjectData;
			}

			public object ParentSecurityBusinessObject
			{
				get
				{
					return _ParentSecurityBusinessObject;
				}
				set
				{
					_ParentSecurityBusinessObject = value;
				}
			}

			public object SecurityBusinessObject
			{
				get
				{
					return this._SecurityBusinessObject;
				}
				set
				{
					this._SecurityBusinessObject = value;
				}
			}

			public object SecurityBusinessObjectData
			{
				get
				{
					return this._SecurityBusinessObjectData;
				}
				set
				{
					this._SecurityBusinessObjectData = value;
				}
			}

			public void CreateSecurityBusinessObject()
			{
				// Once an object exists, later calls keep it unchanged. If the data is null,
				// nothing is created and the exception below is thrown.
				if (this._SecurityBusinessObject == null && this._SecurityBusinessObjectData != null)
				{
					if (_ParentSecurityBusinessObject == null)
					{
						// With no parent, only OrganisationData is handled; any other data type
						// creates nothing and leads to the exception below.
						if (this._SecurityBusinessObjectData is Dorrezo.Evlerio.Security.OrganisationData)
						{
							this._SecurityBusinessObject = Dorrezo.Evlerio.Security.World.Instance.CreateOrganisation((Dorrezo.Evlerio.Security.OrganisationData)this._SecurityBusinessObjectData);
							// Seeding of the new organisation happens only when the current user
							// is of type DORREZOAdmin.
							if (Dorrezo.Evlerio.Security.World.Instance.CurrentUser.Type == Dorrezo.Evlerio.Security.UserTypes.DORREZOAdmin)
							{
								Dorrezo.Evlerio.Security.UserData adminUserData = Dorrezo.Evlerio.Security.UserData.Default;
								adminUserData.Name = "Administrator";
								adminUserData.Token = "ADMN";
								// The stored password is the encrypted form of the helper's
								// initial organisation-admin password.
								adminUserData.Password = UserManagement.UserManagementHelper.GetEncryptedPassword(UserManagement.UserManagementHelper.OrganizationAdminInitialPassword);
								adminUserData.Type = Dorrezo.Evlerio.Security.UserTypes.Administrator;
								((Dorrezo.Evlerio.Security.Organisation)this._SecurityBusinessObject).CreateUser(adminUserData);

								Dorrezo.Evlerio.Security.GroupData groupData = Dorrezo.Evlerio.Security.GroupData.Default;
								groupData.Name = "Administrator";

								System.Collections.Generic.Dictionary<string, Dorrezo.Evlerio.Security.RightType> rights = new System.Collections.Generic.Dictionary<string, Dorrezo.Evlerio.Security.RightType>();
								rights.Add("UserManagement", Dorrezo.Evlerio.Security.RightType.Allow);
								rights.Add("Praxis4More", Dorrezo.Evlerio.Security.RightType.Allow);
								rights.Add("Accounting.Kvdt.Admin", Dorrezo.Evlerio.Security.RightType.Allow);

								((Dorrezo.Evlerio.Security.Organisation)this._SecurityBusinessObject).CreateGroup(groupData).Rights = rights;

								// Each group starts again from GroupData.Default before it is
								// given its own name.
								groupData = Dorrezo.Evlerio.Security.GroupData.Default;
								groupData.Name = SR.UM_Group_Standard_Arzt;

								rights.Clear();
								rights.Add("UserManagement", Dorrezo.Evlerio.Security.RightType.Allow);
								rights.Add("Praxis4More", Dorrezo.Evlerio.Security.RightType.Allow);

								((Dorrezo.Evlerio.Security.Organisation)this._SecurityBusinessObject).CreateGroup(groupData).Rights = rights;

								groupData = Dorrezo.Evlerio.Security.GroupData.Default;
								groupData.Name = SR.UM_Group_Standard_Praxispersonal;

								rights.Clear();
								rights.Add("UserManagement", Dorrezo.Evlerio.Security.RightType.Deny);
								rights.Add("Praxis4More", Dorrezo.Evlerio.Security.RightType.Allow);

								((Dorrezo.Evlerio.Security.Organisation)this._SecurityBusinessObject).CreateGroup(groupData).Rights = rights;
							}
						}
					}
					else
					{
						// With a parent, the cost-center and user branches cast the parent to
						// Organisation. For groups, the parent may also be a CareProvider. A
						// parent of another type makes the cast throw InvalidCastException.
						if (this._SecurityBusinessObjectData is Dorrezo.Evlerio.Security.CostCenterData)
						{
							this._SecurityBusinessObject = ((Dorrezo.Evlerio.Security.Organisation)_ParentSecurityBusinessObject).CreateCostCenter((Dorrezo.Evlerio.Security.CostCenterData)this._SecurityBusinessObjectData);
						}
						else if (this._SecurityBusinessObjectData is Dorrezo.Evlerio.Security.GroupData)
						{
							if (_ParentSecurityBusinessObject is Dorrezo.Evlerio.Security.CareProvider)
							{
								this._SecurityBusinessObject = ((Dorrezo.Evlerio.Security.CareProvider)_ParentSecurityBusinessObject).CreateGroup((Dorrezo.Evlerio.Security.GroupData)this._SecurityBusinessObjectData);
							}
							else
							{
								this._SecurityBusinessObject = ((Dorrezo.Evlerio.Security.Organisation)_ParentSecurityBusinessObject).CreateGroup((Dorrezo.Evlerio.Security.GroupData)this._SecurityBusinessObjectData);
							}
						}
						else if (this._SecurityBusinessObjectData is Dorrezo.Evlerio.Security.UserData)
						{
							this._SecurityBusinessObject = ((Dorrezo.Evlerio.Security.Organisation)_ParentSecurityBusinessObject).CreateUser((Dorrezo.Evlerio.Security.UserData)this._SecurityBusinessObjectData);
						}
					}
				}

				// This is also reached when the data type matches no branch, not only when a value
				// is null.
				if (this._SecurityBusinessObject == null)
				{
					throw new System.SystemException(string.Format("An instance of member '{0}' could not be created, because whether '{1}' and / or '{2}' are / is set to null", "securityBusinessObject", "securityBusinessObjectData", "parentSecurityBusinessObject"));
				}
			}
			/// <summary>
			/// Returns null when neither the object nor the data is set.
			/// </summary>
			public override string ToString()
			{
				if (this._SecurityBusinessObject != null)
				{
					return this._SecurityBusinessObject.ToString();
				}
				else if (this._SecurityBusinessObjectData != null)
				{
					return this._SecurityBusinessObjectData.ToString();
				}

				return null;
			}
			private object _ParentSecurityBusinessObject = null;
			private object _SecurityBusinessObject = null;
			private object _SecurityBusinessObjectData = new object();
		}
	}
}
