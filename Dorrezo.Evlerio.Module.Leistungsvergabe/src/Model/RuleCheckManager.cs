using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Client.UI;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Klasse zur Abwicklung der regelerfuellungspruefung einer Leistung
    /// </summary>
    internal class RuleCheckManager
    {
        /// <summary>
        /// Only the catalogue matching the current Schein type is used per check; the test
        /// constructors set just one of the three, so the other two stay null.
        /// </summary>
        private EbmCatalogueAccess _EBMCatalog;
        private GoaeCatalogueAccess _GOAECatalog;
        private WeldelorCatalogueAccess _WeldelorCatalog;
        private ModulPreferences _Prefer;


        public RuleCheckManager()
        {
            this._EBMCatalog = new EbmCatalogueAccess();
            this._GOAECatalog = new GoaeCatalogueAccess();
            this._WeldelorCatalog = new WeldelorCatalogueAccess();
            //configuration
            this._Prefer = new ModulPreferences();
        }

        /// <summary>
        /// Testkonstruktor
        /// </summary>
        /// <param name="catalog"></param>
        /// <param name="preferences"></param>
        internal RuleCheckManager(EbmCatalogueAccess catalog, ModulPreferences preferences)
        {
            // Only the EBM catalogue is set, so this instance fails if the context is a GOAE or
            // WELDELOR Schein.
            this._EBMCatalog = catalog;
            this._Prefer = preferences;
        }

        /// <summary>
        /// Testkonstruktor
        /// </summary>
        /// <param name="catalog"></param>
        /// <param name="preferences"></param>
        internal RuleCheckManager(GoaeCatalogueAccess catalog, ModulPreferences preferences)
        {
            // Only the GOAE catalogue is set, so this instance fails if the context is not a GOAE
            // Schein.
            this._GOAECatalog = catalog;
            this._Prefer = preferences;
        }

        /// <summary>
        /// Testkonstruktor
        /// </summary>
        /// <param name="catalog"></param>
        /// <param name="preferences"></param>
        internal RuleCheckManager(WeldelorCatalogueAccess catalog, ModulPreferences preferences)
        {
            // Only the WELDELOR catalogue is set, so this instance fails if the context is not a
            // WELDELOR Schein.
            this._WeldelorCatalog = catalog;
            this._Prefer = preferences;
        }

        /// <summary>
        /// ermittelt welche Ruleschecks durchgeführt werden sollen
        /// </summary>
        /// <param name="prefer"></param>
        /// <returns></returns>
        private RuleChecks GetRulesToCheck(ModulPreferences prefer)
        {
            // Preferences are reloaded on every call, so changed settings apply without building a
            // new manager.
            prefer.Initialize();
            RuleChecks doCheck = RuleChecks.Undefined;

            if (prefer.DoRuleCheckFachgruppe)
            {
                doCheck = doCheck | RuleChecks.Fachgruppe;
            }
            if (prefer.DoRuleCheckGeschlecht)
            {
                doCheck = doCheck | RuleChecks.Geschlecht;
            }
            if (prefer.DoRuleCheckAlter)
            {
                doCheck = doCheck | RuleChecks.Alter;
            }
            if (prefer.DoRuleCheckAnzahl)
            {
                doCheck = doCheck | RuleChecks.Anzahl;
            }
            if (prefer.DoRuleCheckGrundleistung)
            {
                doCheck = doCheck | RuleChecks.Grundleistung;
            }
            if (prefer.DoRuleCheckAusschluesse)
            {
                doCheck = doCheck | RuleChecks.Ausschluesse;
            }
            if (prefer.DoRuleCheckBerichtspflicht)
            {
                doCheck = doCheck | RuleChecks.Berichtsflicht;
            }
            if (prefer.DoRuleCheckGenehmigungspflicht)
            {
                doCheck = doCheck | RuleChecks.Genehmigungspflicht;
            }
            if (prefer.DoRuleCheckZyklusReproduktion)
            {
                doCheck = doCheck | RuleChecks.ZyklusReproduktion;
            }
            if (prefer.DoRuleCheckBedingungICD)
            {
                doCheck = doCheck | RuleChecks.Bedingung_ICD;
            }
            //GNR Zusatzangaben sind immer zu pruefen, egal welche Persmissions
            doCheck = doCheck | RuleChecks.Zusatzangaben;
            // Because these two flags are always set, the result is never Undefined and the None checks
            // in callers never return early.
            doCheck = doCheck | RuleChecks.OMIM;

            return doCheck;
        }


        /// <summary>
        /// fuellt die IRuleCheckResults Klasse mit den gefundenen Fehlern.
        /// </summary>
        /// <param name="errMessages"></param>
        private IRuleCheckResults CreateRuleCheckResults(IList<ErrorMessage> errMessages)
        {
            RuleCheckResultsImpl returnValue = new RuleCheckResultsImpl();

            foreach (ErrorMessage curMsg in errMessages)
            {
                // One wrapper per message; messages for the same service are grouped under one
                // entry by the results object.
                returnValue.AddRuleCheckErrorMessage(new RuleCheckErrorMessageImpl(curMsg));
            }

            //abspeichern erlaubt?
            foreach (RuleCheckError ruleErr in returnValue.RuleCheckResults)
            {
                // Only entries whose accumulated severity is above Error are marked as savable
                // anyway; Error and anything below it must be accepted in the dialog.
                if (ruleErr.GetAccumulatedSeverity() > ErrorSeverity.Error)
                {
                    ruleErr.SaveAnyway = true;
                }
            }

            //sortieren
            returnValue.SortById();

            return returnValue;
        }

        /// <summary>
        /// ermittelt, ob es in den Fehlermeldigen ein Fehler für Leistung gibt,
        /// die gerade bearbeitet werden.
        /// </summary>
        /// <param name="errMessages"></param>
        /// <param name="updateItemIds"></param>
        /// <returns></returns>
        private bool ExistsNewErrors(IList<ErrorMessage> errMessages, IList<long> updateItemIds)
        {
            // An empty list yields false, so the caller skips the dialog.
            if (errMessages.Count > 0)
            {
                foreach (ErrorMessage msg in errMessages)
                {
                    long id = RuleCheckErrorHelper.GetLeistungId(msg);

                    //wenn es eine Fehlermeldung für eine Leistung gibt, die aktuell nicht bearbeitet wird,
                    //ist das immer ein neuer Fehler                    
                    if (id < 1 || updateItemIds.Contains(id))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private RuleCheckError FindRuleCheckErrorById(IList<RuleCheckError> errors, long id)
        {
            RuleCheckError rce = null;

            foreach (RuleCheckError rcer in errors)
            {
                if (rcer.LeistungId == id)
                {
                    rce = rcer;
                    break;
                }
            }
            return rce;
        }

        private Leistung FindLeistungById(IList<Leistung> leistungen, long id)
        {
            Leistung leist = null;

            foreach (Leistung l in leistungen)
            {
                if (l.LeistungId == id)
                {
                    leist = l;
                    break;
                }
            }
            return leist;
        }

        /// <summary>
        /// Methode steuert die eigentliche Pruefung anhand der eingestellten Parameter.
        /// Der Dialog RuleckeckErrordlg wird gestartet wenn es Fehler gibt.
        /// </summary>
        /// <returns>false wenn der Benutzer die Fehler nicht akzeptiert hat</returns>
        public bool DoRuleChecks(LeistungContext context, IList<Leistung> items, IList<Leistung> zusatzRequired, bool isUpdate, Dictionary<string, ICatalogGnrInfo> gnrInfos)
        {
            // Nothing to check counts as accepted.
            if (items.Count == 0)
            {
                return true;
            }

            if (!_Prefer.DoRuleCheck)
            {
                return true;
            }

            RuleChecks doCheck = GetRulesToCheck(_Prefer);
            if (doCheck == RuleChecks.Undefined)
            {
                return true;
            }

            //fehlermeldungen abrufen.
            IList<ErrorMessage> errMessages = null;
            if (context.IsGoaeSchein)
            {
                errMessages = _GOAECatalog.DoRuleCheckForLeistung(context, items, doCheck);
            }
            else if (context.IsWeldelorSchein)
            {
                errMessages = _WeldelorCatalog.DoRuleCheckForLeistung(context, items, doCheck);
            }
            else
            {
                errMessages = _EBMCatalog.DoRuleCheckForLeistung(context, items, doCheck);
            }

            // Stays empty when this is not an update, so ExistsNewErrors then reacts only to
            // messages with no service id.
            IList<long> updateIds = new List<long>();
            if (isUpdate)
            {
                updateIds = new List<long>(items.Count);
                foreach (Leistung leist in items)
                {
                    updateIds.Add(leist.LeistungId);
                }
            }
            //wenn es keine Ergebnisse gibt, oder nur Ergebnisse, die nicht für die
            //Leistungen sind, die aktuell bearbeitet werden, kann gleich
            //zurck gegangen werden
            if (!ExistsNewErrors(errMessages, updateIds))
            {
                return true;
            }

            //Meldungen zu Ziffern ohne Begruendung als Zusatzangabe in Error umwandeln
            if (gnrInfos != null)
            {
                foreach (ErrorMessage msg in errMessages)
                {
                    // Quantity violations are raised to Error only for codes whose catalogue entry
                    // allows no justification as additional information, so the user cannot simply
                    // save them anyway.
                    if (RuleCheckErrorHelper.GetRuleCheckCategory(msg).Equals(RuleChecks.Anzahl))
                    {
                        string fk = RuleCheckErrorHelper.GetFk5001(msg);
                        // ContainsKey and the indexer both use the code as given.
                        if (gnrInfos.ContainsKey(fk) &&
                            gnrInfos[fk].ExistsBegruendungZusatzangabe == false)
                        {
                            msg.Serverity = ErrorSeverity.Error;
                        }
                    }
                }
            }

            //errorlist erzeugen
            IRuleCheckResults rcerrList = CreateRuleCheckResults(errMessages);

            //erst wenn es tatschächlich fehler gibt, dann den dialog zeigen.
            View.Dialogs.RuleCheckErrorDialog dialog = new View.Dialogs.RuleCheckErrorDialog();
            DialogResult result = dialog.ShowDialog(context.CallingWindow, rcerrList, updateIds);

            //abbruch ist auch moeglich wenn der User gesuagt hat, es ist ok.
            if (result != DialogResult.OK)
            {
                return false;
            }

            //nicht zu akzeptierende Fehler aus der dataGrid entfernen.
            foreach (RuleCheckError err in rcerrList.RuleCheckResults)
            {
                Leistung leist = FindLeistungById(items, err.LeistungId);

                if (leist != null)
                {
                    // Services the user did not accept are dropped from both lists; ones the user
                    // accepted but that need a reason are added to the required list once.
                    if (!err.SaveAnyway)
                    {
                        items.Remove(leist);
                        zusatzRequired.Remove(leist);
                    }
                    else
                    {
                        if (err.AskForReason)
                        {
                            leist.ReasonIsDuty = true;
                            if (!zusatzRequired.Contains(leist))
                            {
                                zusatzRequired.Add(leist);
                            }
                        }
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Einfacher RuleChecker für einen Schein, ohne jegliche Persmissionchecks
        /// oder Sonderbehandlungen
        /// </summary>
        /// <param name="context"></param>
        /// <param name="schein"></param>
        public void DoRuleChecks(LeistungContext context, Schein schein)
        {
            // Checks the whole Schein, ignoring the master DoRuleCheck switch.
            RuleChecks doCheck = GetRulesToCheck(_Prefer);
            if (doCheck == RuleChecks.Undefined)
            {
                MessageDialog.Show(AppRuntime.MainWindow, SR.RuleCheckNoRulesCheckedEx);
                return;
            }

            //fehlermeldungen abrufen.
            IList<ErrorMessage> errMessages = null;
            if (context.IsGoaeSchein)
            {
                errMessages = _GOAECatalog.DoRuleCheckForSchein(context, new long[] { schein.ScheinId }, doCheck);
            }
            else if (context.IsWeldelorSchein)
            {
                errMessages = _WeldelorCatalog.DoRuleCheckForSchein(context, new long[] { schein.ScheinId }, doCheck);
            }
            else
            {
                errMessages = _EBMCatalog.DoRuleCheckForSchein(context, new long[] { schein.ScheinId }, doCheck);
            }
            if (errMessages == null || errMessages.Count == 0)
            {
                MessageDialog.Show(AppRuntime.MainWindow, SR.RuleCheckFinishedWithoutErrors);
                return;
            }

            //errorlist erzeugen
            IRuleCheckResults rcerrList = CreateRuleCheckResults(errMessages);

            //erst wenn es tatschächlich fehler gibt, dann den dialog zeigen.
            View.Dialogs.RuleCheckErrorDialog dialog = new View.Dialogs.RuleCheckErrorDialog();
            // The dialog offers no cancel here; it only reports and changes no services.
            dialog.ShowDialogNoCancel(context.CallingWindow, rcerrList);
        }

        /// <summary>
        /// RuleCheckmethod für einen update auf die ausgewählte leistung, die gerade bearbeitet wird
        /// </summary>
        internal void DoRuleChecksForUpdate(LeistungContext _Context)
        {
            RuleChecks doCheck = GetRulesToCheck(this._Prefer);
            if (doCheck == RuleChecks.Undefined)
            {
                return;
            }

            //fehlermeldungen abrufen, der Selektierte Schein!
            IList<ErrorMessage> errMessages = null;
            if (_Context.IsGoaeSchein)
            {
                errMessages = _GOAECatalog.DoRuleCheckForSchein(_Context, new long[] { _Context.GetCurrentSelectedSchein().ScheinId }, doCheck);
            }
            else if (_Context.IsWeldelorSchein)
            {
                errMessages = _WeldelorCatalog.DoRuleCheckForSchein(_Context, new long[] { _Context.GetCurrentSelectedSchein().ScheinId }, doCheck);
            }
            else
            {
                errMessages = _EBMCatalog.DoRuleCheckForSchein(_Context, new long[] { _Context.GetCurrentSelectedSchein().ScheinId }, doCheck);
            }
            if (errMessages == null || errMessages.Count == 0)
            {
                //nicht sagen, dass er fertig ist, wenn immaged wird, vielleicht irritiert dass.
                return;
            }

            //errorlist erzeugen
            IRuleCheckResults rcerrList = CreateRuleCheckResults(errMessages);

            //erst wenn es tatschächlich fehler gibt, dann den dialog zeigen.
            View.Dialogs.RuleCheckErrorDialog dialog = new View.Dialogs.RuleCheckErrorDialog();
            dialog.ShowDialogNoCancel(_Context.CallingWindow, rcerrList);
        }
    }
}
