using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Prg.Common;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Classes
{
	/// <summary>Hilfsfunktionen für die Verwaltung der Kommunikationsserver (Singleton).</summary>
	internal class CommServer : IDisposable
	{
		#region Constructor
		public CommServer()
		{
		}
		#endregion

		#region Events
		/// <summary>Raised when a communication server was saved.</summary>
		internal EventHandler PxsServerWasSaved;
		#endregion

		#region Fields
		internal readonly string PxsVersionNr = "2.0";

		private KeyValuePair<string, string> _DictCertificates;

		private List<KeyValuePair<string, string>> _ListCertificates = new List<KeyValuePair<string, string>>();
		#endregion 

		#region Properties
		private static CommServer _Instance;

		/// <summary>
		/// Returns the singleton instance
		/// </summary>
		public static CommServer Instance
		{
			get
			{
				// Locking on the type makes creation happen once when several threads read
				// Instance at the same time.
				lock (typeof(CommServer)) {
					if (_Instance == null)
						_Instance = new CommServer();
				}
				return _Instance;
			}
		}
		#endregion 

		#region Public methods
		/// <summary>
		/// Check whether a Server name already exists.
		/// </summary>
		public bool ExistsServerName(String name)
		{
			Boolean bolExists = false;

			foreach (PxsServerInfo pxsServer in PxsConfiguration.GetAllServers()) {
				// Comparison ignores case and excludes no entry, which suits a new server that is
				// not yet stored.
				if (pxsServer.Name.ToUpper() == name.ToUpper()) {
					bolExists = true;
					break;
				}
			}
			return bolExists;
		} // ExistsServerName()

		/// <summary>
		/// Check whether a care provider alias already exists for another care provider.
		/// </summary>
		public bool ExistsCareProviderAlias(PxsCareProviderInfo pxsCp)
		{
			Boolean bolExists = false;
			PxsCareProviderInfo[] arrPxsCp = PxsConfiguration.GetAllCareProviders();

			for (int intI = 0; intI < arrPxsCp.Length; intI++) {
				// Matches the alias without regard to case but ignores the provider's own entry,
				// so an unchanged alias on save is not reported as a duplicate.
				if (arrPxsCp[intI].Alias.ToUpper() == pxsCp.Alias.ToUpper()
					&& arrPxsCp[intI].CareProviderPartyId != pxsCp.CareProviderPartyId) {
					bolExists = true;
					break;
				}
			}

			return bolExists;
		} // ExistsCareProviderAlias()

		/// <summary>
		/// Prüft, ob die Kostenstellenidentifikation bereits existiert bzw. einer anderen Kostenstelle zugeordnet wurde.
		/// </summary>
		public bool ExistsCostCenterID(PxsCostCenterInfo pxsCc)
		{
			bool bolExists = false;
			PxsCostCenterInfo[] arrPxsCp = PxsConfiguration.GetAllCostCenters();

			for (int intI = 0; intI < arrPxsCp.Length; intI++) {
				// The same rule applies as for aliases: case-insensitive, and the cost center's
				// own party ID is excluded.
				if (arrPxsCp[intI].Identification.ToUpper() == pxsCc.Identification.ToUpper()
					&& arrPxsCp[intI].CostCenterPartyId != pxsCc.CostCenterPartyId) {
					bolExists = true;
					break;
				}
			} // for()

			return bolExists;
		} // ExistsCostCenterID()

		/// <summary>
		/// Prüft ob der Dienstname bereits in der Systemkonfiguration vorhanden ist
		/// </summary>
		public bool ExistsServerName(PxsServerInfo pxs)
		{
			bool bolExists = false;
			PxsServerInfo[] arrPxsCp = PxsConfiguration.GetAllServers();

			for (int intI = 0; intI < arrPxsCp.Length; intI++) {
				// Unlike ExistsServerName(string), this overload skips the server with the same
				// Guid, so an edited server does not collide with itself.
				if (arrPxsCp[intI].Name.ToUpper() == pxs.Name.ToUpper()
					&& arrPxsCp[intI].Guid != pxs.Guid) {
					bolExists = true;
					break;
				}
			} // for()
			return bolExists;
		} // ExistsServerName()

		public List<KeyValuePair<string, string>> GetCertificates()
		{
			// The list is built once and then returned from the cache, so certificates added to
			// the store later are not listed. Callers get the same list instance each time.
			if (_ListCertificates.Count > 0)
				return this._ListCertificates;

			X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
			// The store is only read. Windows always has the LocalMachine personal store; Mono
			// keeps it as a folder made on first opening (OpenExistingOnly failed there with
			// 'Store My doesn't exists.' while no certificate had been added).
			store.Open(OpenFlags.ReadOnly);

			// The first entry is always an empty subject/thumbprint pair, so a list bound to it
			// starts with a blank choice.
			this._DictCertificates = new KeyValuePair<string, string>(String.Empty, String.Empty);
			this._ListCertificates.Add(this._DictCertificates);

			var certEnum = store.Certificates.GetEnumerator();

			while (certEnum.MoveNext()) {
				X509Certificate2 cert = certEnum.Current;
				this._DictCertificates = new KeyValuePair<string, string>(cert.Subject, cert.Thumbprint);
				this._ListCertificates.Add(this._DictCertificates);
			}
			store.Close();

			return this._ListCertificates;
		} // GetCertificates()

		internal bool IsValidChar(Char c)
		{
			// '-', '_' and '.' are accepted before the escape check and the pattern test, so '-'
			// and '.' pass even though the pattern does not match them.
			if (this.ValidEscapeChar(c))
				return true;

			return (!this.IsEscapeChar(c) && Regex.IsMatch(c.ToString(), "[a-zA-Z0-9_ÄäÖöÜüß]"));
		}

		internal bool IsUmlautChar(Char c)
		{
			return Regex.IsMatch(c.ToString(), "[ÄäÖöÜüß]");
		}

		internal string CleanUpString(String str)
		{
			String strTemp = String.Empty;

			// Umlauts are checked first because IsValidChar also accepts them. Each umlaut becomes
			// two letters, for example "Müller" becomes "Mueller". Any other character that
			// IsValidChar rejects, such as a space, is dropped.
			foreach (Char chr in str) {
				if (this.IsUmlautChar(chr))
					strTemp += this.ConvertUmlaut(chr);
				else if (CommServer.Instance.IsValidChar(chr))
					strTemp += chr.ToString();
			}
			return strTemp;
		} // CleanUpString()

		internal bool ValidEscapeChar(Char c)
		{
			switch (c) {
				case '-':
				case '_':
				case '.':
					return true;

				default:
					return false;
			} // switch()
		} // ValidEscapeChar()

		internal bool IsEscapeChar(Char c)
		{
			switch (c) {
				case '*':
				case '+':
				case '\\':
				case '/':
				case '<':
				case '>':
				case '^':
				case '?':
				case '\'':
				case '"':
				case '!':
				case '$':
				case '%':
				case '´':
					return true;

				default:
					return false;
			} // switch()
		} // IsEscapeChar()

		internal String ConvertUmlaut(Char c)
		{
			switch (c) {
				case 'Ä':
					return "Ae";
				case 'ä':
					return "ae";
				case 'Ö':
					return "Oe";
				case 'ö':
					return "oe";
				case 'ü':
					return "ue";
				case 'Ü':
					return "Ue";
				case 'ß':
					return "ss";
				default:
					return c.ToString();
			} // switch()
		} // ConvertUmlaut()

		/// <summary>
		/// Event-handling, wenn der Text verändert wird
		/// </summary>
		internal void TextBoxTextChanged(object sender, EventArgs e)
		{
			if (sender is TextBoxBase) {
				TextBox txtBox = sender as TextBox;
				int intCursorPos = txtBox.SelectionStart;
				// Text is rewritten only when an umlaut or escape character is present. Other
				// characters that CleanUpString would drop do not trigger a rewrite.
				if (this.HasInvalidChars(txtBox.Text)) {
					int intNewCursorPos = this.CleanUpString(txtBox.Text.Substring(0, intCursorPos)).Length;
					txtBox.Text = this.CleanUpString(txtBox.Text);
					// Places the caret after the cleaned-up text that preceded its old place.
					txtBox.Select(intNewCursorPos, 0);
				}
			}
		} // TextBoxTextChanged()

		internal bool HasInvalidChars(String str)
		{
			for (int i = 0; i < str.Length; i++) {
				if (this.IsUmlautChar(str[i]) || this.IsEscapeChar(str[i]))
					return true;
			}
			return false;
		} // HasInvalidChars()

		internal void ShowQuestionDialogByFieldChange(Control owner, string fieldText,
			string msgText,
			TextBox txtBox, Button button)
		{
			// Colons and ampersands are removed from the label text before it fills the {0}
			// placeholder of the message. When the label is empty, msgText is shown unformatted.
			if (!String.IsNullOrEmpty(fieldText))
				msgText = String.Format(msgText, fieldText.Replace(":", String.Empty).Replace("&", String.Empty));

			// Only on Yes does the field become editable; the button that started the edit is
			// disabled.
			if (MessageDialog.YesNo(owner, msgText) == DialogResult.Yes) {
				button.Enabled = false;
				txtBox.ReadOnly = false;
				txtBox.Focus();
			}
		} // ShowQuestionDialogByFieldChange()
		#endregion

		#region Members of IDisposable
		public void Dispose()
		{
			this._DictCertificates = new KeyValuePair<string, string>();
			this._ListCertificates = null;
            this.PxsServerWasSaved = null;
		}
		#endregion 
	}

}
