/*
 * Holds a list of SignedDocumentDTO objects in a FormPluginContainer subclass; no list is created
 * here, so it stays null until assigned.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
	/// <summary>
	/// Signed Medication Prescribed DTO 
	/// </summary>
	class SignedDocumentContainer : FormPluginContainer
	{
		public List<SignedDocumentDTO> SignedDocuments { get; set; }
	}
}
