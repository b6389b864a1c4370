using AppRuntime = Dorrezo.Evlerio.Client.AppRuntime;
using System;
using System.Text;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
	/// <summary>
	/// Presenter zur Anzeige von Fehlermeldungen.
	/// </summary>
	internal class InvalidInputMessageController : IInvalidInputMessageView, IDisposable
	{
		#region IInvalidInputMessageView-Implementierung

		/// <summary>
		/// Zeigt die übergebene Nachrichten modal an.
		/// </summary>
		/// <param name="messages">Auszugebende Meldungen.</param>
		/// <returns><see cref="DialogResult.OK"/></returns>
		public DialogResult ShowModal(String[] messages)
		{
			// Validate
			if (messages == null) {
				return DialogResult.OK;
			}

			// Counting the non-empty messages first lets the loop below recognise the last one and
			// append it without a trailing line break.
			int numOfValidMessages = 0;
			for (int i = 0; i < messages.Length; ++i) {
				if (!String.IsNullOrEmpty(messages[i])) {
					++numOfValidMessages;
				}
			}
			// If every entry is null or empty, no dialog is shown, but the caller still gets OK.
			if (1 > numOfValidMessages) {
				return DialogResult.OK;
			}

			// Sammle Meldungen
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < messages.Length; ++i) {
				if (!String.IsNullOrEmpty(messages[i])) {
					// The last non-empty message is appended without a line break, so the dialog
					// text never ends with an empty line. For example, "A", "", "B" becomes "A", a
					// newline, then "B".
					if (1 == numOfValidMessages) {
						sb.Append(messages[i]);
					} else {
						sb.AppendLine(messages[i]);
					}
					--numOfValidMessages;
					if (0 == numOfValidMessages) {
						// Once the last non-empty message has been written, any trailing null or
						// empty entries are skipped.
						break;
					}
				}
			}

			// Zeige
			MessageDialog.Show(AppRuntime.MainWindow, sb.ToString());
			return DialogResult.OK;
		}

		#endregion

		#region IDisposable-Implementierung

		/// <summary>
		/// Raumt verwendete Ressourcen auf.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}
}
