/*
 * Supplies edition-specific branding and fixed values for the client from the AppClientType given
 * to the constructor. Each switch-based property uses that type to pick titles, images, icons,
 * colors, contact data or a style resource, and falls back to a default branch for unlisted types.
 * InitializeMainForm and SetContextStyle apply some of these values to a TabbedMainForm's ribbon
 * and caption. Licence numbers that change over time come from LicenseNoByDate, which scans a
 * dictionary keyed by date strings. Version text is read from InternalVersionUtility on every
 * access.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Resources;

using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;

using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Common.Keymaps;
using Dorrezo.Common;
using Dorrezo.Common.Util;

using SR = Dorrezo.Evlerio.Client.Properties.Resources;


namespace Dorrezo.Evlerio.Client.Common
{
	internal sealed class VersionContentManager
        : IContentManager
	{
        private AppClientType _AppClientType;
        /// <summary>
        /// Captured once when the instance is created, so it holds whatever AppRuntime.MainWindow
        /// was at that moment.
        /// </summary>
        private Form _MainForm = AppRuntime.MainWindow;

        #region [ Constructor ]

        public VersionContentManager(AppClientType clientType)
		{
            _AppClientType = clientType;
        }

        #endregion [ Constructor ]



		#region [ IContentManager ]

        /// <summary>
        /// Sets the Infragistics color scheme, the ribbon application-menu tooltip and the caption
        /// as "name - V. version", then the icon and the menu-button image. mainForm must be a
        /// TabbedMainForm, because each 'as' cast is dereferenced at once. The names here repeat
        /// ApplicationTitle and AppMenuHint, and the schemes repeat ColorScheme, so a change for
        /// one edition has to be made in those members too.
        /// </summary>
        public void InitializeMainForm(Form mainForm)
        {
            switch (_AppClientType)
            {
                case AppClientType.PCD:
                    // Office2007ColorTable.ColorScheme is static, so this changes every
                    // Office2007-styled Infragistics control in the process, not just this form.
                    Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
                    // Only the PCD case assigns the background image here. Other editions keep
                    // whatever BackgroundImage the form already has, although the layout below is
                    // set for all of them.
                    mainForm.BackgroundImage = this.BackgroundImage;
                    (mainForm as TabbedMainForm).ToolbarManager.Ribbon.ApplicationMenu.ToolTipText = string.Format("{0} - V. {1}", "PCD", ApplicationVersion);
                    mainForm.Text = string.Format("{0} - V. {1}", "PCD", ApplicationVersion);
                    break;
                case AppClientType.Praxis4MorePNP:
                    Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
                    (mainForm as TabbedMainForm).ToolbarManager.Ribbon.ApplicationMenu.ToolTipText = string.Format("{0} - V. {1}", "Praxis4More PNP", ApplicationVersion);
                    mainForm.Text = string.Format("{0} - V. {1}", "Praxis4More PNP", ApplicationVersion);
                    break;
                case AppClientType.Praxis4MoreHA:
                    Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Blue;
                    (mainForm as TabbedMainForm).ToolbarManager.Ribbon.ApplicationMenu.ToolTipText = string.Format("{0} - V. {1}", "Praxis4More HZV", ApplicationVersion);
                    mainForm.Text = string.Format("{0} - V. {1}", "Praxis4More HZV", ApplicationVersion);
                   
                    break;
                case AppClientType.P4M:
                    Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
                    (mainForm as TabbedMainForm).ToolbarManager.Ribbon.ApplicationMenu.ToolTipText = string.Format("{0} - V. {1}", "Praxis4More", ApplicationVersion);
                    mainForm.Text = string.Format("{0} - V. {1}", "Praxis4More", ApplicationVersion);
                    break;
                case AppClientType.Demo:
                    Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
                    (mainForm as TabbedMainForm).ToolbarManager.Ribbon.ApplicationMenu.ToolTipText = string.Format("{0} - V. {1}", "Praxis4More - Demoversion", ApplicationVersion);
                    mainForm.Text = string.Format("{0} - V. {1}", "Praxis4More - Demoversion", ApplicationVersion);
                    break;
                case AppClientType.Praxis4MoreIV:
                    Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
                    (mainForm as TabbedMainForm).ToolbarManager.Ribbon.ApplicationMenu.ToolTipText = string.Format("{0} - V. {1}", "Praxis4More IV/BV", ApplicationVersion);
                    mainForm.Text = string.Format("{0} - V. {1}", "Praxis4More IV/BV", ApplicationVersion);

                    break;
                // Unlisted client types get the same scheme and caption as Demo.
                default:// Applogic mit Demo 
                    Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
                    (mainForm as TabbedMainForm).ToolbarManager.Ribbon.ApplicationMenu.ToolTipText = string.Format("{0} - V. {1}", "Praxis4More - Demoversion", ApplicationVersion);
                    mainForm.Text = string.Format("{0} - V. {1}", "Praxis4More - Demoversion", ApplicationVersion);
                    break;
            }
            // Runs after the switch for every client type.
            mainForm.BackgroundImageLayout = ImageLayout.Center;
            
            (mainForm as TabbedMainForm).Icon = this.ApplicationIcon;
            (mainForm as TabbedMainForm).ToolbarManager.Ribbon.ApplicationMenuButtonImage = this.ApplicationImage;
        }


        /// <summary>
        /// Has an effect only for Praxis4MoreHA, and only when the ribbon has at least one
        /// contextual tab group; only the first group is colored. The tab-area gradient is read
        /// from Office2007ColorTable.Colors, so it reflects the color table that is active when
        /// this is called.
        /// </summary>
        public void SetContextStyle(Form mainForm)
        {
            switch (_AppClientType)
            {
                case AppClientType.Praxis4MoreHA:
                    if ((mainForm as TabbedMainForm).ToolbarManager.Ribbon.ContextualTabGroups.Count > 0)
                    {
                        (mainForm as TabbedMainForm).ToolbarManager.Ribbon.ContextualTabGroups[0].CaptionAppearance.BackColor = System.Drawing.Color.FromArgb(127, 169, 216);
                        (mainForm as TabbedMainForm).ToolbarManager.Ribbon.ContextualTabGroups[0].CaptionAppearance.BackColor2 = Color.Transparent;
                        (mainForm as TabbedMainForm).ToolbarManager.Ribbon.ContextualTabGroups[0].CaptionAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop37;
                        (mainForm as TabbedMainForm).ToolbarManager.Ribbon.TabSettings.Appearance.BackColor = Infragistics.Win.Office2007ColorTable.Colors.RibbonTabAreaBackColorGradientDark;
                        (mainForm as TabbedMainForm).ToolbarManager.Ribbon.TabSettings.Appearance.BackColor2 = Infragistics.Win.Office2007ColorTable.Colors.RibbonTabAreaBackColorGradientLight;
                        (mainForm as TabbedMainForm).ToolbarManager.Ribbon.TabSettings.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop37;
                    }
                    break;
            }
        }


        /// <summary>
        /// Returns the edition name without a version. The default branch covers Demo and any
        /// unlisted type.
        /// </summary>
        public string ApplicationTitle
        {
            get 
            { 
                string strTitle = "";

                switch (_AppClientType)
                {
                    case AppClientType.PCD:
                        strTitle = "PCD";
                        break;
                    case AppClientType.P4M:
                        strTitle = "Praxis4More";
                        break;
                    case AppClientType.Praxis4MoreIV:
                        strTitle = "Praxis4More IV/BV";
                        break;
                    case AppClientType.Praxis4MorePNP:
                        strTitle = "Praxis4More PNP";
                        break;
                    case AppClientType.Praxis4MoreHA:
                        strTitle = "Praxis4More HZV";
                        break;
                    default:
                        strTitle = "Praxis4More - Demoversion";
                        break;
                }
                return strTitle;
            
            
            }
        }



        /// <summary>
        /// A constant name for use before the client type is known; it does not depend on
        /// _AppClientType.
        /// </summary>
        public string ApplicationTitleBeforeLicenceCheck
        {
            get { return "Praxis4More"; }
        }

        

        /// <summary>
        /// A resource assembly at a fixed path on drive C takes precedence over the client type. If
        /// that file exists, it is loaded and its "image" resource is used, falling back to
        /// SR.Background_P4M when that resource is null. Only when the file is absent does the
        /// switch pick a per-edition release image. The check and the load run again on every get.
        /// </summary>
        public Image BackgroundImage
        {
            get
            {
                Image imgBg = null;

                if (File.Exists("C:\\P4M_Back\\p4m_custom.resources.dll"))
                {
                     
                    Assembly dll = Assembly.LoadFrom("C:\\P4M_Back\\p4m_custom.resources.dll");


                    ResourceManager rm = new ResourceManager("p4m_custom", dll);

                    // The object is cast to Bitmap, so an "image" resource of another type throws
                    // InvalidCastException instead of reaching the fallback.
                    imgBg = (Bitmap)rm.GetObject("image");

                    if (imgBg == null)
                    {
                        imgBg = SR.Background_P4M;
                    }
                }

                else
                {        
                    switch (_AppClientType)
                    {
                        case AppClientType.PCD:
                            imgBg = SR.Background_PCD;
                            break;
                        case AppClientType.Praxis4MorePNP:
                             imgBg = SR.Background_PNP_Release;
                           
                           
                            break;
                        case AppClientType.Praxis4MoreIV:
                              imgBg = SR.Background_IV_Release;
                              break;
                        case AppClientType.Praxis4MoreHA:
                             imgBg = SR.Background_HA__Release;
                             break;
                        default:
                             imgBg = SR.Background_P4M_Release;
                            break;
                    }

                }
                return imgBg;
            }
        }


        
        /// <summary>
        /// Returns a resource string only for PCD, PNP and IV. Every other type, HA included, gets
        /// string.Empty, which means the edition has no style of its own.
        /// </summary>
        public string StyleFile
        {
            get 
            {

                switch (_AppClientType)
                {
                    case AppClientType.PCD:
                        return SR.Style_PCD;
                    case AppClientType.Praxis4MorePNP:
                        return SR.Style_PNP;
                    case AppClientType.Praxis4MoreIV:
                        return SR.Style_IV;
                    default:
                        return string.Empty;
                }
            }
        }



        /// <summary>
        /// Makes the same choice as InitializeMainForm: Blue only for HA, Silver for everything
        /// else.
        /// </summary>
        public Infragistics.Win.Office2007ColorScheme ColorScheme
        {
            get
            {
                Infragistics.Win.Office2007ColorScheme colorScheme;
                switch (_AppClientType)
                {
                    case AppClientType.Praxis4MoreHA:
                         colorScheme = Infragistics.Win.Office2007ColorScheme.Blue;
                        break;
                    default:
                        colorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
                        break;
                }

                return colorScheme;
            }
        }



        /// <summary>
        /// PCD, Demo and unlisted types fall to the default branch, which returns the same icon as
        /// P4M.
        /// </summary>
        public Icon ApplicationIcon
        {
            get
            {
                Icon imgNew;
                switch (_AppClientType)
                {
                    case AppClientType.P4M:
                        imgNew = SR.P4M;
                        break;
                    case AppClientType.Praxis4MorePNP:
                        imgNew = SR.PNP;
                        break;
                    case AppClientType.Praxis4MoreHA:
                        imgNew = SR.HP_Icon;
                        break;
                    case AppClientType.Praxis4MoreIV:
                        imgNew = SR.IV;
                        break;
                    default:
                        imgNew = SR.P4M;
                        break;
                }
                return imgNew;
            }
        }



        /// <summary>
        /// Every branch returns the same badged icon, so the result does not depend on the client
        /// type.
        /// </summary>
        public Icon ApplicationIconBadged
        {
            get
            {
                Icon imgNew;
                switch (_AppClientType)
                {
                    case AppClientType.P4M:
                        imgNew = SR.P4Mbadged;
                        break;
                    case AppClientType.Praxis4MorePNP:
                        imgNew = SR.P4Mbadged;
                        break;
                    case AppClientType.Praxis4MoreHA:
                        imgNew = SR.P4Mbadged;
                        break;
                    case AppClientType.Praxis4MoreIV:
                         imgNew = SR.P4Mbadged;
                        break;
                    default:
                        imgNew = SR.P4Mbadged;
                        break;
                }
                return imgNew;
            }
        }



        /// <summary>
        /// Groups types the same way as ApplicationIcon. InitializeMainForm puts this image on the
        /// ribbon's application menu button.
        /// </summary>
        public Image ApplicationImage
        {
            get
            {
                Image imgNew;
                switch (_AppClientType)
                {
                    case AppClientType.P4M:
                        imgNew = SR.P4MLogo_32;
                        break;
                    case AppClientType.Praxis4MorePNP:
                        imgNew = SR.PNPLogo_32;
                        break;
                    case AppClientType.Praxis4MoreHA:
                         imgNew = SR.HPlogo_32;
                        break;
                    case AppClientType.Praxis4MoreIV:
                        imgNew = SR.IVLogo_32;
                        break;
                    default:
                        imgNew = SR.P4MLogo_32;
                        break;
                }
                return imgNew;
            }
        }



        /// <summary>
        /// Only HA has its own logo; all other types share the default one.
        /// </summary>
        public Image ApplicationLogo
        {
            get
            {
                Image imgLogo;

                switch (_AppClientType)
                {
                    
                    // SOLVORO-Logos
                    case AppClientType.Praxis4MoreHA:
                        imgLogo = SR.logo_weldelor_SOLVORO;
                        break;

                    // SOLVORO-Logos
                    default:
                        imgLogo = SR.logo_small_Solvoro;
                        break;
                }
                return imgLogo;
            }
        }
                        
        
        /// <summary>
        /// Not cached: each read asks InternalVersionUtility again, and InitializeMainForm and
        /// AppMenuHint read it once per string they build.
        /// </summary>
        public string ApplicationVersion
        {
            get 
            {
                return InternalVersionUtility.GetInternalVersion();
            }
        }



        /// <summary>
        /// Comes straight from Constants, unlike ApplicationVersion, which is computed on each
        /// read.
        /// </summary>
        public string ApplicationBuildNumber
        {
            get { return Constants.ApplicationBuildNumber; }
        }

        public string CopyrightText
        {
            get { return SR.AboutDialogCopyrightNoticeSOLVORO; } // SOLVORO-Text
        }



        /// <summary>
        /// The resource string is a format with one placeholder, filled with the current four-digit
        /// year from DateTime.Today. The text therefore follows the clock without a rebuild.
        /// </summary>
        public string CopyrightTextWithYear
        {
            get
            {
                return string.Format(SR.AboutDialogCopyrightNoticeSOLVOROWithYear, DateTime.Today.ToString("yyyy"));  // SOLVORO-Text
            }
        }



        /// <summary>
        /// This property and the following RegistrationNumber properties return fixed strings that
        /// do not depend on the client type. RegistrationNumberBFB returns the same string as
        /// BFB_LicenseNo, so the two have to change together.
        /// </summary>
        public string RegistrationNumber
        { get { return "Y/1/2607/36/346"; } } // AVWG



        public string RegistrationNumberKVAB
        {
            get { return "Y/12/1409/36/346"; } // KVAB
        }


        public string RegistrationNumberBFB
        {
            get { return "Y/9/2401/36/346"; }  // BFB
        }


        public string RegistrationNumberHMV
        {
            get { return "Y/495/2401/36/346"; }  // HMV
        }

        public string RegistrationNumbereArztBrief
        {
            get { return "Y/63/2105/38/346"; } // eArztbrief
        }


        public string RegistrationNumber_eZALVINIA
        {
            get { return "Y/167/1911/38/346"; } // E eZALVINIA
        }

        public string RegistrationNumber_ZALVINIA
        {
            get { return "Y/171/2602/36/346"; } // E ZALVINIA
        }

        public string RegistrationNumberKRW
        {
            get { return "Y/168/2207/36/346"; } // eKrw
        }


        
        /// <summary>
        /// HA gets its own hotline constant and every other type gets the general one.
        /// PublicSupportEmail follows the same split.
        /// </summary>
        public string HotlineNumber
        {
            get
            {
                switch (_AppClientType)
                {
                    case AppClientType.Praxis4MoreHA:
                        return Constants.HolineNo_HA;
                    default:
                        return Constants.HolineNo_P4M;
                }
               
            }
        }

		/// <summary>
		/// The four portrait placeholder images do not vary by client type.
		/// </summary>
		public Image ImageFemale
		{
			get{ return SR.Passbild_02_trans; } 
		}



		public Image ImageMale
		{
			get{ return SR.Passbild_01_trans; } 
		}



        public Image ImageUnknown
        {
            get { return SR.Passbild_03_trans; }
        }



        public Image ImageDivers
        {
            get { return SR.Passbild_10_trans; }
        }



        /// <summary>
        /// Returns an empty string for every client type.
        /// </summary>
        public string CompanyAdress
        {    
            get { return ""; }
        }



        /// <summary>
        /// The login and about screens use parallel switches. IV, PNP, HA and PCD each have their
        /// own image, and everything else, including P4M and Demo, uses the default one.
        /// </summary>
        public Image LoginBackgroundImage
        {
            get
            {
                Image imgLoginBackground;

                switch (_AppClientType)
                {
                    case AppClientType.Praxis4MoreIV:
                        imgLoginBackground = SR.Loginscreen_IV_SOLVORO; // SOLVORO-Logo
                        break;
                    case AppClientType.Praxis4MorePNP:
                        imgLoginBackground = SR.Loginscreen_PNP_SOLVORO; // SOLVORO-Logo
                        break;
                    case AppClientType.Praxis4MoreHA:
                        imgLoginBackground = SR.Loginscreen_HA_SOLVORO;
                        break;
                    case AppClientType.PCD:
                        imgLoginBackground = SR.Loginscreen_PCD;
                        break;
                    default:
                         imgLoginBackground = SR.Loginscreen_P4M_SOLVORO;
                        break;
                }

                return imgLoginBackground;
            }
        }


        public Image AboutBackgroundImage
        {
            get
            {
                Image imgLoginBackground;

                switch (_AppClientType)
                {
                    case AppClientType.Praxis4MoreIV:
                        imgLoginBackground = SR.About_IV_SOLVORO; // SOLVORO-Logo
                        break;
                    case AppClientType.Praxis4MorePNP:
                        imgLoginBackground = SR.About_PNP_SOLVORO; // SOLVORO-Logo
                        break;
                    case AppClientType.Praxis4MoreHA:
                        imgLoginBackground = SR.About_HA_SOLVORO;
                        break;
                    case AppClientType.PCD:
                        imgLoginBackground = SR.About_PCD;
                        break;
                    default:
                        imgLoginBackground = SR.About_P4M_SOLVORO; // SOLVORO-Logo
                        break;
                }

                return imgLoginBackground;
            }
        }


        /// <summary>
        /// PNP and the default branch return the same RGB value, so only HA and PCD get a different
        /// text color.
        /// </summary>
        public Color TextForeColor
        {
            get
            {
                Color tcLoginText;

                switch (_AppClientType)
                {
                    
                    case AppClientType.Praxis4MorePNP:
                        tcLoginText = Color.FromArgb(131, 170, 77); // = Color.Green;
                        break;
                    case AppClientType.Praxis4MoreHA:
                        tcLoginText = Color.FromArgb(26, 117, 207); // = CornflowerBlue;                                                
                        break;
                    case AppClientType.PCD:
                        tcLoginText = Color.FromArgb(43, 71, 127); // = Navy
                        break;
                    default:
                        tcLoginText = Color.FromArgb(131, 170, 77); // = Color.Green;
                        break;
                }

                return tcLoginText;
            
            
            }


        }


        /// <summary>
        /// Returns the same value for every client type, as does CommonDataFolder.
        /// </summary>
        public string PublicWebSiteUrl
        {
            get
            {
                return Constants.PublicWebSiteUrl;
            }
        }

        public string PublicSupportEmail
        {
            get
            {
                switch (_AppClientType)
                {
                    case AppClientType.Praxis4MoreHA:
                        return Constants.PublicSupportEmail_WELDELOR;
                    default:
                        return Constants.PublicSupportEmail;
                }
                
            }
        }

        public string CommonDataFolder
        {
            get
            {
                return Constants.CommonDataFolder;
            }
        }

        /// <summary>
        /// A fixed file name; the folder it lives in is not chosen here.
        /// </summary>
        public string AppSettingsFileName
        {
            get
            {
                return "AppProperties.xml";
            }
        }

        /// <summary>
        /// Uses the same edition names as ApplicationTitle, joined to the version by a single space
        /// instead of the " - V. " used in the form caption.
        /// </summary>
        public string AppMenuHint
        {
            get
            {
                switch (_AppClientType)
                {
                    case AppClientType.PCD:
                        return string.Format("{0} {1}", "PCD", ApplicationVersion);
                    case AppClientType.Praxis4MorePNP:
                        return string.Format("{0} {1}", "Praxis4More PNP", ApplicationVersion);
                    case AppClientType.Praxis4MoreHA:
                        return string.Format("{0} {1}", "Praxis4More HZV", ApplicationVersion);
                    case AppClientType.P4M:
                        return string.Format("{0} {1}", "Praxis4More", ApplicationVersion);
                     case AppClientType.Praxis4MoreIV:
                        return string.Format("{0} {1}", "Praxis4More IV/BV", ApplicationVersion);
                    default:
                        return string.Format("{0} {1}", "Praxis4More - Demoversion", ApplicationVersion);
                }
            }
        }

        /// <summary>
        /// Returns true for every client type.
        /// </summary>
        public bool ShortCutKeyMap
        {
            get
            {
                switch (_AppClientType)
                {
                    case AppClientType.PCD:
                        KeyMapReader reader = new KeyMapReader(KeyMapping.HA);
                        break;
                    
                }
                return true;
            }
        }

        /// <summary>
        /// False only for PCD; every other type shows the animation.
        /// </summary>
        public bool ShowLoginAnimation
        {
            get
            {
                 switch (_AppClientType)
                {
                    case AppClientType.PCD:
                        return false;
                    
                    default:
                        return true;
                }
            }
        }
        #region SOLVORO LicenceNumbers
        /// <summary>
        /// These lookups pass the date to LicenseNoByDate together with a table from Constants, so
        /// the number returned depends on the date asked for. BFB_LicenseNo is a fixed string
        /// instead.
        /// </summary>
        public  string AVWG_LicenceNo(DateTime date) 
        {
            return  LicenseNoByDate(date, Constants.AVWG_LicenceNo);   
        }

        public  string BFB_LicenseNo
        {
            get 
            {
                return "Y/9/2401/36/346";  
            } // BFB }
        }

        public  string DiMus_LicenseNo(DateTime date) 
        {
            return LicenseNoByDate(date, Constants.RegistrationNumberForDiMus);         
        }
        
        public  string LDTLG_LicenseNo(DateTime date)
        {
            return LicenseNoByDate(date, Constants.LDTLGLicenseNumber); 
        }

        public  string LDTLF_LicenseNo(DateTime date)
        {
            return LicenseNoByDate(date, Constants.LDTLFLicenseNumber);   
        }
        public  string HKS_LicenseNo(DateTime date)
        {
            return LicenseNoByDate(date, Constants.HKSLicenseNumber);  
        }
        #endregion SOLVORO LicenceNumbers


        /// <summary>
        /// Returns the value of the latest entry whose key date is on or before date. It returns
        /// string.Empty when the dictionary is empty or its first entry is already later. The loop
        /// stops at the first later entry and does no sorting, so entries must enumerate in
        /// ascending date order. For example, with keys for days D1 &lt; D2 &lt; D3 and a date
        /// between D2 and D3, retVal takes the D1 value, then the D2 value, and the loop breaks at
        /// D3.
        /// </summary>
        public string LicenseNoByDate(DateTime date, Dictionary<string, string> dic)
        {
            string retVal = string.Empty;

            foreach (KeyValuePair<string, string> de in dic)
            {
                // Each key must begin with eight digits in yyyyMMdd form: year from characters
                // 0-3, month from 4-5 and day from 6-7. The result is midnight of that day, so a
                // date later on the same day still matches.
                DateTime current = new DateTime(Convert.ToInt32(de.Key.Substring(0, 4)), Convert.ToInt32(de.Key.Substring(4, 2)), Convert.ToInt32(de.Key.Substring(6, 2)));
                // Written as a negation so that equality counts: an entry dated the same moment as
                // date is still used.
                if (!(current <= date))
                {
                    break;
                }
                retVal = de.Value;
            }
            
            return retVal;
        
        }
		#endregion [ IContentManager ]
	}
}
