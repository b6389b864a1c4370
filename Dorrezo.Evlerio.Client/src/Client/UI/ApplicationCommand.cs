using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;

namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// A command of the application (ribbon button, menu entry, shortcut). The controls linked to
	/// it follow its Enabled and Visible state; Execute runs the handler of the active view for its
	/// key (ExecuteHandlers or an [ExecuteHandler] method), else its own CommandHandler.
	/// </summary>
	public class ApplicationCommand : IUICommand
	{
		#region Private fields
		private static bool _PatientContextActive;

		private readonly string _Key;
		private bool _Enabled = true;
		private bool _Visible = true;
		private CommandEventHandler _CommandHandler;
		private IExecutionCondition _Condition;
		private readonly List<UIBase> _ExecutingControls = new List<UIBase>();
		#endregion

		static ApplicationCommand()
		{
			UITab.PatientContextChanged += delegate(object sender, bool active) { _PatientContextActive = active; };
		}

		#region Constructors
		/// <summary>
		/// Creates the command and registers it with AppRuntime under its key, so a later lookup
		/// of that key (UIService's indexer, GetApplicationCommand) finds this one.
		/// </summary>
		public ApplicationCommand(string key)
		{
			if (String.IsNullOrEmpty(key))
				throw new ArgumentNullException("key");
			_Key = key;
			AppRuntime._ApplicationCommands[key] = this;
		}

		/// <summary>
		/// Creates and registers the command with that handler.
		/// </summary>
		public ApplicationCommand(string key, CommandEventHandler handler)
			: this(key)
		{
			_CommandHandler = handler;
		}
		#endregion

		#region Events
		public event EnabledChangedHandler EnabledChanged;

		public event VisibilityChangedHandler VisibilityChanged;
		#endregion

		#region Properties
		public string Key
		{
			get { return _Key; }
		}

		/// <summary>The command's key, under the name the patient module binds commands by.</summary>
		public string Name
		{
			get { return _Key; }
		}

		public bool Enabled
		{
			get { return _Enabled; }
			set
			{
				if (_Enabled == value)
					return;
				_Enabled = value;
				if (EnabledChanged != null)
					EnabledChanged(this, EventArgs.Empty);
			}
		}

		public bool Visible
		{
			get { return _Visible; }
			set
			{
				if (_Visible == value)
					return;
				_Visible = value;
				if (VisibilityChanged != null)
					VisibilityChanged(this, EventArgs.Empty);
			}
		}

		public CommandEventHandler CommandHandler
		{
			get { return _CommandHandler; }
			set { _CommandHandler = value; }
		}

		/// <summary>
		/// Checked before each execution; the command does not run while it evaluates to false.
		/// </summary>
		public IExecutionCondition Condition
		{
			get { return _Condition; }
			set { _Condition = value; }
		}

		/// <summary>
		/// The controls linked to this command.
		/// </summary>
		public List<UIBase> ExecutingControls
		{
			get { return _ExecutingControls; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// True while the ribbon shows the patient context.
		/// </summary>
		public bool IsPatientContextActive()
		{
			return _PatientContextActive;
		}

		public ExecutedState Execute(object UIControl)
		{
			if (!_Enabled)
				return ExecutedState.CmdNotEnabled;

			if (_Condition != null && !_Condition.Evaluate(new ExecutionContext(this, UIControl as IUIBase)))
				return ExecutedState.ContextUnavailable;

			CommandEventHandler handler = FindViewHandler() ?? _CommandHandler;
			if (handler == null)
				return ExecutedState.HandlerIsNull;

			try
			{
				CommandHandlers.ExecuteCommandHandler(handler, UIControl, new CommandEventArgs(this, CommandEventReason.Click));
			}
			catch (Exception ex)
			{
				UnhandledExceptionHandler.Show(ex);
				return ExecutedState.CommandHandlerException;
			}
			return ExecutedState.Success;
		}

		/// <summary>
		/// The handler the active view has for this key, or null.
		/// </summary>
		private CommandEventHandler FindViewHandler()
		{
			LayoutManagerBase layoutManager = AppRuntime.LayoutManager;
			if (layoutManager == null || layoutManager.ActiveChildWindow == null)
				return null;
			SubView view = layoutManager.ActiveChildWindow.ActiveSubView;
			if (view == null)
				return null;

			CommandEventHandler handler;
			if (view.ExecuteHandlers != null && view.ExecuteHandlers.TryGetValue(_Key, out handler))
				return handler;

			foreach (MethodInfo method in view.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				ExecuteHandlerAttribute attribute = (ExecuteHandlerAttribute) Attribute.GetCustomAttribute(method, typeof(ExecuteHandlerAttribute));
				if (attribute != null && attribute.Key == _Key)
					return (CommandEventHandler) Delegate.CreateDelegate(typeof(CommandEventHandler), view, method);
			}
			return null;
		}

		/// <summary>
		/// One line describing the command, for diagnostics.
		/// </summary>
		public string Display()
		{
			StringBuilder text = new StringBuilder(_Key);
			text.Append(_Enabled ? " (Enabled/" : " (Disabled/");
			text.Append(_Visible ? "Visible)" : "Invisible)");
			text.Append(_CommandHandler != null ? " handler: " + _CommandHandler.Method.Name : " no handler");
			return text.ToString();
		}

		public void Dispose()
		{
			_ExecutingControls.Clear();
			_CommandHandler = null;
			EnabledChanged = null;
			VisibilityChanged = null;
		}
		#endregion
	}
}
