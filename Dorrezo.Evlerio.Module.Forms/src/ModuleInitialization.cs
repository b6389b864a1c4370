/*
 * Builds the forms module's ribbon when the module starts. It creates the KV forms tab with its
 * two prescription split-button menus, then the tabs for other forms and BG forms, each only if
 * licensed. It also registers the form service and warms up XML serializers. Menu entries store an
 * ApplicationTypeOfPrescription value in Value, and the shared handler OnPrescription reads it
 * back to pick which prescription to open. The receipts group stays hidden until a patient-context
 * change makes it visible.
 */
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Client.DocumentView;
using System.Threading;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Module.Forms
{
    /// <summary>
    /// Remark
    /// </summary>
	public class ModuleInitialization : IModule
	{
		/// <summary>
		/// Resolved when the instance is constructed, so IUIService must already be registered with
		/// ServiceManager by then.
		/// </summary>
		readonly IUIService _UIService = ServiceManager.GetService<IUIService>();

		#region IModule Members

        /// <summary>
        /// The Forms UI.
        /// </summary>
		public void InitializeModule()
		{
			InitRibbonTabKVFormulare();
			InitRibbonTabSonstigeFormulare();
            InitRibbonTagBGForms();

			// Subscribed after the ribbon is built, because the handler looks up the receipts
			// group that InitRibbonTabKVFormulare creates.
			_UIService.PatientContextChanged += new Dorrezo.Common.EventHelper.GenericEventHandler<object, bool>(OnPatientContextChanged);

			ServiceManager.AddService<IFormularService>(new FormularService());

			// The serializers are discarded. Building them once on a pool thread lets
			// XmlSerializer create and cache its generated code for these two types, which makes
			// later construction on the UI thread faster.
			ThreadPool.QueueUserWorkItem(delegate(object notUsed)
			{
				XmlSerializer serializer;
				serializer = new XmlSerializer(typeof(Pharmaceutical));
				serializer = new XmlSerializer(typeof(PharmaceuticalOccurence));
			});
		}

		#endregion
        
		void OnPatientContextChanged(object sender, bool contextActive)
		{
            // Shows the receipts group only while a patient context is active, because
            // contextActive is copied straight into Visible.
            _UIService.GetGroup("ribbon.kvformulare.receipts", "KV Formulare").Visible = contextActive;
		}

		void InitRibbonTabKVFormulare()
		{
			UITab tab = _UIService.GetTab("KV Formulare");
			tab.Text = SR.Bar_KvForms_Text;
			tab.ContextGroup = "context.patient";
			// The tab and the receipts group start hidden. Only the receipts group is shown again,
			// by OnPatientContextChanged.
			tab.Visible = false;

			UIGroup receiptGroup = _UIService.GetGroup("ribbon.kvformulare.receipts", "KV Formulare");
			receiptGroup.Text = SR.Group_Prescriptions_Text;
			receiptGroup.IsStatic = true;
            receiptGroup.Visible = false;
			_UIService.GetGroup("KV Formulare.Kassenformulare", "KV Formulare").Text = SR.Group_KvForms_Text;

			_UIService.GetGroup("KV Formulare.Kv More", "KV Formulare").Text = SR.Group_KvMiscForms_Text;
			UIPopupGallery popupGallery = _UIService.GetGallery("KV Formulare.Kv More.Misc", "KV Formulare.Kv More");
			popupGallery.Text = SR.Group_KvMiscForms_Text;
			popupGallery.SetPreviewColumns(1, 4);
            
			// Both entries in this menu and the menu's linked command share the "Patient.Recipes"
			// command. The PatientContextCondition on the linked command ties it to a patient
			// context.
			UIPopupMenu muster = _UIService.GetMenu("ribbon.patient.forms", "ribbon.kvformulare.receipts");

            muster.Text = SR.Ribbon_GKV;
			muster.IsBigTool = true;
			muster.ShowLastCommand = true;
			muster.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			muster.LargeImage = SR.RezeptKasse_32;
			muster.SmallImage = SR.RezeptKasse_16;
            muster.UpdateText = true;
			muster.LinkedCommand = _UIService["Patient.Recipes"];
            muster.LinkedCommand.Condition = new PatientContextCondition();



			ApplicationCommand CmdFormulare = _UIService["Patient.Recipes"];
			// OnPrescription handles every entry bound to this command, telling them apart by each
			// button's Value.
			CmdFormulare.CommandHandler = OnPrescription;


			UIButton button = muster.AddItem("Entry.KvPrescription", SR.Forms_KvPrescription_Caption, CmdFormulare);
			// The tooltip is the caption resource followed by a fixed suffix ending in the
			// shortcut text, so changing the caption changes the tooltip.
			button.DefaultTooltip = SR.Forms_KvPrescription_Caption + "nrezept (F8)";
			button.SmallImage = SR.RezeptKasse_16;
			button.LargeImage = SR.RezeptKasse_32;
			button.Value = (int)ApplicationTypeOfPrescription.KV;
            // The first entry becomes the split button's default action only if the menu has no
            // default yet.
            if (!muster.DefaultActionSet)
            {
                _UIService.SetSplitButtonCommand(muster.Key, button);
            }
            
			button = muster.AddItem("Entry.BtmPrescription", SR.Forms_BtmPrescription_Caption, CmdFormulare);
			button.DefaultTooltip = SR.Forms_BtmPrescription_Caption + "-Rezept (Strg+Umschalt+F8)";
			button.SmallImage = SR.RezeptBtM_16;
			button.LargeImage = SR.RezeptBtM_32;
			button.Value = (int)ApplicationTypeOfPrescription.BTM;

			button = muster.AddItem("Entry.GreenPrescription", SR.Forms_GreenPrescription_Caption, CmdFormulare);
			button.DefaultTooltip = SR.Forms_GreenPrescription_Caption + "es Rezept (Umschalt+F8)";
			button.SmallImage = SR.RezeptGruen_16;
			button.LargeImage = SR.RezeptGruen_32;
			button.Value = (int)ApplicationTypeOfPrescription.Ubrigen;

			button = muster.AddItem("Entry.SSBPrescription", SR.Forms_SSBPrescription_Caption, CmdFormulare);
			button.DefaultTooltip = SR.Forms_SSBPrescription_ToolTip;
			button.SmallImage = SR.SSB_RezeptSSB_16;
			button.LargeImage = SR.SSB_RezeptSSB_32;
			button.Value = (int)ApplicationTypeOfPrescription.SSB;

			button = muster.AddItem("Entry.KvClassicPrescription", SR.Forms_KvPrescriptionClassic_Caption, CmdFormulare);
			button.DefaultTooltip = SR.Forms_KvPrescriptionClassic_Caption;
			button.SmallImage = SR.RezeptKasse_16;
			button.LargeImage = SR.RezeptKasse_32;
			button.Value = (int)ApplicationTypeOfPrescription.KVClassic;
            
			// This entry is bound to a different command and sets no Value, so OnPrescription does
			// not handle it.
			button = muster.AddItem("Entry.ePrescription", SR.Forms_EPrescription_Caption, _UIService["Com.eGK.Form"]);
			button.SmallImage = SR.eRezept_16;
			button.LargeImage = SR.eRezept_32;
            

			UIPopupMenu fp = _UIService.GetMenu("ribbon.patient.privatrezepte", "ribbon.kvformulare.receipts");

            fp.Text = SR.Ribbon_Private;
			fp.IsBigTool = true;
			fp.ShowLastCommand = true;
			fp.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			fp.LargeImage = SR.RezeptPrivat_32;
			fp.SmallImage = SR.RezeptPrivat_16;
            fp.UpdateText = true;
			fp.LinkedCommand = _UIService["Patient.Private"];
            fp.LinkedCommand.Condition = new PatientContextCondition();

			// Looks up the same private menu again by key alone. If it is not found, the method
			// returns before any private entries are added.
			UIPopupMenu FormularePrivat = _UIService.GetMenu("ribbon.patient.privatrezepte");
			if (FormularePrivat == null)
			{
				return;
			}
			FormularePrivat.ClearList();
			ApplicationCommand CmdPrivat = _UIService["Patient.Private"];
			CmdPrivat.CommandHandler = OnPrescription;

			
			button = FormularePrivat.AddItem("Entry.PrivatePrescription", SR.Forms_PrivatePrescription_Caption, CmdPrivat);
			button.DefaultTooltip = SR.Forms_PrivatePrescription_Caption + "rezept (Strg+F8)";
			button.SmallImage = SR.RezeptPrivat_16;
			button.LargeImage = SR.RezeptPrivat_32;
			button.Value = (int)ApplicationTypeOfPrescription.Private;
            if (!FormularePrivat.DefaultActionSet)
            {
                _UIService.SetSplitButtonCommand(FormularePrivat.Key, button);
            }
            
			button = FormularePrivat.AddItem("Entry.PrivateBTM", SR.Forms_PrivateBTM_Caption, CmdPrivat);
			button.DefaultTooltip = SR.Forms_PrivateBTM_Caption + "-Rezept (Strg+Umschalt+F8)";
			button.SmallImage = SR.RezeptBtM_16;
			button.LargeImage = SR.RezeptBtM_32;
			// This has the same value as the KV BTM entry, so both entries lead to
			// OpenNewBtmPrescription.
			button.Value = (int)ApplicationTypeOfPrescription.BTM;


		}

		/// <summary>
		/// Opens the prescription form of the clicked entry's Value in the patient's window.
		/// </summary>
		void OnPrescription(object sender, CommandEventArgs e)
		{
			UIBase control = sender as UIBase;
			// Senders that are not UIBase, or entries without a Value, do nothing.
			if (control == null || control.Value == null) return;
			IPrescriptionFormularService service = ServiceManager.GetService<IPrescriptionFormularService>();
			// Value must be a boxed int, or the cast throws. An int that matches no case opens
			// nothing.
			switch ((ApplicationTypeOfPrescription)(int)control.Value)
			{
				case ApplicationTypeOfPrescription.KV: service.OpenNewKvPrescription(); break;
				case ApplicationTypeOfPrescription.BTM: service.OpenNewBtmPrescription(); break;
				case ApplicationTypeOfPrescription.Ubrigen: service.OpenNewGreenPrescription(); break;
				case ApplicationTypeOfPrescription.SSB: service.OpenNewSSBPrescription(); break;
				case ApplicationTypeOfPrescription.KVClassic: service.OpenNewKvClassicPrescription(null); break;
				case ApplicationTypeOfPrescription.Private: service.OpenNewPrivatePrescription(); break;
			}
		}

		void InitRibbonTabSonstigeFormulare()
		{
			// Without the FORMS licence function, the "Sonstige Formulare" tab is not set up at
			// all.
			if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.FORMS))
			{
				UITab tab = _UIService.GetTab("Sonstige Formulare");
				tab.Text = SR.Bar_OtherForms_Text;
				tab.ContextGroup = "context.patient";

				_UIService.GetGroup("Sonstige Formulare.Formulare", "Sonstige Formulare").Text = SR.Group_OtherForms_Text;
				UIPopupGallery gallery = _UIService.GetGallery("Sonstige Formulare.Formulare.Formulare", "Sonstige Formulare.Formulare");
				gallery.DefaultImage = SR.formular_big;
			}
		}

        void InitRibbonTagBGForms()
        {
            // Without the FORMS_BG licence function, the BG tab and its gallery are not set up.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.FORMS_BG))
            {

                // 
                // ribbon tab "BG-Formulare"
                //

                UITab tab = _UIService.GetTab("ribbon.bg");
                tab.Text = SR.Bar_BG_OwnForms_Text;
                tab.ContextGroup = "context.patient";

                //
                // group ribbon tab "BG-Formulare"
                //

                _UIService.GetGroup("ribbon.forms.bgforms.ownforms", "ribbon.bg").Text = SR.Group_BG_OwnForms_Text;
                UIPopupGallery gallery = _UIService.GetGallery("ribbon.forms.bgforms.gallery.ownforms", "ribbon.forms.bgforms.ownforms");
                gallery.DefaultImage = SR.formular_big;

                //
                // ribbon group "BG-Formulare"
                //

                gallery.AddItem("Formular.A13", SR.Gallery_BG_A13_Text, SR.Gallery_BG_A13_Text, _UIService["Forms.BG.A13"], SR.Form_A13_Arzt_64);
                gallery.AddItem("Formular.F1100", SR.Gallery_BG_F1100_Text, SR.Gallery_BG_F1100_Text, _UIService["Forms.BG.F1100"], SR.Form_A13_Arzt_64);
                gallery.AddItem("Formular.F6000", SR.Gallery_BG_F6000_Text, SR.Gallery_BG_F6000_Text, _UIService["Forms.BG.F6000"], SR.Form_A13_Arzt_64);
                gallery.AddItem("Formular.F6050", SR.Gallery_BG_F6050_Text, SR.Gallery_BG_F6050_Text, _UIService["Forms.BG.F6050"], SR.Form_A13_Arzt_64);
                gallery.AddItem("Formular.F6052", SR.Gallery_BG_F6052_Text, SR.Gallery_BG_F6052_Text, _UIService["Forms.BG.F6052"], SR.Form_A13_Arzt_64);
                gallery.AddItem("Formular.F6120", SR.Gallery_BG_F6120_Text, SR.Gallery_BG_F6120_Text, _UIService["Forms.BG.F6120"], SR.Form_A13_Arzt_64);
                gallery.AddItem("Formular.F6122", SR.Gallery_BG_F6122_Text, SR.Gallery_BG_F6122_Text, _UIService["Forms.BG.F6122"], SR.Form_A13_Arzt_64);
                gallery.SetPreviewColumns(1, 4);

                // The BG tab is hidden once it has been filled, just as the KV tab is hidden at
                // creation.
                tab.Visible = false;
            }
        }
	}
}
