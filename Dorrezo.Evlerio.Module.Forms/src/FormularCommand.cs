/*
 * Describes one forms-module command: its key, caption, tooltip, category, shortcut, image,
 * placement relative to a neighbour command, the ribbon command keys it is mapped to, and its
 * handler. The two shorter constructors chain into the full one, which fills in defaults and
 * checks that at least one ribbon command was given. After construction, the fields change only
 * through the Key setter and ClearNeighbour.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;

namespace Dorrezo.Evlerio.Module.Forms
{

    /// <summary>
    /// Remark
    /// </summary>
	internal class FormularCommand
	{
		#region Variables

		/// <summary>
		/// The constructor assigns this field directly, so the null-or-empty check in the Key
		/// setter guards only later assignments.
		/// </summary>
		string _Key;

		string _Category;
		string _Caption;
		string _ToolTip;
		Shortcut _Shortcut;

		StockImage _Image;
		CommandPosition _CommandPosition;
		string _NeighbourKey;

		bool _IsSeparator;

		List<string> _RibbonCommands;

		CommandEventHandler _CommandHandler;
		bool _HideAfterSubViewClose;

		#endregion Variables

		#region Properties

		internal string Key
		{
			get { return _Key; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentOutOfRangeException("value", string.Format(SR.FormularCommand_StringIsNullOrEmptyException, "Key"));
				}
				_Key = value;
			}
		}

		internal string Category { get { return _Category; } }
		internal string Caption { get { return _Caption; } }
		internal string ToolTip { get { return _ToolTip; } }
		internal Shortcut Shortcut { get { return _Shortcut; } }

		internal StockImage Image { get { return _Image; } }
		internal CommandPosition CommandPosition { get { return _CommandPosition; } }
		internal string NeighbourKey { get { return _NeighbourKey; } }

		internal bool IsSeparator { get { return _IsSeparator; } }

		/// <summary>
		/// The constructor always creates the list, so the lazy creation here is a fallback. The
		/// list itself is returned, so callers can change the stored mapping.
		/// </summary>
		internal List<string> RibbonCommands
		{
			get
			{
				if (_RibbonCommands == null)
				{
					_RibbonCommands = new List<string>(0);
				}

				return _RibbonCommands;
			}
		}

		internal CommandEventHandler CommandHandler { get { return _CommandHandler; } }
		internal bool HideAfterSubViewClose { get { return _HideAfterSubViewClose; } }

		#endregion Properties

		#region Constructors

		/// <summary>
		/// No image is given here, so the value -1 is cast to StockImage and passed on as the
		/// image.
		/// </summary>
		internal FormularCommand(string key, string caption, string toolTip, string ribbonDefaultCommand, CommandEventHandler commandHandler, bool hideAfterSubViewClose = false, params string[] ribbonCommands) : this(key, caption, toolTip, (StockImage)(-1), ribbonDefaultCommand, commandHandler, hideAfterSubViewClose, ribbonCommands) { }
		/// <summary>
		/// Uses category "Formulars", no shortcut, CommandPosition.Last and no neighbour key.
		/// </summary>
		internal FormularCommand(string key, string caption, string toolTip, StockImage image, string ribbonDefaultCommand, CommandEventHandler commandHandler, bool hideAfterSubViewClose = false, params string[] ribbonCommands) : this(key, caption, toolTip, "Formulars", Shortcut.None, image, CommandPosition.Last, null, ribbonDefaultCommand, commandHandler, hideAfterSubViewClose, ribbonCommands) { }

		internal FormularCommand(string key, string caption, string toolTip, string category, Shortcut shortCut, StockImage image, CommandPosition commandPosition, string neighbourKey, string ribbonDefaultCommand, CommandEventHandler commandHandler, bool hideAfterSubViewClose = false, params string[] ribbonCommands)
		{
			_Key = key;
			_Caption = caption;
			// A null or empty tooltip is stored as "-".
			_ToolTip = toolTip == null || toolTip == string.Empty ? "-" : toolTip;
			_Category = category;
			_Shortcut = shortCut;
			_Image = image;
			_CommandPosition = commandPosition;
			_NeighbourKey = neighbourKey;

			// Builds the list with the default command first, then each non-null extra command.
			// For example, a null default with extras {null, "X"} gives ["X"]. If that leaves the
			// list empty, an ArgumentException is thrown.
			_RibbonCommands = new List<string>();
			if (ribbonDefaultCommand != null)
			{
				_RibbonCommands.Add(ribbonDefaultCommand);
			}
			foreach (string s in ribbonCommands)
			{
				if (s != null)
				{
					_RibbonCommands.Add(s);
				}
			}
			if (_RibbonCommands.Count == 0)
			{
				throw new ArgumentException("Commands must be mapped to Ribbon.");
			}

			_CommandHandler = commandHandler;

			_HideAfterSubViewClose = hideAfterSubViewClose;
		}
		#endregion Constructors

		#region Methods

		/// <summary>
		/// Sets the neighbour key to an empty string rather than null.
		/// </summary>
		internal void ClearNeighbour() { _NeighbourKey = string.Empty; }

		#endregion Methods
	}
}
