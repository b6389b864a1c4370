using System.Runtime.CompilerServices;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Detects states of radiobuttons given and triggers 
    /// synchronization of certain textfields, radiobuttons and labels.
    /// </summary>
	public class KrankenbefoerderungPluginSet : FormPluginSet
	{
		#region Constants

        private const string ArbeitsunfallRadioButtonIdentifier = "Arbeitsunfall";
        private const string UnfallversicherungstraegerTextBoxIdentifier = "unfallversicherungstraeger";
	    private const string KrankenkassenNameLabelIdentifier = "KrankenkassenName";
        private const string KassennummerLabelIdentifier = "Kassennummer";
        private const string GebührenpflichtRadioButtonIdentifier = "Gebührenpflicht";
        private const string GebührenfreiRadioButtonIdentifier = "Gebührenfrei";

		#endregion

		#region Private Methods

		#region Register StateChanged-plugin.

		/// <summary>
		/// Detects state changes of given radiobuttons.
		/// </summary>
		/// <param name="formService">
		/// Instance of IFormFactoryService needed to get ICachePlugins instance
		/// </param>
		private void RegisterAccidentAtWorkradioButtonStateChangePlugin(IFormFactoryService formService)
		{
			var pluginContextInstaller = At.StateChangedPluginPoint()
                .OnRadioButton(ArbeitsunfallRadioButtonIdentifier)
				.Plugin(OnAccidentAtWorkRadioButtonChange);

			foreach (var key in _Keys)
				formService.CachePlugin(key, pluginContextInstaller);
		}

        #endregion 

		#region Register OnLoad-plugin.

        /// <summary>
        /// Detects when the form has been loaded.
        /// </summary>
        /// <param name="formService">
        /// Instance of IFormFactoryService needed to get ICachePlugins instance
        /// </param>
        private void RegisterOnLoadPlugin(IFormFactoryService formService)
        {
            var pluginContextInstaller = At.FormLoadedPluginPoint().Plugin(OnLoaded);

            foreach (var key in _Keys)
                formService.CachePlugin(key, pluginContextInstaller);
        }

        private static void OnLoaded(FormEventArgs args)
        {
            // Reapplies the accident layout when a saved form is reopened, since the state-change
            // plugin fires only on later changes. An empty or missing text box leaves the default
            // layout.
            if (IsUnfallversicherungstraegerValueAvailable(args))
                ChangeVisibleStateOfPurchaserTextbox(args, true);
        }

        private static bool IsUnfallversicherungstraegerValueAvailable(FormEventArgs args)
        {
            var textbox = args.FindByIdAndCast<TextBox>(UnfallversicherungstraegerTextBoxIdentifier);

            return textbox != null && !string.IsNullOrEmpty(textbox.Text);
        }

		#endregion

        #endregion
		
		#region Protected (such as Overrides, Virtual)

        /// <summary>
        /// Initialize this PluginSet according to the supplied form service.
        /// Required overriding function from FormPluginSet.
        /// 
        /// Registered plugins are: form loaded and AccidentAtWork radiobutton state change.
        /// </summary>
        /// <param name="formService">The form service to use for initialisation.</param>
		protected override void OnInitialize(IFormFactoryService formService)
		{
            RegisterOnLoadPlugin(formService);
            RegisterAccidentAtWorkradioButtonStateChangePlugin(formService);
			base.OnInitialize(formService);
		}

        /// <summary>
        /// This function is called when the AccidentAtWork state has changed. 
        /// Shows or hides field "Unfallversicherungstraeger", clears or restores 
        /// field "Krankenkassen-Nr" and sets the fee radiobuttons.
        /// </summary>
        /// <param name="args">
        /// Contains structured information about context and update value of AccidentAtWork state.
        /// </param>
	    private void OnAccidentAtWorkRadioButtonChange(ValueUpdateArgs<bool> args)
		{
            // The new radio button value drives all three updates: true means work accident.
            ChangeVisibleStateOfPurchaserTextbox(args, args.NewValue);
            ClearOrRestoreHealthInsuranceNumberTextboxValue(args);
            ChangeFreeOfChargeRadioButtonState(args);
		}

        private static void ChangeFreeOfChargeRadioButtonState(ValueUpdateArgs<bool> args)
        {
            var pay          = args.FindByIdAndCast<RadioButton>(GebührenpflichtRadioButtonIdentifier);
            var freeOfCharge = args.FindByIdAndCast<RadioButton>(GebührenfreiRadioButtonIdentifier);

            // Both radio buttons are set explicitly so exactly one is checked: a work accident
            // makes the transport fee-free, otherwise fee-liable. A missing button would throw
            // here.
            pay.Checked = !args.NewValue;
            freeOfCharge.Checked = args.NewValue;
        }

        private static void ChangeVisibleStateOfPurchaserTextbox(IComponentQueryable args, bool visible)
        {
            var label = args.FindByIdAndCast<Label>(KrankenkassenNameLabelIdentifier);
            var textbox = args.FindByIdAndCast<TextBox>(UnfallversicherungstraegerTextBoxIdentifier);

            // The accident insurer text box and the health insurer name label occupy the same
            // place; exactly one of them is shown and printed at a time.
            textbox.Visible = visible;
            textbox.PrintIt = visible;
            label.Visible = !visible;
            label.PrintIt = !visible;
        }

        private void ClearOrRestoreHealthInsuranceNumberTextboxValue(ValueUpdateArgs<bool> args)
        {
            var label = args.FindByIdAndCast<Label>(KassennummerLabelIdentifier);

            // The non-empty label text is kept per form when a work accident clears it, so it is
            // only restored on the form it came from.
            // True clears the insurer number for a work accident; false writes back the saved
            // text.
            string backup;
            if (args.NewValue)
            {
                if (!string.IsNullOrEmpty(label.Text))
                {
                    _HealthInsuranceNumberLabelBackups.Remove(label);
                    _HealthInsuranceNumberLabelBackups.Add(label, label.Text);
                }
                label.Text = string.Empty;
            }
            else if (_HealthInsuranceNumberLabelBackups.TryGetValue(label, out backup))
            {
                label.Text = backup;
            }
        }

        private readonly ConditionalWeakTable<Label, string> _HealthInsuranceNumberLabelBackups = new ConditionalWeakTable<Label, string>();

		/// <summary>
		/// Only the patient transport prescription forms get these plugins.
		/// </summary>
		private readonly FormResolutionKey[] _Keys = new[]
		{
				FormularDefinitions.Muster04, FormularDefinitions.Muster04Rev1, 
                FormularDefinitions.Muster04Rev2, FormularDefinitions.Muster04Rev3,
                FormularDefinitions.Muster04Rev4
		};

		#endregion
	}
}
