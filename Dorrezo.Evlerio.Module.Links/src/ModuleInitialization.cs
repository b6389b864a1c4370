/*
 * Sets up the links module. InitializeModule labels the website ribbon tab and group, registers an
 * ILinksService, and hooks a URL interceptor onto LinkFilterEvent. It then adds one knowledge-link
 * button per entry in KnowledgeLinks.xml from the application folder, and opens a configured start
 * page when the current user's type is defined. All knowledge-link buttons share one command,
 * whose handler sends local PDFs and one special value to other services. Every other URL is
 * passed through LinkFilterEvent and then opened in a new LinksDocument child window.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Links.Util;
using Dorrezo.Common;
using EventHelper = Dorrezo.Common.EventHelper;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client;

#endregion

namespace Dorrezo.Evlerio.Module.Links
{
    /// <summary>
    /// This class extends the standard base module with links implementation.
    /// </summary>
    public class ModuleInitialization : IModule
    {
        /// <summary>
        /// Resolved against the application's base directory in InitializeModule.
        /// </summary>
        private const string _KnowledgeLinksFile = "KnowledgeLinks.xml";

        /// <summary>
        /// Static services are looked up on first use; if one is missing the property returns null,
        /// and the lookup is tried again next time.
        /// </summary>
        private static IHausarztPlusService _HpService;
        // Reference to DiagnoseService
        private static IDiagnosisService _DiaService = null;
        /// <summary>
        /// Initialized when the module object is created, so IUIService must already be registered
        /// by then.
        /// </summary>
        private IUIService UIservice = ServiceManager.GetService<IUIService>();

        /// <summary>
        /// Raised before a general link opens. The handler reads Url and Title from the same args
        /// object afterwards, so a subscriber that changes them redirects the navigation.
        /// </summary>
        public static event EventHelper.GenericEventHandler<LinkFilterEventArgs> LinkFilterEvent;

        private static IHausarztPlusService HpService
        {
            get
            {
                if (_HpService == null)
                {
                    _HpService = ServiceManager.GetService<IHausarztPlusService>();
                }
                return _HpService;
            }
        }

        private static IDiagnosisService DiaService
        {
            get
            {
                if (_DiaService == null)
                    _DiaService = ServiceManager.GetService<IDiagnosisService>();
                return _DiaService;
            }
        }

        #region IModule implementation
        /// <summary>
        /// Method is used to initialize the module. e.g. Show Navigation Layers etc.
        /// </summary>
	    public void InitializeModule()
	    {
            // Runs first so the tab, group and popup menu exist before the link buttons are added
            // to them.
            InitUIControls();

            // add ILinksService
            ServiceManager.AddService<ILinksService>(new LinksService());
            // The subscription is static, so each call of InitializeModule adds the interceptor
            // once more.
            LinkFilterEvent += new EventHelper.GenericEventHandler<LinkFilterEventArgs>(UpdateServerInterceptor.InterceptUrl);

            // add fixed KnowledgeLinks:
            UIPopupMenu knowledgeLinksUiPopupMenu = UIservice.GetMenu("Links.KnowledgeLinks.List", "ribbon.website.links");
            UIservice.BindCommand("Links.KnowledgeLinks.List", "cmd.web.links"); // and the corresponding command

            string knowledgeLinksFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _KnowledgeLinksFile);

            // Every button created from the file is linked to a command that calls
            // OnLinksKnowledgeLinksList. A missing or unreadable file lets the load exception
            // propagate out of InitializeModule.
            LoadLinksFromFile(knowledgeLinksFilename, knowledgeLinksUiPopupMenu, OnLinksKnowledgeLinksList);

            // for "Patient" load start Site from Properties !

            if (World.Instance.CurrentUser.Type != UserTypes.UnDefined)
            {
                InitializeStartWebSite();
            }
	    }
        #endregion

        /// <summary>
        /// Reads the WebStartSite property; an empty value means no start page. An invalid URI or a
        /// failing NavigateTo is swallowed, so module start-up continues.
        /// </summary>
        private void InitializeStartWebSite()
        {
            //  try to get the startSite via name
            string startSite =
                AppRuntime.PropertyService.GetPropertyContainer(
                    0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/Appearance/MainWindow/WebStartSite")),
                    false).
                            GetString(UncPathHelper.ExtractKey("/Appearance/MainWindow/WebStartSite"), "");

            if (string.IsNullOrEmpty(startSite))
                return;

            // try to open start site url
            try
            {
                // A relative or malformed start value makes the Uri constructor throw, and the
                // catch below handles it.
                ServiceManager.GetService<ILinksService>().NavigateTo(new Uri(startSite));
            }
            catch
            {
                // ignore
            }
        }

        private void InitUIControls()
        {
            this.UIservice.GetTab("ribbon.website").Text = SR.RibbonWebsite;

            UIGroup btnGrpWebsite = this.UIservice.GetGroup("ribbon.website.links", "ribbon.website");
            btnGrpWebsite.Text = SR.RibbonLinks;

            UIPopupMenu knowledgeLinksUiPopupMenu =
                UIservice.GetMenu("Links.KnowledgeLinks.List", "ribbon.website.links");
            knowledgeLinksUiPopupMenu.Text = SR.CmdKnowledgeLinksListCaption;
            knowledgeLinksUiPopupMenu.DefaultTooltip = SR.CmdKnowledgeLinksListTooltip;
            // Shown as a large ribbon tool with the 32-pixel image.
            knowledgeLinksUiPopupMenu.IsBigTool = true;
            knowledgeLinksUiPopupMenu.SmallImage = SR.Favoriten_32;
        }

        /// <summary>
        /// Simple xml loader ... no hierarchy allowed yet!
        /// </summary>
        private void LoadLinksFromFile(string filename, UIPopupMenu list, CommandEventHandler handler)
        {
            // A null or empty list binds no command and adds no buttons.
            List<LinkObject> lst = SimpleLinksXmlDeserializer.Deserialise(filename);
            if (lst != null && lst.Count > 0)
            {
                // One command serves every button; the handler tells them apart by the sender
                // button's Value.
                ApplicationCommand cmd = UIservice.BindCommand(@"ribbon.links.Select", handler);
                UIButton btn;
                string cutShowValue = "";
                int i = 0;
                foreach (LinkObject lObj in lst)
                {
                    // Button ids follow list order: LinksList_0, LinksList_1, and so on.
                    btn = UIservice.GetButton("LinksList_" + i, "ribbon.website.links", false);
                    cutShowValue = lObj.LinkName;

                    // Names longer than 31 characters are cut to 28 characters plus "...", so the
                    // shown text is 31 characters. A 40-character name shows its first 28
                    // characters followed by "...".
                    if (cutShowValue.Length > 31)
                    {
                        cutShowValue = cutShowValue.Substring(0, 28) + "...";
                    }

                    btn.Text = cutShowValue;
                    btn.Value = lObj.LinkURI;
                    // The tooltip keeps the full, untruncated name with any leading '&' characters
                    // removed.
                    btn.DefaultTooltip = lObj.LinkName.TrimStart(new char[] {'&'});
                    btn.LinkedCommand = cmd;
                    btn.SmallImage = SR.Favoriten_16;

                    list.AddItem(btn);

                    i++;
                } // foreach
            }
        }


        #region event handling

        private static void OnLinksCommunicationLinksList(object sender, CommandEventArgs e)
        {
            Uri uri = new Uri(((UIButton) sender).Value.ToString());
            string title = ((UIButton) sender).Text.Replace("&", String.Empty);
            LinksDocument doc = new LinksDocument(uri, title);

            AppRuntime.LayoutManager.CreateChildWindow(doc, title);
        }

        /// <summary>
        /// Routes by the button's Value. A non-http value ending in .pdf, compared without regard
        /// to case, goes to ShowPdf. One exact special value goes to the diagnosis service.
        /// Everything else opens in a browser window after filtering.
        /// </summary>
        private static void OnLinksKnowledgeLinksList(object sender, CommandEventArgs e)
        {
            // pdf handling
            string url = ((UIButton) sender).Value.ToString();
            CultureInfo invCul = CultureInfo.InvariantCulture;
            if (!url.StartsWith("http", true, invCul) && url.EndsWith(".pdf", true, invCul))
            {
                HpService.ShowPdf(url);
                return;
            }

            // VerordnungsAssistent handling
            if (url.Equals("SDVA"))
            {
                // The match is exact and case-sensitive, and it opens no browser window.
                DiaService.ShowVA();
                return;
            }

            // all other general links
            string sendUrl = ((UIButton)sender).Value.ToString();
            string innerTitle = ((UIButton)sender).Text.Replace("&", string.Empty);

            // help to change the knowledge links and search in other sites with activated search button!
            LinkFilterEventArgs eventArgs = new LinkFilterEventArgs(sendUrl, innerTitle);
            // Subscribers may change the args here; their exceptions are swallowed, so navigation
            // goes on with whatever values the args now hold.
            RaiseLinkFilterEvent(eventArgs);

        	// A relative or malformed URL throws here, and nothing in this handler catches it.
        	Uri uri = new Uri(eventArgs.Url);
            LinksDocument doc = new LinksDocument(uri, eventArgs.Title);

            AppRuntime.LayoutManager.CreateChildWindow(doc, eventArgs.Title);
        }
        #endregion

        /// <summary>
        /// The delegate is copied to a local so that an unsubscribe between the null check and the
        /// call cannot null it. An exception in one subscriber skips any later subscribers, and is
        /// then ignored.
        /// </summary>
        private static void RaiseLinkFilterEvent(LinkFilterEventArgs args)
        {
            EventHelper.GenericEventHandler<LinkFilterEventArgs> handler = LinkFilterEvent;

            if (handler == null)
                return;
            try
            {
                handler(args);
            }
            catch (Exception)
            {
                // ignore for backward compatibility
            }
        }
    }
}
