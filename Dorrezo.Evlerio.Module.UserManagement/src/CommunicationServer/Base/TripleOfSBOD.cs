/*
 * Holds a security business object together with its data and an optional parent, and can build
 * the object from that data through the parent. CreateSecurityBusinessObject picks the parent's
 * factory method by the data's runtime type. ToString takes its display text from the object, or
 * from the data when there is no object.
 */
using System;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Prg.Common;

namespace Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Base
{
	public class TripleOfSBOD
	{
		private object _ParentSecurityBusinessObject;
		private object _SecurityBusinessObject;
		private object _SecurityBusinessObjectData = new object();

		/// <summary>
		/// Chains to the two-argument constructor, so the parent, the object and the data all start
		/// null.
		/// </summary>
		public TripleOfSBOD() : this(null, null)
		{
		}

		/// <summary>
		/// Leaves the parent null, so ParentSecurityBusinessObject must be set before
		/// CreateSecurityBusinessObject can build anything.
		/// </summary>
		public TripleOfSBOD(object securityBusinessObject, object securityBusinessObjectData)
		{
			_SecurityBusinessObject = securityBusinessObject;
			_SecurityBusinessObjectData = securityBusinessObjectData;
		}

		public TripleOfSBOD(object parentSecurityBusinessObject, object securityBusinessObject, 
			object securityBusinessObjectData)
		{
			_ParentSecurityBusinessObject = parentSecurityBusinessObject;
			_SecurityBusinessObject = securityBusinessObject;
			_SecurityBusinessObjectData = securityBusinessObjectData;
		}

		/// <summary>
		/// Property of securityBusinessObject.
		/// </summary>
		public object ParentSecurityBusinessObject
		{
			set { _ParentSecurityBusinessObject = value; }
			get { return _ParentSecurityBusinessObject; }
		}

		/// <summary>
		/// Property of securityBusinessObject.
		/// </summary>
		public object SecurityBusinessObject
		{
			set { _SecurityBusinessObject = value; }
			get { return _SecurityBusinessObject; }
		}

		/// <summary>
		/// Property of securityBusinessObject.
		/// </summary>
		public object SecurityBusinessObjectData
		{
			set { _SecurityBusinessObjectData = value; }
			get { return _SecurityBusinessObjectData; }
		}

		/// <summary>
		/// An existing object is kept as is. Otherwise, with data and parent both set, cost center,
		/// care provider and user data are created through the parent cast to Organisation. Group
		/// data goes through the parent as CareProvider if it is one, else as Organisation.
		/// Example: GroupData with a CareProvider parent calls CareProvider.CreateGroup. A parent
		/// of any other type makes the cast throw InvalidCastException.
		/// </summary>
		public void CreateSecurityBusinessObject()
		{
			if (_SecurityBusinessObject == null && _SecurityBusinessObjectData != null && _ParentSecurityBusinessObject != null)
			{
				if (_SecurityBusinessObjectData is CostCenterData)
				{
					_SecurityBusinessObject =
						((Organisation) _ParentSecurityBusinessObject).CreateCostCenter(
							(CostCenterData) _SecurityBusinessObjectData);
				}
				else if (_SecurityBusinessObjectData is CareProviderData)
				{
					_SecurityBusinessObject =
						((Organisation) _ParentSecurityBusinessObject).CreateCareProvider(
							(CareProviderData) _SecurityBusinessObjectData);
				}
				else if (_SecurityBusinessObjectData is GroupData)
				{
					if (_ParentSecurityBusinessObject is CareProvider)
					{
						_SecurityBusinessObject =
							((CareProvider) _ParentSecurityBusinessObject).CreateGroup((GroupData) _SecurityBusinessObjectData);
					}
					else
					{
						_SecurityBusinessObject =
							((Organisation) _ParentSecurityBusinessObject).CreateGroup((GroupData) _SecurityBusinessObjectData);
					}
				}
				else if (_SecurityBusinessObjectData is UserData)
				{
					_SecurityBusinessObject =
						((Organisation) _ParentSecurityBusinessObject).CreateUser((UserData) _SecurityBusinessObjectData);
				}
			}

			// The object is still null when the data or parent was missing, the data was of
			// another type, or the factory returned null; the call then throws.
			if (_SecurityBusinessObject == null)
			{
				throw new SystemException(string.Format(
					"An instance of member '{0}' could not be created, because whether '{1}' and / or " +
					"'{2}' are / is set to null", "securityBusinessObject", "securityBusinessObjectData",
					"parentSecurityBusinessObject"));
			}
		}

		public override string ToString()
		{
			// Uses the object's text first, then the data's, and returns null when both are null.
			if (_SecurityBusinessObject != null)
			{
				return _SecurityBusinessObject.ToString();
			}
			else if (_SecurityBusinessObjectData != null)
			{
				return _SecurityBusinessObjectData.ToString();
			}
			return null;
		}
	}
}
