/*
 * Opens a form and a PDF sheet for a named contract, each only if the selected cost center's
 * contract grants the matching software function. The constructor resolves the PDF service and
 * fills a lookup from form name to template identifier and date. RunSpecificForm builds prefilled
 * data from the position number and diagnosis. It then checks two function codes independently:
 * one opens the form as a subview with a locked number box, the other shows the PDF. Dispose only
 * empties the lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

using SecurityWorld = Dorrezo.Evlerio.Security.World;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
	internal sealed class AuxiliariyFormsHandler : IDisposable
	{
		/// <summary>
		/// Maps a form name to the template identifier (Key) and date (Value) passed to
		/// From.TemplateIdentifiedBy; filled once in the constructor.
		/// </summary>
		private readonly Dictionary<string, KeyValuePair<string,DateTime>> _Forms = new Dictionary<string, KeyValuePair<string,DateTime>>();
		
		/// <summary>
		/// Resolved once in Initialize and used only when function code "VSST628" is granted.
		/// </summary>
		private IPdfHandlingService _PdfHandlingService;

		private const string MerkblattPDF = "MerkblattVersicherter_Hilfsmittel_V1.pdf";
		private const string AuxiliariyNumberTextBoxIdentifier = "Hilfsmittelpositionsnummer";
		private const string DiagnosisTextBoxIdentifier = "ICD10Code1";

		public AuxiliariyFormsHandler()
		{
			Initialize();
			// Dictionary.Add throws on a repeated key, so the constructor fails if any two SR
			// names are equal.
			AddForms();
		}

		private void Initialize()
		{
			_PdfHandlingService = ServiceManager.GetService<IPdfHandlingService>();
		}

		private void AddForms()
		{
			_Forms.Add(SR.HIMOSForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB31",new DateTime(2015,1,1)));
			_Forms.Add(SR.HIMBADForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0440", new DateTime(2015, 1, 1)));
			_Forms.Add(SR.HIMDEKForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1129", new DateTime(2015, 1, 1)));
			_Forms.Add(SR.HIMO2Form, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1424", new DateTime(2015, 1, 1)));
			_Forms.Add(SR.HIMEROForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1846ER", new DateTime(2015, 1, 1)));
			_Forms.Add(SR.HIMTREForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1865", new DateTime(2015, 1, 1)));
			_Forms.Add(SR.HIMBETForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1940", new DateTime(2015, 1, 1)));
			_Forms.Add(SR.HIMERNForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB039906", new DateTime(2015, 1, 1)));
			_Forms.Add(SR.HIMGERForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB213401", new DateTime(2015, 1, 1)));
			_Forms.Add(SR.HIMINSForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0399051", new DateTime(2015, 1, 1)));
			_Forms.Add(SR.HIMINFForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0399054", new DateTime(2015, 1, 1)));
			_Forms.Add(SR.HIMINKForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1525192", new DateTime(2015, 1, 1)));
		}

		public void RunSpecificForm(string formName, string contractName, string auxiliaryPositionNumber, string diagnose)
		{
			var dataContext = new DataContext();
			// Null or empty inputs are skipped, so those fields start without prefilled values.
			if (!string.IsNullOrEmpty(auxiliaryPositionNumber)) dataContext.SetData(AuxiliariyNumberTextBoxIdentifier, auxiliaryPositionNumber);
			if (!string.IsNullOrEmpty(diagnose)) dataContext.SetData(DiagnosisTextBoxIdentifier, diagnose);

			// Without a contract name, or if the user management service is absent, neither the
			// form nor the PDF is shown.
			if (!string.IsNullOrEmpty(contractName) )
			{
				var svc = ServiceManager.GetService<IUserManagementService>();
				if (svc != null)
				{
					
					if (SecurityWorld.Instance.IntegratedCareContracts.hasContractSoftwareFunction(svc.GetSelectedCostCenter(), contractName, DateTime.Today, "VSST629" ))
					{
						// An empty or unknown form name is ignored silently; the PDF check below
						// still runs.
						if (!string.IsNullOrEmpty(formName) && _Forms.ContainsKey(formName))
						{
							var clientForm = ServiceManager.GetService<IFormFactoryService>().CreateForm(From.TemplateIdentifiedBy(_Forms[formName].Key, _Forms[formName].Value).DisplayedAsSubView().WithPrefilledData(dataContext).WhenSavedCreatesPhrEntry());

							var auxNoComponent = clientForm.FindByIdAndCast<TextBox>(AuxiliariyNumberTextBoxIdentifier);
							// Locks the prefilled position number; if the form has no such text
							// box, nothing changes.
							if (auxNoComponent != null) auxNoComponent.Editable = false;

							clientForm.ShowView();
						}
					}

					// Evaluated independently of the form check, so a contract may get the form,
					// the PDF, both or neither.
					if (SecurityWorld.Instance.IntegratedCareContracts.hasContractSoftwareFunction(svc.GetSelectedCostCenter(), contractName, DateTime.Today, "VSST628") )
					{
						// The file is looked up in a PDF folder under the application's base
						// directory.
						_PdfHandlingService.ShowPDFInAnyViewer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDF", MerkblattPDF), true);
					}
				}
			}
		}
		
		public void Dispose()
		{
			// Only the lookup is cleared; the PDF service reference stays set.
			_Forms.Clear();
		}
		
	}

}
