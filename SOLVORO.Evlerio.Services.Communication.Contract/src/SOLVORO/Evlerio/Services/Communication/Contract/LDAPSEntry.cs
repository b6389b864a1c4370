/*
 * Holds the person and practice data of one directory entry and derives views from it without
 * changing any property: emptiness tests, a field-count threshold, a CDA information recipient and
 * display strings. ToMailAddress builds on GetFullName, while ToString formats the name again on
 * its own. The emptiness and count checks use string.IsNullOrEmpty, but the display methods use
 * IsNullOrWhiteSpace, so a whitespace-only value counts as present in the first and is hidden in
 * the second. Mailaddresses is tested with the IsNullOrEmpty extension from Dorrezo.Common.Util,
 * and ToCDARecipient and the string methods read only its first element.
 */
using System.Linq;
using System.Text;
using Dorrezo.Common.Util;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    public class LDAPSEntry
    {
        public string Uid { get; set; }
        public string Lanr { get; set; }
        public string[] Mailaddresses { get; set; }
        public string Nachname { get; set; }
        public string Vorname { get; set; }
        public bool IsDoctor { get; set; }
        public string BSNR { get; set; }
        public string Location { get; set; }
        public string Streetaddress { get; set; }
        public string Mandant { get; set; }
        public string LoginNameOrCommonName { get; set; }
        public string Fachgruppe { get; set; }
        public string Zipcode { get; set; }
        public string Organisation { get; set; }


        /// <summary>
        /// True in two cases: when neither Uid nor any mail address is present, whatever else is
        /// set, and when one of those is present but none of the eleven descriptive strings from
        /// Lanr to Organisation is. Example: Uid and mail empty with Nachname set returns true at
        /// the first test, while Uid set and everything else empty fails every else-if and reaches
        /// the final true.
        /// </summary>
        public bool IsResultEmpty
        {
            get
            {
                bool isMailNull = string.IsNullOrEmpty(Uid) && Mailaddresses.IsNullOrEmpty();
                if (isMailNull)
                {
                    return true;
                }
                else if (!string.IsNullOrEmpty(Lanr))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Nachname))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Vorname))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(BSNR))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Location))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Streetaddress))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Mandant))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(LoginNameOrCommonName))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Fachgruppe))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Zipcode))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Organisation))
                {
                    return false;
                }

                // Reached only when Uid or a mail address exists but no descriptive field does, so
                // such an entry still counts as an empty result.
                return true;
            }
        }

        /// <summary>
        /// True only when Uid, Mailaddresses and all eleven other strings are empty, so unlike
        /// IsResultEmpty a lone Uid or mail address makes it false. IsDoctor is not examined, so an
        /// entry with only IsDoctor set is still empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (!string.IsNullOrEmpty(Uid))
                {
                    return false;
                }
                else if (!Mailaddresses.IsNullOrEmpty())
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Lanr))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Nachname))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Vorname))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(BSNR))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Location))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Streetaddress))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Mandant))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(LoginNameOrCommonName))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Fachgruppe))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Zipcode))
                {
                    return false;
                }
                else if (!string.IsNullOrEmpty(Organisation))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Counts the present fields and reports whether there are at least two. For example, two
        /// mail addresses and nothing else give 2 and true, while Uid alone gives 1 and false.
        /// </summary>
        public bool HasTwoOrMoreFields
        {
            get
            {
                int numberOfFields = 0;

                if (!string.IsNullOrEmpty(Uid))
                {
                    numberOfFields++;
                }
                if (!Mailaddresses.IsNullOrEmpty())
                {
                    // Adds the whole array length, not 1, and does not look at the elements, so
                    // empty strings inside the array still count.
                    numberOfFields += Mailaddresses.Length;
                }
                if (!string.IsNullOrEmpty(Lanr))
                {
                    numberOfFields++;
                }
                if (!string.IsNullOrEmpty(Nachname))
                {
                    numberOfFields++;
                }
                if (!string.IsNullOrEmpty(Vorname))
                {
                    numberOfFields++;
                }
                if (!string.IsNullOrEmpty(BSNR))
                {
                    numberOfFields++;
                }
                if (!string.IsNullOrEmpty(Location))
                {
                    numberOfFields++;
                }
                if (!string.IsNullOrEmpty(Streetaddress))
                {
                    numberOfFields++;
                }
                if (!string.IsNullOrEmpty(Mandant))
                {
                    numberOfFields++;
                }
                if (!string.IsNullOrEmpty(LoginNameOrCommonName))
                {
                    numberOfFields++;
                }
                if (!string.IsNullOrEmpty(Fachgruppe))
                {
                    numberOfFields++;
                }
                if (!string.IsNullOrEmpty(Zipcode))
                {
                    numberOfFields++;
                }
                if (!string.IsNullOrEmpty(Organisation))
                {
                    numberOfFields++;
                }

                return numberOfFields >= 2;
            }
        }

        /// <summary>
        /// Converts to a CDA recipient
        /// </summary>
        public Dorrezo.Common.Cda.InformationRecipient ToCDARecipient(bool KVConnectOrKIM = true)
        {
            // Builds a new recipient on each call, with one email telecom, FirstName from Vorname
            // and Name from Nachname.
            Dorrezo.Common.Cda.InformationRecipient recipient = new Dorrezo.Common.Cda.InformationRecipient();
            // With no mail address the telecom is still added, but with an empty value instead of
            // being left out.
            Dorrezo.Common.Cda.CdaTelecom telecom = new Dorrezo.Common.Cda.CdaTelecom
            {
                TelecomType = Dorrezo.Common.Cda.CdaTelecomType.Email,
                TelecomValue = !Mailaddresses.IsNullOrEmpty() ? Mailaddresses[0] : ""
            };

            recipient.Telecoms.Add(telecom);
            recipient.FirstName = Vorname;

            // With KVConnectOrKIM false no identifier is added, so Uid is not carried into the
            // recipient.
            if (KVConnectOrKIM)
            {
                // The fixed OID string is passed as root and Uid as extension.
                recipient.IDs.Add(new Dorrezo.Common.Cda.InstanceIdentifier(root: "1.2.276.0.76.3.1.64", extension: Uid));
            }

            recipient.Name = Nachname;


            return recipient;
        }

        public string ToMailAddress()
        {
            // Produces "Name <address>" when GetFullName yields text and the bare address
            // otherwise, and the fixed German text takes the address's place when there is none.
            // Example: Nachname A, Vorname B and addresses [x@y, z@w] give "A, B <x@y>". With no
            // name and no address the result is only that text.
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetFullName());
            // The builder's length shows whether GetFullName returned anything, and that picks the
            // angle-bracket form.
            if (sb.Length > 0)
            {
                if (!Mailaddresses.IsNullOrEmpty())
                {
                    sb.Append(" <");
                    sb.Append(Mailaddresses[0]);
                    sb.Append(">");
                }
                else
                {
                    sb.Append(" <");
                    sb.Append("(Keine Angaben zur Mailadresse)");
                    sb.Append(">");
                }
            }
            else
            {
                if (!Mailaddresses.IsNullOrEmpty())
                {
                    sb.Append(Mailaddresses[0]);
                }
                else
                {
                    sb.Append("(Keine Angaben zur Mailadresse)");
                }
            }
            return sb.ToString();
        }

        public string GetFullName()
        {
            // Joins "Nachname, Vorname" and adds the comma only when both parts are present. Blank
            // or whitespace-only parts are dropped, so Vorname B alone gives "B" and two blank
            // names give an empty string.
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(Nachname))
            {
                sb.Append(Nachname);
            }

            if (!string.IsNullOrWhiteSpace(Vorname))
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.Append(Vorname);
            }

            return sb.ToString();
        }

        public override string ToString()
        {
            // Unlike GetFullName, a blank Nachname becomes the fixed "(Kein Name)" text here, so
            // the result is never empty.
            StringBuilder sb = new StringBuilder();

            if (string.IsNullOrWhiteSpace(Nachname))
            {
                sb.Append("(Kein Name)");
            }
            else
            {
                sb.Append(Nachname);
            }

            if (!string.IsNullOrWhiteSpace(Vorname))
            {
                sb.Append(", ");
                sb.Append(Vorname);
            }

            // The address block, street and zip included, is written only when Location is
            // non-blank, so a street or zip without a Location is omitted. Example: A, B, Location
            // C and Zipcode 12345 with no street give "A, B; 12345 C;".
            if (!string.IsNullOrWhiteSpace(Location))
            {
                sb.Append(";");

                if (!string.IsNullOrWhiteSpace(Streetaddress))
                {
                    sb.Append(" ");
                    sb.Append(Streetaddress);
                    sb.Append(",");
                }
                if (!string.IsNullOrWhiteSpace(Zipcode))
                {
                    sb.Append(" ");
                    sb.Append(Zipcode);
                }

                sb.Append(" ");
                sb.Append(Location);
                sb.Append(";");
            }

            if (!Mailaddresses.IsNullOrEmpty())
            {
                sb.Append(" (");
                sb.Append(Mailaddresses[0]);
                sb.Append(")");
            }

            if (!string.IsNullOrWhiteSpace(Lanr))
            {
                sb.Append(", LANR: ");
                sb.Append(Lanr);
            }

            if (!string.IsNullOrWhiteSpace(BSNR))
            {
                sb.Append(", BSNR: ");
                sb.Append(BSNR);
            }

            if (!string.IsNullOrWhiteSpace(Organisation))
            {
                sb.Append("- Praxis/Firma/Organisation: ");
                sb.Append(Organisation);
            }

            // IsDoctor is shown only here, because the emptiness and count checks ignore it.
            if (IsDoctor)
            {
                sb.Append(" -- Arzt");
            }

            return sb.ToString();
        }
    }
}
