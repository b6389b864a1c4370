using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Communication.Telematics;

namespace Dorrezo.Evlerio.Module.Communication
{
	using Organisation = Dorrezo.Communication.Data.Organisation;
	/// <summary>
	/// Provide access to some services.
	/// </summary>
	public class CommunicationUtil
	{

		#region Declarations

		private static ILog			_Log			= LogManager.GetLogger("Dorrezo.Evlerio.Module.Communication.CommunicationUtil");

		private static CommunicationUtil _CurrentActive = new CommunicationUtil(true);
		/// <summary>
		/// Both instances are built during type initialisation. Building this one forces
		/// NetworkOptions.Temporary and ConnectorOptions.Temporary to be created at that point.
		/// </summary>
		private static CommunicationUtil _Temporary		= new CommunicationUtil(false);

		private NetworkOptions		_NetworkOptions;
		private ConnectorOptions	_ConnectorOptions;

		#endregion


		#region Properties
		
		/// <summary>
		/// Returns a singleton instance of an Option-Object for storing the current active options.
		/// </summary>
		public static CommunicationUtil CurrentActive
		{
			get {return _CurrentActive;}
		}
		
		/// <summary>
		/// Returns a singleton instance of an Option-Object for storing temporary options.
		/// </summary>
		public static CommunicationUtil Temporary
		{
			get {return _Temporary;}
		}

		#endregion


		#region Construction and Initialization

		/// <summary>
		/// c'tor
		/// </summary>
		/// <param name="currentActive">true if this object shoult be the one constructed for current active (static) property, false if it should be the temporary instance</param>
		public CommunicationUtil(bool currentActive)
		{
			if (currentActive)
			{
				_NetworkOptions = NetworkOptions.CurrentActive;
				_ConnectorOptions = ConnectorOptions.CurrentActive;
			}
			else
			{
				_NetworkOptions = NetworkOptions.Temporary;
				_ConnectorOptions = ConnectorOptions.Temporary;
			}
		}

		#endregion


		#region Methods

		/// <summary>
		/// Gibt den aktuell gesetzten Behandler zurück.
		/// </summary>
		/// <returns>Id des Behandlers</returns>
		public long GetCareProviderId()
		{
			CareProvider cp = GetCareProvider();
			// Returns -1 when no user management service or no selection is available.
			return (cp == null) ? -1 : cp.ID;
		}

		/// <summary>
		/// Gibt den aktuell gesetzten Behandler zurück.
		/// </summary>
		/// <returns>Behandler</returns>
		public CareProvider GetCareProvider()
		{
			IUserManagementService um = ServiceManager.GetService<IUserManagementService>();
			return um == null ? null : um.SelectedCareProvider;
		}

		/// <summary>
		/// Gibt den zur Konsultation gesetzten Behandler zurück.
		/// </summary>
		/// <returns>Id des Behandlers</returns>
		/// <param name="patientId">Patient, an dem der Konsultationssachverhalt prüft wird</param>
		public long GetCareProviderId(long patientId)
		{
			CareProvider cp = GetCareProvider(patientId);
			return (cp == null) ? -1 : cp.ID;
		}

		/// <summary>
		/// Gibt den zur Konsultation gesetzten Behandler zurück.
		/// </summary>
		/// <returns>Behandler</returns>
		/// <param name="patientId">Patient, an dem der Konsultationssachverhalt prüft wird</param>
		public CareProvider GetCareProvider(long patientId)
		{
			IUserManagementService um = ServiceManager.GetService<IUserManagementService>();
			return um == null ? null : um.GetCareProviderSelectionValue(patientId);
		}

		
		/// <summary>
		/// Gibt die aktuell gesetzte Kostenstelle zurück.
		/// </summary>
		/// <returns></returns>
		public CostCenterBase GetCostCenter()
		{
			IUserManagementService um = ServiceManager.GetService<IUserManagementService>();
			return um == null ? null : um.GetSelectedCostCenter();
		}

		/// <summary>
		/// Gibt die Id der aktuell gesetzten Kostenstelle zurück.
		/// </summary>
		/// <returns>Id der Kostenstelle</returns>
		public long GetCostCenterId()
		{
			CostCenterBase costCenter = GetCostCenter();
			// Returns -1 when there is no service or no selected cost centre.
			return ( costCenter == null ) ? -1 : costCenter.ID ;
		}
		
		/// <summary>
		/// Gibt die aktuelle Versionsnummer der Kommunikation zurück.
		/// </summary>
		/// <returns>aktuelle Versionsnummer</returns>
		public Version CurrentVersion
		{
			get { return PlatformFactory.CreatePlatform(PlatformType.DorrezoSdk).CurrentVersion; }
		}


