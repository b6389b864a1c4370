/*
 * Before a form is printed, fills every line-7 label of the form with one fixed-width text. The
 * text is a stored line-7 value, or one built from the BSNR and LANR, followed by a date.
 * OnInitialize registers OnPrinting as a printing plugin, with no form key given. OnPrinting calls
 * SetZeile7, which calls GetBSNR and GetLANR when it has to build the identifier part. Nothing is
 * kept between calls.
 */
using System;
using System.Text;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Hiermit wird das Erkennen der entsprechenden Formulare initialisiert.
    /// </summary> 
    public class FormularKopfLine7WithDatePluginSet : FormPluginSet
    {
        private const string lblZeile7 = "lblZeile7";
        private const string dtpDatum = "Datum";
        private const string dtpDatum1 = "Datum1";

        /// <summary>
        /// Aufruf der Registrierungsfunktionen.
        /// </summary>
        /// <param name="formService"></param>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            this.RegisterPrintingPlugin(formService);
        }

        /// <summary>
        /// Registriert ein Plugin, welches vor dem Drucken des Formulars aufgerufen wird.
        /// </summary>
        /// <param name="formService"></param>
        private void RegisterPrintingPlugin(IFormFactoryService formService)
        {
            // Unlike form-specific plugin sets, this one passes no FormResolutionKey to
            // CachePlugin.
            var pluginSet = At.FormPrintingPluginPoint().Plugin(this.OnPrinting);
            formService.CachePlugin(pluginSet);
        }

        /// <summary>
        /// Funktion, welche vor dem Drucken für Zeile7 aufgerufen wird.
        /// </summary>
        /// <param name="args">Relevante Formulardaten.</param>
        /// <!--dump:Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins.FormularKopfLine7WithDatePluginSet.OnPrinting-->
        private void OnPrinting(FormEventArgs args)
        {
            this.SetZeile7(args);
        }

        /// <summary>
        /// Funktion, welche Zeile7 mit den entsprechenden Informationen füllt.
        /// </summary>
        /// <param name="args">FormEventArgs.</param>
        /// <!--dump:Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins.FormularKopfLine7WithDatePluginSet.SetZeile7-->
        private void SetZeile7(FormEventArgs args)
        {
            // The date picker is looked up as "Datum" first and then as "Datum1", so forms using
            // either ID are covered.
            DateTimePicker datumControl = args.FindByIdAndCast<DateTimePicker>(dtpDatum);
            if (datumControl == null)
                datumControl = args.FindByIdAndCast<DateTimePicker>(dtpDatum1);

            // Kompatibilität zu alten Formularen 
            string zeile7 = args.DataContext != null ? args.DataContext.GetData(lblZeile7) : null;

            // The identifier part is always 19 characters: 9 for the BSNR, a space, and 9 for the
            // LANR. A stored value of 19 or more characters is reused, and anything past 19 is cut
            // off. A missing or shorter value is rebuilt from the binding context.
            if (string.IsNullOrWhiteSpace(zeile7) || zeile7.Length < 19)
            {
                // Hier gibt es scheinabhängig 2 Möglichkeiten. Fallunabhängige BSNR oder Arbeitsunfall BSNR.
                IUserManagementService userMgntService = args.BindingContext.Get<IUserManagementService>();
                CostCenterBase kvbBg = args.BindingContext.Get<CostCenterBase>();
                CareProvider arzt = args.BindingContext.Get<CareProvider>();

                // GetBSNR reads costCenter.BSNR and userMgntService.SelectedCareProviderNumber
                // directly, so both objects must be present in the binding context.
                string strBSNR = this.GetBSNR(userMgntService, kvbBg, args.UniqueName);
                if (string.IsNullOrEmpty(strBSNR))
                {
                    // An empty number becomes nine blanks, which keeps the LANR and the date at
                    // fixed columns.
                    strBSNR = new string(' ', 9);
                }
                if (strBSNR.Length > 9)
                {
                    strBSNR = strBSNR.Substring(0, 9); ////remove the excess 
                }

                // Example: "12345" is padded with four spaces to "12345    ".
                if (strBSNR.Length < 9)
                {
                    strBSNR = strBSNR.PadRight(9, (char)32);
                }

                string strLANR = this.GetLANR(userMgntService, arzt);
                if (string.IsNullOrEmpty(strLANR))
                {
                    strLANR = new string(' ', 9);
                }

                if (strLANR.Length > 9)
                {
                    strLANR = strLANR.Substring(0, 9); ////remove the excess 
                }

                if (strLANR.Length < 9)
                {
                    strLANR = strLANR.PadRight(9, (char)32);
                }

                // Example: a BSNR "123456789" and a LANR "987" give "123456789 987      ", which
                // is 19 characters.
                zeile7 = new StringBuilder(strBSNR).Append(" ").Append(strLANR).ToString();////BSNR + WortZwischenraum + LANR
            }
            else if (zeile7.Length > 19)
            {
                zeile7 = zeile7.Substring(0, 19);////remove the excess 
            }

            StringBuilder strZeile7 = new StringBuilder(zeile7);
            // Two spaces separate the identifiers from the date. The date takes 8 characters, so
            // the full line is 29 characters long.
            strZeile7.Append("  ");

            if (datumControl != null && datumControl.SelectedDate != null)
            {
                strZeile7.Append(((DateTime)datumControl.SelectedDate).ToString("dd.MM.yy"));
            } 
            else
            {
                // Without a selected date, the creation date from the binding context is printed
                // in the same "dd.MM.yy" format.
                strZeile7.Append(args.BindingContext.DateCreated.ToString("dd.MM.yy"));
            }

            // Page 1 uses the label "lblZeile7", and page n > 1 uses "lblZeile7n", for example
            // "lblZeile72". Pages without the label are skipped.
            for (var formularnummer = 1; formularnummer <= args.Form.PagesTotal; formularnummer++)
            {
                string additionalPageNumber = formularnummer > 1 ? formularnummer.ToString() : string.Empty;

                Label labelZeile7 = args.FindByIdAndCast<Label>(lblZeile7 + additionalPageNumber);
                if (labelZeile7 != null)
                {
                    labelZeile7.Text = strZeile7.ToString();
                }
            }
        }

        private string GetLANR(IUserManagementService userMgntService, CareProvider careProvider)
        {
            // The care provider's first number wins if it is non-empty. Otherwise the first entry
            // of the user's selected care-provider numbers is used. If neither is available, the
            // empty string makes SetZeile7 fill in blanks.
            if (careProvider != null && careProvider.CareProviderNumbers.Items != null && careProvider.CareProviderNumbers.Items.Count > 0 && !string.IsNullOrEmpty(careProvider.CareProviderNumbers.Items[0]))
            {
                return careProvider.CareProviderNumbers.Items[0];
            }
            else if (userMgntService != null && userMgntService.SelectedCareProviderNumber.Value != null && userMgntService.SelectedCareProviderNumber.Value.Length > 0)
            {
                return userMgntService.SelectedCareProviderNumber.Value[0];
            }
        
            return string.Empty;
        }

        private string GetBSNR(IUserManagementService userMgntService, CostCenterBase costCenter, string formUniqueName)
        {
            string strBSNR = null;

            // The cost center's BSNR is the default. It stays null if that BSNR is empty and no
            // override applies.
            if (!string.IsNullOrEmpty(costCenter.BSNR))
            {
                strBSNR = costCenter.BSNR;
            }

            // Wiedereingliederungsplan wird nicht bei medisec und inet für Arbeitsunfall gedruckt, reicht somit das Formular zu überprüfen.
            if (userMgntService.SelectedCareProviderNumber.Value != null && userMgntService.SelectedCareProviderNumber.Value.Length > 1 && formUniqueName != "DORREZO_DE_AU" && formUniqueName != "CO_DE_Wiedereingliederungsplan")
            {
                // When at least two selected numbers exist and the form is neither of the two
                // excluded names, the second entry overrides the cost center's BSNR.
                strBSNR = userMgntService.SelectedCareProviderNumber.Value[1];
            }

            return strBSNR;
        }
    }
}
