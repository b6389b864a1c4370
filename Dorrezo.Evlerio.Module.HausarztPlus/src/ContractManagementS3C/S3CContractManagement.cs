using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using System.Globalization;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C
{
    /// <summary>
    /// Klasse für alle öffentlichen statischen Methoden eines Vertragsbundmanagements 
    /// wie den Aufruf der Management-Maske
    /// </summary>
    public class S3CContractManagement
    {
        /// <summary>
        /// Diese Methode stellt die Hauptmaske der S3C Vertragsbundverwaltung dar
        /// </summary>
        public static void ShowS3CIntegratedCareContractManagement()
        {
            S3CIntegratedCareDocument doc = AppRuntime.LayoutManager.FindDocument(S3CIntegratedCareDocument.DocumentKey) as S3CIntegratedCareDocument;
            if (doc != null)
            {
                doc.ChildWindow.BringToFront();
                return;
            }
            doc = new S3CIntegratedCareDocument();
            AppRuntime.LayoutManager.CreateChildWindow(doc, S3CIntegratedCareDocument.DocumentKey);
        }

        /// <summary>
        /// Die angegebenen Datum wird auf Gültigkeit prüft.
        /// </summary>
        /// <param name="selectedDate">das angegebene Datum, kann auch null sein</param>
        /// <param name="participationMinDate">Das Datum, dass unbedingt eingehalten werden muss und nicht unterschritten werden darf. 
        /// Im Falles von Praxisausstieg (Aus‐ und Einsteiger) muss dieses Datum auf den 1. des auf den bisher letzten gültigen 
        /// Behandlungstag folgenden Monat gelegt werden.</param>
        /// <param name="_ParticipationMaxDate">Das Datum, dass unbedingt eingehalten werden muss und nicht überschritten werden darf. 
        /// Dieses Datum ist der Starttag des nachfolgenden Vertragsangebotes.</param>
        /// <param name="suggestedDate">Im Falle einer unzulässigen Eingabe wird ein Datums vorgeschlagen</param>
        /// <param name="owner"><see cref="Control"/> das als Parent der Errormassage angegeben wird</param>
        public static bool CheckParticipationUntilDate(object selectedDate, DateTime participationMinDate,
            DateTime? _ParticipationMaxDate, out DateTime? suggestedDate, Control owner)
        {
            suggestedDate = null;
            if (selectedDate == null)
            {
                DateTime suggest = DateTime.Today;
                if (suggest <= participationMinDate.Date)
                    suggest = participationMinDate.Date.AddDays(1);
                MessageDialog.ShowError(owner, string.Format(SR.CancelCareProviderParticipationDialog_SelectedDateInvalid, suggest.ToString("dd.MM.yyyy")));
                suggestedDate = suggest;
                return false;
            }
            DateTime selDate = (DateTime)selectedDate;
            if (selDate.Date < DateTime.Today)
            {
                DateTime suggest = DateTime.Today;
                if (suggest <= participationMinDate.Date)
                    suggest = participationMinDate.Date.AddDays(1);
                MessageDialog.ShowError(owner, string.Format(SR.CancelCareProviderParticipationDialog_SelectedDateInvalid, suggest.ToString("dd.MM.yyyy")));
                suggestedDate = suggest;
                return false;
            }
            if (selDate.Date <= participationMinDate.Date)
            {
                MessageDialog.ShowError(string.Format(SR.CancelCareProviderParticipationDialog_SelectedDateInvalid, participationMinDate.AddDays(1).ToString("dd.MM.yyyy")));
                suggestedDate = participationMinDate.AddDays(1);
                return false;
            } 
            if (_ParticipationMaxDate.HasValue)
	        {
                if (selDate.Date > _ParticipationMaxDate.Value.Date)
                {
                    MessageDialog.ShowError(string.Format(SR.CancelCareProviderParticipationDialog_DateAfterContractOfferEnd, _ParticipationMaxDate.Value.ToString("dd.MM.yyyy")));
                    return false;
                }
            }
            return true;
        }

        private static List<string> _SectionCodeList = new List<string>(new string[] {"01", "02", "03"} );

        public static int GetIndexFromHASectionCode(ComboBox.ObjectCollection objectCollection )
        {
            foreach (string sectionCode in _SectionCodeList)
            {
                for (int c = 0; c < objectCollection.Count; c++)
                {
                    if (objectCollection[c] != null && objectCollection[c].ToString().EndsWith(sectionCode, true, CultureInfo.CurrentCulture))
                    {
                        return c;
                    }
                }
            }
            return 0;
        }


    }
}
