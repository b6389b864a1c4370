/*
 * Builds the contract-specific forms ribbon for one patient and opens the form the user picks from
 * it. AddSpecificContractForms reads the selected cost center and the patient's KVK IK. It then
 * lets AddForms fill _Forms, where each display text maps to a template name and a valid-from
 * date, and AddToGallery turns each entry into a gallery item whose command leads back to
 * OnFormSelected. OnFormSelected may run an online participation check before handing the template
 * to OpenForm, which binds patient, cost center, care provider, current Schein and sometimes a
 * contract. A second path fills the statistic group with buttons whose handler,
 * OnMultiMorbiStatisticSelected, sends the current Schein's confirmed diagnoses to a service and
 * shows the result, while _Tooltips is filled once in the constructor and must hold a key for
 * every form AddForms can add.
 */
using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security.Wrapper;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Patient.HausarztPlus
{
    /// <summary>
    /// Each instance serves one patient. The constructor loads the tooltip table once, and each
    /// call of AddSpecificContractForms rebuilds the form list and the gallery items for the given
    /// contract.
    /// </summary>
    public class ContractFormsHandler
    {
        /// <summary>
        /// Looked up once in the constructor and used for every ribbon group, gallery, button and
        /// command lookup below. The other services are fetched again inside each method that needs
        /// them.
        /// </summary>
        private IUIService _UIservice;

        /// <summary>
        /// The patient whose data is bound into every opened form and whose id and name appear in
        /// the multimorbidity messages. AddSpecificContractForms accepts a null patient when it
        /// reads the IK, but OpenForm and OnMultiMorbiStatisticSelected read PatientID from it, so
        /// a patient must be set before forms or statistics are used.
        /// </summary>
        private Beo.PatientManagement.Patient _Patient;

        /// <summary>
        /// Name und IFC-Name
        /// </summary>
        private Dictionary<string, KeyValuePair<string, DateTime>> _Forms = new Dictionary<string, KeyValuePair<string, DateTime>>();

        /// <summary>
        /// Maps the same display text that serves as a _Forms key to its tooltip text. AddToGallery
        /// reads it with the indexer, so a form key without an entry here throws
        /// KeyNotFoundException while the gallery is built. Two SR values with equal text would
        /// instead make AddTooltips throw on the duplicate Add.
        /// </summary>
        private Dictionary<string, string> _Tooltips = new Dictionary<string, string>();


        /// <param name="patient"></param>
        public ContractFormsHandler(Beo.PatientManagement.Patient patient)
        {
            // ServiceManager is the global service locator used throughout this class. Only the UI
            // service is cached.
            _UIservice = ServiceManager.GetService<IUIService>();
            _Patient = patient;
            // Tooltips must be registered before the first AddSpecificContractForms call, because
            // AddToGallery needs one for every gallery item it creates.
            AddTooltips();
        }

        /// <summary>
        /// Rebuilds _Forms for one contract. Each block tests a software function code with
        /// icc.hasSoftwareFunction for the given cost center and Ik and, where needed, also the
        /// contract's IdentifyingName, then adds one entry keyed by its ribbon text. Dictionary.Add
        /// throws ArgumentException on a repeated key, so no key may be added twice in one run. The
        /// else-if chains, the single key per block and the break in the BVKJ loop keep that rule.
        /// </summary>
        private void AddForms(CostCenterBase cc, IntegratedCareContract icc, string Ik)
        {
            // Clearing first drops the previous contract's forms. If the user management service
            // or the contract is null, the method ends with _Forms empty, and the caller then
            // hides the whole forms group.
            _Forms.Clear();

            // This service supplies the selected cost center in the MEDI_FA_PT_BW branches and the
            // care provider in the BVKJ check. Its absence alone skips every block below.
            IUserManagementService service = ServiceManager.GetService<IUserManagementService>();
            if (service != null && icc != null)
            {
                // The participation declaration block. At most one of the four contract-specific
                // declarations is added, because the tests form an else-if chain on distinct
                // names. The helpers ignore case, so IdentifyingName "bkk_vag_bw" also selects the
                // VAG entry.
                if (icc.hasSoftwareFunction(cc, "VERE1239", Ik))
                {
                    if (IsAwhContract(icc.IdentifyingName))
                    {
                        // The inline template name and date are exactly the pair OpenForm
                        // receives. OpenForm also compares this template name to decide which
                        // contract to bind, so the literal must match the name tested there.
                        _Forms.Add(SR.Ribbon_Forms_ValrodexFap, new KeyValuePair<string, DateTime>("CO_DE_VALRODEX_BW_FaV_Teilnahmeerklaerung_Patient", new DateTime(2026, 07, 01)));
                    }
                    else if (IsBkkIxdalinContract(icc.IdentifyingName))
                    {
                        // Same pairing as above: OpenForm recognises this template name and binds
                        // BKK_IXDALIN_FA_BW to the form.
                        _Forms.Add(SR.Ribbon_Forms_BKKIxdalinFA, new KeyValuePair<string, DateTime>("CO_DE_BKK_Ixdalin_FA_PNP_Teilnahmeerklaerung_Patient", new DateTime(2026, 10, 01)));
                    }
                    else if (IsBkkVagContract(icc.IdentifyingName))
                    {
                        // OpenForm recognises this template name as well. OnFormSelected uses this
                        // entry's key to run a participation check against BKK_VAG_BW first.
                        _Forms.Add(SR.Ribbon_Forms_BKKVAGFap, new KeyValuePair<string, DateTime>("CO_DE_BKK_VAG_FA_TE_Patient", new DateTime(2023, 10, 01)));
                    }
                    else if (IsEkBwContract(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Ribbon_Forms_EKBWFap, new KeyValuePair<string, DateTime>("CO_DE_EK_FA_DIA_BW_Teilnahmeerklaerung_Patient", new DateTime(2019, 04, 01)));
                    }

                    //Medi FA-Teilnahme Baden-Württemberg
                    if (IsBkkVagContract(icc.IdentifyingName) || IsBKKGwqHzVContract(icc.IdentifyingName) || IsTKHzVContract(icc.IdentifyingName) || IsDAKHzVContract(icc.IdentifyingName))
                    {
                        // This test sits outside the chain above, so BKK_VAG_BW gets both its own
                        // declaration and this entry. The keys differ, so the two Adds do not
                        // collide. BKK_GWQ_HZV, TK_HZV and DAK_HZV match none of the chain's tests
                        // and get only this entry.
                        _Forms.Add(SR.Ribbon_Forms_MediFa, new KeyValuePair<string, DateTime>(FormularDefinitions.TK_FA_PT_BW_TERev2.UniqueName, FormularDefinitions.TK_FA_PT_BW_TERev2.ValidFrom));
                    }
                }

                //FORM610 - Fragebogen Arzt
                if (icc.hasSoftwareFunction(cc, "FORM610", Ik))
                {
                    // Either Ixdalin contract gets the Ixdalin questionnaire. Otherwise only
                    // BKK_VAG_BW gets the VAG one. Any other contract gets no FORM610 entry, even
                    // though the function is enabled.
                    if (IsBkkIxdalinContract(icc.IdentifyingName) || IsBkkIxdalinFAContract(icc.IdentifyingName))
                    {
                        // Both branches share the key SR.Forms_FORM610, so at most one
                        // questionnaire template can appear under that ribbon text in a run.
                        _Forms.Add(SR.Forms_FORM610, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_Arzt", new DateTime(2010, 04, 01)));
                    }
                    else if (IsBkkVagContract(icc.IdentifyingName)) _Forms.Add(SR.Forms_FORM610, new KeyValuePair<string, DateTime>("DORREZO_BBW_VAG_Fragebogen_Arzt", new DateTime(2010, 04, 01)));
                }

                //FORM635 Begleitschreiben FaV
                if (icc.hasSoftwareFunction(cc, "FORM635", Ik))
                {
                    // Name and date come from FormularDefinitions instead of literals. Whatever
                    // UniqueName and ValidFrom hold there is what OpenForm later passes to the
                    // form factory.
                    _Forms.Add(SR.Ribbon_BegleitschreibenFaV, new KeyValuePair<string, DateTime>(FormularDefinitions.Begleitschreiben_FaV.UniqueName, FormularDefinitions.Begleitschreiben_FaV.ValidFrom));
                }

                //FORM636 Befundbericht Kardio
                if (icc.hasSoftwareFunction(cc, "FORM636", Ik))
                {
                    // This and the Gastro and PNP reports below have no contract name test. Any
                    // contract with the function enabled gets them.
                    _Forms.Add(SR.Forms_BefundBerichtKardio, new KeyValuePair<string, DateTime>("CO_DE_Befundbericht_FaV_Kardio", new DateTime(2014, 01, 01)));
                }

                //FORM637 Befundbericht Gastro
                if (icc.hasSoftwareFunction(cc, "FORM637", Ik))
                {
                    _Forms.Add(SR.Forms_BefundBerichtGastro, new KeyValuePair<string, DateTime>("CO_DE_Befundbericht_FaV_Gastro", new DateTime(2014, 01, 01)));
                }

                //FORM813 - Patientenbegleitung
                if (icc.hasSoftwareFunction(cc, "FORM813", Ik))
                {
                    // Selects one escort template by contract name under a shared key. The final
                    // else takes every other contract that has FORM813 enabled, so an unmatched
                    // name still gets the Ixdalin template rather than no entry.
                    if (IsBkkVagContract(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_BKK_PatientEscort, new KeyValuePair<string, DateTime>(FormularDefinitions.BKKVAGSchnellInfoPatientRev3.UniqueName, FormularDefinitions.BKKVAGSchnellInfoPatientRev3.ValidFrom));
                    }
                    else if (IsBkkByContract(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_BKK_PatientEscort, new KeyValuePair<string, DateTime>(FormularDefinitions.BKKBYSchnellInfoPatientRev4.UniqueName, FormularDefinitions.BKKBYSchnellInfoPatientRev4.ValidFrom));
                    }
                    else if (IsBkkHeContract(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_BKK_PatientEscort, new KeyValuePair<string, DateTime>(FormularDefinitions.BKKVAGHESchnellInfoPatientRev1.UniqueName, FormularDefinitions.BKKVAGHESchnellInfoPatientRev1.ValidFrom));
                    }
                    else
                    {
                        _Forms.Add(SR.Forms_BKK_PatientEscort, new KeyValuePair<string, DateTime>(FormularDefinitions.BKKIxdalinSchnellInfoPatientRev4.UniqueName, FormularDefinitions.BKKIxdalinSchnellInfoPatientRev4.ValidFrom));
                    }
                }

                //FORM1733 - Notfallplan für geriatrische Patienten
                if (icc.hasSoftwareFunction(cc, "FORM1733", Ik))
                {
                    // Only BKK_BY_HZV gets the emergency plan. For other contracts nothing is
                    // added, even when FORM1733 is enabled.
                    if (this.IsBkkByContract(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_FORM1733, new KeyValuePair<string, DateTime>(FormularDefinitions.BKKBYNotfallPlanGeriatrischerPatient.UniqueName, FormularDefinitions.BKKBYNotfallPlanGeriatrischerPatient.ValidFrom));
                    }
                }

                //FORM859 - Befundbericht PNP
                if (icc.hasSoftwareFunction(cc, "FORM859", Ik))
                {
                    _Forms.Add(SR.Forms_BKK_BefundBerichtPNP, new KeyValuePair<string, DateTime>("CO_DE_Befundbericht_FaV_PNP", new DateTime(2012, 07, 01)));
                }

                //FORM1174 - VALRODEX FAOC Befundbogen - Arthrose
                if (icc.hasSoftwareFunction(cc, "FORM1174", Ik))
                {
                    // The five FAOC result sheets FORM1174 to FORM1178 each depend only on their
                    // own function code. Each has its own key, so any combination can be added
                    // together.
                    _Forms.Add(SR.Forms_FORM1174, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKFAOCBefundBogen_Arthrose.UniqueName, FormularDefinitions.AOKFAOCBefundBogen_Arthrose.ValidFrom));
                }

                //FORM1175 - VALRODEX FAOC Befundbogen - Gelenk
                if (icc.hasSoftwareFunction(cc, "FORM1175", Ik))
                {
                    _Forms.Add(SR.Forms_FORM1175, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKFAOCBefundBogen_Gelenk.UniqueName, FormularDefinitions.AOKFAOCBefundBogen_Gelenk.ValidFrom));
                }

                //FORM1176 - VALRODEX FAOC Befundbogen - Grundversorgung
                if (icc.hasSoftwareFunction(cc, "FORM1176", Ik))
                {
                    _Forms.Add(SR.Forms_FORM1176, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKFAOCBefundBogen_GrundVersorgung.UniqueName, FormularDefinitions.AOKFAOCBefundBogen_GrundVersorgung.ValidFrom));
                }

                //FORM1177 - VALRODEX FAOC Befundbogen – Rückenschmerz
                if (icc.hasSoftwareFunction(cc, "FORM1177", Ik))
                {
                    _Forms.Add(SR.Forms_FORM1177, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKFAOCBefundBogen_Ruecken.UniqueName, FormularDefinitions.AOKFAOCBefundBogen_Ruecken.ValidFrom));
                }

                //FORM1178 - VALRODEX FAOC Befundbogen – Osteoporose
                if (icc.hasSoftwareFunction(cc, "FORM1178", Ik))
                {
                    _Forms.Add(SR.Forms_FORM1178, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKFAOCBefundBogen_Osteoporose.UniqueName, FormularDefinitions.AOKFAOCBefundBogen_Osteoporose.ValidFrom));
                }

                //FORM1236 - Antragsformular
                if (icc.hasSoftwareFunction(cc, "FORM1236", Ik))
                {
                    // The FORM1236 template is chosen in three ways: by the VALRODEX FA name list,
                    // by the BKK FA name list, or, for MEDI_FA_PT_BW, by the health insurance
                    // group. A contract in none of the three gets no entry.
                    if (IsValrodexFaContract(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_FORM1236, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKFANPPPAntragsFormularRev4.UniqueName, FormularDefinitions.AOKFANPPPAntragsFormularRev4.ValidFrom));
                    }
                    else if (IsBkkIxdalinFAContract(icc.IdentifyingName)) _Forms.Add(SR.Forms_FORM1236, new KeyValuePair<string, DateTime>(FormularDefinitions.BKKIxdalinFANPPPAntragsFormularRev3.UniqueName, FormularDefinitions.BKKIxdalinFANPPPAntragsFormularRev3.ValidFrom));
                    else if (this.IsMediFAPTBWContract(icc.IdentifyingName))
                    {
                        // For MEDI_FA_PT_BW the template depends on the main health insurance for
                        // the selected cost center and Ik, and only the first IkGroups element
                        // decides. A null result, no group valid today, or a group id other than
                        // the three tested leaves FORM1236 out.
                        MainHealthInsurance defaultMainHealthInsurance = icc.GetMainHealthIkWithGroup(service.GetSelectedCostCenter(), Ik);

                        if (defaultMainHealthInsurance != null && defaultMainHealthInsurance.HasIkGroup(DateTime.Today))
                        {
                            if (defaultMainHealthInsurance.IkGroups[0].IKGroup.Id.Equals(18))
                            {//TK
                                _Forms.Add(SR.Forms_FORM1236, new KeyValuePair<string, DateTime>(FormularDefinitions.TK_FA_PT_BW_AntragsFormular.UniqueName, FormularDefinitions.TK_FA_PT_BW_AntragsFormular.ValidFrom));
                            }
                            else if (defaultMainHealthInsurance.IkGroups[0].IKGroup.Id.Equals(19))
                            {//BKK VAG
                                _Forms.Add(SR.Forms_FORM1236, new KeyValuePair<string, DateTime>(FormularDefinitions.BKK_VAG_FA_PT_BW_AntragsFormular_Rev3.UniqueName, FormularDefinitions.BKK_VAG_FA_PT_BW_AntragsFormular_Rev3.ValidFrom));
                            }
                            else if (defaultMainHealthInsurance.IkGroups[0].IKGroup.Id.Equals(67))
                            {//BKK GWQ
                                _Forms.Add(SR.Forms_FORM1236, new KeyValuePair<string, DateTime>(FormularDefinitions.BKK_GWQ_FA_PT_BW_AntragsFormular_Rev3.UniqueName, FormularDefinitions.BKK_GWQ_FA_PT_BW_AntragsFormular_Rev3.ValidFrom));
                            }
                        }
                    }
                }

                //FORM1687 - Ausschreibeformular
                if (icc.hasSoftwareFunction(cc, "FORM1687", Ik))
                {
                    // Same insurance-group selection as FORM1236, repeated for the
                    // Ausschreibeformular. Each id maps to its own revision; for example, the GWQ
                    // branch here uses Rev2 while the FORM1236 GWQ branch uses Rev3.
                    if (this.IsMediFAPTBWContract(icc.IdentifyingName))
                    {
                        MainHealthInsurance defaultMainHealthInsurance = icc.GetMainHealthIkWithGroup(service.GetSelectedCostCenter(), Ik);

                        if (defaultMainHealthInsurance != null && defaultMainHealthInsurance.HasIkGroup(DateTime.Today))
                        {
                            if (defaultMainHealthInsurance.IkGroups[0].IKGroup.Id.Equals(18))
                            {//TK
                                _Forms.Add(SR.Forms_FORM1687, new KeyValuePair<string, DateTime>(FormularDefinitions.TK_FA_PT_BW_AusschreibeFormular.UniqueName, FormularDefinitions.TK_FA_PT_BW_AusschreibeFormular.ValidFrom));
                            }
                            else if (defaultMainHealthInsurance.IkGroups[0].IKGroup.Id.Equals(19))
                            {//BKK VAG
                                _Forms.Add(SR.Forms_FORM1687, new KeyValuePair<string, DateTime>(FormularDefinitions.BKK_VAG_FA_PT_BW_AusschreibeFormular_Rev3.UniqueName, FormularDefinitions.BKK_VAG_FA_PT_BW_AusschreibeFormular_Rev3.ValidFrom));
                            }
                            else if (defaultMainHealthInsurance.IkGroups[0].IKGroup.Id.Equals(67))
                            {//BKK GWQ
                                _Forms.Add(SR.Forms_FORM1687, new KeyValuePair<string, DateTime>(FormularDefinitions.BKK_GWQ_FA_PT_BW_AusschreibeFormular_Rev2.UniqueName, FormularDefinitions.BKK_GWQ_FA_PT_BW_AusschreibeFormular_Rev2.ValidFrom));
                            }
                        }
                    }
                }

                //Bericht an den Hausarzt
                if (this.IsMediFAPTBWContract(icc.IdentifyingName))
                {
                    // Unlike the blocks around it, this report has no software function test.
                    // Every MEDI_FA_PT_BW contract whose main insurance has a group valid today,
                    // with the first group's id among the three tested, gets it.
                    MainHealthInsurance defaultMainHealthInsurance = icc.GetMainHealthIkWithGroup(service.GetSelectedCostCenter(), Ik);

                    if (defaultMainHealthInsurance != null && defaultMainHealthInsurance.HasIkGroup(DateTime.Today))
                    {
                        if (defaultMainHealthInsurance.IkGroups[0].IKGroup.Id.Equals(18))
                        {//TK
                            _Forms.Add(SR.Forms_BerichtHP, new KeyValuePair<string, DateTime>(FormularDefinitions.TK_FA_PT_BW_BerichtHP.UniqueName, FormularDefinitions.TK_FA_PT_BW_BerichtHP.ValidFrom));
                        }
                        else if (defaultMainHealthInsurance.IkGroups[0].IKGroup.Id.Equals(19))
                        {//BKK VAG
                            _Forms.Add(SR.Forms_BerichtHP, new KeyValuePair<string, DateTime>(FormularDefinitions.BKK_VAG_FA_PT_BW_BerichtHP_Rev1.UniqueName, FormularDefinitions.BKK_VAG_FA_PT_BW_BerichtHP_Rev1.ValidFrom));
                        }
                        else if (defaultMainHealthInsurance.IkGroups[0].IKGroup.Id.Equals(67))
                        {//BKK GWQ
                            _Forms.Add(SR.Forms_BerichtHP, new KeyValuePair<string, DateTime>(FormularDefinitions.BKK_GWQ_FA_PT_BW_BerichtHP_Rev1.UniqueName, FormularDefinitions.BKK_GWQ_FA_PT_BW_BerichtHP_Rev1.ValidFrom));
                        }
                    }
                }

                //FORM1684 - VALRODEX Antragsformular KJPY
                if (icc.hasSoftwareFunction(cc, "FORM1684", Ik))
                {
                    // FORM1684 is offered only to the seven VALRODEX FA contracts. Other contracts
                    // with the function enabled get nothing.
                    if (IsValrodexFaContract(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_FORM1684, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKFANPPPKJPYAntragsFormularRev3.UniqueName, FormularDefinitions.AOKFANPPPKJPYAntragsFormularRev3.ValidFrom));
                    }
                }

                //FORM1237 - VALRODEX Beratungsbogen Sozialer Dienst
                if (icc.hasSoftwareFunction(cc, "FORM1237", Ik))
                {
                    // This and the next two forms have no contract name test. Their function code
                    // alone decides.
                    _Forms.Add(SR.Forms_FORM1237, new KeyValuePair<string, DateTime>(FormularDefinitions.VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev4.UniqueName, FormularDefinitions.VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev4.ValidFrom));
                }

                //FORM1238 - BKK Beratungsbogen Patientenbegleitung
                if (icc.hasSoftwareFunction(cc, "FORM1238", Ik))
                {
                    _Forms.Add(SR.Forms_FORM1238, new KeyValuePair<string, DateTime>(FormularDefinitions.BKK_FA_BeratungsBogenPatBegleitungRev5.UniqueName, FormularDefinitions.BKK_FA_BeratungsBogenPatBegleitungRev5.ValidFrom));
                }

                //FORM1286 - Präventionsverordnung
                if (icc.hasSoftwareFunction(cc, "FORM1286", Ik))
                {
                    _Forms.Add(SR.Forms_FORM1286, new KeyValuePair<string, DateTime>(FormularDefinitions.BKKIxdalinVAGPreventionPrescriptionFormular.UniqueName, FormularDefinitions.BKKIxdalinVAGPreventionPrescriptionFormular.ValidFrom));
                }

                //FORM632 - Fragebögen HIM
                if (icc.hasSoftwareFunction(cc, "FORM632", Ik))
                {
                    // FORM632 adds twelve questionnaires at once, each under its own ribbon key.
                    // Each key has a matching tooltip line in AddTooltips, and the two lists must
                    // stay in step or AddToGallery throws.
                    _Forms.Add(SR.Ribbon_HIMOSForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB31", new DateTime(2015, 01, 01)));
                    _Forms.Add(SR.Ribbon_HIMBADForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0440", new DateTime(2015, 01, 01)));
                    _Forms.Add(SR.Ribbon_HIMDEKForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1129", new DateTime(2015, 01, 01)));
                    _Forms.Add(SR.Ribbon_HIMO2Form, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1424", new DateTime(2015, 01, 01)));
                    _Forms.Add(SR.Ribbon_HIMEROForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1846ER", new DateTime(2015, 01, 01)));
                    _Forms.Add(SR.Ribbon_HIMTREForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1865", new DateTime(2015, 01, 01)));
                    _Forms.Add(SR.Ribbon_HIMBETForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1940", new DateTime(2015, 01, 01)));
                    _Forms.Add(SR.Ribbon_HIMERNForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB039906", new DateTime(2015, 01, 01)));
                    _Forms.Add(SR.Ribbon_HIMGERForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB213401", new DateTime(2015, 01, 01)));
                    _Forms.Add(SR.Ribbon_HIMINSForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0399051", new DateTime(2015, 01, 01)));
                    _Forms.Add(SR.Ribbon_HIMINFForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB0399054", new DateTime(2015, 01, 01)));
                    _Forms.Add(SR.Ribbon_HIMINKForm, new KeyValuePair<string, DateTime>("DORREZO_BBW_Ixdalin_Fragebogen_HIMIFB1525192", new DateTime(2015, 01, 01)));
                }

                //FORM1479 - Überleitungsbogen
                if (icc.hasSoftwareFunction(cc, "FORM1479", Ik))
                {
                    // The switch compares IdentifyingName exactly and case-sensitively, unlike the
                    // Is...Contract helpers, which ignore case. A name in other casing, a null
                    // name, or any other contract adds nothing.
                    switch (icc.IdentifyingName)
                    {
                        case "VALRODEX_SH_HZV":
                            _Forms.Add(SR.Forms_FORM1479, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKSHUeberleitungsbogenRev1.UniqueName, FormularDefinitions.AOKSHUeberleitungsbogenRev1.ValidFrom));
                            break;

                        case "VALRODEX_HH_HZV":
                            _Forms.Add(SR.Forms_FORM1479, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKHHUeberleitungsbogenRev1.UniqueName, FormularDefinitions.AOKHHUeberleitungsbogenRev1.ValidFrom));
                            break;

                        // These four contract names share one transfer sheet template.
                        case "VALRODEX_NO_HZV":
                        case "VALRODEX_WL_HZV":
                        case "RV_KBS_NO_HZV":
                        case "RV_KBS_WL_HZV":
                            _Forms.Add(SR.Forms_FORM1479, new KeyValuePair<string, DateTime>(FormularDefinitions.VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1.UniqueName, FormularDefinitions.VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1.ValidFrom));
                            break;

                        case "RV_KBS_SN_HZV":
                            _Forms.Add(SR.Forms_FORM1479, new KeyValuePair<string, DateTime>(FormularDefinitions.RVKBSSNUeberleitungsbogenRev1.UniqueName, FormularDefinitions.RVKBSSNUeberleitungsbogenRev1.ValidFrom));
                            break;
                    }
                }

                //FORM1410 - Ambulante Operation
                if (icc.hasSoftwareFunction(cc, "FORM1410", Ik))
                {
                    _Forms.Add(SR.Forms_FORM1410, new KeyValuePair<string, DateTime>(FormularDefinitions.AmbulantSurgery.UniqueName, FormularDefinitions.AmbulantSurgery.ValidFrom));
                }

                //FORM1451 - VALRODEX BW Kinder-Reha
                if (icc.hasSoftwareFunction(cc, "FORM1451", Ik))
                {
                    // The three VALRODEX BW forms below have no contract name test, only their
                    // function codes.
                    _Forms.Add(SR.Forms_FORM1451, new KeyValuePair<string, DateTime>(FormularDefinitions.CALLEZOChildrenReha.UniqueName, FormularDefinitions.CALLEZOChildrenReha.ValidFrom));
                }

                //FORM1452 - VALRODEX BW Checkliste Psychosomatik
                if (icc.hasSoftwareFunction(cc, "FORM1452", Ik))
                {
                    _Forms.Add(SR.Forms_FORM1452, new KeyValuePair<string, DateTime>(FormularDefinitions.CALLEZOCheckListPsychoSomatic.UniqueName, FormularDefinitions.CALLEZOCheckListPsychoSomatic.ValidFrom));
                }

                //FORM1453 - VALRODEX BW Checkliste Somatik
                if (icc.hasSoftwareFunction(cc, "FORM1453", Ik))
                {
                    _Forms.Add(SR.Forms_FORM1453, new KeyValuePair<string, DateTime>(FormularDefinitions.CALLEZOCheckListSomatic.UniqueName, FormularDefinitions.CALLEZOCheckListSomatic.ValidFrom));
                }

                //FORM1478 - Übertragung Honorar
                if (icc.hasSoftwareFunction(cc, "FORM1478", Ik))
                {
                    // This is a substring test on the joined list. Any name contained in
                    // "VALRODEX_FA_URO_BW;BKK_FA_URO_BW" matches, and both full names do.
                    if ("VALRODEX_FA_URO_BW;BKK_FA_URO_BW".Contains(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_FORM1478, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKFAUROUebertragung_HonorarRev1.UniqueName, FormularDefinitions.AOKFAUROUebertragung_HonorarRev1.ValidFrom));
                    }
                    else if ("VALRODEX_FA_OC_BW;BKK_FA_OC_BW".Contains(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_FORM1478, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKFAOCUebertragung_Honorar_Rev4.UniqueName, FormularDefinitions.AOKFAOCUebertragung_Honorar_Rev4.ValidFrom));
                    }
                }

                //FORM1689 - Maviret
                if (icc.hasSoftwareFunction(cc, "FORM1689", Ik))
                {
                    // This is a substring test. It matches "VALRODEX_FA_GASTRO_BW" and any name
                    // contained in it.
                    if ("VALRODEX_FA_GASTRO_BW".Contains(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_FORM1689, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKFAGASTRO_MaviretRev1.UniqueName, FormularDefinitions.AOKFAGASTRO_MaviretRev1.ValidFrom));
                    }
                    else if ("BKK_FA_GASTRO_BW".Contains(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_FORM1689, new KeyValuePair<string, DateTime>(FormularDefinitions.BKKFAGASTRO_MaviretRev2.UniqueName, FormularDefinitions.BKKFAGASTRO_MaviretRev2.ValidFrom));
                    }
                }

                //FORM1836 - Epclusa
                if (icc.hasSoftwareFunction(cc, "FORM1836", Ik))
                {
                    // Same substring tests as FORM1689, choosing between the AOK and BKK Epclusa
                    // templates.
                    if ("VALRODEX_FA_GASTRO_BW".Contains(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_FORM1836, new KeyValuePair<string, DateTime>(FormularDefinitions.AOKFAGASTRO_EpclusaRev2.UniqueName, FormularDefinitions.AOKFAGASTRO_EpclusaRev2.ValidFrom));
                    }
                    else if ("BKK_FA_GASTRO_BW".Contains(icc.IdentifyingName))
                    {
                        _Forms.Add(SR.Forms_FORM1836, new KeyValuePair<string, DateTime>(FormularDefinitions.BKKFAGASTRO_EpclusaRev2.UniqueName, FormularDefinitions.BKKFAGASTRO_EpclusaRev2.ValidFrom));
                    }
                }


                // AWH_01_BVKJ_Osteopathiebogen
                bool newFX = true;
                // The BVKJ osteopathy sheet needs AWH_01 plus a care provider participation, for
                // the selected cost center today, whose fee annex is VALRODEX_BW_BVKJ. Without a
                // selected care provider the block is skipped.
                if (service.SelectedCareProvider != null)
                {
                    // Ist der Kinder- und Jugendarzt Teilnehmer am BVKJ?
                    foreach (CareProviderParticipation cpp in service.SelectedCareProvider.getCareProviderParticipations(service.GetSelectedCostCenter().ID, DateTime.Today))
                    {
                        if (!string.IsNullOrEmpty(cpp.FeeAnnexIdentifyingName))
                        {
                            // This Equals is ordinal and case-sensitive, unlike the contract
                            // helpers. The fee annex name must match in exact casing.
                            if (cpp.FeeAnnexIdentifyingName.Equals("VALRODEX_BW_BVKJ") && IsAwhContract(icc.IdentifyingName))
                            {
                                this._Forms.Add(SR.Ribbon_Forms_VALRODEX_BW_BVKJ_OsteopathiebogenBVKJ, new KeyValuePair<string, DateTime>("AWH_01_BVKJ_Osteopathiebogen", new DateTime(2014, 10, 01)));
                                newFX = false;
                            }
                        }

                        // Stopping at the first match keeps the Add above from running twice. A
                        // second matching participation would otherwise throw ArgumentException
                        // for the duplicate key.
                        if (!newFX)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the fixed tooltip table. Keys are the SR display texts that AddForms uses as
        /// _Forms keys. Several keys share one tooltip text: the three Befundbericht keys,
        /// BerichtHP with BerichtHausarztPsychiater, and the two FaV keys.
        /// </summary>
        private void AddTooltips()
        {
            _Tooltips.Add(SR.Ribbon_FaVForm, SR.Tooltip_FaV);
            _Tooltips.Add(SR.Ribbon_HIMOSForm, SR.Tooltip_HIMOS);
            _Tooltips.Add(SR.Ribbon_HIMBADForm, SR.Tooltip_HIMBAD);
            _Tooltips.Add(SR.Ribbon_HIMDEKForm, SR.Tooltip_HIMDEK);
            _Tooltips.Add(SR.Ribbon_HIMO2Form, SR.Tooltip_HIMO2);
            _Tooltips.Add(SR.Ribbon_HIMEROForm, SR.Tooltip_HIMERO);
            _Tooltips.Add(SR.Ribbon_HIMTREForm, SR.Tooltip_HIMTRE);
            _Tooltips.Add(SR.Ribbon_HIMBETForm, SR.Tooltip_HIMBET);
            _Tooltips.Add(SR.Ribbon_HIMERNForm, SR.Tooltip_HIMERN);
            _Tooltips.Add(SR.Ribbon_HIMGERForm, SR.Tooltip_HIMGER);
            _Tooltips.Add(SR.Ribbon_HIMINSForm, SR.Tooltip_HIMINS);
            _Tooltips.Add(SR.Ribbon_HIMINFForm, SR.Tooltip_HIMINF);
            _Tooltips.Add(SR.Ribbon_HIMINKForm, SR.Tooltip_HIMINK);
            _Tooltips.Add(SR.Forms_BKK_Schnellinformation, SR.Forms_BKK_Schnellinformation_Tooltip);
            _Tooltips.Add(SR.Forms_BKK_PatientEscort, SR.Forms_BKK_PatientEscort_Tooltip);
            _Tooltips.Add(SR.Ribbon_Forms_ValrodexFap, SR.Ribbon_Forms_ValrodexFap_Tooltip);
            _Tooltips.Add(SR.Ribbon_Forms_VALRODEX_BW_BVKJ_OsteopathiebogenBVKJ, SR.Ribbon_Forms_VALRODEX_BW_BVKJ_OsteopathiebogenBVKJ1_Tooltip);
            _Tooltips.Add(SR.Ribbon_Forms_BKKIxdalinFA, SR.Ribbon_Forms_BKKIxdalinFA_Tooltip);
            _Tooltips.Add(SR.Ribbon_Forms_BKKVAGFap, SR.Ribbon_Forms_BKKVAGFap_Tooltip);
            _Tooltips.Add(SR.Ribbon_Forms_EKBWFap, SR.Ribbon_Forms_EKBWFap_Tooltip);
            _Tooltips.Add(SR.Ribbon_Forms_MediFa, SR.Ribbon_Forms_MediFa_Tooltip);
            _Tooltips.Add(SR.Forms_BKK_BefundBerichtPNP, SR.Forms_BefundBericht_Tooltip);
            _Tooltips.Add(SR.Forms_BefundBerichtGastro, SR.Forms_BefundBericht_Tooltip);
            _Tooltips.Add(SR.Forms_BefundBerichtKardio, SR.Forms_BefundBericht_Tooltip);
            _Tooltips.Add(SR.Forms_FORM610, SR.Forms_FORM610_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1479, SR.Forms_FORM1479_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1174, SR.Forms_FORM1174_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1175, SR.Forms_FORM1175_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1176, SR.Forms_FORM1176_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1177, SR.Forms_FORM1177_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1178, SR.Forms_FORM1178_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1236, SR.Forms_FORM1236_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1237, SR.Forms_FORM1237_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1238, SR.Forms_FORM1238_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1286, SR.Forms_FORM1286_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1410, SR.Forms_FORM1410_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1451, SR.Forms_FORM1451_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1452, SR.Forms_FORM1452_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1453, SR.Forms_FORM1453_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1478, SR.Forms_FORM1478_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1684, SR.Forms_FORM1684_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1687, SR.Forms_FORM1687_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1689, SR.Forms_FORM1689_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1733, SR.Forms_FORM1733_Tooltip);
            _Tooltips.Add(SR.Forms_FORM1836, SR.Forms_FORM1836_Tooltip);
            _Tooltips.Add(SR.Forms_BerichtHausarztPsychiater, SR.Forms_BerichtHausarztPsychiater_Tooltip);
            _Tooltips.Add(SR.Forms_BerichtHP, SR.Forms_BerichtHausarztPsychiater_Tooltip);
            _Tooltips.Add(SR.Ribbon_BegleitschreibenFaV, SR.Tooltip_FaV);
        }

        /// <param name="contract"></param>
        public void AddSpecificContractForms(IntegratedCareContract contract)
        {
            // Entry point from outside. The contract may be null, which leaves both the forms
            // group and the statistic group hidden. cc stays null when the user management service
            // is missing and is passed on as is.
            CostCenterBase cc = null;
            IUserManagementService UMService = ServiceManager.GetService<IUserManagementService>();
            if (UMService != null)
                cc = UMService.GetSelectedCostCenter();

            // ik stays empty when no patient or no KVK is known. It is passed to every
            // hasSoftwareFunction call, here and in AddForms.
            string ik = string.Empty;
            if (_Patient != null && _Patient.KVK != null)
                ik = _Patient.KVK.IK;

            UIGroup group = _UIservice.GetGroup("ribbon.hp.formulare", "ribbon.HausarztPlus");
            // The group title is set again on every call, together with the lookups of group and
            // gallery.
            group.Text = SR.Forms_Forms;

            UIPopupGallery gallery = _UIservice.GetGallery("ribbon.hausarztplus.forms.bkk", "ribbon.hp.formulare");

            // AddForms must run before AddToGallery, which reads _Forms, and before the visibility
            // lines below, which count it.
            AddForms(cc, contract, ik);
            AddToGallery(gallery);

            //Gruppe nur anzeigen wenn auch Formulare vorhanden sind
            group.Visible = ((_Forms != null) && (_Forms.Count > 0));
            // _Forms is created at construction and only ever cleared, so in practice the
            // visibility of group and gallery reduces to Count > 0.
            gallery.Visible = ((_Forms != null) && (_Forms.Count > 0));

            // Stays false for a null contract and for a module contract, so the statistic group is
            // hidden in those cases.
            bool visibleMM = false;
            if (contract != null)
            {
                // AddMultiMorbiForm also runs for module contracts and may configure buttons
                // there. Whether the group shows is still decided by the visibility set on the
                // last line of this method.
                AddMultiMorbiForm(contract.IdentifyingName);

                // For a non-module contract, the statistic group shows only when ABRD967 is
                // enabled for the same cost center and ik used for the forms.
                if (!World.Instance.IntegratedCareContracts.IsModulContract(contract.IdentifyingName))
                    visibleMM = contract.hasSoftwareFunction(cc, "ABRD967", ik);
            }

            // Set on every call, so the statistic group is hidden again when the new contract
            // doesn't qualify.
            _UIservice.GetGroup("ribbon.hp.statistic", "ribbon.HausarztPlus").Visible = visibleMM;
        }

        /// <param name="gallery"></param>
        private void AddToGallery(UIPopupGallery gallery)
        {
            // With a null gallery nothing is drawn, while _Forms still keeps the entries AddForms
            // just built.
            if (gallery != null)
            {
                gallery.DefaultImage = SR.formular_big;
                // Clearing first removes items from a previous contract, so only the current
                // _Forms entries remain.
                gallery.Clear();

                foreach (var item in _Forms)
                {
                    // Each item uses its key as both id and text, takes its tooltip from
                    // _Tooltips, and gets a command named "cmd." plus the key, handled by
                    // OnFormSelected. A key K becomes command "cmd.K", and OnFormSelected strips
                    // the prefix to find K in _Forms again.
                    gallery.AddItem(item.Key, item.Key, _Tooltips[item.Key], _UIservice.GetCommand("cmd." + item.Key, new CommandEventHandler(this.OnFormSelected)), SR.formular_big);
                    gallery.ActivateItem(item.Key);
                }
            }
        }

        /// <summary>
        /// Wires the statistic buttons for the contract named identifyingName, chosen from the
        /// contracts that have ABRD967 for the selected cost center today. Each clinical picture
        /// context gets one big button. The button stores the context code in Value, which
        /// OnMultiMorbiStatisticSelected later sends as the request context.
        /// </summary>
        private void AddMultiMorbiForm(string identifyingName)
        {
            // The statistic group is titled here. Its visibility is left to
            // AddSpecificContractForms.
            UIGroup group = _UIservice.GetGroup("ribbon.hp.statistic", "ribbon.HausarztPlus");
            group.Text = SR.Ribbon_Statistic;

            IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
            IUserManagementService service = ServiceManager.GetService<IUserManagementService>();
            if (hausarztPlusService != null)
            {
                // Names are matched without case here. A name with no ABRD967 contract adds no
                // buttons but still reaches SetMultiMorbiStatisticVisibility below.
                foreach (IntegratedCareContract contract in World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(service.GetSelectedCostCenter(), "ABRD967", DateTime.Today, true))
                {
                    if (contract.IdentifyingName.Equals(identifyingName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        foreach (ClinicalPictureAnalysesContext item in contract.ClinicalPictures.ClinicalPictureAnalysesContexts)
                        {
                            // The button id joins the ribbon text with the context code; context
                            // code C gives Ribbon_MultiMorbi followed by " (C)". This way each
                            // context gets its own button.
                            UIButton button = _UIservice.GetButton(SR.Ribbon_MultiMorbi + " (" + item.ContextCode + ")", "ribbon.hp.statistic", true);

                            if (button != null)
                            {
                                // An exception while wiring one button is swallowed. That button
                                // may stay partly set up, and the loop carries on with the next
                                // context.
                                try
                                {
                                    button.LargeImage = SR.Heilmittelstatistik;
                                    button.Visible = true;
                                    // All buttons share one command from the UI service, and each
                                    // pass sets its handler to OnMultiMorbiStatisticSelected. The
                                    // clicked button is told apart by the context code in its
                                    // Value.
                                    button.LinkedCommand = _UIservice["HausarztPlus.Statistic.MultiMorbi"];
                                    button.LinkedCommand.CommandHandler = new CommandEventHandler(OnMultiMorbiStatisticSelected);
                                    button.IsBigTool = true;
                                    button.DefaultTooltip = item.Description;
                                    button.Value = item.ContextCode;
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }

                // Runs once per call after the loops, inside the service null check, with the
                // current patient.
                hausarztPlusService.SetMultiMorbiStatisticVisibility(_Patient);

            }
        }

        /// <param name="sender"></param>
        private void OnMultiMorbiStatisticSelected(object sender, CommandEventArgs e)
        {
            // Only a UIButton sender is handled, since the context code is read from its Value.
            // Any other sender does nothing.
            UIButton button = sender as UIButton;
            if (button != null)
            {
                IDiagnosisService diagnosisService = ServiceManager.GetService<IDiagnosisService>();
                IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();

                if (diagnosisService != null && scheinManagementService != null)
                {
                    // Only an IvSchein qualifies. Any other current Schein, or none, leads to the
                    // message at the end asking for a matching Schein.
                    IvSchein currentSchein = scheinManagementService.CurrentSchein as IvSchein;

                    if (currentSchein != null)
                    {
                        // Both the Schein diagnoses and the permanent diagnoses of the current
                        // Schein feed the request.
                        List<ScheinDiagnosis> sDiagnoses = diagnosisService.GetScheinDiagnosisBySchein(currentSchein.ScheinId, AppRuntime.MainWindow);
                        List<PermanentScheinDiagnosis> pDiagnoses = diagnosisService.GetPermanentDiagnosesOfSchein(currentSchein.ScheinId, AppRuntime.MainWindow);

                        ClinicalPicturePatientRequest clinicalPatientRequest = new ClinicalPicturePatientRequest();
                        // The context comes from the button's Value set in AddMultiMorbiForm. The
                        // contract comes from the Schein's participation, not from the contract
                        // the ribbon was built for.
                        clinicalPatientRequest.Context = button.Value.ToString();
                        clinicalPatientRequest.Contract = currentSchein.PatientParticipation.IdentifyingContractName;
                        clinicalPatientRequest.CostCenterId = currentSchein.SurgeryId;
                        // Quarter and year both come from the Schein's ValidFrom, so the request
                        // targets the quarter in which the Schein starts.
                        clinicalPatientRequest.Quarter = (int)new Quarter(currentSchein.ValidFrom).QuarterIndex;
                        clinicalPatientRequest.Year = currentSchein.ValidFrom.Year;

                        ClinicalPicturePatient clinicalPatient = new ClinicalPicturePatient();
                        // This id string is the same key later passed to GetPatient to pick this
                        // patient out of the response.
                        clinicalPatient.PatientId = _Patient.PatientID.ToString();
                        // Diagnosis codes FK6001 are added only where the sureness equals Found,
                        // and the rest are dropped. A Schein with only non-Found diagnoses
                        // therefore ends in the no-diagnoses message instead of a service call.
                        foreach (ScheinDiagnosis sD in sDiagnoses)
                        {
                            //nur sichere Diagnosen zulassen
                            if (sD.FK6003.Equals(DiagnosticSureness.Found))
                                clinicalPatient.AddDiagnosis(
                                    sD.CustomDiagnosis.Diagnosis.FK6001
                                );
                        }

                        // Permanent diagnoses carry their sureness in FK3674 instead of FK6003,
                        // and their code sits one level deeper.
                        foreach (PermanentScheinDiagnosis pD in pDiagnoses)
                        {
                            //nur sichere Diagnosen zulassen
                            if (pD.FK3674.Equals(DiagnosticSureness.Found))
                                clinicalPatient.AddDiagnosis(
                                    pD.PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001
                                );
                        }

                        // The service is called only when at least one diagnosis passed the
                        // filter.
                        if (clinicalPatient.Diagnoses.Count > 0)
                        {
                            clinicalPatientRequest.AddPatient(clinicalPatient);

                            // The client is disposed by the using block after its single call.
                            using (var hausarztPlusServiceClient = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
                            {
                                ClinicalPictureResponse clinicalPictureResult = hausarztPlusServiceClient.GetClinicalPicturesOfPatients(clinicalPatientRequest);

                                if (clinicalPictureResult != null)
                                {
                                    // Errors stop processing here: neither warnings nor the
                                    // patient result are shown.
                                    if (clinicalPictureResult.HasErrors)
                                        MessageDialog.ShowError(clinicalPictureResult.Errors);
                                    else
                                    {
                                        if (clinicalPictureResult.HasInformations || clinicalPictureResult.HasWarnings)
                                        {
                                            // Warnings come first, with a newline inserted only
                                            // when there are warnings. Warnings "W" and
                                            // information "I" give "W", newline, "I", while empty
                                            // warnings give just "I". The dialog is a warning
                                            // whenever any warning exists.
                                            string warnAndInfos = clinicalPictureResult.Warnings;
                                            warnAndInfos += (warnAndInfos.Length > 0 ? Environment.NewLine : string.Empty) + clinicalPictureResult.Informations;

                                            if (clinicalPictureResult.HasWarnings)
                                                MessageDialog.ShowWarning(warnAndInfos);
                                            else
                                                MessageDialog.ShowInformation(warnAndInfos);
                                        }

                                        string message = string.Empty;
                                        // A patient missing from the response is treated like an
                                        // empty result and gets the no-result message with the
                                        // requested context.
                                        ClinicalPicturePatientResponse clinicalPicturePatient = clinicalPictureResult.GetPatient(_Patient.PatientID.ToString());

                                        if (clinicalPicturePatient != null)
                                        {
                                            if (clinicalPicturePatient.ClinicalPictures.Count > 0)
                                            {
                                                // Lists all found clinical pictures and their codes,
                                                // with the line breaks between codes turned into ";
                                                // ". Codes A and B on two lines become "A; B".
                                                message = string.Format(SR.PatientMultiMorbi_Message, "'" + _Patient.FirstName + " " + _Patient.Name + "'", clinicalPicturePatient.AllClinicalPictures, clinicalPicturePatient.AllClinicalPictureCodes.Replace(Environment.NewLine, "; "));

                                            }
                                            else
                                                message = string.Format(SR.PatientMultiMorbi_NoMessage, "'" + _Patient.FirstName + " " + _Patient.Name + "'", clinicalPatientRequest.Context);
                                        }
                                        else
                                            message = string.Format(SR.PatientMultiMorbi_NoMessage, "'" + _Patient.FirstName + " " + _Patient.Name + "'", clinicalPatientRequest.Context);

                                        if (message.Length > 0)
                                            MessageDialog.ShowInformation(message);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when no Found diagnosis exists on the Schein or among its
                            // permanent diagnoses.
                            MessageDialog.ShowInformation("Für den Patienten sind aktuell keine abrechnungsrelevanten gesicherten Diagnose für den ausgewählten Schein hinterlegt!");
                        }
                    }
                    else
                        MessageDialog.ShowInformation("Die Multimorbiditätsprüfung kann nur für HÄVG-Scheine erfolgen. Bitte wählen Sie einen entsprechenden HÄVG-Schein aus.");
                }
            }
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsBkkIxdalinContract(string identifyingName)
        {
            // string.Compare with ignoreCase true, so "bkk_ixdalin_bw" also matches. A null name
            // compares unequal to the literal and gives false rather than throwing. The other
            // helpers below work the same way.
            return (string.Compare(identifyingName, "BKK_IXDALIN_BW", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsBkkIxdalinFAContract(string identifyingName)
        {
            // Matches any of six BKK FA contract names. FORM610 and FORM1236 both use it.
            return (string.Compare(identifyingName, "BKK_IXDALIN_FA_BW", true) == 0 ||
                    string.Compare(identifyingName, "BKK_FA_OC_BW", true) == 0 ||
                    string.Compare(identifyingName, "BKK_FA_GASTRO_BW", true) == 0 ||
                    string.Compare(identifyingName, "BKK_FA_KARDIO_BW", true) == 0 ||
                    string.Compare(identifyingName, "BKK_FA_PNEUMO_BW", true) == 0 ||
                    string.Compare(identifyingName, "BKK_FA_URO_BW", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsBkkBwContract(string identifyingName)
        {
            return (string.Compare(identifyingName, "BKK_BW_HZV", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsBkkVagContract(string identifyingName)
        {
            // Used by the declaration chain, the MEDI FA entry, FORM610 and FORM813, so a change
            // here affects all four.
            return (string.Compare(identifyingName, "BKK_VAG_BW", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsAwhContract(string identifyingName)
        {
            // Gates both the VALRODEX FaV declaration and the BVKJ osteopathy sheet.
            return (string.Compare(identifyingName, "AWH_01", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsMediFAPTBWContract(string identifyingName)
        {
            // Drives FORM1236, FORM1687 and the report to the family doctor; all three then branch
            // on the insurance group.
            return (string.Compare(identifyingName, "MEDI_FA_PT_BW", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsValrodexFaContract(string identifyingName)
        {
            // Matches any of seven VALRODEX FA contract names. FORM1236 and FORM1684 use it.
            return (string.Compare(identifyingName, "VALRODEX_FA_NPPP_BW", true) == 0
                || string.Compare(identifyingName, "VALRODEX_FA_OC_BW", true) == 0
                || string.Compare(identifyingName, "VALRODEX_FA_GASTRO_BW", true) == 0
                || string.Compare(identifyingName, "VALRODEX_FA_KARDIO_BW", true) == 0
                || string.Compare(identifyingName, "VALRODEX_FA_NEPHRO_BW", true) == 0
                || string.Compare(identifyingName, "VALRODEX_FA_PNEUMO_BW", true) == 0
                || string.Compare(identifyingName, "VALRODEX_FA_URO_BW", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsValrodexByContract(string identifyingName)
        {
            return (string.Compare(identifyingName, "VALRODEX_BY_HZV_S12", true) == 0 ||
                    string.Compare(identifyingName, "VALRODEX_BY_HZV_S15", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsValrodexHhContract(string identifyingName)
        {
            return (string.Compare(identifyingName, "VALRODEX_HH_HZV", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsBkkByContract(string identifyingName)
        {
            // Used for the FORM813 escort and the FORM1733 emergency plan.
            return (string.Compare(identifyingName, "BKK_BY_HZV", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsBkkHeContract(string identifyingName)
        {
            // Selects the HE escort template in FORM813.
            return (string.Compare(identifyingName, "BKK_VAG_HE", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsEkBwContract(string identifyingName)
        {
            // Last test in the declaration chain, reached only when the three tests before it
            // fail.
            return (string.Compare(identifyingName, "EK_BW_HZV", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsBKKGwqHzVContract(string identifyingName)
        {
            // This and the DAK and TK helpers only add the MEDI FA participation entry in
            // AddForms.
            return (string.Compare(identifyingName, "BKK_GWQ_HZV", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsDAKHzVContract(string identifyingName)
        {
            return (string.Compare(identifyingName, "DAK_HZV", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsTKHzVContract(string identifyingName)
        {
            return (string.Compare(identifyingName, "TK_HZV", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsEkByContract(string identifyingName)
        {
            return (string.Compare(identifyingName, "EK_BY_HZV", true) == 0 ||
                    string.Compare(identifyingName, "EK_BY_HZV_S12", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsIKKNOWLContract(string identifyingName)
        {
            return (string.Compare(identifyingName, "IKK_NO_HZV", true) == 0 ||
                    string.Compare(identifyingName, "IKK_WL_HZV", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsAOKRVKBSNOWLContract(string identifyingName)
        {
            return (string.Compare(identifyingName, "VALRODEX_NO_HZV", true) == 0 ||
                    string.Compare(identifyingName, "RV_KBS_NO_HZV", true) == 0 ||
                    string.Compare(identifyingName, "VALRODEX_WL_HZV", true) == 0 ||
                    string.Compare(identifyingName, "RV_KBS_WL_HZV", true) == 0);
        }

        /// <param name="identifyingName"></param>
        /// <returns></returns>
        private bool IsBKKEKNOWLContract(string identifyingName)
        {
            return (string.Compare(identifyingName, "BKK_NO_HZV", true) == 0 ||
                    string.Compare(identifyingName, "BKK_WL_HZV", true) == 0 ||
                    string.Compare(identifyingName, "EK_NO_HZV", true) == 0 ||
                    string.Compare(identifyingName, "EK_WL_HZV", true) == 0);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormSelected(object sender, CommandEventArgs e)
        {
            // Commands carry the gallery as sender. A click from anything else is ignored.
            UIPopupGallery gallery = sender as UIPopupGallery;

            if (gallery != null)
            {
                // Removes the "cmd." prefix added in AddToGallery to recover the _Forms key. A key
                // no longer in _Forms is ignored.
                string item = e.LinkedCommand.Key.Replace("cmd.", "");
                if (_Forms.ContainsKey(item))
                {
                    IntegratedCareContract icc = null;
                    bool showIFC = true;
                    // Only three declaration forms map to a contract for the online participation
                    // check. Every other form leaves icc null, skips the check and opens directly.
                    if (item.Equals(SR.Ribbon_Forms_BKKIxdalinFA))
                    {
                        icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract("BKK_IXDALIN_BW");
                    }
                    else if (item.Equals(SR.Ribbon_Forms_ValrodexFap))
                    {
                        icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract("AWH_01");
                    }
                    else if (item.Equals(SR.Ribbon_Forms_BKKVAGFap))
                    {
                        icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract("BKK_VAG_BW");
                    }

                    // Only the first PatientRequestableContracts entry is checked. A contract that
                    // is missing or lists none leaves showIFC true.
                    if (icc != null && icc.PatientRequestableContracts != null && icc.PatientRequestableContracts.Count > 0)
                    {
                        // CheckFAParticipation returns true when the check cancels, so the form
                        // opens only after a check that passes.
                        showIFC = !CheckFAParticipation(icc.PatientRequestableContracts[0]);
                    }

                    if (showIFC)
                        OpenForm(_Forms[item].Key, _Forms[item].Value);
                }
            }
        }

        /// <param name="icfName"></param>
        private void OpenForm(string icfName, DateTime icfValidFrom)
        {
            // All four services are fetched on each form opening.
            IFormFactoryService formFactory = ServiceManager.GetService<IFormFactoryService>();
            IUserManagementService service = ServiceManager.GetService<IUserManagementService>();
            IHausarztPlusService HausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
            IScheinManagementService scheinManagementSrv = ServiceManager.GetService<IScheinManagementService>();

            IClientForm clientForm = null;
            
            try
            {
                // Three declaration templates are recognised by name and get an extra contract
                // binding. The names must match the literals written in AddForms.
                if (icfName.Equals("CO_DE_VALRODEX_BW_FaV_Teilnahmeerklaerung_Patient"))
                {
                    //Vertrag VALRODEX_FA_NPPP_BW an das Formular binden
                    IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract("VALRODEX_FA_NPPP_BW");
                    // When the contract lookup returns null, clientForm stays null. ShowView then
                    // throws, and the catch shows the form-missing message.
                    if (icc != null )
                    {
                        // The service may rewrite both name and date through ref before
                        // CreateForm. The catch message then shows the rewritten values.
                        HausarztPlusService.AdaptIcfFormForBackgroundPrintSettings(ref icfName, ref icfValidFrom);
                        // The builder binds the patient, the selected cost center, the care
                        // provider chosen for this patient and the contract. The Schein binding is
                        // optional, the form opens as a sub-view, and saving is set up through
                        // WhenSavedCreatesPhrEntry.
                        clientForm = formFactory.CreateForm(
                                                    From
                                                        .TemplateIdentifiedBy(icfName, icfValidFrom)
                                                        .WithBinding<Beo.PatientManagement.Patient>(_Patient)
                                                        .WithBinding<CostCenterBase>(service.GetSelectedCostCenter())
                                                        .WithBinding<CareProvider>(service.GetCareProviderSelectionValue(_Patient.PatientID))
                                                        .WithBinding<IntegratedCareContract>(icc)
                                                        .WithOptionalBinding<Dorrezo.Evlerio.Beo.ScheinManagement.Schein>(scheinManagementSrv.CurrentSchein)
                                                        .DisplayedAsSubView()
                                                        .WhenSavedCreatesPhrEntry());
                    }
                }
                else if (icfName.Equals("CO_DE_BKK_Ixdalin_FA_PNP_Teilnahmeerklaerung_Patient"))
                {
                    //Vertrag BKK_IXDALIN_FA_BW an das Formular binden
                    IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract("BKK_IXDALIN_FA_BW");
                    if (icc != null)
                    {
                        HausarztPlusService.AdaptIcfFormForBackgroundPrintSettings(ref icfName, ref icfValidFrom);
                        clientForm = formFactory.CreateForm(From
                                                            .TemplateIdentifiedBy(icfName, icfValidFrom)
                                                            .WithBinding<Beo.PatientManagement.Patient>(_Patient)
                                                            .WithBinding<CostCenterBase>(service.GetSelectedCostCenter())
                                                            .WithBinding<CareProvider>(service.GetCareProviderSelectionValue(_Patient.PatientID))
                                                            .WithBinding<IntegratedCareContract>(icc)
                                                            .WithOptionalBinding<Dorrezo.Evlerio.Beo.ScheinManagement.Schein>(scheinManagementSrv.CurrentSchein)
                                                            .DisplayedAsSubView()
                                                            .WhenSavedCreatesPhrEntry());
                    }
                }
                else if (icfName.Equals("CO_DE_BKK_VAG_FA_TE_Patient"))
                {
                    //Vertrag VAG_FA_KARDIO_BW an das Formular binden
                    IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract("VAG_FA_KARDIO_BW");
                    // The VAG declaration binds VAG_FA_KARDIO_BW, while OnFormSelected ran its
                    // participation check against BKK_VAG_BW.
                    if (icc != null)
                    {
                        HausarztPlusService.AdaptIcfFormForBackgroundPrintSettings(ref icfName, ref icfValidFrom);
                        clientForm = formFactory.CreateForm(From
                                                            .TemplateIdentifiedBy(icfName, icfValidFrom)
                                                            .WithBinding<Beo.PatientManagement.Patient>(_Patient)
                                                            .WithBinding<CostCenterBase>(service.GetSelectedCostCenter())
                                                            .WithBinding<CareProvider>(service.GetCareProviderSelectionValue(_Patient.PatientID))
                                                            .WithBinding<IntegratedCareContract>(icc)
                                                            .WithOptionalBinding<Dorrezo.Evlerio.Beo.ScheinManagement.Schein>(scheinManagementSrv.CurrentSchein)
                                                            .DisplayedAsSubView()
                                                            .WhenSavedCreatesPhrEntry());
                    }                    
                }
                else
                {
                    // Every other template opens with the same bindings but without a contract.
                    HausarztPlusService.AdaptIcfFormForBackgroundPrintSettings(ref icfName, ref icfValidFrom);
                    clientForm = formFactory.CreateForm(From
                                                            .TemplateIdentifiedBy(icfName, icfValidFrom)
                                                            .WithBinding<Beo.PatientManagement.Patient>(_Patient)
                                                            .WithBinding<CostCenterBase>(service.GetSelectedCostCenter())
                                                            .WithBinding<CareProvider>(service.GetCareProviderSelectionValue(_Patient.PatientID))
                                                            .WithOptionalBinding<Dorrezo.Evlerio.Beo.ScheinManagement.Schein>(scheinManagementSrv.CurrentSchein)
                                                            .DisplayedAsSubView()
                                                            .WhenSavedCreatesPhrEntry());
                }

                // Any exception from the lookup, the adaptation, the creation or the display lands
                // in the catch below.
                clientForm.ShowView();
            }
            catch
            {
                // The date is shown as day.month.year.
                MessageDialog.ShowError(String.Format(SR.PatientView_FormMissing, icfName, icfValidFrom.ToString("dd.MM.yyyy")));
            }
        }

        /// <summary>
        /// Führt den Teilnahmecheck für die Formulare durch.
        /// </summary>
        /// <param name="prerequisite">Vertrag der geprüft werden soll.</param>
        /// <returns>true wenn der Teilnahmecheck auf Fehler erkannt wird, false wenn der Teilnahmecheck erfolgreich war.</returns>
        private bool CheckFAParticipation(string prerequisite)
        {
            // A missing service counts as a cancelled check, so the form is not opened.
            IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
            if (hausarztPlusService != null)
            {
                // Runs the participation check for today with the given contract name and returns
                // the result's CancelAction flag unchanged.
                return hausarztPlusService.DoOnlinePatientParticipationCheck(DateTime.Today, true, prerequisite).CancelAction;
            }

            return true;
        }
    }
}
