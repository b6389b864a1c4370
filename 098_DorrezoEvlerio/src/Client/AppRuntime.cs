using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Common.Util;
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
		/// Sets up the content manager, the feature provider and the layout manager.
		/// </summary>
		public static bool Initialize(AppRuntimeSetup setup)
		{
			if (setup == null)
				throw new ArgumentNullException("setup");

			_ContentManager = setup.ContentManager ?? new VersionContentManager(setup.DefaultDebugVersion);
			_FeatureProvider = new AppFeatureProvider(setup.DefaultDebugVersion, null, null);
			_LayoutManager = new TabbedLayoutManager();
			return true;
		}

		/// <summary>
		/// Creates the main window and runs the message loop until it closes.
		/// </summary>
		public static void Run()
		{
			Form mainWindow = _LayoutManager.CreateMainWindow();
			if (BeforeShowMainform != null)
				BeforeShowMainform(mainWindow, EventArgs.Empty);
			Application.Run(mainWindow);
		}

		public static void Shutdown()
		{
			if (_LayoutManager != null)
			{
				_LayoutManager.Dispose();
				_LayoutManager = null;
			}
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
