using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.Common;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.Shortcuts
{
    /// <summary>
    /// Class that manages shortcuts.
    /// </summary>
    public class ShortcutManager: ILocalShortcutManager
    {     

        private Control _ExtendedControl = null;

        /// <summary>
        /// The object that's extended by the shortcut manager
        /// </summary>
        public Control ExtendedControl
        {
            get { return _ExtendedControl; }
            set { _ExtendedControl = value; }
            
        }


        /// <summary>
        /// The list of shortcuts
        /// </summary>
        private List<Shortcut> _Shortcuts = new List<Shortcut>();    

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="extendedControl">The Control thats extended by the manager</param>
        public ShortcutManager(Control extendedControl)
        {
            // A null control leaves the field null, which makes AddModuleToGlobalShortcutManager
            // do nothing.
            if (extendedControl != null)
                _ExtendedControl = extendedControl;
        }

        /// <summary>
        /// Method for extending global shortcut manager
        /// </summary>
        public void AddModuleToGlobalShortcutManager()
        {
            if (_ExtendedControl != null)
                Dorrezo.Evlerio.Client.Common.ShortcutManager.Instance.AddModuleShortcut(this);
        }

        /// <summary>
        /// Method for extracting shortcuts form the global shortcut manager
        /// </summary>
        public void RemoveModuleFromGlobalShortcutManager()
        {
            // Unlike adding, removal does not check the extended control, so it is also attempted
            // for a manager that was never added.
            Dorrezo.Evlerio.Client.Common.ShortcutManager.Instance.RemoveModuleShortcut(this);
        }

        /// <summary>
        /// Registers a shortcut
        /// </summary>
        /// <param name="id">Shortcut id</param>
        /// <param name="keys">Keyboard definition</param>
        /// <param name="c">Event handler for the shortcut</param>
        /// <param name="canExecute">Condition for the shortcut to work</param>
        /// <returns></returns>
        public bool RegisterShortcut(string id, Keys keys, EventHandler c, Shortcut.CanExecuteDelegate canExecute)
        {
            // Built with LetThrough false, so a successful execution consumes the key event.
            Shortcut s = new Shortcut() { Id = id, Handler = c, RegisteredShortcut = keys, Condition = canExecute};

            // Shortcut does not override Equals, so Contains compares references and a freshly
            // built instance is never found. Registration therefore always adds, and repeated ids
            // or keys can coexist. The lookups then return the earliest registration.
            if (!_Shortcuts.Contains(s))
            {
                _Shortcuts.Add(s);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Registers a shortcut
        /// </summary>
        /// <param name="id">Shortcut id</param>
        /// <param name="keys">Keyboard definition</param>
        /// <param name="c">Event handler for the shortcut</param>
        /// <returns></returns>
        [Obsolete("Use new method RegisterSchortcut(id, keys, c, canExecute) instead.")]
        public bool RegisterShortcut(string id, Keys keys, EventHandler c)
        {
            // The literal false binds to the bool overload, not the delegate one, so this
            // registers with LetThrough false and no condition.
            return this.RegisterShortcut(id, keys, c, false);
        }

        /// <summary>
        /// Registers a shortcut
        /// </summary>
        /// <param name="id">Shortcut id</param>
        /// <param name="keys">Keyboard definition</param>
        /// <param name="c">Event handler for the shortcut</param>
        /// <param name="letThrough">"Bool value whether to let the triggering event trough"</param>
        /// <returns></returns>
        [Obsolete("Use new method RegisterSchortcut(id, keys, c, canExecute) instead.")]
        public bool RegisterShortcut(string id, Keys keys, EventHandler c, bool letThrough)
        {
            Shortcut s = new Shortcut() { Id = id, Handler = c, RegisteredShortcut = keys, LetThrough = letThrough };

            if (!_Shortcuts.Contains(s))
            {
                _Shortcuts.Add(s);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Unregister a shortcut
        /// </summary>
        /// <param name="id">The shortcut id</param>
        /// <returns></returns>
        public bool UnregisterShortcut(string id)
        {
            bool removed = false;

            // Only the first shortcut with a matching id is removed, so later duplicates stay
            // registered.
            Shortcut s = FindById(id);

            if (s != null)
                removed = _Shortcuts.Remove(s);

            return removed;
        }

        /// <summary>
        /// Finds shortcut by id
        /// </summary>
        /// <param name="id">The shortcut id</param>
        /// <returns>A shortcut</returns>
        public Shortcut FindById(string id)
        {
            return _Shortcuts.Find(delegate(Shortcut sc)
                {
                    // Ids match case-insensitively, so "Save" and "SAVE" select the same shortcut.
                    if (sc.Id.Equals(id, StringComparison.InvariantCultureIgnoreCase))
                        return true;
                    else
                        return false;
                }
            );
        }

        /// <summary>
        /// Checks whether keyboard definition already exist
        /// </summary>
        /// <param name="keys">The keyboard definition</param>
        /// <returns>A shortcut</returns>
        public Shortcut FindByKeys(Keys keys)
        {
            return _Shortcuts.Find(delegate(Shortcut sc)
            {
                // Keys must match exactly, modifiers included: Control | S does not match S or
                // Control | Shift | S.
                if (sc.RegisteredShortcut == keys)
                    return true;
                else
                    return false;
            }
            );
        }

        /// <summary>
        /// Checks whether keyboard definition already exist
        /// </summary>
        /// <param name="sender">The object that captured key press</param>
        /// <param name="e">The key press event args</param>
        /// <returns></returns>
        internal Shortcut CheckForRegisteredShortcut(object sender, KeyEventArgs e)
        {
            // KeyData carries the key code together with modifier flags, so a shortcut registered
            // as Control | S is found here.
            return FindByKeys(e.KeyData);
        }

        /// <summary>
        /// Checks whether a shortcut is registered for the keyboard definition
        /// </summary>
        /// <param name="keys">Pressed keyboard definition</param>
        /// <returns></returns>
        public bool MatchShortcutDefinition(Keys keys)
        {
            bool fired = false;

            Shortcut s = FindByKeys(keys);

            if (s != null)
                fired = true;

            return fired;
        }

        /// <summary>
        /// Fires the shortcuts command
        /// </summary>
        /// <param name="name">The shortcut id</param>
        /// <returns>A boolean indicating whether event should be let through.</returns>
        public bool FireCommand(string name)
        {
            Shortcut shortcut = FindById(name);

            return this.ExecuteShortcut(shortcut);
        }

        /// <summary>
        /// Fires the shortcuts command
        /// </summary>
        /// <param name="keys">Pressed keyboard definition</param>
        /// <returns>A boolean indicating whether event should be let through.</returns>
        public bool FireCommand(Keys keys)
        {
            Shortcut shortcut = FindByKeys(keys);

            return this.ExecuteShortcut(shortcut);
        }

        /// <summary>
        /// Executes shortcut
        /// </summary>
        /// <param name="sc">The shortcut</param>
        /// <returns>A boolean indicating whether event should be let through.</returns>
        private bool ExecuteShortcut(Shortcut sc)
        {
            // A null lookup result, a disabled shortcut, a missing handler or a false condition
            // all yield false without running anything. The condition is evaluated last, and only
            // when the other checks pass.
            if (sc != null && sc.Enabled && sc.Handler != null && sc.CanExecute())
            {
                Delegate[] invocationList = sc.Handler.GetInvocationList();

                // Each subscriber is invoked in subscription order with the manager as sender. An
                // exception from one stops the rest and propagates to the caller.
                foreach (EventHandler eventHandler in invocationList)
                {
                    eventHandler(this, EventArgs.Empty);
                }

                // True means the handlers ran and the key event should be consumed. It is false
                // when LetThrough is set.
                return !sc.LetThrough;
            }

            return false;
        }
    }
}
