/*
 * Turns a typed line of service codes into a list of ParsedGnr entries, each with its code,
 * optional reason text, factor or amount, quantity and keyed extra texts. ParseText hands the
 * input to DoParseTextViaStateMachine, which first rewrites special characters into ten-character
 * marker runs, so that separators inside square brackets survive the later splits. It then splits
 * the rewritten text into entries on ',' and '-', restores the markers, and splits each entry on
 * spaces into the code and its option tokens. Results and the last error are kept in instance
 * fields, so callers read GetLastParsedItems or the error properties after ParseText, and each
 * parse replaces what the previous one left.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// LeistungParser parses a formatted string, which represents a list of billable service GNR's and it's 
    /// associated data like Zusatzdaten, special charging, factors and pieces.
    /// </summary>
    internal sealed class LeistungParser
    {
        #region Private fields

        /// <summary>
        /// Of these states, the error helpers below return only ScanError, and the parse methods
        /// ignore that return value.
        /// </summary>
        private enum ParsStates
        {
            ScanGnr = 0,
            ScanZusatzKey = 1,
            ScanZusatz = 2,
            ScanZusatzEnd = 3,
            ScanGnrEnd = 4,
            ScanError = 5,
        }

        /// <summary>
        /// Single-character parts of the input syntax: ':' divides a Zusatz key from its bracketed
        /// text, and '*' at the start of a token gives a quantity.
        /// </summary>
        private const char _ZusatzSeparator = (' ');
        private const char _ZusatzTextSeparator = (':');
        private const char _GoaeBegruendungSeparator = ('#');
        private const char _QuantitySeparator = ('*');

        private readonly char[] _GnrSeparator = new char[] { '-', ',' };

        // List for the parsed items
        private List<ParsedGnr> _ParsedItems = new List<ParsedGnr>();
        /// <summary>
        /// Zusatz kinds that GetGnrZusatzangabeForToken refuses, so typing their keys ends in a key
        /// error instead of an entry.
        /// </summary>
        private List<GnrZusatzangabe> _DepricatedZusatzItems = new List<GnrZusatzangabe>();

        //Helper of handling parser errors.
        private int _LastErrorPos = -1;
        /// <summary>
        /// Both error fields go back to -1 and an empty string at the start of every parse, so
        /// after a successful parse they show no error.
        /// </summary>
        private string _LastErrorDescription = "";

        #endregion 

        // c'tor
        public LeistungParser()
        {
            // Filled once per instance; the list is never changed afterwards.
            this._DepricatedZusatzItems.Add(GnrZusatzangabe.Begruendung);
            this._DepricatedZusatzItems.Add(GnrZusatzangabe.Independent);
            this._DepricatedZusatzItems.Add(GnrZusatzangabe.InvoiceText);
        }

        #region Private methods

        /// <summary>
        /// Gets the specific enum which is linked to a specific token as a string.
        /// </summary>
        private GnrZusatzangabe GetGnrZusatzangabeForToken(string s, GebuehrenOrdnung go)
        {
            // A refused kind comes back as 0, and the caller then compares the result against
            // GnrZusatzangabe.Undefined.
            GnrZusatzangabe z = LeistungsZusatzManager.GetGnrZusatzangabeForToken(s, go);
            if (!this._DepricatedZusatzItems.Contains(z))
                return z;

            return 0;
        }

        /// <summary>
        /// Stores the error position and text for the public properties and returns ScanError.
        /// </summary>
        private ParsStates SetLastError(int errorPos, string errorDesription)
        {
            this._LastErrorDescription = errorDesription;
            this._LastErrorPos = errorPos;

            return ParsStates.ScanError;
        }

        /// <summary>
        /// Numbers the new entry by how many entries with the same key are already on the item, so
        /// the first gets 0, the second 1, and so on.
        /// </summary>
        private void AddZusatzItem(ParsedGnr currentItem, GnrZusatzangabe z, string zusatzText)
        {
            Predicate<LeistungsZusatz> condition = delegate(LeistungsZusatz item)
            {
                return item.Zusatzangabe == z;
            };

            List<LeistungsZusatz> zusatzItemList = currentItem.ZusatzItems.FindAll(condition);
            currentItem.ZusatzItems.Add(new LeistungsZusatz(0, z, zusatzText, zusatzItemList.Count));
        }

        private bool DoParseTextViaStateMachine(string text, GebuehrenOrdnung go)
        {
            // Clearing first keeps entries from an earlier parse out of the result, even when this
            // parse fails.
            this._ParsedItems.Clear();
            this.SetLastError(-1, "");

            // Sonderzeichen innerhalb eckiger Klammern werden temporär durch Platzhalter ersetzt, damit die Tokens
            // '-' und ',' IN einem Zusatztext nicht als Trenner interpretiert werden. (In den eckigen Klammern können
            // sich auch beliebige SPACES, #-Zeichen, Bindestriche oder Kommas verbergen.)
            // ACHTUNG: Soll im Zusatztext auch ein Bindestrich vorkommen, muss die Textklammerung angewendet werden.

            // Prüfung auf Abschnitt zwischen eckigen Klammern
            bool isStringSection = false;

            // '*'-Zeichen nach einem Leerzeichen ausserhalb eines in eckiger Klammer gefassten Textbereichs
            bool spaceBeforeFindet = false;

            // Built by appending one character or marker run at a time; '[' and ']' reach the
            // final else branch, so they stay in the converted text.
            string tmpConv = string.Empty;

            // The bracket flag changes before the character is classified, and the space flag is
            // never reset, so after the first space anywhere in the input, each later '*' outside
            // brackets is encoded.
            foreach (char current in text)
            {
                if (current.Equals('['))
                {
                    isStringSection = true;
                }

                if (current.Equals(']'))
                {
                    isStringSection = false;
                }

                if (current.Equals(' '))
                {
                    spaceBeforeFindet = true;
                }

                // A '#' outside brackets starts the reason text, and a '+' marks a dummy entry;
                // both markers are picked out per entry further down.
                if (!isStringSection && current.Equals('#'))
                {
                    tmpConv += "!!!!!!!!!!";
                }
                else if (!isStringSection && current.Equals('+'))
                {
                    tmpConv += "++++++++++";
                }
                else if (!isStringSection && spaceBeforeFindet && current.Equals('*'))
                {
                    tmpConv += "@@@@@@@@@@";
                }
                else if (isStringSection && current.Equals('#'))
                {
                    tmpConv += "##########";
                }
                else if (isStringSection && current.Equals('-'))
                {
                    tmpConv += "$$$$$$$$$$";
                }
                else if (isStringSection && current.Equals(','))
                {
                    tmpConv += "§§§§§§§§§§";
                }
                else if (isStringSection && current.Equals(' '))
                {
                    tmpConv += "&&&&&&&&&&";
                }
                else
                {
                    tmpConv += current;
                }
            }

            bool okFlag = true;
            // Because bracketed ',' and '-' are encoded, only separators outside brackets split
            // entries. Example: "1-2 a:[x-y],3" gives "1", "2 a:[x$$$$$$$$$$y]" and "3"; empty
            // pieces from doubled separators are dropped.
            string[] gnrsList = tmpConv.Split(new char[] { ',', '-' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string aGnrString in gnrsList)
            {
                string aGnr = aGnrString.Trim();
                bool dummyCypher = false;
                
                // Einzelleistung in dem Model ParsedGnr behalten()
                ParsedGnr pg = new ParsedGnr();

                // Begründunungstext einer GOÄ/ goä-analogen Leistung extrahieren und im Einzelleistungsobjekt hinterlegen
                if (aGnr.Contains("!!!!!!!!!!"))
                {
                    // Example: "5 2.3#Grund" leaves "5 2.3" as the entry and "Grund" as its
                    // reason. With more than one '#', only the piece after the first one is used
                    // as the reason.
                    string[] gnrSplit = aGnr.Split(new string[] { "!!!!!!!!!!" }, StringSplitOptions.RemoveEmptyEntries);
                    if (gnrSplit != null && gnrSplit.Length > 0)
                    {
                        aGnr = gnrSplit[0];
                        if (gnrSplit.Length > 1)
                            pg.Begruendung = gnrSplit[1].Replace("++++++++++", "+")
                                                        .Replace("@@@@@@@@@@", _QuantitySeparator.ToString())
                                                        .Replace("##########", "#")
                                                        .Replace("$$$$$$$$$$", "-")
                                                        .Replace("§§§§§§§§§§", ",")
                                                        .Replace("&&&&&&&&&&", " ");
                    }
                }

                // Dummy-Gnr mit der Syntax "++++++++++" im Gnr-String extrahieren
                if (aGnr.Contains("++++++++++"))
                {
                    // Any '+' outside brackets in the entry removes itself and sets the dummy
                    // flag; for orders outside the GOÄ family the flag has no further effect.
                    aGnr = aGnr.Replace("++++++++++", "");
                    dummyCypher = true;
                }

                if (aGnr.Contains("$$$$$$$$$$"))
                {
                    aGnr = aGnr.Replace("$$$$$$$$$$", "-");
                }

                if (aGnr.Contains("§§§§§§§§§§"))
                {
                    aGnr = aGnr.Replace("§§§§§§§§§§", ",");
                }

                if (aGnr.Contains("##########"))
                {
                    // Like the other markers, this restores a bracketed '#' in the extra text.
                    aGnr = aGnr.Replace("##########", "#");
                }

                if (aGnr.Contains("@@@@@@@@@@"))
                {
                    aGnr = aGnr.Replace("@@@@@@@@@@", _QuantitySeparator.ToString());
                }

                // Bracketed spaces are still encoded at this point, so a bracketed Zusatz text
                // stays in a single token.
                string[] singleGnr = aGnr.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                if (singleGnr != null && singleGnr.Length > 0)
                {
                    // Der Anteil des Tokens vor dem ersten Space ist der ermittelte Hauptkatalog-Code
                    string mainGnr = singleGnr[0];

                    // Only the three GOÄ orders support dummy entries; their typed text becomes
                    // GnrText, and the code stays empty.
                    if (go == GebuehrenOrdnung.GOAE ||
                        go == GebuehrenOrdnung.UvGoae ||
                        go == GebuehrenOrdnung.GoaeDkgnt)
                    {
                        if (dummyCypher)
                        {
                            pg.Gnr = "";
                            pg.GnrText = mainGnr;
                            pg.DummyCypher = true;
                        }
                        else
                        {
                            pg.Gnr = mainGnr;
                        }
                    }
                    else
                    {
                        pg.Gnr = mainGnr;
                    }

                    // Index 0 is the code, so the options start at 1; each token is a number, a
                    // quantity, or a key:[text] pair.
                    for (int i = 1; i < singleGnr.Length; i++)
                    {
                        // Leerzeichen innerhalb eckiger Klammern wiederherstellen
                        string aSingleZusatz = singleGnr[i].Replace("&&&&&&&&&&", " ");

                        // For GOÄ orders, a token that starts with a digit is always used as a
                        // number and never reaches the quantity or Zusatz handling below.
                        if ((go == GebuehrenOrdnung.GOAE || 
                             go == GebuehrenOrdnung.UvGoae || 
                             go == GebuehrenOrdnung.GoaeDkgnt) &&
                             char.IsDigit(aSingleZusatz[0]))
                        {
                            // The pattern isn't anchored, so it accepts the token as a whole, and
                            // TryParse decides whether it is really a number. Example: "2.3"
                            // becomes "2,3" under a German culture and parses to 2.3.
                            Regex regEx = new Regex(@"\d+(" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + ")?(\\d+)*");
                            string direct = aSingleZusatz.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

                            if (regEx.IsMatch(direct))
                            {
                                double dDirekt = 0.0;
                                // A token that fails to parse is skipped quietly and sets no
                                // error.
                                if (!double.TryParse(direct, out dDirekt))
                                    continue;

                                if (!pg.DummyCypher)
                                {
                                    pg.Steigerungsfaktor = dDirekt;

                                    // The factor is stored before the question; answering No ends
                                    // the parse with an error, and Yes keeps the value.
                                    if (dDirekt > 10)
                                    {
                                        if (MessageDialog.YesNo(AppRuntime.MainWindow,
                                            "Sie haben einen Steigerungsfaktor > 10 eingegeben. Ist der Wert korrekt <Ja> oder wollen Sie diesen Wert korrigieren? <Nein>",
                                            MessageBoxDefaultButton.Button2) == DialogResult.No)
                                        {
                                            this.SetErrorForUser(0, "Bitte korrigieren Sie den Wert für den Steigerungsfaktor", dDirekt.ToString());
                                            okFlag = false;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Betrag der Dummy-Leistung: Einfacher Betrag ohne Steigerungsfaktor
                                    pg.Value = dDirekt;
                                    // For a dummy entry the number is an amount, and the factor is
                                    // pinned to 1.0.
                                    pg.Steigerungsfaktor = 1.0;
                                }
                            }

                            // Also reached when the token does not parse, so a digit-led token
                            // never falls through to the key check.
                            continue;
                        }

                        // Möglicherweise ist ein '*' als Anfang des Tokens gegeben.
                        // In diesem Fall wird die "besondere Menge" eingegeben.
                        if (aSingleZusatz.StartsWith(_QuantitySeparator.ToString()))
                        {
                            // Example: "*3" gives quantity 3, while "*x" or a lone "*" falls back
                            // to 1 without an error.
                            int qty = 1;
                            if (int.TryParse(aSingleZusatz.Substring(1), out qty))
                                pg.Quantity = qty;
                            else
                                pg.Quantity = 1;
                        }
                        else
                        {
                            // Every other token needs a ':' between key and text; without it the
                            // parse fails with a key error.
                            if (!aSingleZusatz.Contains(_ZusatzTextSeparator.ToString()))
                            {
                                this.SetErrorForUser(0, SR.GnrParsingZusatzKeyEx, aSingleZusatz);
                                okFlag = false;
                            }
                            else
                            {
                                // The key is the part before the first ':', so a ':' inside the
                                // bracketed text stays in the text.
                                GnrZusatzangabe z = this.GetGnrZusatzangabeForToken(aSingleZusatz.Substring(0, aSingleZusatz.IndexOf(_ZusatzTextSeparator.ToString())), go);
                                if (z != GnrZusatzangabe.Undefined)
                                {
                                    // Den Zusatztext extrahieren. Dieser MUSS in eckigen Klammern eingebettet sein!
                                    aSingleZusatz = aSingleZusatz.Substring(aSingleZusatz.IndexOf(_ZusatzTextSeparator.ToString()) + 1);
                                    if (aSingleZusatz.StartsWith("[") && aSingleZusatz.EndsWith("]"))
                                    {
                                        // TrimStart and TrimEnd remove every leading '[' and
                                        // trailing ']', so "[[x]]" yields "x" and "[]" yields an
                                        // empty text, which is rejected.
                                        aSingleZusatz = aSingleZusatz.TrimStart(new char[] { '[' }).TrimEnd(new char[] { ']' });
                                        if (string.IsNullOrEmpty(aSingleZusatz))
                                        {
                                            this.SetErrorForUser(0, SR.GnrParsingZusatzTextEmptyEx, aSingleZusatz);
                                            okFlag = false;
                                        }
                                        else
                                            pg.AddGnrZusatz(z, aSingleZusatz);
                                    }
                                    else
                                    {
                                        this.SetErrorForUser(0, SR.GnrParsingZusatzTextWrongFormat, aSingleZusatz);
                                        okFlag = false;
                                    }
                                }
                                else
                                {
                                    this.SetErrorForUser(0, SR.GnrParsingZusatzKeyEx, aSingleZusatz);
                                    okFlag = false;
                                }
                            }

                            // The first failing token ends the option loop, and the check below
                            // then ends the entry loop.
                            if (!okFlag)
                                break;
                        }
                    }
                }

                // The failing entry is not added, and any entries added before it are removed
                // right after the loop.
                if (!okFlag)
                    break;

                _ParsedItems.Add(pg);
            }

            // Bei einem Fehler wird die Liste der geparsten Items gelöscht
            if ((!okFlag) && (_ParsedItems != null))
                _ParsedItems.Clear();

            // True only when every entry and token passed; on false the item list is empty and the
            // error properties hold the message.
            return okFlag;
        }

        /// <summary>
        /// Diese Methode ist eine Hilfe beim Setzen von Fehlern.
        /// </summary>
        private ParsStates SetErrorForUser(int pos, string error, string param)
        {
            // Moves the position back by the length of the offending text, clamped at 0; with the
            // pos of 0 that every call in this file passes, the position always ends at 0.
            int errorPosition = pos;
            if (!string.IsNullOrEmpty(param))
                errorPosition = pos - param.Length;
            if (errorPosition < 0)
                errorPosition = 0;

            // The message is used as a format string, with the offending token filled into its
            // placeholder.
            return this.SetLastError(errorPosition, string.Format(error, param.ToString()));
        }

        #endregion

        #region Public methods and properties

        /// <summary>
        /// Each call replaces the earlier results and error; read them afterwards through
        /// GetLastParsedItems and the two error properties.
        /// </summary>
        public bool ParseText(string inputText, GebuehrenOrdnung go)
        {
            return this.DoParseTextViaStateMachine(inputText, go);
        }

        public IList<ParsedGnr> GetLastParsedItems()
        {
            // Returns a new array, so a caller can't add to or remove from the internal list, but
            // the ParsedGnr objects in it are the same instances.
            return _ParsedItems.ToArray();
        }

        public int LastParsedErrorPositon
        {
            get { return this._LastErrorPos; }
        }

        public string LastParsedErrorDescription
        {
            get { return this._LastErrorDescription; }
        }

        #endregion
    }
}
