using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Client.DocumentView
{
	/// <summary>
	/// Application command event arguments.
	/// </summary>
	/// <remarks>An application command is either a ToolbarsManger tool or an IGContextMenu tool</remarks>
	public class CommandEventArgs : System.EventArgs
	{
		#region Private fields
		private bool _Handled;
		private Layouts.IUICommand _ApplicationCommand;
		private CommandEventReason _Reason;
		private Keys _KeyData;
		private bool _KeyHandled;
		private char _KeyChar;
		private bool _SuppressKeyPress;
		#endregion

		#region Internal constructors
		/// <summary>
		/// Creates a new instance of the CommandEventArgs class.
		/// </summary>
		/// <param name="command">The command for which to create the command event.</param>
		/// <param name="eventReason">The reason for the command event.</param>
		internal CommandEventArgs(Layouts.IUICommand command, CommandEventReason eventReason)
		{
			// Command must not be null, and eventReason must be a defined CommandEventReason
			// value. A cast integer outside the enum raises InvalidEnumArgumentException.
			if (command == null)
				throw new System.ArgumentNullException("command");
			if (!System.Enum.IsDefined(typeof(CommandEventReason), eventReason))
				throw new InvalidEnumArgumentException("eventReason", (int) eventReason, typeof(CommandEventReason));

			// assign values
			this._ApplicationCommand = command;
			this._Reason = eventReason;
		}

		/// <summary>
		/// Keyboard variant. The first constructor leaves key data at Keys.None and KeyChar at
		/// '\0', so Alt, Control and Shift all report false for it.
		/// </summary>
		internal CommandEventArgs(Layouts.IUICommand command, CommandEventReason eventReason, Keys keyData, char keyChar)
		{
			if (command == null)
				throw new System.ArgumentNullException("command");
			if (!System.Enum.IsDefined(typeof(CommandEventReason), eventReason))
				throw new InvalidEnumArgumentException("eventReason", (int) eventReason, typeof(CommandEventReason));

			// assign values
			this._ApplicationCommand = command;
			this._Reason = eventReason;
			this._KeyData = keyData;
			this._KeyChar = keyChar;
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Returns the reason for the command event.
		/// </summary>
		/// <value>An CommandEventReason value that associates the reason with the command event.</value>
		public CommandEventReason Reason
		{
			get { return this._Reason; }
		}

		/// <summary>
		/// Returns the linked command.
		/// </summary>
		public Layouts.IUICommand LinkedCommand
		{
			get { return this._ApplicationCommand; }
		}

		/// <summary>
		/// Returns or sets the handled value of the command event.
		/// </summary>
		public bool Handled
		{
			get { return this._Handled; }
			set { this._Handled = value; }
		}
		
		/// <summary>
		/// Tracked separately from Handled, which is the flag that stops handler dispatch.
		/// </summary>
		public bool KeyHandled
		{
			get { return this._KeyHandled; }
			set { this._KeyHandled = value; }
		}

		public char KeyChar
		{
			get { return this._KeyChar; }
		}

		/// <summary>
		/// Returns whether the Alt key is pressed.
		/// </summary>
		public bool Alt
		{
			get { return ((this._KeyData & Keys.Alt) == Keys.Alt); }
		}

		/// <summary>
		/// Returns whether the CTRL key is pressed.
		/// </summary>
		public bool Control
		{
			get { return ((this._KeyData & Keys.Control) == Keys.Control); }
		}

		/// <summary>
		/// Returns whether the SHIFT key is pressed.
		/// </summary>
		public bool Shift
		{
			get { return ((this._KeyData & Keys.Shift) == Keys.Shift); }
		}

		/// <summary>
		/// Returns the current key code.
		/// </summary>
		public Keys KeyCode
		{
			get 
			{
				Keys keyCode = this._KeyData & Keys.KeyCode;
				// Key-code bits that match no defined Keys member are reported as Keys.None. For
				// example, Control|A (0x20041) masks to 0x41, which is Keys.A.
				return (Enum.IsDefined(typeof(Keys), (int) keyCode)) ? keyCode : Keys.None;
			}
		}

		/// <summary>
		/// Returns the current modifier keys.
		/// </summary>
		public Keys Modifiers
		{
			get { return (this._KeyData & Keys.Modifiers); }
		}

		/// <summary>
		/// Returns the current key value.
		/// </summary>
		public int KeyValue
		{
			// Low 16 bits of the key data, i.e. the key code without modifiers. Unlike KeyCode,
			// this value is not checked against the defined Keys members.
			get { return ((int) this._KeyData & 0xFFFF); }
		}

		public bool SuppressKeyPress
		{
			get { return this._SuppressKeyPress; }
			// Setting SuppressKeyPress also sets KeyHandled to the same value, so clearing it
			// clears KeyHandled too.
			set 
			{ 
				this._SuppressKeyPress = value;
				this._KeyHandled = value;
			}
		}

		#endregion
	}
}
