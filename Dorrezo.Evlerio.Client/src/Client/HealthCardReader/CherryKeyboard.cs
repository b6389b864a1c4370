/*
 * Reads one insurance card through the native G8015012.dll and copies its fields onto a KvkBase.
 * Read opens the driver, sets two read parameters and asks for one card record. If that works, it
 * hands the record to ParseCardRecord, and then it closes the driver. The Obsolete attribute has
 * error set to true, so any code that references this class fails to compile.
 */
using System;
using System.Runtime.InteropServices;

namespace Dorrezo.Evlerio.Client.HealthCardReader
{
    /// <summary>
    ///   Gerätetreiber für einfache KK-Karten-Reader mit Firma CHERRY
    ///   Transferiert die Daten der Versichertenkarte
    /// </summary>
    [Obsolete("Use HealthCardReader with CTApi for newer Cherry-Keyboards", true)]
    internal static class CherryKeyboard
    {
        #region DLL IMPORT für G8015012.dll

        private const int _G1501_PARAM_ReadStart = 1;
        private const int _G1501_PARAM_ReadBetween = 2;

        [DllImport("G8015012.dll", CharSet = CharSet.Auto)]
        private static extern UInt16 G1501_Init();

        [DllImport("G8015012.dll", CharSet = CharSet.Auto)]
        private static extern void G1501_Close();

        [DllImport("G8015012.dll", CharSet = CharSet.Auto)]
        private static extern UInt16 G1501_ReadCardRecord(
            ref NativeMethods.CherryKbvCardRecord cardRecord);

        [DllImport("G8015012.dll", CharSet = CharSet.Auto)]
        private static extern int G801501_SetParameter(int param, int value);
        #endregion


        public static bool Read(KvkBase kvk)
        {
            bool returnValue = false;
            // Only a return of 0 counts as success; on any other value nothing is read, false is
            // returned and Close is not called.
            if (CherryKeyboard.G1501_Init() == 0)
            {
                // Passes 2000 for parameter 1 and 500 for parameter 2 before reading; the return
                // values of both calls are ignored.
                CherryKeyboard.G801501_SetParameter(_G1501_PARAM_ReadStart, 2000);
                CherryKeyboard.G801501_SetParameter(_G1501_PARAM_ReadBetween, 500);
                NativeMethods.CherryKbvCardRecord cardRecord;
                
                cardRecord = new NativeMethods.CherryKbvCardRecord();
                // The record goes by ref so the native call fills the structure; only a return of
                // 0 leads to parsing and a true result.
                if (CherryKeyboard.G1501_ReadCardRecord(ref cardRecord) == 0)
                {
                    CherryKeyboard.ParseCardRecord(kvk, cardRecord);
                    returnValue = true;
                }
                // Runs after every successful Init, whether or not the card record could be read.
                CherryKeyboard.G1501_Close();
            }
            return returnValue;
        }

        /// <summary>
        ///   Parst den Rückgabe-Parameter der G1501-Methode und übergibt die Werte an die Versichertenkarte
        /// </summary>
        /// <param name = "cardRecord">G1501-Rückgabewert</param>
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
            // Strips the dots, so a text such as "01.02.1990" becomes "01021990"; the validity
            // date below is handled the same way.
            kvk.GeburtsDatumAsString = cardRecord.Geburtsdatum.Replace(".", String.Empty);
            kvk.Strasse = cardRecord.Strasse;
            kvk.WohnsitzLaenderCode = cardRecord.LaenderCode;
            kvk.Ort = cardRecord.Ortsname;
            kvk.GueltigkeitsDatum = cardRecord.Gueltigkeitsdatum.Replace(".", String.Empty);
            kvk.Vknr = cardRecord.VKNR;
            kvk.Plz = cardRecord.Plz;
            kvk.StatusErgaenzung = cardRecord.StatusErgaenzung;
            // Every record copied by this reader sets EinleseDatumWasReturned to false.
            kvk.EinleseDatumWasReturned = false;
        }
    }
}