		/// <summary>
		/// Gibt die Einstellungen des Arbeitsplatzes zurück.
		/// </summary>
		/// <returns></returns>
		public WorkplaceSetting GetWorkplaceSettings()
		{
			// The protocol is fixed. Hostname, workplace ID and viewer URL come from the active or
			// temporary connector options chosen in the constructor.
			return new WorkplaceSetting {
				ConnectorProtocol	= "http://",
				ConnectorHostname	= _ConnectorOptions.ConnectorHostname,
				WorkplaceID			= _ConnectorOptions.WorkplaceID,
				TrustedViewerUrl	= _ConnectorOptions.TrustedViewerUrl
			}; 
		}


		/// <summary>
		/// Befüllt ein Person-Element für die ELGA mit den Daten eines Behandlers.
		/// </summary>
		/// <param name="cp">Behandler</param>
		/// <param name="cs">Kotenstelle</param>
		/// <param name="p">Person-Element, welches mit Daten befüllt wird</param>
		public static void FillPersonWithCareProvider(CareProvider cp, CostCenterBase cs, Person p)
		{
			if (cp == null) throw new ArgumentNullException("cp");
			if (cs == null) throw new ArgumentNullException("cs");

	 		// The checks above repeat those in FillStdPersonWithCareProvider so that cs.Phone
	 		// below is never read on a null cost centre. The phone entry is added even when
	 		// cs.Phone is empty, unlike the registration variant.
	 		FillStdPersonWithCareProvider(cp, cs, p);

			Telecom telecom = new Telecom();
			telecom.Primary = true;
			telecom.TelecomType = TelecomType.Phone;
			telecom.Address = cs.Phone;
			p.Telecoms.Add(telecom);
		}


		/// <summary>
		/// Befüllt ein Person-Element für die ELGA mit den Daten eines Behandlers.
		/// </summary>
		/// <param name="cp">Behandler</param>
		/// <param name="cs">Kotenstelle</param>
		/// <param name="p">Person-Element, welches mit Daten befüllt wird</param>
		public static void FillRegPersonWithCareProvider(CareProvider cp, CostCenter cs, Person p)
		{
	 		FillStdPersonWithCareProvider(cp, cs, p);
			// Null is passed for the organisation email, so a person gets a mail address only from
			// the cost centre itself.
			FillRegTelecomsWithCostCenter(cs, null, p.Telecoms);
		}


		
		/// <summary>
		/// Shared by both person fillers. It throws when the care provider has no Name, because the
		/// name parsing below needs text to split.
		/// </summary>
		private static void FillStdPersonWithCareProvider(CareProvider cp, CostCenterBase cs, Person p)
		{
			if (cp == null) throw new ArgumentNullException("cp");
			if (string.IsNullOrEmpty(cp.Name)) throw new ArgumentOutOfRangeException("cp.Name");
			if (cs == null) throw new ArgumentNullException("cs");

			p.Surname		= cp.Name;
			p.Firstname		= cp.Vorname;
			p.TitleAcademic.Add(cp.Titel);
			p.Occupation	= SR.Communication_Connector_FillPerson_Profession_Doctor;

			FillAddressWithCostCenterOrg(cs, p.Address);

			// Initialize the identification data of the person if the primary fields are not filled with the personal data of the care provider
			// Search the vorname and nachname inside the combined name
			string nameTemp = cp.Name;
			// Runs of spaces collapse to one, so the prefix split further down never yields empty
			// segments. For example "Dr.  med. Hans  Müller" becomes "Dr. med. Hans Müller".
			nameTemp = Regex.Replace(nameTemp, " +", " ");

			// The last two space-separated word tokens are read as first name and surname, and
			// anything before them as prefix. The lazy backtracking gives "Dr. med. Hans Müller"
			// as prefix "Dr. med.", firstname "Hans", name "Müller". A single word does not match,
			// so all groups stay empty.
			Match match = Regex.Match(nameTemp, 
				string.Format("(((?<prefix>^.*) +)|( *))(?<firstname>{0}*) +(?<name>{0}*)(( +(?<postfix>.*))|( *))$", @"[\w\-]"));

			// Only update the empty identification fields
			if (string.IsNullOrEmpty(p.Firstname))
			{
				p.Firstname = match.Groups["firstname"].Value;
				p.Surname = match.Groups["name"].Value;

				// Neither part was found, for example with a one-word name. Both fields get the
				// whole cleaned name so neither is left empty.
				if (string.IsNullOrEmpty(p.Firstname) && string.IsNullOrEmpty(p.Surname))
				{
					p.Firstname = p.Surname = nameTemp;
				}
				else
				{
					if (string.IsNullOrEmpty(p.Firstname))
						p.Firstname = p.Surname;
					if (string.IsNullOrEmpty(p.Surname))
						p.Surname = p.Firstname;
				}
			}

			// Only update the empty title field
			if (string.IsNullOrEmpty(p.Title))
			{
				p.TitleAcademic.Clear();
				if (!string.IsNullOrEmpty(match.Groups["prefix"].Value))
				{
					foreach (string seg in match.Groups["prefix"].Value.Split(' '))
						p.TitleAcademic.Add(seg);
				}
			}
		}



