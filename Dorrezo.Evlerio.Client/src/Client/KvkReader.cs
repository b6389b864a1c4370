/*
 * Reads insured-person data from a chip card, either through a card terminal driver loaded from a
 * CT-API DLL or through a native keyboard driver, and stores the fields on the KvkBase base class.
 * Read resets the base fields, then ReadHealthCard checks the terminal number and port and builds
 * a CtApiWrapper from the '@'-separated DLL string. It initialises the terminal and runs
 * ReadHealthCardCore, which resets the terminal, requests the card, selects an application, reads
 * and parses the card data, may erase a data element and ejects the card. Each command's status
 * word is taken from the last two bytes of its response by BuildStatusFromResponse.
 * CardTerminalConfig packs the terminal settings into one semicolon-separated string.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using Subsembly.SmartCard;
using Subsembly.SmartCard.CtApi;

namespace Dorrezo.Evlerio.Client 
{
	#region KvkReader
    /// <summary>
    /// Encapsulates logic to read KVKs.
    /// </summary>
    [Obsolete("Use HealthCardReader instead", true)]
    public class KvkReader : KvkBase
    {
		#region Fields
        /// <summary>
        /// First argument to CtInit; the CardTerminalNumber property keeps it within 0..65535.
        /// </summary>
        private int _CardTerminalNumber;

        // This is the string that points to the CtApiDll (not the card terminal) usually version 1.2 or 3.0 is used. In adapteres with TAN its always
        // the 3.0. In all other cases either or.  
        private const string _DefaultCardTerminalApiDll = "|AppDirectory|\\CTORG32.dll@CTDEORGT1_init@CTDEORGT1_data@CTDEORGT1_close";
        /// <summary>
        /// Second argument to CtInit; the Port property keeps it within 0..65535.
        /// </summary>
        private int _Port = 1;
        /// <summary>
        /// Either "path@init@data@close" or a bare DLL path. It is only parsed when a read starts,
        /// in CreateCtApiWrapper.
        /// </summary>
        private string _CardTerminalApiDll = _DefaultCardTerminalApiDll;
        /// <summary>
        /// Chooses P2 of the eject command: 1 when true, 0 when false.
        /// </summary>
        private bool _BeepOnEject = true;
		#endregion

        #region CardTerminalConfig 
        /// <summary>
        /// Retourniert eine Konfiguration, die der Datenstruktur im Property CardTerminal entspricht
        /// </summary>
        public class CardTerminalConfig
        {
            /// <summary>
            /// First item of the Settings string. A one-item settings string changes only this
            /// field.
            /// </summary>
            public string Name = "Standard";

            public int Port = 1;
            /// <summary>
            /// Not initialised, so it stays 0 until Settings or code assigns it.
            /// </summary>
            public int CTN;
            public string CTAPI = "|AppDirectory|\\CTORG32.dll@CTDEORGT1_init@CTDEORGT1_data@CTDEORGT1_close";
            public bool Beep = true;

            /// <summary>
            /// The getter joins the five fields with ';', e.g. "Standard;1;0;&lt;ctapi&gt;;True".
            /// The CT-API string uses '@' inside, so it stays one item when split again.
            /// </summary>
            public string Settings
            {
                get { return string.Format("{0};{1};{2};{3};{4}", Name, Port, CTN, CTAPI, Beep); }
                set
                {
                    try
                    {
                        // A null value makes Split throw NullReferenceException, which is traced
                        // and rethrown by the catch below.
                        string[] Config = value.Split(';');

                        // Only 1 or 5 items are accepted. Any other count, or any empty item,
                        // raises ArgumentNullException even though the value itself is not null.
                        if (Config == null || (Config.Length != 1 && Config.Length != 5))
                            throw new ArgumentNullException("configString");

                        foreach (string cfg in Config)
                        {
                            if (cfg.Length == 0)
                                throw new ArgumentNullException("configString");
                        }

                        Name = Config[0];
                        // With a single item, Port, CTN, CTAPI and Beep keep their current values.
                        if (Config.Length == 1)
                            return;
                        // Fields are assigned one at a time. If ToInt32 or ToBoolean throws
                        // FormatException, the fields already assigned stay changed. Beep accepts
                        // "True" or "False" in any case.
                        Port = Convert.ToInt32(Config[1]);
                        CTN = Convert.ToInt32(Config[2]);
                        CTAPI = Config[3];
                        Beep = Convert.ToBoolean(Config[4]);
                    }
                    catch (Exception ex)
                    {
                        // Every failure is written to Trace, then rethrown with "throw;" so the
                        // original stack trace is kept.
                        Trace.WriteLine(ex.ToString());
                        throw;
                    }
                }
            }
        }
        #endregion

        #region CherryKeyboard
        /// <summary>
        /// Reads KVKs through the keyboard driver dll.
        /// </summary>
        [Obsolete]
        private static class CherryKeyboard
        {
            /// <summary>
            /// Parameter ids passed to G801501_SetParameter in Read, each set before the record is
            /// read.
            /// </summary>
            private const int _G1501_PARAM_ReadStart = 1;
            private const int _G1501_PARAM_ReadBetween = 2;

            [DllImport("G8015012.dll", EntryPoint = "G1501_Init", CharSet = CharSet.Auto)]
            private static extern ushort G1501_Init();

            [DllImport("G8015012.dll", EntryPoint = "G1501_Close", CharSet = CharSet.Auto)]
            private static extern void G1501_Close();

            [DllImport("G8015012.dll", EntryPoint = "G1501_ReadCardRecord", CharSet = CharSet.Auto)]
            private static extern ushort G1501_ReadCardRecord(ref NativeMethods.CherryKbvCardRecord cardRecord);

            [DllImport("G8015012.dll", EntryPoint = "G801501_SetParameter", CharSet = CharSet.Auto)]
            private static extern int G801501_SetParameter(int param, int value);

            /// <summary>
            /// Close is called only after Init has returned 0. The kvk fields are written only when
            /// ReadCardRecord returns 0. A failed init or a failed read both end in the same
            /// KvkException.
            /// </summary>
            public static void Read(KvkBase kvk)
            {
                bool success = false;

                if (G1501_Init() == 0)
                {
                    G801501_SetParameter(_G1501_PARAM_ReadStart, 2000);
                    G801501_SetParameter(_G1501_PARAM_ReadBetween, 500);

                    // Zero-initialised here; the driver fills it through the ref parameter.
                    NativeMethods.CherryKbvCardRecord cardRecord = default(NativeMethods.CherryKbvCardRecord);
                    if (G1501_ReadCardRecord(ref cardRecord) == 0)
                    {
                        ParseCardRecord(kvk, cardRecord);
                        success = true;
                    }
                    // Runs whether or not the record read succeeded, so the driver is released
                    // before the exception below is thrown.
                    G1501_Close();
                }

                if (!success)
                    throw new KvkException(SR.KvkExceptionReadingFailed);
            }

            /// <summary>
            /// Copies the record into kvk field by field. The two date fields lose their dots, so
            /// "01.02.1990" becomes "01021990".
            /// </summary>
            private static void ParseCardRecord(KvkBase kvk, NativeMethods.CherryKbvCardRecord cardRecord)
            {
                kvk.KassenName = cardRecord.KKName;
                kvk.KassenNummer = cardRecord.KKNummer;
                kvk.VersichertenNummer = cardRecord.VNummer;
                kvk.VersichertenStatus = cardRecord.VStatus;
                kvk.Titel = cardRecord.Titel;
                kvk.Vorname = cardRecord.Vorname;
                kvk.Namenszusatz = cardRecord.NamensZusatz;
                kvk.Familienname = cardRecord.FamilienName;
                kvk.GeburtsDatumAsString = cardRecord.Geburtsdatum.Replace(".", string.Empty);
                kvk.Strasse = cardRecord.Strasse;
                kvk.WohnsitzLaenderCode = cardRecord.LaenderCode;
                kvk.Ort = cardRecord.Ortsname;
                kvk.GueltigkeitsDatum = cardRecord.Gueltigkeitsdatum.Replace(".", string.Empty);
                kvk.Vknr = cardRecord.VKNR;
                kvk.Plz = cardRecord.Plz;
                kvk.StatusErgaenzung = cardRecord.StatusErgaenzung;
                // This path never sets the flag to true.
                kvk.EinleseDatumWasReturned = false;
            }
        }
        #endregion

		#region Constructors
        // Constructors

        internal KvkReader()
        {
            // The other constructors chain here through this() before they assign their settings,
            // so InitFields runs first.
            InitFields();
        }

        /// <param name="port">port</param>
        internal KvkReader(int port) :
            this(port, true)
        {
        }

        /// <param name="port">port</param>
        /// <param name="beepOnEject">BeepOnEject</param>
        internal KvkReader(int port, bool beepOnEject) :
            this(port + 1, port, beepOnEject)
        {
        }

        /// <param name="cardTerminalNumber">CardTerminalNumber</param>
        /// <param name="port">port</param>
        /// <param name="beepOnEject">BeepOnEject</param>
        internal KvkReader(int cardTerminalNumber, int port, bool beepOnEject) :
            this(cardTerminalNumber, port, _DefaultCardTerminalApiDll, beepOnEject)
        {
        }

        /// <param name="cardTerminalNumber">CardTerminalNumber</param>
        /// <param name="port">port</param>
        /// <param name="cardTerminalApiDll">CtApiDll</param>
        /// <param name="beepOnEject">BeepOnEject</param>
        internal KvkReader(int cardTerminalNumber, int port, string cardTerminalApiDll, bool beepOnEject) :
            this()
        {
            // Every overload ends here. The port-only overloads pass port + 1 as the terminal
            // number, so KvkReader(1) gives terminal 2, port 1, the default DLL string and beeping
            // on eject. Values go through the properties, so out-of-range numbers throw
            // ArgumentOutOfRangeException.
            CardTerminalNumber = cardTerminalNumber;
            Port = port;
            // The setter does no checks. A bad string only fails later, when Read calls
            // CreateCtApiWrapper.
            CtApiDll = cardTerminalApiDll;
            BeepOnEject = beepOnEject;
        }
        #endregion


		#region Properties
        internal int Port
        {
            get { return _Port; }
            set
            {
                // ushort.MinValue is 0, so the accepted range is 0..65535 inclusive.
                if (value < ushort.MinValue || value > ushort.MaxValue)
                    throw new ArgumentOutOfRangeException("value");
                _Port = value;
            }
        }

        internal int CardTerminalNumber
        {
            get { return _CardTerminalNumber; }
            set
            {
                // Same 0..65535 range as Port.
                if (value < ushort.MinValue || value > ushort.MaxValue)
                    throw new ArgumentOutOfRangeException("value");
                _CardTerminalNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the dll that is to be used for communication with the card terminal.
        /// </summary>
        internal string CtApiDll
        {
            get { return _CardTerminalApiDll; }
            set { _CardTerminalApiDll = value; }
        }

        /// <summary>
        /// if true, beep when kvk is eject
        /// </summary>
        internal bool BeepOnEject
        {
            get { return _BeepOnEject; }
            set { _BeepOnEject = value; }
        }
		#endregion
        // Methods

        internal bool Read()
        {
            // InitFields runs before every read, and the current property values are then used for
            // the read.
            InitFields();

            try
            {
                // Calls the four-argument overload directly, so the stored DLL string is used
                // rather than the default.
                ReadHealthCard(_CardTerminalNumber, _Port, _CardTerminalApiDll, _BeepOnEject);
                // After a successful read LastException is cleared. Any exception is stored there
                // instead and false is returned, so no exception leaves Read.
                LastException = null;
            }
            catch (ArgumentException ex)
            {
                LastException = ex;
                return false;
            }
            catch (Exception ex)
            {
                LastException = ex;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns the configuration string into a loaded wrapper, or throws before any terminal is
        /// touched.
        /// </summary>
        private CtApiWrapper CreateCtApiWrapper(string cardTerminalApiDll)
        {
            // comma-separated string:
            // path_to_api.dll@cfct_init@cfct_data@cfct_close
            // -or-
            // path_to_api.dll

            if (null == cardTerminalApiDll || cardTerminalApiDll.Length == 0)
                throw new ArgumentNullException("cardTerminalApiDll");

            // Needs exactly 1 or 4 items with none empty. Otherwise ArgumentNullException is
            // thrown.
            string[] items = cardTerminalApiDll.Split(new char[] { '@' });
            if (null == items || !(items.Length == 1 || items.Length == 4))
                throw new ArgumentNullException("cardTerminalApiDll");

            foreach (string item in items)
            {
                if (item.Length == 0)
                    throw new ArgumentNullException("cardTerminalApiDll");
            }

            string api = items[0];

            // The prefix is matched without regard to case, and only at the start. For
            // "|AppDirectory|\CTORG32.dll" the remainder "\CTORG32.dll" keeps its leading
            // backslash and is appended to this assembly's directory.
            if (api.ToUpper(CultureInfo.InvariantCulture).StartsWith("|APPDIRECTORY|"))
            {
                api = api.Remove(0, "|APPDIRECTORY|".Length);
                api = System.IO.Path.GetDirectoryName(GetType().Assembly.Location) + api;
            }
            // The DLL must exist on disk. If not, ArgumentException is thrown, which Read reports
            // as a failed read.
            if (!System.IO.File.Exists(api))
                throw new ArgumentException(String.Format(CultureInfo.InvariantCulture, "CT-API DLL '{0}' doesn't exist.", api), "cardTerminalApiDll");

            // A bare path uses the wrapper's path-only constructor. Four items also pass the init,
            // data and close entry-point names.
            if (items.Length == 1)
                return new CtApiWrapper(api);
            else
                return new CtApiWrapper(api, items[1], items[2], items[3]);
        }

        // structure of command/response#APDU
        // CLA  INS  P1  P2   Lc  DATA    EXPECTED  RESPONSE
        // ---  ---  --  ---  --  ------  --------  ----------------------------
        // 20h  17h  00  00   00  -       -         OK: OP#STATUS
        //                                ERR: OP#STATUS+OK-MSG
        // 20h  21h  01  0xy  01  bynr    -         NORMAL: OP#STATUS
        //                                ERR: OP#STATUS+MSG

        private static int BuildStatusFromResponse(byte[] buffer)
        {
            // The status word is big-endian in the last two bytes. A response ending 0x90 0x00
            // gives (0x90 << 8) + 0x00 = 0x9000. A null response, or one shorter than two bytes,
            // raises KvkException.
            int bytesRead = (null == buffer) ? 0 : buffer.Length;
            if (bytesRead < 2)
                throw new KvkException(SR.KvkExceptionNoStatusCode);
            return (buffer[bytesRead - 2] << 8) + buffer[bytesRead -1];
        }

        /// <summary>
        /// Like the constructors, uses port + 1 as the terminal number and falls back to the
        /// default DLL string.
        /// </summary>
        private void ReadHealthCard(int port, bool beepOnEject)
        {
            ReadHealthCard(port + 1, port, beepOnEject);
        }

        private void ReadHealthCard(int cardTerminalNumber, int port, bool beepOnEject)
        {
            ReadHealthCard(cardTerminalNumber, port, _DefaultCardTerminalApiDll, beepOnEject);
        }

        /// <summary>
        /// The ranges are checked again because these overloads take raw ints, not property values.
        /// </summary>
        private void ReadHealthCard(int cardTerminalNumber, int port, string cardTerminalApiDll, bool beepOnEject)
        {
            if (cardTerminalNumber < ushort.MinValue || cardTerminalNumber > ushort.MaxValue)
                throw new ArgumentOutOfRangeException("cardTerminalNumber");
            if (port < ushort.MinValue || port > ushort.MaxValue)
                throw new ArgumentOutOfRangeException("port");

            // The using block disposes the wrapper even when initialisation or a card command
            // throws. CtInit must run before any SendCommand.
            using(CtApiWrapper ct = CreateCtApiWrapper(cardTerminalApiDll))
            {
                ct.CtInit(cardTerminalNumber, port);
                ReadHealthCardCore(ct, beepOnEject);
            }
        }

        private void ReadCardTerminalInfo(int port, out string countryCode, out string manufacturer, out string cardTerminalType, out string cardTerminalSoftwareVersion)
        {
            ReadCardTerminalInfo(port + 1, port, out countryCode, out manufacturer, out cardTerminalType, out cardTerminalSoftwareVersion);
        }

        private void ReadCardTerminalInfo(int cardTerminalNumber, int port, out string countryCode, out string manufacturer, out string cardTerminalType, out string cardTerminalSoftwareVersion)
        {
            ReadCardTerminalInfo(cardTerminalNumber, port, _DefaultCardTerminalApiDll, out countryCode, out manufacturer, out cardTerminalType, out cardTerminalSoftwareVersion);
        }

        /// <summary>
        /// Here the port must fit in a byte (0..255), a tighter limit than the Port property's.
        /// </summary>
        private void ReadCardTerminalInfo(int cardTerminalNumber, int port, string cardTerminalApiDll, out string countryCode, out string manufacturer, out string cardTerminalType, out string cardTerminalSoftwareVersion)
        {
            if (cardTerminalNumber < ushort.MinValue || cardTerminalNumber > ushort.MaxValue)
                throw new ArgumentOutOfRangeException("cardTerminalNumber");
            if (port < byte.MinValue || port > byte.MaxValue)
                throw new ArgumentOutOfRangeException("port");

            using(CtApiWrapper ct = CreateCtApiWrapper(cardTerminalApiDll))
            {
                ct.CtInit(cardTerminalNumber, port);
                ReadCardTerminalInfoCore(ct, out countryCode, out manufacturer, out cardTerminalType, out cardTerminalSoftwareVersion);
            }
        }


        /// <summary>
        /// Sends the terminal reset to the terminal itself (CT address), not to the card. Both
        /// 0x9500 and 0x9000 count as success, and the status is returned to the caller.
        /// </summary>
        private int CommandResetCT(CtApiWrapper ct)
        {
            byte[] recvData;

            // structure of command/response#APDU
            // CLA  INS  P1  P2   Lc  DATA    EXPECTED  RESPONSE
            // ---  ---  --  ---  --  ------  --------  ----------------------------
            // 20h  17h  00  00   00  -       -         OK: OP#STATUS
            //                                ERR: OP#STATUS+OK-MSG
            byte[] buffer = new CardCommandAPDU(0x20, 0x17, 0x00, 0x00, 0).GenerateBytes();
            ct.SendCommand(CtApiAddress.CT, buffer.Length, buffer, out recvData);
            int status = BuildStatusFromResponse(recvData);
            if (status != 0x9500 && status != 0x9000) // Reset OK                // Reset OK
                throw new KvkException(SR.KvkExceptionResetCtFailed);
            return status;
        }

        private void CommandCtInfo(CtApiWrapper ct, out string countryCode, out string manufacturer, out string cardTerminalType, out string cardTerminalSoftwareVersion)
        {
            byte[] recvData;

            // structure of command/response#APDU
            // CLA  INS  P1  P2   Lc  DATA    EXPECTED  RESPONSE
            // ---  ---  --  ---  --  ------  --------  ----------------------------
            // 20h  13h  00  46h  00  -       -         OK: OP#STATUS#XX-status
            byte[] buffer = new CardCommandAPDU(0x20, 0x13, 0x00, 0x46, 0).GenerateBytes();
            ct.SendCommand(CtApiAddress.CT, buffer.Length, buffer, out recvData);
            int status = BuildStatusFromResponse(recvData);
            // Any status other than 0x9500 or 0x9000 is treated as failure.
            if (status != 0x9500 && status != 0x9000) // DATA OK                 // DATA OK
                throw new KvkException(SR.KvkExceptionCtInfoFailed);
            // The raw response must be exactly 15 bytes long, or KvkException is thrown.
            if (15 != recvData.Length) // DATA
                throw new KvkException(SR.KvkExceptionCtInfoFailed);
            string data = GetString(CardDataObject.Parse(recvData));
            // Takes characters 0-1, 2-4, 5-9 and 10-14, so the parsed text needs at least 15
            // characters. Otherwise Substring throws ArgumentOutOfRangeException.
            countryCode = data.Substring(0, 2);
            manufacturer = data.Substring(2, 3);
            cardTerminalType = data.Substring(5, 5);
            cardTerminalSoftwareVersion = data.Substring(10, 5);
        }

        private void ReadCardTerminalInfoCore(CtApiWrapper ct, out string countryCode, out string manufacturer, out string cardTerminalType, out string cardTerminalSoftwareVersion)
        {
            // Set to empty first so every out parameter is assigned before the calls that may
            // throw. On success CommandCtInfo overwrites them.
            countryCode = string.Empty;
            manufacturer = string.Empty;
            cardTerminalType = string.Empty;
            cardTerminalSoftwareVersion = string.Empty;

            CommandResetCT(ct);
            CommandCtInfo(ct, out countryCode, out manufacturer, out cardTerminalType, out cardTerminalSoftwareVersion);
        }

        private void ReadHealthCardCore(CtApiWrapper ct, bool beepOnEject)
        {
            byte[] recvData;

            // A reset status other than 0x9500 or 0x9000 has already thrown inside CommandResetCT.
            int status = CommandResetCT(ct);

            if (status != 0x9500 || status != 0x9000)
            {
                // structure of command/response#APDU
                // CLA  INS  P1  P2   Lc  DATA    EXPECTED  RESPONSE
                // ---  ---  --  ---  --  ------  --------  ----------------------------
                // 20h  12h  01  P2   01  bynr    -         OK: OP#STATUS
                //                                ERR: OP#STATUS#MSG
                byte[] requestBuffer = new CardCommandAPDU(0x20, 0x12, 0x01, 0x00, new byte[] { 1 }).GenerateBytes();
                // Terminal command 20 12 01 00 with one data byte. A status of 0x9500 continues at
                // once. 0x6200, 0x6400 and 0x64A2 each map to their own exception. 0x9000 and
                // 0x62A6 also continue, and any other value throws.
                ct.SendCommand(CtApiAddress.CT, requestBuffer.Length, requestBuffer, out recvData);
                status = BuildStatusFromResponse(recvData);
                if (status != 0x9500) // RESET OK
                {
                    // 25088 = 6200 = CardTimeout
                    if (status == 0x6200) // CardTimeout
                        throw new KvkException(SR.KvkExceptionCardTimeout);
                    // 25600 = 6400 = ResetFailed
                    if (status == 0x6400) // ResetFailed
                        throw new KvkException(SR.KvkExceptionResetFailed);
                    // 25762 = 64A2 = UnresponsiveCard
                    if (status == 0x64A2) // UnresponsiveCard
                        throw new KvkException(SR.KvkExceptionUnresponsiveCard);
                    if (status != 0x9000 // Card is there/Kartenfachschalter in zurckgestellter Stellung
                        && status != 0x62A6) // This isn't mentioned in the error MSG table but is seene in practice
                        throw new KvkException(SR.KvkExceptionResetCtFailed); // Card not there
                }
            }

            // check for Versichertenkarte
            byte[] aid_vsd = CardHex.ToByteArray("D27600000101");
            // ISO 7816-4 SELECT by application identifier, sent to the card (KT address) and not
            // to the terminal. The first AID is tried first.
            byte[] buffer = new CardCommandAPDU(0x00, 0xA4, 0x04, 0x00, aid_vsd).GenerateBytes(); // [CLA][INS][P1][P2][length][data][le]
            ct.SendCommand(CtApiAddress.KT, buffer.Length, buffer, out recvData);
            status = BuildStatusFromResponse(recvData);

            // if not VSD, check for KVK
            byte[] aid_ksk = CardHex.ToByteArray("D28000000101");
            // The second AID is tried only when the first selection did not return 0x9000.
            if (0x9000 != status)
            {
                buffer = new CardCommandAPDU(0x00, 0xA4, 0x04, 0x00, aid_ksk).GenerateBytes(); // [CLA][INS][P1][P2][length][data][le]
                ct.SendCommand(CtApiAddress.KT, buffer.Length, buffer, out recvData);
                status = BuildStatusFromResponse(recvData);
            }

            // neither VSD nor KVK present on card
            if (0x9000 != status)
            {
                // Last fallback: selects file 3F00. If that also fails, reading stops unless the
                // DLL string contains "ctrsct" (a case-sensitive match), in which case the read
                // below is attempted anyway.
                buffer = new CardCommandAPDU(0x00, 0xA4, 0x04, 0x00, new byte[] { 0x3F, 0x00 }).GenerateBytes(); // [CLA][INS][P1][P2][length][data][le]
                ct.SendCommand(CtApiAddress.KT, buffer.Length, buffer, out recvData);
                status = BuildStatusFromResponse(recvData);
                if (0x9000 != status && !_CardTerminalApiDll.Contains("ctrsct"))
                    throw new KvkException(SR.KvkExceptionNoKvkAppFound);
            }

            // recive KVK card records
            // structure of command/response#APDU
            // CLA  INS  P1  P2   Lc  DATA    EXPECTED  RESPONSE
            // ---  ---  --  ---  --  ------  --------  ----------------------------
            // 00h  B0h  00  00   00  -       -         OK: Data#OK
            // 00h  B0h  00  00   04  07ES    O#2       OK: Datenobjekt-Liste#OK-Daten
            //                                ERR: OP#MSG
            byte[] newRecvData = new byte[257];
            // READ BINARY from offset 0 with an expected length of 0.
            buffer = new CardCommandAPDU(0x00, 0xB0, 0x00, 0x00, 0).GenerateBytes();

            // The out parameter replaces the 257-byte array allocated above with the driver's
            // response.
            ct.SendCommand(CtApiAddress.KT, buffer.Length, buffer, out newRecvData);
            
            status = BuildStatusFromResponse(newRecvData);
            // Both 0x9000 and 0x6282 are accepted. Any other status throws before the data is
            // parsed.
            if (0x9000 != status && 0x6282 != status) // Data OK & File consistency ok (yes/no)
                throw new KvkException(SR.KvkExceptionReadingFailed);

            // Fills the card fields on the base class. EinleseDatumWasReturned, checked next,
            // decides whether the erase command is sent.
            ParseCardDataBuffer(newRecvData);

            // erase Card records with data elements EinlesedatumKVK
            // structure of command/response#APDU
            // CLA  INS  P1  P2   Lc  DATA    EXPECTED  RESPONSE
            // ---  ---  --  ---  --  ------  --------  ----------------------------
            // 00h  0Eh  00  00   -   -       -         OK: OK
            //                                ERR: MSG
            if (EinleseDatumWasReturned)
            {
                // ERASE BINARY with no data. It is only sent when the parsed data reported that
                // flag. 0x6986, 0x6500 and 0x6B00 each raise their own exception, and any other
                // status except 0x9000 raises a general erase failure.
                buffer = new CardCommandAPDU(0x00, 0x0E, 0x00, 0x00).GenerateBytes();
                ct.SendCommand(CtApiAddress.KT, buffer.Length, buffer, out recvData);
                status = BuildStatusFromResponse(recvData);
                if (0x9000 != status)
                {
                    // 27014 = 6986 = NoDataSelected
                    if (0x6986 == status) // NoDataSelected
                        throw new KvkException(SR.KvkExceptionNoDataSelected);
                    // 25856 = 6500 = ErasureFailed
                    else if (0x6500 == status) // ErasureFailed
                        throw new KvkException(SR.KvkExceptionErasureFailed);
                    // 27392 = 6B00 = WrongParameter
                    else if (0x6B00 == status) // WrongParameter
                        throw new KvkException(SR.KvkExceptionWrongParameter);
                    else if (0x9000 != status)
                        throw new KvkException(SR.KvkExceptionEraseBinaryFailed);

                }
            }

            // eject the card
            // structure of command/response#APDU
            // CLA  INS  P1  P2   Lc  DATA    EXPECTED  RESPONSE
            // ---  ---  --  ---  --  ------  --------  ----------------------------
            // 20h  15h  01  00h  00  -       -         OK: OP#STATUS
            //                                ERR: OP#STATUS+OK-MSG
            // 20h  15h  01  01h  00  -       -         OK: OP#STATUS
            //                                ERR: OP#STATUS+OK-MSG
            buffer = new CardCommandAPDU(0x20, 0x15, 0x01, (beepOnEject) ? (byte)1 : (byte)0).GenerateBytes();
            // Eject command with P2 = 1 for a beep and 0 for none. The status is read but not
            // checked, so a failed eject does not make the read fail.
            ct.SendCommand(CtApiAddress.CT, buffer.Length, buffer, out recvData);
            status = BuildStatusFromResponse(recvData);
        }
    }
		#endregion
}
