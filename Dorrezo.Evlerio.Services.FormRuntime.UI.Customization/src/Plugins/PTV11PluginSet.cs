/*
 * Adds behaviour to the PTV11 forms listed in _ReferralKeys so that a code can be requested
 * through ZALVINIAHelper and shown on the form. OnInitialize registers handlers for form loading,
 * printing, four treatment checkboxes and the zalviniaCodeDetails button, and caches each handler
 * for every referral key. When any of the four checkboxes changes, the handler shows or hides the
 * request button, the consent checkbox and the info provider, and clears stale labels when no code
 * is required. A button click collects the care provider, cost center, patient, consent and
 * treatment flags, sends the request and writes the code, URL or error text into the labels. The
 * handlers share state between calls: Pin is kept across requests, and cachedBindingCtx, set on
 * form load, is the fallback context when the click event carries no form.
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility.Dsl;
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Linq;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Common.FHIR.eTerminservice;
using Dorrezo.Evlerio.Client;
using StructureMap;
using System.Security;
using System.Xml.Serialization;
using Dorrezo.Fxr.Foundation;



namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// <para>Target formulars:</para>
    /// <list type="bullet">
    /// <listheader><description>PTV11 Revision 3</description></listheader>
    /// </list>
    /// <para>Target formulars:</para>
    /// <list type="bullet">
    /// <listheader><description>PTV11 Revision 4</description></listheader>
    /// </list>
    /// </summary>
    public class PTV11PluginSet : FormPluginSet
    {
        /// <summary>
        /// Passed by reference to ZALVINIAHelper, so whatever the helper assigns to it stays in
        /// this field for later requests made by the same plugin set instance.
        /// </summary>
        private SecureString Pin = null;
        /// <summary>
        /// Overwritten on every form load, so it always holds the context of the most recently
        /// loaded PTV11 form. PrintZALVINIAVermittlungscode uses it when the click event yields no
        /// form.
        /// </summary>
        private BindingContext cachedBindingCtx = null;
        private IComponentQueryable cachedQueryable = null;

        /// <summary>
        /// Every Register method caches its plugin under each of these keys, so both revisions get
        /// identical behaviour; adding a revision here extends all handlers at once.
        /// </summary>
        private readonly FormResolutionKey[] _ReferralKeys = new FormResolutionKey[] {
			FormularDefinitions.MusterPTV11Rev3,
			FormularDefinitions.MusterPTV11Rev4
		};
        

        /// <summary>
        /// Builds one plugin instance and caches that same instance for every referral key; the
        /// Register methods below follow the same pattern.
        /// </summary>
        void RegisterFormLoadedPlugin(IFormFactoryService formService)
        {
            var plugin = At.FormLoadedPluginPoint().Plugin(OnFormLoaded);
            foreach(var form in _ReferralKeys)
                formService.CachePlugin(form, plugin);
        }

        void RegisterOnPrintPlugin(IFormFactoryService formService)
        {
            var plugin = At.FormPrintingPluginPoint().Plugin(OnFormPrinting);
            foreach (var form in _ReferralKeys)
                formService.CachePlugin(form, plugin);
        }
        
        /// <summary>
        /// All four checkbox registrations route to OnCheckedChanged, so a change to any one of
        /// them re-evaluates the whole combination rather than only the box that changed.
        /// </summary>
        void RegisterOnAmbulantePsychotherapieChangedPlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox("cbAmbulantePsychotherapie")
                .Plugin(OnCheckedChanged);

            foreach (var form in _ReferralKeys)
                formService.CachePlugin(form, plugin);
        }

        void RegisterOnAmbulantePTChangedPlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox("cdAmbulantePT")
                .Plugin(OnCheckedChanged);

            foreach (var form in _ReferralKeys)
                formService.CachePlugin(form, plugin);
        }

        void RegisterOnAmbulantePTzeitnahChangedPlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox("cdAmbulantePTzeitnah")
                .Plugin(OnCheckedChanged);

            foreach (var form in _ReferralKeys)
                formService.CachePlugin(form, plugin);
        }

        void RegisterOnWeitervermittlungChangedPlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox("cdWeitervermittlung")
                .Plugin(OnCheckedChanged);

            foreach (var form in _ReferralKeys)
                formService.CachePlugin(form, plugin);
        }

        private ZALVINIAGetVermittlungsCodeSetting getCodeSetting()
        {
            long iUserId = ((Party)World.Instance.CurrentUser).ID;
            IPropertyContainer propertyContainer;
            propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(iUserId, UncPathHelper.BuildDbsUncPath("/System/UserManagement/ZALVINIA/"), false);

            int iVCode = propertyContainer.GetInt32("TSSVCodePTV11", 0); //Default = 0 = Client-Ressource
            ZALVINIAGetVermittlungsCodeSetting iRet = ZALVINIAGetVermittlungsCodeSetting.Disabled;
            try
            {
                iRet = (ZALVINIAGetVermittlungsCodeSetting)iVCode;
            }
            catch
            {
                iRet = ZALVINIAGetVermittlungsCodeSetting.Disabled;
            }
            
            
            return iRet;
        }

        /// <summary>
        /// A click on the zalviniaCodeDetails button is the only path that triggers a code request.
        /// </summary>
        private void RegisterZALVINIAButtonClickPlugin(IFormFactoryService formService)
        {
            var plugin = At.MouseClickPluginPoint()
                .OnButton("zalviniaCodeDetails")
                .Plugin(OnZalviniaButtonClick);

            foreach (var form in _ReferralKeys)
                formService.CachePlugin(form, plugin);
        }


        /// <summary>
        /// All seven plugins are registered before the base class initialisation is called.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(formService, "formService");
            RegisterFormLoadedPlugin(formService);
            RegisterOnPrintPlugin(formService);
            RegisterOnAmbulantePsychotherapieChangedPlugin(formService);
            RegisterOnAmbulantePTChangedPlugin(formService);
            RegisterOnAmbulantePTzeitnahChangedPlugin(formService);
            RegisterOnWeitervermittlungChangedPlugin(formService);
            RegisterZALVINIAButtonClickPlugin(formService);
            base.OnInitialize(formService);
        }

        /// <summary>
        /// Runs on each load of a PTV11 form and replaces the cached context from any earlier load.
        /// </summary>
        private void OnFormLoaded(FormEventArgs obj)
        {
            cachedBindingCtx = obj.BindingContext;
            cachedQueryable = obj;
        }
        
        /// <summary>
        /// Example: with cbAmbulantePsychotherapie, cdAmbulantePTzeitnah and cdWeitervermittlung
        /// ticked, the code is required, so the button and consent box are shown and the info
        /// provider is hidden. Unticking cdWeitervermittlung hides all three. Each control is
        /// checked for null so forms that lack it still work.
        /// </summary>
        private void OnCheckedChanged(ValueUpdateArgs<bool> obj)
        {
            var cmdBtn = obj.FindByIdAndCast<Button>("zalviniaCodeDetails");
            var zalviniaInfo = obj.FindByIdAndCast<InfoProvider>("InfoNoKVC");
            var mCbVerbalConsent = obj.FindByIdAndCast<CheckBox>("cbVerbalConsent");

            if(ZALVINIACodeNecessary(obj))
            {
                if (cmdBtn != null) cmdBtn.Visible = true;
                if (mCbVerbalConsent != null) mCbVerbalConsent.Visible = true;
                if (zalviniaInfo != null) zalviniaInfo.Visible = false;
            }
            else
            {
                // Labels are only cleared when the button exists. Each label is emptied only when
                // its text contains the given fragment, so any other text in them is left as it
                // is.
                if (cmdBtn != null)
                {
                    cmdBtn.Visible = false;
                    var lblVC = obj.FindByIdAndCast<Label>("lblVC");
                    var lblVC1 = obj.FindByIdAndCast<Label>("lblVC1");
                    var lblVC2 = obj.FindByIdAndCast<Label>("lblVC2");
                    if (lblVC != null && lblVC.Text.Contains("Vermittlungsc")) lblVC.Text = string.Empty;
                    if(lblVC1 != null && lblVC1.Text.Contains("116117")) lblVC1.Text = string.Empty;
                }
                if (zalviniaInfo != null) zalviniaInfo.Visible = false;
                if (mCbVerbalConsent != null) mCbVerbalConsent.Visible = false;
            }
            
            
        }

        private void OnFormPrinting(FormEventArgs obj)
        {
            
        }
        
        /// <summary>
        /// Rule: (cbAmbulantePsychotherapie or cdAmbulantePT) and cdAmbulantePTzeitnah and
        /// cdWeitervermittlung. Example: only cdAmbulantePT and cdAmbulantePTzeitnah ticked gives
        /// false, because cdWeitervermittlung is missing.
        /// </summary>
        private bool ZALVINIACodeNecessary(IComponentQueryable obj)
        {
            bool ambulantePT = IsCheckBoxSelected(obj, "cbAmbulantePsychotherapie");
            bool ambulantePTv1 = IsCheckBoxSelected(obj, "cdAmbulantePT");
            bool ambulantePTvr = IsCheckBoxSelected(obj, "cdAmbulantePTzeitnah");
            bool weitervermittlung = IsCheckBoxSelected(obj, "cdWeitervermittlung");

            return (ambulantePT || ambulantePTv1) && ambulantePTvr && weitervermittlung;
        }

        /// <summary>
        /// A checkbox that is missing from the form, or is not a CheckBox, counts as unchecked.
        /// </summary>
        private bool IsCheckBoxSelected(IComponentQueryable obj, string CheckBoxKey)
        {
            var result = false;

            var cb = obj.FindByIdAndCast<CheckBox>(CheckBoxKey);
            if (cb != null)
                result = cb.Checked;

            return result;
        }
        
        private string GetAuftragstext(IComponentQueryable obj)
        {
            var aufT = obj.FindByIdAndCast<TextBox>("Auftrag");
            if (aufT != null)
                return aufT.Text;
            else
                return null;
        }
        
        

        /// <summary>
        /// Returns true only when the response carries a code and no error. Labels are updated in
        /// either case so the user sees the code, the URL line or the error message.
        /// </summary>
        private bool PrintZALVINIAVermittlungscode(IComponentQueryable obj)
        {
            const MedicalMessageServiceType serviceType = MedicalMessageServiceType.TSSVCodeAnforderungPTV11;
            PTV11AdditionalProperties pTV11AdditionalProperties = getAdditionalPTV11Props(obj);
            bool isTest = false;

            // Uses the binding context of the form that raised the event; falls back to the last
            // loaded one.
            BindingContext bindingCtx = cachedBindingCtx;
            // The event's source document is used only when its parent is an IForm with a binding
            // context. Any other argument type falls back to cachedBindingCtx, which needs a prior
            // form load.
            MouseArgs mouseArgs = obj as MouseArgs;
            IForm form = mouseArgs != null && mouseArgs.Source.Document != null ? mouseArgs.Source.Document.Parent as IForm : null;
            if (form != null && form.BindingContext != null)
            {
                bindingCtx = form.BindingContext;
            }

            // These three values come from whichever binding context was chosen above, so they
            // describe that form's patient and provider.
            CareProvider careProvider = (CareProvider) bindingCtx.Get<CareProvider>();
            CostCenterBase costCenter = bindingCtx.Get<CostCenterBase>();
            Patient patient = (Patient) bindingCtx.Get<Patient>();
            bool verbalConsent = false;

            // Consent defaults to false when the form has no cbVerbalConsent checkbox.
            CheckBox bVerbalConsent = obj.FindByIdAndCast<CheckBox>("cbVerbalConsent");
            if (bVerbalConsent != null)
                verbalConsent = bVerbalConsent.Checked;


            // Pin goes in by reference so that a value the helper sets is kept in the field for
            // the next click.
            var tB = new ZALVINIAHelper(ref Pin);
            ZALVINIAResponse zalviniaResp = tB.SendNewTSSVCoderequestAndGetCode(
                                        serviceType, 
                                        careProvider, 
                                        costCenter, 
                                        verbalConsent,
                                        patient,
                                        null, //auftragstext
                                        pTV11AdditionalProperties,
                                        isTest);
            // A null reply is replaced by a response carrying only an error message, so the label
            // logic below runs the same way and the method returns false.
            if (zalviniaResp == null)
            {
                zalviniaResp = new ZALVINIAResponse();
                zalviniaResp.ErrorMsg = "Es wurden keine Informationen vom ZALVINIA-Service zurückgeliefert";
            }


            var lblVC = obj.FindByIdAndCast<Label>("lblVC");
            var lblVC1 = obj.FindByIdAndCast<Label>("lblVC1");
            var lblVC2 = obj.FindByIdAndCast<Label>("lblVC2");

            // lblVC receives the formatted code only when one came back. Otherwise it is left for
            // the error text set below.
            if(lblVC != null && zalviniaResp.HasCode)
            {
                lblVC.Text = VermittlungscodeUtil.GetVCodeString(zalviniaResp.Code);
            }

            // Target label: with a code, the URL line goes into lblVC1 beneath the code. Without
            // one, lblVC gets the URL line, built from an empty string when there is no URL,
            // prefixed by the error message on its own line. Both labels must exist for this step
            // to run.
            if(lblVC1 != null && lblVC != null)
            {
                Label l = lblVC1;
                if (!zalviniaResp.HasCode) //Wenn kein VCode, dann Fehlertext - Info
                    l = lblVC;

                if (zalviniaResp.HasUrl)
                    l.Text = VermittlungscodeUtil.GetVCodeUrlString(zalviniaResp.Url);
                else
                    l.Text = VermittlungscodeUtil.GetVCodeUrlString(string.Empty);
                if (!zalviniaResp.HasCode && !string.IsNullOrEmpty(zalviniaResp.ErrorMsg))
                    l.Text = zalviniaResp.ErrorMsg + Environment.NewLine + l.Text;
            }


            // A response that has a code but also reports an error still returns false.
            if (zalviniaResp.HasCode && !zalviniaResp.HasError)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds the bit flags with |=, so several ticked boxes combine into one value. Unticked
        /// boxes leave their flags unset.
        /// </summary>
        private PTV11AdditionalProperties getAdditionalPTV11Props(IComponentQueryable obj)
        {
            PTV11AdditionalProperties pS = new PTV11AdditionalProperties();
            //Behandlung
            if(IsCheckBoxSelected(obj, "cbAmbulantePsychotherapie")) pS.Behandlungsart |= PTV11ArtDerBehandlung.Ambulante_Psychotherapie;
            //Ambulante PT
            bool ambulantePTv1 = IsCheckBoxSelected(obj, "cdAmbulantePT");
            bool ambulantePTvr = IsCheckBoxSelected(obj, "cdAmbulantePTzeitnah");
            bool weitervermittlung = IsCheckBoxSelected(obj, "cdWeitervermittlung");
            // The combined treatment flag needs all three boxes ticked. cbAmbulantePsychotherapie
            // sets its own flag independently of them, which differs from the rule in
            // ZALVINIACodeNecessary.
            if(ambulantePTv1 && ambulantePTvr && weitervermittlung) pS.Behandlungsart |= PTV11ArtDerBehandlung.AmbulantePsychotherapie_PTV1_PTVz_Zuweisung_Weitervermittlung;
            //Verfahren
            bool analytischePT = IsCheckBoxSelected(obj, "cdAnalytischePT");
            bool tiefenpsy = IsCheckBoxSelected(obj, "cbTiefenpsychologisch");
            bool verhaltenstherapie = IsCheckBoxSelected(obj, "cbVerhaltenstherapie");
            bool systemischeT = IsCheckBoxSelected(obj, "cdSystemischeTherapie");
            // Each ticked method adds its own flag. When none is ticked, Verfahren keeps the value
            // it had on construction.
            if(analytischePT || tiefenpsy || verhaltenstherapie || systemischeT)
            {
                if(analytischePT) pS.Verfahren |= PTV11EmpfohleneVerfahren.AnalytischePsychotherapie;
                if(tiefenpsy) pS.Verfahren |= PTV11EmpfohleneVerfahren.TiefenpsychologischFundiertePsychotherapie;
                if(verhaltenstherapie) pS.Verfahren |= PTV11EmpfohleneVerfahren.Verhaltenstherapie;
                if(systemischeT) pS.Verfahren |= PTV11EmpfohleneVerfahren.SystemischeTherapie;
            }

            return pS;
        }

        /// <summary>
        /// The success result of the request is not used here; the outcome is shown only through
        /// the labels.
        /// </summary>
        private void OnZalviniaButtonClick(MouseArgs obj)
        {
            PrintZALVINIAVermittlungscode(obj);
        }
    }
}
