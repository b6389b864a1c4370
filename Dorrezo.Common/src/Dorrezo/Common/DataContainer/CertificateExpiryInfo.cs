/*
 * Formats a card certificate's expiry details as text, either as plain indented lines or as
 * HTML-style markup with bold and italic tags. Both modes emit the same sections in the same
 * order: a certificate heading with the optional card type, the expiry date, serial number and
 * holder CN, then a card heading with terminal, ICCSN and handle. Optional fields that are null or
 * empty are left out entirely, except the terminal, which gets a fixed placeholder. Expiry dates
 * that fall soon are visually highlighted.
 */
using System;
using System.Linq;
using System.Text;

namespace Dorrezo.Common.DataContainer {
	public class CertificateExpiryInfo {
		public string CardTerminalId { get; set; }
		public string CardHandle { get; set; }
		public string ICCSN { get; set; }
		public string SubjectCommonName { get; set; }
		public string CertificateSerialNumber { get; set; }
		public DateTime? ExpiryDate { get; set; }
		public string CardTypeInfo { get; set; }
		public string KonnektorIP { get; set; }

		/// <summary>
		/// The parameterless override always uses the plain-text layout.
		/// </summary>
		public override string ToString() {
			return ToString(false);
		}

		/// <summary>
		/// formatLines true gives markup with &lt;br&gt; line breaks; false gives plain text with
		/// newline line ends and two-space indents.
		/// </summary>
		public string ToString(bool formatLines) {
			StringBuilder sb = new StringBuilder();

			if (formatLines) {
				sb.Append("<br><b>Zertifikat");
				if (!string.IsNullOrEmpty(CardTypeInfo)) {
					sb.Append(" (");
					sb.Append(CardTypeInfo);
					sb.Append(")");
				}
				sb.Append(":</b><br>");
			} else {
				sb.Append("Zertifikat");
				if (!string.IsNullOrEmpty(CardTypeInfo)) {
					sb.Append(" (");
					sb.Append(CardTypeInfo);
					sb.Append(")");
				}
				sb.AppendLine(":");
			}

			if (ExpiryDate != null) {
				// Highlights any expiry on or before today plus 56 days, which includes dates
				// already past: an expiry 50 days out is marked red or wrapped in !!!, while one
				// 60 days out is printed plainly. The date is formatted with DateTime.ToString, so
				// the output follows the current culture.
				if (DateTime.Today.AddDays(56) >= ExpiryDate.Value) {
					if (formatLines) {
						sb.Append("  <i>Ablaufdatum: </i>");
						sb.Append("<font color=\"red\">");
						sb.Append(ExpiryDate.Value.ToString());
						sb.AppendLine("</font><br>");
					} else {
						sb.Append("  Ablaufdatum: ");
						sb.Append("!!!  ");
						sb.Append(ExpiryDate.Value.ToString());
						sb.AppendLine("  !!!");
					}
				} else {
					if (formatLines) {
						sb.Append("  <i>Ablaufdatum: </i>");
						sb.Append(ExpiryDate.Value.ToString());
						sb.AppendLine("<br>");
					} else {
						sb.Append("  Ablaufdatum: ");
						sb.AppendLine(ExpiryDate.Value.ToString());
					}
				}
			}

			if (!string.IsNullOrEmpty(CertificateSerialNumber)) {
				if (formatLines) {
					sb.Append("<i>Seriennummer: </i>");
					sb.Append(CertificateSerialNumber);
					sb.AppendLine("<br>");
				} else {
					sb.Append("  Seriennummer: ");
					sb.AppendLine(CertificateSerialNumber);
				}
			}
			if (!string.IsNullOrEmpty(SubjectCommonName)) {
				if (formatLines) {
					sb.Append("  <i>CN des Inhabers: </i>");
					sb.Append(SubjectCommonName);
					sb.AppendLine("<br>");
				} else {
					sb.Append("  CN des Inhabers: ");
					sb.AppendLine(SubjectCommonName);
				}
			}
			// The card heading is always written, even when none of the card fields below are set.
			if (formatLines) {
				sb.AppendLine("<b>Karte: </b><br>");
			} else {
				sb.AppendLine("Karte: ");
			}
			if (!string.IsNullOrEmpty(CardTerminalId)) {
				if (formatLines) {
					sb.Append("  <i>Terminal: </i>");
					sb.Append(CardTerminalId);
					sb.AppendLine("<br>");
				} else {
					sb.Append("  Terminal: ");
					sb.AppendLine(CardTerminalId);
				}
			} else {
				// An empty terminal id is reported as a gSMC-K entry instead of being omitted.
				if (formatLines) {
					sb.AppendLine("  <i>Terminal: </i>keins (gSMC-K)<br>");
				} else {
					sb.AppendLine("  Terminal: n/a (gSMC-K)");
				}
			}
			if (!string.IsNullOrEmpty(ICCSN)) {
				if (formatLines) {
					sb.Append("  <i>ICCSN: </i>");
					sb.Append(ICCSN);
					sb.AppendLine("<br>");
				} else {
					sb.Append("  ICCSN: ");
					sb.AppendLine(ICCSN);
				}
			}
			if (!string.IsNullOrEmpty(CardHandle)) {
				if (formatLines) {
					sb.Append("<i>Handle: </i>");
					sb.Append(CardHandle);
					sb.AppendLine("<br>");
				} else {
					sb.Append("  Handle: ");
					sb.AppendLine(CardHandle);
				}
			}
			// Markup mode still emits newline characters from AppendLine alongside the <br> tags.
			return sb.ToString();
		}
	}
}
