/*
 * Turns the list of known form templates into menu elements and launches a form when one of them
 * is used. ConfigureUI drops templates that are not published in the UI or are filtered by the
 * integration service. It maps each remaining template to a UIElementInfo that the integration
 * service may complete, groups the results by locator and has the element builder create each
 * element. Every created element is then bound to a command whose handler calls LaunchForm with
 * that template's name and validity date; LaunchForm creates the form through the form factory and
 * shows it.
 */
using System.Drawing;
using System.Globalization;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.RibbonExtensions;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Common;
using Dorrezo.Fxr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
	public class MenuController : IMenuController
	{
		#region Attributes
		private readonly IUIService _UIService;
		private readonly IFormFactoryService _FormFactory;
		private readonly IUIElementBuilder _UIElementBuilder;
		private readonly IFormRuntimeIntegrationService _IntegrationService;

		/// <summary>
		/// Leading part of every launcher command id; see BindLaunchHandlerToElement.
		/// </summary>
		private const string _FormLauncherPrefix = "FormLauncher";
		#endregion

		#region Construction

		/// <summary>
		/// The arguments are stored without null checks, so a null service only fails when a method
		/// that uses it runs.
		/// </summary>
		public MenuController(IFormFactoryService formFactory, IUIElementBuilder elementBuilder, IFormRuntimeIntegrationService integrationService, IUIService viewService)
		{
			_FormFactory = formFactory;
			_UIElementBuilder = elementBuilder;
			_IntegrationService = integrationService;
			_UIService = viewService;
		}
		#endregion

		#region Menucontroller
		/// <summary>
		/// Configures the menu
		/// </summary>
		/// <param name="knownTemplates"></param>
		public void ConfigureUI(FormInfo[] knownTemplates)
		{
			// Throws on a null array; an empty array builds no elements.
			Guard.ArgumentNotNull(knownTemplates, "knownTemplates");

			UIElementInfoCollection elementInfoGroups = CreateVisualDescriptions(knownTemplates);
			// Loop through groups
			foreach (UIElementInfoGroup group in elementInfoGroups.GroupByLocator())
			{
				BuildUiElements(group);
			}
		}

		private void BuildUiElements(UIElementInfoGroup infoGroup)
		{
			foreach (UIElementInfo info in infoGroup)
			{
				IUIBase createdElement = _UIElementBuilder.Build(info);
				BindLaunchHandlerToElement(info, createdElement);
			}
		}

 
		/// <summary>
		/// Create tabs,groups and buttons out of a list of form informations.
		/// </summary>
		/// <param name="infos"></param>
		private UIElementInfoCollection CreateVisualDescriptions(FormInfo[] infos)
		{
			UIElementInfoCollection result = new UIElementInfoCollection();
			foreach (FormInfo info in infos)
			{
				// Unpublished templates are skipped before the integration service is asked, so
				// IsFiltered is only called for published ones.
				if (info.PublishInUI == false)
				{
					continue;
				}

				if (IsFiltered(info))
				{
					continue; 
				}
				else
				{
					UIElementInfo uiDescription = CreateVisualDescription(info);
					// The integration service may complete or replace the description; its
					// returned value, not uiDescription, is what gets added.
					UIElementInfo unifield  = _IntegrationService.AutoCompleteElementInfo(uiDescription);

					result.Add(unifield);
				}				
			}
			 
			return result;
		}

		/// <summary>
		/// Is invoked by the just created button in the menu controller.
		/// </summary>
		/// <param name="key">The form key to load.</param>
		public void LaunchForm(FormResolutionKey key)
		{
			Guard.ArgumentNotNull(key, "key");

			// Every menu launch shows the form as a sub view, creates a Phr entry when saved and
			// flags it as loaded from the menu; only the template name and validity date vary.
			IFormCreationExpression expression = From.
					TemplateIdentifiedBy(key.UniqueName, key.ValidFrom).
                    DisplayedAsSubView().
					WhenSavedCreatesPhrEntry().
					IsLoadedFromMenu();

			IClientForm result = _FormFactory.CreateForm(expression);
			result.ShowView();
		}
        #endregion

        #region Non public methods

        private static UIElementInfo CreateVisualDescription(FormInfo info)
        {
            return new UIElementInfo()
            {
                UniqueName = info.UniqueName,
                ValidFrom = info.ValidFrom,
                Caption = info.DisplayName,
                ToolTip = info.Description,
                LocatorKey = info.Locator,
                LocatorOrder = info.LocatorOrder,
                ImageLarge = GetImage(info)
            };
        }

        private static Image GetImage(FormInfo info)
        {
            Image buttonImage = null;

            // Looks up a resource named after the template's unique name. If none exists, the
            // generic formular_big image is used; if one exists but is not an Image, the result
            // stays null and the element gets no large image.
            object image = Resources.ResourceManager.GetObject(info.UniqueName);
            if (image != null)
            {
                Image img = (image as Image);
                if (img != null)
                {
                    buttonImage = img;
                }
            }
            else
            {
                buttonImage = Resources.formular_big;
            }

            return buttonImage;
        }


		/// <summary>
		/// Registers the optional event for a just created UI-element of the view service.
		/// </summary>
		/// <param name="info">The form info which might have some entries.</param>
		/// <param name="createdElement">The just created UI element.</param>
		private void BindLaunchHandlerToElement(UIElementInfo info, IUIBase createdElement)
		{
			FormResolutionKey formKey = new FormResolutionKey(info.UniqueName, info.ValidFrom);
			// The id joins the prefix, the unique name and the validity date with underscores,
			// writing the date as day.month.year without the time part, so two keys with the same
			// name and the same validity day map to one id.
			string commandId = string.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2}", _FormLauncherPrefix, formKey.UniqueName, formKey.ValidFrom.ToString("dd.MM.yyyy"));

			// The anonymous handler captures this element's own formKey, so each element launches
			// its own template.
			_UIService.BindCommand(commandId).ToUIElement(createdElement.Key).WithHandler(delegate {
				LaunchForm(formKey);		
			});
		}
		#endregion
		

		private bool IsFiltered(FormInfo info)
		{
			return _IntegrationService.IsFiltered(info);
		}
	}
}
