using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Services.Printing.Common;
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
    public class BGPluginSet : FormPluginSet
    {
        /// <summary>
        /// Alle Formular Definitionen
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[]{FormularDefinitions.Muster06,FormularDefinitions.Muster06Rev1 ,
          FormularDefinitions.Muster10Rev1 ,FormularDefinitions.Muster10a,FormularDefinitions.Muster13Rev1,FormularDefinitions.Muster13Rev2,
          FormularDefinitions.Muster13Rev3,FormularDefinitions.Muster13Rev4 ,    FormularDefinitions.Muster13Neu ,FormularDefinitions.Muster14Rev1,
          FormularDefinitions.Muster14Rev2,FormularDefinitions.Muster14Rev3,FormularDefinitions.Muster14Rev4,FormularDefinitions.Muster18Rev1,
          FormularDefinitions.Muster18Rev2,FormularDefinitions.Muster18Rev3,FormularDefinitions.Muster18Rev4,FormularDefinitions.Muster13Phys,
          FormularDefinitions.Muster13Podo,FormularDefinitions.Muster14Logo,FormularDefinitions.Muster18Ergo};

        /// <summary>
        /// Backup Wert für das 'Gebührenfrei' RadioButton.
        /// </summary>
        private bool _FreeOfChargeBackup = false;

        #region Constants

        /// <summary>
        /// ID des Arbeitsunfall-Buttons (VFO ID !)
        /// TFS 84489: Fehlt noch eine Bachelor Thesis? 
        /// Diese vollkommen unübersichtlichen Namensgebungsvariationen machen auch vor diesen Plugins nicht halt.
        /// </summary>
        private const string _AccidentAtWorkRadioButtonIdentifier = "arbeitsunfall";//BG-Schein

        /// <summary>
        /// ID des Gebührenfrei-Buttons (VFO ID !)
        /// TFS 84489: siehe _AccidentAtWorkRadioButtonIdentifier
        /// </summary>
        private const string _FreeOfChargeRadioButtonIdentifier = "frei";// BG-Schein
        /// <summary>
        /// Fallback ID for forms that name the fee-exempt button differently; lookups try the first
        /// ID and only then this one.
        /// </summary>
        private const string _FreeOfChargeRadioButtonIdentifier2 = "Gebuehrenfrei"; // BG/Standard-Schein

        /// <summary>
        /// ID des Geb-Pflichtig-Buttons (VFO ID !)
        /// TFS 84489: siehe _AccidentAtWorkRadioButtonIdentifier
        /// </summary>
        private const string _NotFreeOfChargeRadioButtonIdentifier = "pflicht"; //BG-Schein

        /// <summary>
        /// ID des Geb-Pflichtig-Buttons (VFO ID !)
        /// TFS 84489: siehe _AccidentAtWorkRadioButtonIdentifier
        /// </summary>
        private const string _NotFreeOfChargeRadioButtonIdentifier2 = "Gebuehrenplichtig"; //Standardschein

        /// <summary>
        /// ID des Kostenträgernamen-Feldes (VFO ID !)
        /// TFS 84489: siehe _AccidentAtWorkRadioButtonIdentifier
        /// </summary>
        private const string _PurchaserLabelIdentifier = "KrankenkassenName"; //BG-Schein
        /// <summary>
        /// Fallback ID for the insurer name label; used only when _PurchaserLabelIdentifier finds
        /// nothing on the form.
        /// </summary>
        private const string _PurchaserLabelIdentifier2 = "Kassenname"; //Standardschein

        /// <summary>
        /// ID des Kostenträgernamen-Feldes (VFO ID !)
        /// TFS 84489: siehe _AccidentAtWorkRadioButtonIdentifier
        /// </summary>
        private const string _PurchaserBGLabelIdentifier = "unfallversicherungstraeger"; // BG-Schein

        /// <summary>
        /// ID Label 'Kassennummer' (VFO ID !)
        /// </summary>
        private const string _HealthInsuranceNumberLabelIdentifier = "Kassennummer";

        /// <summary>
        /// ID des WOPLabels (noch VFO ID !)
        /// </summary>
        private const string _WOPLabelIdentifier = "WOP"; 

        #endregion
        /// <summary>
        /// Aufruf der Registrierungsfunktionen.
        /// </summary>
        /// <param name="formService"></param>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            // Both plugins are cached for the same list of form keys, so a form added to
            // _FormResolutionKeys gets the radio-button handler and the load handler together.
            this.RegisterAccidentAtWorkRadioButtonStateChangePlugin(formService);
            this.RegisterLoadPlugin(formService);
        }

        /// <summary>
        /// Registriert ein Plugin, welches den Arbeitsunfall-Radio-Button behandelt, für unterschiedliche Formulare.
        /// (Formularinterne Übernahme der Überweisung.)
        /// </summary>
        /// <param name="formService"></param>
        private void RegisterAccidentAtWorkRadioButtonStateChangePlugin(IFormFactoryService formService)
        {
            // One plugin instance is built once and shared by every form key below.
            var pluginSet = At.StateChangedPluginPoint().OnRadioButton(_AccidentAtWorkRadioButtonIdentifier).Plugin(this.OnAccidentAtWorkRadioButtonChange);
            
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, pluginSet);
            }
        }

        /// <summary>
        /// Registriert ein Plugin, welches nach dem Laden des Formulars aufgerufen wird, für unterschiedliche Formulare.
        /// </summary>
        /// <param name="formService"></param>
        private void RegisterLoadPlugin(IFormFactoryService formService)
        {
            // As with the radio-button plugin, one load handler instance serves all listed forms.
            var pluginSet = At.FormLoadedPluginPoint().Plugin(this.OnFormularLoaded);

            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, pluginSet);
            }
        }

        /// <summary>
        /// Funktion, welche beim Wechsel des Arbeitsunfall-RadioButtons aufgerufen wird.
        /// </summary>
        /// <param name="args">Werte, die beim Wechsel des RadioButtons an die Plugins übergeben werden.</param>
        /// <!--dump:Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins.BGPluginSet.OnAccidentAtWorkRadioButtonChange-->
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", MessageId = "Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins.BGPluginSet.OnAccidentAtWorkRadioButtonChange(Dorrezo.Fxr.Elements.ValueUpdateArgs`1<System.Boolean>)", Justification = "Fuer jedes andere Formular muessen andere Anzeigeeiegenschaften usw. geaendert werden.")]
        [SuppressMessage("", "SA1119:StatementMustNotUseUnnecessaryParenthesis")]
        private void OnAccidentAtWorkRadioButtonChange(ValueUpdateArgs<bool> args)
        {
            // The order matters: visibility is switched before the fee buttons are set, and
            // _FreeOfChargeBackup is read only in the last step.
            ChangeEnableStateOfTheAccidentControls(args);
            // clear is passed as true here, but ChangeVisibleStateOfHealthInsuranceFundElements
            // only toggles Visible and PrintIt and never reads it.
            ChangeVisibleStateOfHealthInsuranceFundElements(args, args.NewValue, true); 

            // Needs both fee radio buttons on the form; if neither ID pair matches, setting
            // Checked throws a NullReferenceException.
            ChangeFreeOfChargeRadioButtonValue(args);
        }

        /// <summary>
        /// Funktion, welche beim Laden des Formulars aufgerufen wird.
        /// </summary>
        /// <param name="args">Relevante Formulardaten.</param>
        /// <!--dump:Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins.BGPluginSet.OnFormularLoaded-->
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", MessageId = "Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins.BGPluginSet.OnFormularLoaded(Dorrezo.Fxr.Elements.FormEventArgs)", Justification = "Fuer jedes andere Formular muessen andere Anzeigeeiegenschaften usw. geaendert werden.")]
        [SuppressMessage("", "SA1119:StatementMustNotUseUnnecessaryParenthesis")]
        private void OnFormularLoaded(FormEventArgs args)
        {
            // Im Falle des BG-Scheins kommt der Arbeitsunfall immer an, hier darf darauf hin editiert werden.
            CheckForBGSchein(args);

            // CheckForBGSchein has already ticked the accident button on a BG-Schein, so
            // IsAccidentAtWorkChecked is normally true in this branch.
            if (IsBGSchein(args))
            {
                // Also true when the form has no accident button at all, because
                // IsAccidentAtWorkChecked treats a missing button as checked.
                if (IsAccidentAtWorkChecked(args))
                {
                    ChangeVisibleStateOfHealthInsuranceFundElements(args, true, false);
                }
            }
            else
            { 
                // On any other Schein the health insurer fields are shown and the accident insurer
                // label is hidden, whatever the accident button says.
                ChangeVisibleStateOfHealthInsuranceFundElements(args, false, false); 
            }

            ChangeEnableStateOfTheAccidentControls(args);

            // Must run after CheckForBGSchein, so the backup reflects the form as loaded; later
            // accident-button changes fall back to this value.
            this.SaveNotFreeOfChargeState(args);
        }

        /// <summary>
        /// Ermittelt, ob der Arbeitsunfall-Radio-Button angekliert ist.
        /// </summary>
        /// <param name="queryable">Enthaltene Objekte.</param>
        /// <returns>Ob der Arbeitsunfall-Radio-Button angekliert ist.</returns>
        private static bool IsAccidentAtWorkChecked(IComponentQueryable queryable)
        {
            var accidentAtWorkRadioButton = FindByIdAndCast<RadioButton>(queryable, _AccidentAtWorkRadioButtonIdentifier);

            // A missing button counts as checked, so forms without it are handled as work-accident
            // forms.
            return accidentAtWorkRadioButton == null || accidentAtWorkRadioButton.Checked;
        }

        /// <summary>
        /// Ändert die Enabled-Eigenschaft der einzelnen Kontrollen, die mit dem Unfall einhergehen. 
        /// </summary>
        /// <param name="args">Enthält die benötigten Kontrollen.</param>
        private void ChangeEnableStateOfTheAccidentControls(IComponentQueryable args)
        {
            RadioButton accidentAtWorkRadioButton = FindByIdAndCast<RadioButton>(args, _AccidentAtWorkRadioButtonIdentifier);

            if (accidentAtWorkRadioButton != null)
            { 
                // The value is read but not used; the method currently changes no control state.
                bool isAccidentAtWorkChecked = accidentAtWorkRadioButton.Checked; 
            }
        }

        /// <summary>
        /// Ändert die Checked-Eigenschaft des AccidentAtWork-RadioButtons falls ein BG-Schein vorliegt.  
        /// </summary>
        /// <param name="args">Enthält die benötigten Kontrollen.</param>
        private void CheckForBGSchein(FormEventArgs args)
        {
            // The cast yields null for any other Schein type and for a missing Schein, so both
            // skip this block.
            if (args.BindingContext.Get<Schein>() as BGSchein != null)
            {
                RadioButton accident = FindByIdAndCast<RadioButton>(args, _AccidentAtWorkRadioButtonIdentifier);
                if (accident != null)
                    accident.Checked = true;

                // The WOP text is blanked on a BG-Schein, and on load the same label is also
                // hidden when the accident button is checked.
                Label wopLabel = FindByIdAndCast<Label>(args, _WOPLabelIdentifier);
                if (wopLabel != null)
                    wopLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// Wird beim Wechsel des Arbeitsunfall-Radio-Button die Checked-Eigenschaft des "Nicht gebührenfrei"-Radio-Button in Abhängigkeit des Gebührenfrei-RadioButton zurück gesetzt. 
        /// </summary>
        /// <param name="args">Arbeitsunfall-Radio-Button.</param>
        private void ChangeFreeOfChargeRadioButtonValue(ValueUpdateArgs<bool> args)
        {
            // Like SaveNotFreeOfChargeState, this tries both ID variants for each button.
            RadioButton freeOfChargeRadioButton = FindByIdAndCast<RadioButton>(args, _FreeOfChargeRadioButtonIdentifier);
            if (freeOfChargeRadioButton == null)
                freeOfChargeRadioButton = FindByIdAndCast<RadioButton>(args, _FreeOfChargeRadioButtonIdentifier2);
            RadioButton notFreeOfChargeRadioButton = FindByIdAndCast<RadioButton>(args, _NotFreeOfChargeRadioButtonIdentifier);
            if (notFreeOfChargeRadioButton == null)
                notFreeOfChargeRadioButton = FindByIdAndCast<RadioButton>(args, _NotFreeOfChargeRadioButtonIdentifier2);

            // Checking the accident button always forces fee-exempt. Unchecking forces fee-liable
            // only if the form loaded without fee-exempt; otherwise the buttons stay as they are.
            if (args.NewValue)
                freeOfChargeRadioButton.Checked = true;
            else if(this._FreeOfChargeBackup==false)
                notFreeOfChargeRadioButton.Checked = true;
        }

        /// <summary>
        /// Sichtbarkeit der Kassendetails ändern. 
        /// </summary>
        /// <param name="queryable">Irgendetwas Queryable.</param>
        /// <param name="visible">Sichtbar?</param>
        /// <param name="clear">Kasse löschen</param>
        private void ChangeVisibleStateOfHealthInsuranceFundElements(IComponentQueryable queryable, bool visible, bool clear)
        {
            // Try the BG-Schein label ID first, then the standard-Schein ID.
            Label healthInsuranceFundLabel = queryable.FindByIdAndCast<Label>(_PurchaserLabelIdentifier);
            if (healthInsuranceFundLabel == null)
                healthInsuranceFundLabel = queryable.FindByIdAndCast<Label>(_PurchaserLabelIdentifier2);

            Label purchaserBGLabel = queryable.FindByIdAndCast<Label>(_PurchaserBGLabelIdentifier);
            Label healthInsuranceNumber = queryable.FindByIdAndCast<Label>(_HealthInsuranceNumberLabelIdentifier);
            Label wopLabel = queryable.FindByIdAndCast<Label>(_WOPLabelIdentifier);

            // visible=true means accident insurer mode: the accident insurer label is shown, and
            // the health insurer name, number and WOP are hidden. PrintIt always follows Visible,
            // so hidden fields are not printed.
            if (purchaserBGLabel != null)
            {
                purchaserBGLabel.Visible = visible;
                purchaserBGLabel.PrintIt = visible;
            }

            if (healthInsuranceFundLabel != null)
            {
                healthInsuranceFundLabel.Visible = !visible;
                healthInsuranceFundLabel.PrintIt = !visible;
            }

            if (healthInsuranceNumber != null)
            {
                healthInsuranceNumber.Visible = !visible;
                healthInsuranceNumber.PrintIt = !visible;
            }

            if (wopLabel != null)
            {
                wopLabel.Visible = !visible;
                wopLabel.PrintIt = !visible;
            }
        }

        /// <summary>
        /// Ermittelt, ob es sich bei der Schein-Instanz um einen BG-Schein handelt.
        /// </summary>
        /// <param name="args">FormEventArgs.</param>
        /// <returns>Handelt es sich um einen BG-Schein.</returns>
        private bool IsBGSchein(FormEventArgs args)
        {
            // Same type test as in CheckForBGSchein; a null Schein gives false.
            return args.BindingContext.Get<Schein>() as BGSchein != null;
        }

        /// <summary>
        /// Merkt sich das Gebührenfrei-RadioButton-Backup. 
        /// </summary>
        /// <param name="args">FormEventArgs.</param>
        private void SaveNotFreeOfChargeState(FormEventArgs args)
        {
            // Both fee-exempt IDs are tried; if neither is found the backup keeps its last value,
            // which starts as false.
            var freeOfChargeRadioButton = FindByIdAndCast<RadioButton>(args, _FreeOfChargeRadioButtonIdentifier);
            if (freeOfChargeRadioButton == null)
                freeOfChargeRadioButton = FindByIdAndCast<RadioButton>(args, _FreeOfChargeRadioButtonIdentifier2);

            if (freeOfChargeRadioButton != null)
                this._FreeOfChargeBackup = freeOfChargeRadioButton.Checked;
        }
    }
}