		private static void FillAddressWithCostCenterOrg(CostCenterBase o, Address adr)
		{
			adr.City = o.City;
			adr.PostalCode = o.PostCode;
			adr.Street = o.Street;
			adr.HouseNumber = o.HouseNumber;
			// Trick to fill street and housenumber if not available
			if (string.IsNullOrEmpty(adr.HouseNumber))
			{
				// The capturing groups are returned as elements of the split result. "Hauptstraße
				// 12a" gives ["", "Hauptstraße", "12a", ""], so index 1 is the street and index 2
				// is the number. With no match the array holds only the input, so the street stays
				// as given.
				string[] splitStr = Regex.Split(o.Street, @"(.+?) ([^0-9 ]*[0-9]+.*)$");
				if (splitStr.Length > 1)
				{
					adr.Street = splitStr[1];
				}
				if (splitStr.Length > 2)
				{
					adr.HouseNumber = splitStr[2];
				}
				else
				{
					// When no number can be found, the house number is set to "0" so it is never
					// left empty.
					adr.HouseNumber = "0";
				}
			}
			// The country is always set to this fixed value, whatever the cost centre holds.
			adr.Country = "DE";
		}

		
		/// <summary>
		/// Only non-empty values are added, and only the phone entry is marked primary. The
		/// organisation email is a fallback and is used only when the cost centre has no email of
		/// its own.
		/// </summary>
		private static void FillRegTelecomsWithCostCenter(CostCenter cs, string organisationEmail, Collection<Telecom> telecoms)
		{
	
			if (cs == null) throw new ArgumentNullException("cs");
			if (telecoms == null) throw new ArgumentNullException("telecoms");

			if (!string.IsNullOrEmpty(cs.Phone))
			{
				Telecom phone = new Telecom();
				phone.Primary = true;
				phone.TelecomType = TelecomType.Phone;
				phone.Address = cs.Phone;
				telecoms.Add(phone);
			}

			if (!string.IsNullOrEmpty(cs.Fax))
			{
				Telecom fax = new Telecom();
				fax.Primary = false;
				fax.TelecomType = TelecomType.Fax;
				fax.Address = cs.Fax;
				telecoms.Add(fax);
			}

			if (!string.IsNullOrEmpty(cs.Email))
			{
				Telecom mailto = new Telecom();
				mailto.Primary = false;
				mailto.TelecomType = TelecomType.Email;
				mailto.Address = cs.Email;
				telecoms.Add(mailto);
			}
			else if (!string.IsNullOrEmpty(organisationEmail))
			{					
				Telecom mailto = new Telecom();
				mailto.Primary = false;
				mailto.TelecomType = TelecomType.Email;
				mailto.Address = organisationEmail;
				telecoms.Add(mailto);
			}
		}


		public static void AskConfigurationDialog(string msg)
		{
			// The options dialog opens only on Yes, already positioned on the communication
			// category.
			if (MessageDialog.YesNo(AppRuntime.MainWindow, msg) == DialogResult.Yes)
			{
				AppRuntime.OptionsDialog.ShowDialog(AppRuntime.MainWindow, SR.OptionCategories_Communication, SR.OptionPages_LifeSensor);
			}
		}

		#endregion


		/// <summary>
		/// A null cost centre leaves the organisation untouched and does not throw, unlike the
		/// person fillers.
		/// </summary>
		public static void FillRegOrganisationWithCostCenter(CostCenter cs, string organisationEmail, Organisation org)
		{
			if (cs != null)
			{
				FillStdOrganisationWithCostCenter(cs, org);
				FillRegTelecomsWithCostCenter(cs, organisationEmail, org.Telecoms);
			}
		}

		public static void FillOrganisationWithCostCenter(CostCenterBase cs, Organisation org)
		{
			if (cs != null)
			{
				FillStdOrganisationWithCostCenter(cs, org);
			}
		}

		private static void FillStdOrganisationWithCostCenter(CostCenterBase cs, Organisation org)
		{
			org.Name	= cs.Name;

			FillAddressWithCostCenterOrg(cs, org.Address);
		}

	}
}
