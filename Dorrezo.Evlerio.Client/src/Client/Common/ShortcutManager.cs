using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.Common
{
	/// <summary>
	/// The application's keyboard shortcuts: the key map bindings of the application commands and
	/// the shortcut managers of the open modules. A key goes to the modules first, then to the
	/// binding with that key, whose command runs with the binding as sender.
	/// </summary>
	public class ShortcutManager
	{
		private static readonly ShortcutManager _Instance = new ShortcutManager();

		private readonly List<ShortCutBinding> _Bindings = new List<ShortCutBinding>();
		private readonly Dictionary<string, ApplicationCommand> _Commands = new Dictionary<string, ApplicationCommand>();
		private readonly List<ILocalShortcutManager> _ModuleShortcuts = new List<ILocalShortcutManager>();

		private ShortcutManager()
		{
		}

		public static ShortcutManager Instance
		{
			get { return _Instance; }
		}

		/// <summary>
		/// The bindings of the key map.
		/// </summary>
		public List<ShortCutBinding> Bindings
		{
			get { return _Bindings; }
		}

		/// <summary>
		/// The binding of the command's key; null when the key map binds no key to it.
		/// </summary>
		public ShortCutBinding GetShortcutBinding(ApplicationCommand command)
		{
			if (command == null)
			{
				return null;
			}
			return _Bindings.Find(delegate(ShortCutBinding binding) { return binding.AppCmd == command.Key; });
		}

		/// <summary>
		/// A control was linked from the old command (null on the first link) to the new one; the
		/// binding of the new command's key runs the new command from now on.
		/// </summary>
		public void ChangeAppCommand(ApplicationCommand oldCommand, ApplicationCommand newCommand)
		{
			if (newCommand != null)
			{
				_Commands[newCommand.Key] = newCommand;
			}
		}

		public void AddModuleShortcut(ILocalShortcutManager moduleShortcuts)
		{
			if (moduleShortcuts != null && !_ModuleShortcuts.Contains(moduleShortcuts))
			{
				_ModuleShortcuts.Add(moduleShortcuts);
			}
		}

		public void RemoveModuleShortcut(ILocalShortcutManager moduleShortcuts)
		{
			_ModuleShortcuts.Remove(moduleShortcuts);
		}

		/// <summary>
		/// Runs the shortcut of the key; false when none is defined, so the key goes on.
		/// </summary>
		public bool ProcessKey(Keys keys)
		{
			foreach (ILocalShortcutManager moduleShortcuts in _ModuleShortcuts.ToArray())
			{
				if (moduleShortcuts.MatchShortcutDefinition(keys) && moduleShortcuts.FireCommand(keys))
				{
					return true;
				}
			}

			ShortCutBinding binding = _Bindings.Find(delegate(ShortCutBinding b) { return b.Keys == keys; });
			ApplicationCommand command;
			if (binding == null || !_Commands.TryGetValue(binding.AppCmd, out command))
			{
				return false;
			}
			command.Execute(binding);
			return true;
		}
	}
}
