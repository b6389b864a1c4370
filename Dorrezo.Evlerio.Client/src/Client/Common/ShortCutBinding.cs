using System.Text;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.Common
{
	/// <summary>
	/// One entry of a key map: up to two modifiers and a key bound to the application command
	/// named by AppCmd. Value carries the optional code of the entry; -1 when the map gives none.
	/// </summary>
	public class ShortCutBinding
	{
		private readonly string _Id;
		private readonly Keys _Modifier1;
		private readonly Keys _Modifier2;
		private readonly Keys _Key;
		private readonly string _Description;
		private readonly string _AppCmd;
		private readonly int _Value;

		public ShortCutBinding(string id, Keys modifier1, Keys modifier2, Keys key, string description, string appCmd)
			: this(id, modifier1, modifier2, key, description, appCmd, -1)
		{
		}

		public ShortCutBinding(string id, Keys modifier1, Keys modifier2, Keys key, string description, string appCmd, int value)
		{
			_Id = id;
			_Modifier1 = modifier1;
			_Modifier2 = modifier2;
			_Key = key;
			_Description = description;
			_AppCmd = appCmd;
			_Value = value;
		}

		public string Id
		{
			get { return _Id; }
		}

		public string Description
		{
			get { return _Description; }
		}

		/// <summary>
		/// The key of the ApplicationCommand the binding runs.
		/// </summary>
		public string AppCmd
		{
			get { return _AppCmd; }
		}

		public int Value
		{
			get { return _Value; }
		}

		/// <summary>
		/// The key with its modifiers, as a key event reports it.
		/// </summary>
		public Keys Keys
		{
			get { return _Key | _Modifier1 | _Modifier2; }
		}

		/// <summary>
		/// The keys as the key map writes them, e.g. "Strg+Shift+F5".
		/// </summary>
		public string ToFormattedString()
		{
			StringBuilder text = new StringBuilder();
			AppendModifier(text, _Modifier1);
			AppendModifier(text, _Modifier2);
			text.Append(_Key.ToString());
			return text.ToString();
		}

		private static void AppendModifier(StringBuilder text, Keys modifier)
		{
			switch (modifier)
			{
				case Keys.Control:
					text.Append("Strg+");
					break;
				case Keys.Shift:
					text.Append("Shift+");
					break;
				case Keys.Alt:
					text.Append("Alt+");
					break;
			}
		}
	}
}
