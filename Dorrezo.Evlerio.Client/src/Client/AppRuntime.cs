using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Modules.Configuration;
using StaticChannelFactory = Dorrezo.Common.Services.StaticChannelFactory;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Information;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// The client's run time: the main window and its layout manager, the application commands,
	/// the property service, the feature licences and the application-wide events.
	/// </summary>
	public static class AppRuntime
	{
		#region Internal fields
		/// <summary>
		/// Every registered application command by its key.
		/// </summary>
		internal static readonly Dictionary<string, ApplicationCommand> _ApplicationCommands = new Dictionary<string, ApplicationCommand>();

		/// <summary>
		/// Party id of the logged-in user; 0 (the instance) until a user has logged in.
		/// </summary>
		internal static long _CurrentUserID;
		#endregion

		#region Private fields
		private static LayoutManagerBase _LayoutManager;
		private static IContentManager _ContentManager;
		private static AppFeatureProvider _FeatureProvider;
		private static readonly AppPropertyService _PropertyService = new AppPropertyService();
		private static readonly List<StatusInformation> _ListSI = new List<StatusInformation>();
		private static readonly List<UIBase> _UIControls = new List<UIBase>();
		private static OptionsDialogProxy _OptionsDialog;
		private static int _ModalDialogCount;
		private static bool _ShowRibbon = true;
		private static bool _ServicesInitialized;
		private const string LicenseKeySetting = "LicenseKey";
		/// <summary>
		/// The splash window shown while the client starts, until the main window is up.
		/// </summary>
		internal static Form _SplashWindow;
		#endregion

		/// <summary>
		/// Private window message another instance posts to bring this one to the front
		/// (WM_APP range).
		/// </summary>
		public static readonly int ActivateInstanceMessage = 0x8000 + 0x0101;

		#region Events
		public static event BeforeShowMainformHandler BeforeShowMainform;

		public static event EventHandler UserChanging;

		public static event EventHandler<RefreshViewEventArgs> RefreshView;

		public static event EventHandler OptionsDialogClosed
		{
			add { ((OptionsDialogProxy) OptionsDialog).OptionsDialogClosed += value; }
			remove { ((OptionsDialogProxy) OptionsDialog).OptionsDialogClosed -= value; }
		}
		#endregion

		#region Start and end
		public static bool Initialize()
		{
			return Initialize(new AppRuntimeSetup());
		}

		/// <summary>
		/// The client's start: runs the login (the ILoginInitialization named by the app setting
		/// LoginInitializationType) on its own thread, checks the licence, creates the main window
		/// and loads the modules of the dorrezo.modules section in their order. False when the
		/// user cancels the login or the client type is undefined; the program then ends.
		/// </summary>
		public static bool Initialize(AppRuntimeSetup setup)
		{
			if (setup == null)
				throw new ArgumentNullException("setup");

			// The UI context of this thread, which runs the main window: Mono's context sends every
			// call through one control, made on the first thread that makes a control, so this thread
			// makes it before the login thread makes its windows.
			SyncContext.Capture();
			_ContentManager = setup.ContentManager ?? new VersionContentManager(setup.DefaultDebugVersion);
			// An error no window catches shows the client's error dialog (098).
			UnhandledExceptionHandler handler = new UnhandledExceptionHandler();
			Application.ThreadException += handler.OnThreadException;
			AppDomain.CurrentDomain.UnhandledException += handler.OnUnhandledException;
			// The login checks the user against the server's security service.
			Dorrezo.Common.Services.ServiceManager.AddServiceFactory(
				new StaticChannelFactory(typeof(IAccessControlStorage), new Dorrezo.Evlerio.Security.Security()));

			ILoginInitialization login = CreateLoginInitialization(GetAppSetting("LoginInitializationType", null));
			// The login window runs its own message loop; the start goes on once a user is logged
			// in, and ends when the thread ends without one (Cancel).
			Thread loginThread = new Thread(login.PerformLogin);
			loginThread.SetApartmentState(ApartmentState.STA);
			loginThread.Name = "Login";
			loginThread.Start();
			while (Interlocked.Read(ref _CurrentUserID) == 0 && loginThread.IsAlive)
				Thread.Sleep(50);
			if (Interlocked.Read(ref _CurrentUserID) == 0)
				return false;

			AppClientType clientType = GetClientType(setup.DefaultDebugVersion);
			if (clientType == AppClientType.Undefined)
			{
				login.TearDownModule();
				loginThread.Join();
				MessageDialog.ShowError(SR.ExcClientTypeUndefiend);
				return false;
			}
			_FeatureProvider = new AppFeatureProvider(clientType, null, null);
			if (setup.ContentManager == null)
				_ContentManager = new VersionContentManager(clientType);
			login.RefreshUI();
			StartModules(ModulesConfigurationSection.GetSection());

			login.TearDownModule();
			loginThread.Join();
			return true;
		}

		/// <summary>
		/// Shows the main window and runs its message loop until it closes.
		/// </summary>
		public static void Run()
		{
			Form mainWindow = _LayoutManager.MainWindow;
			if (BeforeShowMainform != null)
				BeforeShowMainform(mainWindow, EventArgs.Empty);
			Application.Run(mainWindow);
		}

		/// <summary>
		/// Shuts the client services down and closes the main window.
		/// </summary>
		public static void Shutdown()
		{
			if (_ServicesInitialized)
			{
				_ServicesInitialized = false;
				ServiceManager.ShutdownServices();
			}
			if (_LayoutManager != null)
			{
				_LayoutManager.Dispose();
				_LayoutManager = null;
			}
			// The main window's ribbon elements and the option pages the modules registered go
			// with it.
			_UIControls.Clear();
			UITab.ClearTabs();
			UIGroup.StaticGroups.Clear();
			_OptionsDialog = null;
		}

		/// <summary>
		/// The start behind the licence check: registers the service proxies, creates the main
		/// window, loads the modules of the section and initializes the client services.
		/// </summary>
		internal static Dictionary<string, ModuleLoadState> StartModules(ModulesConfigurationSection section)
		{
			RegisterServiceProxies();
			// The modules build the ribbon on the main window, so it exists before they load.
			_LayoutManager = new TabbedLayoutManager();
			Form mainWindow = _LayoutManager.CreateMainWindow();
			_ContentManager.InitializeMainForm(mainWindow);
			Dictionary<string, ModuleLoadState> states = LoadModules(section);
			ServiceManager.InitializeServices();
			_ServicesInitialized = true;
			return states;
		}

		/// <summary>
		/// Registers each service proxy of the library (a WebServiceAccessBase) with Common's
		/// ServiceManager under the service interfaces of the library it implements. A proxy takes
		/// the login's credentials when it is made, so this runs after the login; a module that
		/// registers its own service for an interface replaces the proxy.
		/// </summary>
		internal static void RegisterServiceProxies()
		{
			Type[] types;
			try
			{
				types = typeof(AppRuntime).Assembly.GetTypes();
			}
			catch (System.Reflection.ReflectionTypeLoadException e)
			{
				// Mono has no WPF: the types built on it don't load, the others do.
				types = e.Types;
			}
			foreach (Type type in types)
			{
				// The proxies are top-level classes (nested ones, such as the closures of the WPF
				// classes, don't load under Mono either).
				if (type == null || type.IsNested || type.IsAbstract || !typeof(WebServiceAccessBase).IsAssignableFrom(type)
					|| type.GetConstructor(Type.EmptyTypes) == null)
					continue;
				List<Type> services = new List<Type>(type.GetInterfaces()).FindAll(
					service => service.Assembly == type.Assembly && service != typeof(IWebServiceClientDecorator));
				if (services.Count == 0)
					continue;
				object proxy;
				try
				{
					proxy = Activator.CreateInstance(type);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					// A proxy whose messages the XML serializer can't map is not made; the
					// others still are.
					Log.Error("Service proxy " + type.FullName + " could not be created", e.InnerException);
					continue;
				}
				foreach (Type service in services)
					Dorrezo.Common.Services.ServiceManager.AddServiceFactory(new StaticChannelFactory(service, proxy));
			}
		}

		/// <summary>
		/// Creates the login of the client from its assembly-qualified type name.
		/// </summary>
		internal static ILoginInitialization CreateLoginInitialization(string strLoginInitializationType)
		{
			Type loginType = Type.GetType(strLoginInitializationType, true);
			if (!typeof(ILoginInitialization).IsAssignableFrom(loginType))
				throw new ClientException(SR.ExcTypeDoesNotImplementILoginInitialization);
			return (ILoginInitialization) Activator.CreateInstance(loginType);
		}

		/// <summary>
		/// Creates and initializes the modules of the section in their order. A module whose
		/// BeforeInitialize answers false is not loaded; one that fails while loading is reported
		/// and the others still load.
		/// </summary>
		internal static Dictionary<string, ModuleLoadState> LoadModules(ModulesConfigurationSection section)
		{
			Dictionary<string, ModuleLoadState> states = new Dictionary<string, ModuleLoadState>();
			foreach (ModuleElement element in (IEnumerable<ModuleElement>) section.Modules)
			{
				ModuleLoadState state = ModuleLoadState.ModuleNotLoaded;
				try
				{
					IModule module = element.CreateModuleInstance();
					IModuleInitialization initialization = module as IModuleInitialization;
					if (initialization == null || initialization.BeforeInitialize())
					{
						module.InitializeModule();
						state = ModuleLoadState.ModuleLoaded;
					}
				}
				catch (Exception e)
				{
					state = ModuleLoadState.ModuleLoadedWithError;
					Log.Error("Module " + element.Name + " could not be loaded", e);
					UnhandledExceptionHandler.Show(e, true);
				}
				states[element.Name] = state;
			}
			return states;
		}

		/// <summary>
		/// The client type from the licence key: the key set at this workstation (app setting
		/// LicenseKey, see SetLicenseKey), else the key of the logged-in user's organisation.
		/// Without a key the client type is the setup's default (Undefined unless set).
		/// </summary>
		private static AppClientType GetClientType(AppClientType defaultClientType)
		{
			string licenceKey = GetAppSetting(LicenseKeySetting, null);
			if (string.IsNullOrEmpty(licenceKey) && World.Instance != null && World.Instance.CurrentUser != null
				&& World.Instance.CurrentUser.Organisation != null)
				licenceKey = World.Instance.CurrentUser.Organisation.LicenceKey;
			if (string.IsNullOrEmpty(licenceKey))
				return defaultClientType;
			return AppClientTypeConverter.GetAppClientTypeFromLicenseKey(licenceKey);
		}

		/// <summary>
		/// Writes a new licence key into the client's configuration file; it takes effect at the
		/// next start.
		/// </summary>
		public static void SetLicenseKey(string licenseKey)
		{
			System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			config.AppSettings.Settings.Remove(LicenseKeySetting);
			config.AppSettings.Settings.Add(LicenseKeySetting, licenseKey);
			config.Save(ConfigurationSaveMode.Modified);
			ConfigurationManager.RefreshSection("appSettings");
		}

		/// <summary>
		/// Sets the credentials every proxy sends (user name, the password as MD5 hex) and the
		/// logged-in user, e.g. after the user changed the own password.
		/// </summary>
		public static void SetContextData(string userName, string clearPassword, long userID)
		{
			StoreLoginCredentials(userName, HashPassword(clearPassword));
			Interlocked.Exchange(ref _CurrentUserID, userID);
		}

		/// <summary>
		/// The MD5 hash of the UTF-8 password as lower-case hex, the form the client's password
		/// checks compare against.
		/// </summary>
		internal static string HashPassword(string password)
		{
			StringBuilder hash = new StringBuilder();
			using (HashAlgorithm md5 = MD5.Create())
			{
				foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty)))
					hash.AppendFormat("{0:x2}", b);
			}
			return hash.ToString();
		}

		/// <summary>
		/// Stores the user name and password hash where ProxyConfiguration reads them
		/// (System/Temp/LoginUserName, System/Temp/LoginPassword).
		/// </summary>
		internal static void StoreLoginCredentials(string userName, string passwordHash)
		{
			IPropertyContainer pc = PropertyService.GetPropertyContainer(0L,
				UncPathHelper.BuildSysUncPath(UncPathHelper.ExtractPath(Constants.PropertyLoginUsername)), false);
			pc.SetProperty(UncPathHelper.ExtractKey(Constants.PropertyLoginUsername), userName);
			pc.SetProperty(UncPathHelper.ExtractKey(Constants.PropertyLoginPassword), passwordHash);
			PropertyService.SaveProperties(pc);
		}
		#endregion

		#region Properties
		public static LayoutManagerBase LayoutManager
		{
			get { return _LayoutManager; }
		}

		public static Form MainWindow
		{
			get { return _LayoutManager != null ? _LayoutManager.MainWindow : null; }
		}

		/// <summary>The main window's popup that shows a patient tab's summary, null without the tabbed main window.</summary>
		public static Infragistics.Win.Misc.UltraPopupControlContainer MainFormPopupControl
		{
			get
			{
				Layouts.TabbedMainForm main = MainWindow as Layouts.TabbedMainForm;
				return main == null ? null : main.PopupControl as Infragistics.Win.Misc.UltraPopupControlContainer;
			}
		}

		/// <summary>Shows the ePA access (until when) in the main window's status bar, or clears it.</summary>
		public static void ShowePAState(bool show, DateTime? expiresAt = null)
		{
			Layouts.TabbedMainForm main = MainWindow as Layouts.TabbedMainForm;
			if (main != null) main.ShowePAState(show, expiresAt);
		}

		/// <summary>
		/// Reads the health card in the card terminal of the given profile (its CT-API, port and
		/// terminal number), with the wait cursor over the owner; a failed read throws its error.
		/// </summary>
		public static HealthCardReader.HealthCardReader ReadHealthCard(IWin32Window owner, HealthCardReader.CardTerminalConfig config)
		{
			HealthCardReader.HealthCardReader reader = new HealthCardReader.HealthCardReader(config.Port, config.CTAPI, config.Beep, config.CTN);
			Control control = owner as Control;
			Cursor cursor = control != null ? control.Cursor : null;
			if (control != null) control.Cursor = Cursors.WaitCursor;
			try
			{
				if (!reader.Read())
					throw reader.LastException ?? new KvkException(SR.KvkExceptionResetFailed);
			}
			finally
			{
				if (control != null) control.Cursor = cursor;
			}
			return reader;
		}

		/// <summary>Shows the connector's state in the main window's status bar.</summary>
		public static void RefreshConnectorStatus(Dorrezo.Common.DataContainer.ConnectorOperationState operationStatus)
		{
			Layouts.TabbedMainForm main = MainWindow as Layouts.TabbedMainForm;
			if (main != null) main.RefreshConnectorStatus(operationStatus);
		}

		/// <summary>Moves the task pane to the side the workstation's settings name, where it changed.</summary>
		public static void RearrangeTaskpaneViewIfNecessary()
		{
			Layouts.TabbedMainForm main = MainWindow as Layouts.TabbedMainForm;
			if (main != null) main.RearrangeTaskpaneViewIfNecessary();
		}

		/// <summary>
		/// The form that is active now, e.g. an open modal dialog; null when none of this
		/// application's forms is active.
		/// </summary>
		public static Form CurrentTopLevelForm
		{
			get { return Form.ActiveForm; }
		}

		public static AppPropertyService PropertyService
		{
			get { return _PropertyService; }
		}

		public static AppFeatureProvider FeatureProvider
		{
			get { return _FeatureProvider; }
		}

		public static IContentManager ContentManager
		{
			get { return _ContentManager; }
		}

		public static IOptionsDialog OptionsDialog
		{
			get
			{
				if (_OptionsDialog == null)
					_OptionsDialog = new OptionsDialogProxy();
				return _OptionsDialog;
			}
		}

		public static CultureInfo AppCulture
		{
			get { return CultureInfo.CurrentCulture; }
		}

		public static Icon ApplicationIcon
		{
			get { return _ContentManager != null ? _ContentManager.ApplicationIcon : null; }
		}

		public static string ApplicationVersion
		{
			get { return _ContentManager != null ? _ContentManager.ApplicationVersion : ClientVersion; }
		}

		/// <summary>
		/// The version of the client assembly, sent to the server with every call.
		/// </summary>
		public static string ClientVersion
		{
			get { return typeof(AppRuntime).Assembly.GetName().Version.ToString(); }
		}

		public static string ExecutionFolder
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		public static bool IsTerminalSession
		{
			get { return CheckForTerminalServices.IsTerminalSession; }
		}

		public static bool ShowRibbon
		{
			get { return _ShowRibbon; }
			set { _ShowRibbon = value; }
		}

		/// <summary>
		/// A special user may close the main window in every state.
		/// </summary>
		public static bool SpecialUser { get; set; }

		public static List<StatusInformation> ListSI
		{
			get { return _ListSI; }
		}

		public static List<UIBase> UIControls
		{
			get { return _UIControls; }
		}

		public static bool ModalDialogActive
		{
			get { return _ModalDialogCount > 0; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns the registered command of that key, registering a new one the first time.
		/// </summary>
		public static ApplicationCommand GetApplicationCommand(string key)
		{
			return GetApplicationCommand(key, null);
		}

		/// <summary>
		/// As GetApplicationCommand(key); a handler given replaces the command's handler.
		/// </summary>
		public static ApplicationCommand GetApplicationCommand(string key, CommandEventHandler handler)
		{
			ApplicationCommand command;
			if (!_ApplicationCommands.TryGetValue(key, out command))
				return new ApplicationCommand(key, handler);
			if (handler != null)
				command.CommandHandler = handler;
			return command;
		}

		/// <summary>
		/// Takes the handlers of the given object (a closed document or view) off every command.
		/// </summary>
		public static void ResetCommandHandler(object target)
		{
			if (target == null)
				return;
			foreach (ApplicationCommand command in _ApplicationCommands.Values)
			{
				CommandEventHandler handler = command.CommandHandler;
				if (handler == null)
					continue;
				foreach (Delegate d in handler.GetInvocationList())
				{
					if (ReferenceEquals(d.Target, target))
						handler = (CommandEventHandler) Delegate.Remove(handler, d);
				}
				command.CommandHandler = handler;
			}
		}

		public static string GetWorkStationName()
		{
			if (CheckForTerminalServices.IsTerminalSession)
				return Environment.GetEnvironmentVariable("CLIENTNAME");
			return Environment.MachineName;
		}

		public static string GetAppSetting(string key, string defaultValue)
		{
			string value = ConfigurationManager.AppSettings[key];
			return value ?? defaultValue;
		}

		public static Document GetSelectedDocument()
		{
			if (_LayoutManager == null || _LayoutManager.ActiveChildWindow == null)
				return null;
			return _LayoutManager.ActiveChildWindow.Document;
		}

		public static List<Document> GetAllOpenPatientDocuments()
		{
			List<Document> documents = new List<Document>();
			if (_LayoutManager != null)
			{
				foreach (IChildWindow window in _LayoutManager.ChildWindows)
				{
					if (window.Document != null && window.Document.IsPatientDocument)
						documents.Add(window.Document);
				}
			}
			return documents;
		}

		public static void OnUserChanging(object sender, EventArgs e)
		{
			if (UserChanging != null)
				UserChanging(sender, e);
		}

		public static void OnRefreshView(object sender, RefreshViewEventArgs e)
		{
			if (RefreshView != null)
				RefreshView(sender, e);
		}

		public static void IncrementModalDialogCount()
		{
			_ModalDialogCount++;
		}

		public static void DecrementModalDialogCount()
		{
			if (_ModalDialogCount > 0)
				_ModalDialogCount--;
		}

		/// <summary>
		/// Closes the start-up splash window, if one is open.
		/// </summary>
		public static void CloseSplash()
		{
			if (_SplashWindow != null)
			{
				_SplashWindow.Close();
				_SplashWindow = null;
			}
		}
		#endregion
	}
}
