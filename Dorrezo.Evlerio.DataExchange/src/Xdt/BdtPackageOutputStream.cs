/*
 * Writes records in the BDT line format to a file, building each record in a StringBuilder and
 * passing it to the StreamWriter as soon as it is complete. Custom lines show the line layout: a
 * length from Util.ToDataLength, a field number, the value and LineEnd. Open creates the writer,
 * so it has to run before any output. WritePackageHeader writes the 0020 and 0022 records and
 * zeroes the running character total, WritePackage adds one record per call, and Finish emits the
 * 0023 and 0021 closing records from that total and disposes the writer. Custom field numbering
 * lives in instance fields that each record sets up and Reset clears.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.DataExchange.Xdt.Exceptions;

#endregion

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    /// <summary>
    /// Streamfähige Ausgabe im BDT-Format. Jedes Paket wird direkt nach seinem Aufbau
    /// in die aktuelle Zieldatei geschrieben; <see cref="Finish" /> schreibt die abschließenden
    /// Pakete und schließt die Datei.
    /// </summary>
    internal class BdtPackageOutputStream : AbstractXdtPackageOutput
    {
        /// <summary>
        /// Current custom field number. A new custom name advances it once for the name line and
        /// once more for its value lines, so the value lines use the number it holds afterwards.
        /// </summary>
        private int _ActCustomField;

        /// <summary>
        /// Name of the custom field whose value lines are being written; a following value with the
        /// same name is appended under _ActCustomField without using new numbers. Null means no
        /// custom field is open.
        /// </summary>
        private string _ActCustomFieldName;
        private int _CustomFieldMin;
        /// <summary>
        /// Highest counter value at which a new custom field may still be started. Reset sets it to
        /// -1: then a counter of 0 or more is already at or above it, so a custom field reached
        /// before a record sets its range throws TooMuchCustomFieldsException.
        /// </summary>
        private int _CustomFieldMax = -1;

        /// <summary>
        /// Created only in Open; every write and Finish depend on it.
        /// </summary>
        private StreamWriter _DestStream;

        private SurgeryInfo _SurgeryInfo;

        /// <summary>
        /// Characters passed to the writer since WritePackageHeader zeroed it after the 0020
        /// record; _WriteCloseBraces turns it into the length values of the 0023 record.
        /// </summary>
        private int _TotalLength;

        /// <summary>
        /// Kept so AppendSubPackage can restart numbering with this record type's range when a
        /// field opens a nested scope.
        /// </summary>
        private PackageDataType _CurrentPackageType;

        /// <summary>
        /// Liefert einen neuen BdtPackageOutputStream
        /// </summary>
        /// <param name="praxInfo">Praxis/OP-Info für den Datenaustausch</param>
        internal BdtPackageOutputStream(SurgeryInfo praxInfo)
        {
            _SurgeryInfo = praxInfo;
        }


        /// <summary>
        /// Beendet die Ausgabe, schreibt also die abschließenden Pakete
        /// und schließt den Ausgabestream.
        /// </summary>
        internal override void Finish()
        {
            // The closing records have to go out before the writer is disposed; a disposed
            // StreamWriter accepts no more output.
            _WriteCloseBraces();
            _DestStream.Dispose();
        }

        /// <summary>
        /// Schreibt ein Paket auf den Ausgabestream.
        /// </summary>
        /// <param name="package">Die <see cref="PackageData">Datenstruktur des Pakets</see></param>
        /// <returns>Anzahl der in den Stream geschriebenen Zeichen für das Paket</returns>
        internal override int WritePackage(PackageData package)
        {
            // Rejects numeric values that have no named member in the enum, such as an integer
            // cast to PackageDataType outside its declared values.
            if (!Enum.IsDefined(package.Type.GetType(), package.Type))
            {
                throw new InvalidPackageTypeException();
            }

            // Each record starts with its own type's custom number range and the counter at that
            // range's minimum.
            _CurrentPackageType = package.Type;
            _CustomFieldMin = PackageDataTypeInfo.GetCustomFieldMin(package.Type);
            _ActCustomField = _CustomFieldMin;
            _CustomFieldMax = PackageDataTypeInfo.GetCustomFieldMax(package.Type);

            StringBuilder sb = new StringBuilder();
            switch (package.Type)
            {
                case PackageDataType.Package0010:
                    AppendPackage0010(sb);
                    break;

                case PackageDataType.Package0101:
                case PackageDataType.Package0102:
                case PackageDataType.Package0103:
                case PackageDataType.Package0104:
                case PackageDataType.GeraetePackage01160:
                case PackageDataType.GeraetePackage01161:
                    AppendPackage0101(sb, package);
                    break;

                // Defined types not listed above leave the builder empty, so nothing is written
                // and 0 is returned.
                default:
                    break;
            }

            // Taken before writing; it counts only this record, while _TotalLength keeps the
            // running sum.
            int length = sb.Length;

            WritePackageToDestStream(sb.ToString());

            // Clears custom numbering so the next record does not continue this record's counter
            // or name.
            Reset();

            return length;
        }

        /// <summary>
        /// All output passes through here so that _TotalLength matches the characters written since
        /// the header reset; writing to _DestStream directly would leave the 0023 length values
        /// short.
        /// </summary>
        private void WritePackageToDestStream(string package)
        {
            _DestStream.Write(package);
            _TotalLength += package.Length;
        }


        /// <summary>
        /// The 0023 record consists of the FK8000 line, FK9203 with value 1 and, inserted right
        /// after FK8000, the FK8100 and FK9202 lines.
        /// </summary>
        private void _WriteCloseBraces()
        {
            StringBuilder sb = new StringBuilder();
            sb = new StringBuilder();
            AppendField(PackageDataTypeInfo.GetBdtPackageName(PackageDataType.Package0023), FieldKeyInfo.GetBdtFieldName(FieldKey.FK8000), FieldKeyInfo.CanSplit(FieldKey.FK8000), sb);
            // Insertion point right after the FK8000 line, where the two length lines go.
            int dataLengthLength = sb.Length;
            AppendField("1", FieldKeyInfo.GetBdtFieldName(FieldKey.FK9203), FieldKeyInfo.CanSplit(FieldKey.FK9203), sb);
            // Both values come from the running total, this record's length without them and 9.
            // They are computed before their own lines exist, and the record is written only
            // later, so _TotalLength does not yet include 0023 here.
            int[] calcInfo = Util.GetBothLengthFields(_TotalLength, sb.Length, 9);
            StringBuilder val = new StringBuilder();
            AppendField(calcInfo[0].ToString(CultureInfo.InvariantCulture), FieldKeyInfo.GetBdtFieldName(FieldKey.FK8100), FieldKeyInfo.CanSplit(FieldKey.FK8100), val);
            AppendField(calcInfo[1].ToString(CultureInfo.InvariantCulture), FieldKeyInfo.GetBdtFieldName(FieldKey.FK9202), FieldKeyInfo.CanSplit(FieldKey.FK9202), val);
            sb.Insert(dataLengthLength, val.ToString());
            WritePackageToDestStream(sb.ToString());

            // The 0021 record carries only its name and its own length, and goes out last.
            sb = new StringBuilder();
            AppendField(PackageDataTypeInfo.GetBdtPackageName(PackageDataType.Package0021), FieldKeyInfo.GetBdtFieldName(FieldKey.FK8000), FieldKeyInfo.CanSplit(FieldKey.FK8000), sb);
            // The FK8100 value is the current length plus the figure GetDataLengthFieldValue
            // derives from it and 9, so the count also covers the FK8100 line. Since FK8000 is the
            // only line here, appending puts FK8100 where an insert would.
            int packageLength = Util.GetDataLengthFieldValue(sb.Length, 9);
            AppendField((sb.Length + packageLength).ToString(CultureInfo.InvariantCulture), FieldKeyInfo.GetBdtFieldName(FieldKey.FK8100), FieldKeyInfo.CanSplit(FieldKey.FK8100), sb);
            WritePackageToDestStream(sb.ToString());
        }

        /// <summary>
        /// Setzt benutzte Default-Werte zurück
        /// </summary>
        private void Reset()
        {
            _ActCustomFieldName = null;
            _CustomFieldMin = 0;
            _ActCustomField = _CustomFieldMin;
            _CustomFieldMax = -1;
        }

        /// <summary>
        /// Hängt ein Package0010 an den Ausgabestream an.
        /// </summary>
        /// <param name="sb"> der StringBuilder in den geschrieben wird</param>
        private void AppendPackage0010(StringBuilder sb)
        {
            AppendField(PackageDataTypeInfo.GetBdtPackageName(PackageDataType.Package0010), FieldKeyInfo.GetBdtFieldName(FieldKey.FK8000), FieldKeyInfo.CanSplit(FieldKey.FK8000), sb);
            // Position after the FK8000 line; the FK8100 length line is inserted there once the
            // whole record is built.
            int packageLength = sb.Length;

            AppendField(_SurgeryInfo.KbvCheckId, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0101), FieldKeyInfo.CanSplit(FieldKey.FK0101), sb);
            AppendField(_SurgeryInfo.SoftwareOfficer, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0102), FieldKeyInfo.CanSplit(FieldKey.FK0102), sb);
            AppendField(_SurgeryInfo.Software, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0103), FieldKeyInfo.CanSplit(FieldKey.FK0103), sb);
            AppendField(_SurgeryInfo.Hardware, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0104), FieldKeyInfo.CanSplit(FieldKey.FK0104), sb);
            AppendField(_SurgeryInfo.DoctorId, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0201), FieldKeyInfo.CanSplit(FieldKey.FK0201), sb);
            AppendField(_SurgeryInfo.SurgeryType, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0202), FieldKeyInfo.CanSplit(FieldKey.FK0202), sb);

            // Each doctor entry yields an FK0203 line with the key followed by an FK0204 line with
            // its value, in the collection's enumeration order.
            foreach (string key in _SurgeryInfo.DoctorNames.Keys)
            {
                AppendField(key, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0203), FieldKeyInfo.CanSplit(FieldKey.FK0203), sb);
                AppendField(_SurgeryInfo.DoctorNames[key], FieldKeyInfo.GetBdtFieldName(FieldKey.FK0204), FieldKeyInfo.CanSplit(FieldKey.FK0204), sb);
            }

            AppendField(_SurgeryInfo.Street, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0205), FieldKeyInfo.CanSplit(FieldKey.FK0205), sb);
            AppendField(_SurgeryInfo.ZipCode, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0206), FieldKeyInfo.CanSplit(FieldKey.FK0206), sb);

            // The FK0207 value is the key, a slash and element 0 of the entry's value; an entry
            // with an empty value fails on that index.
            foreach (string item in _SurgeryInfo.DorctorLKFlags.Keys)
            {
                AppendField(item + "/" + _SurgeryInfo.DorctorLKFlags[item][0], FieldKeyInfo.GetBdtFieldName(FieldKey.FK0207), FieldKeyInfo.CanSplit(FieldKey.FK0207), sb);
            }

            AppendField(_SurgeryInfo.PhoneNumber, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0208), FieldKeyInfo.CanSplit(FieldKey.FK0208), sb);

            // Fax and modem lines are written only when they hold text.
            if (!string.IsNullOrEmpty(_SurgeryInfo.FaxNumber))
            {
                AppendField(_SurgeryInfo.FaxNumber, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0209), FieldKeyInfo.CanSplit(FieldKey.FK0209), sb);
            }

            if (!string.IsNullOrEmpty(_SurgeryInfo.ModemNumber))
            {
                AppendField(_SurgeryInfo.ModemNumber, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0210), FieldKeyInfo.CanSplit(FieldKey.FK0210), sb);
            }

            // FK0225 appears only for surgery types "2" and "3"; the comparison is exact, so " 2"
            // or null do not match.
            if ("2".Equals(_SurgeryInfo.SurgeryType) || "3".Equals(_SurgeryInfo.SurgeryType))
            {
                AppendField(_SurgeryInfo.DoctorsCount, FieldKeyInfo.GetBdtFieldName(FieldKey.FK0225), FieldKeyInfo.CanSplit(FieldKey.FK0225), sb);
            }

            // Each custom value is split at LineEnd, and the pieces are passed through Util.Split
            // with MaxDataLength, giving one line per resulting piece. Numbering works as in
            // AppendCustomSubPackage.
            foreach (string key in _SurgeryInfo.CustomFields.Keys)
            {
                List<string> customValues = new List<string>();

                foreach (string cval in _SurgeryInfo.CustomFields[key])
                {
                    customValues.AddRange(Util.Split(cval.Split(new string[] { LineEnd }, StringSplitOptions.None), MaxDataLength));
                }

                if (key.Equals(_ActCustomFieldName))
                {
                    // ich befinde mich mit den Werten noch bei gleichem Feldnamen
                    foreach (string val in customValues)
                    {
                        // Same name as the open custom field: values continue under the current
                        // number and use no new ones.
                        sb.Append(Util.ToDataLength(9 + val.Length)).Append(_ActCustomField.ToString(CultureInfo.InvariantCulture)).Append(val).Append(LineEnd);
                    }
                }
                else
                {
                    // A new name is refused once the counter has reached _CustomFieldMax.
                    if (_ActCustomField >= _CustomFieldMax)
                    {
                        throw new TooMuchCustomFieldsException();
                    }

                    // The first increment numbers the name line and the second numbers its value
                    // lines, so each new name takes two numbers.
                    _ActCustomField++;
                    _ActCustomFieldName = key;
                    sb.Append(Util.ToDataLength(9 + _ActCustomFieldName.Length));
                    sb.Append(_ActCustomField.ToString(CultureInfo.InvariantCulture)).Append(_ActCustomFieldName).Append(LineEnd);
                    _ActCustomField++;
                    string actCustomField = _ActCustomField.ToString(CultureInfo.InvariantCulture);
                    foreach (string val in customValues)
                    {
                        sb.Append(Util.ToDataLength(9 + val.Length)).Append(actCustomField).Append(val).Append(LineEnd);
                    }
                }
            }

            // Same length calculation and insertion as for the closing records.
            int length = Util.GetDataLengthFieldValue(sb.Length, 9);

            string paketLength = (sb.Length + length).ToString(CultureInfo.InvariantCulture);
            StringBuilder val2 = new StringBuilder();
            AppendField(paketLength, FieldKeyInfo.GetBdtFieldName(FieldKey.FK8100), FieldKeyInfo.CanSplit(FieldKey.FK8100), val2);
            sb.Insert(packageLength, val2.ToString());
        }

        /// <summary>
        /// Hängt ein Paket der Art "Paket-0101" an den StringBuilder an.
        /// </summary>
        /// <param name="sb">Der StringBuilder, in den geschrieben wird</param>
        /// <param name="package">Die Datenstruktur des Pakets</param>
        private void AppendPackage0101(StringBuilder sb, PackageData package)
        {
            // The record name comes from the package type, so all six types listed in WritePackage
            // share this layout.
            AppendField(PackageDataTypeInfo.GetBdtPackageName(package.Type), FieldKeyInfo.GetBdtFieldName(FieldKey.FK8000), FieldKeyInfo.CanSplit(FieldKey.FK8000), sb);
            // FK8100 is inserted here after all sub-packages are built, because its value depends
            // on the finished length.
            int packageLength = sb.Length;

            // Top-level sub-packages are written in list order, and each recurses into its own
            // children.
            var current = package.SubPackages.First;
            while (current != null)
            {
                AppendSubPackage(current.Value, sb);
                current = current.Next;
            }

            int length = Util.GetDataLengthFieldValue(sb.Length, 9);

            string paketLength = (sb.Length + length).ToString(CultureInfo.InvariantCulture);
            StringBuilder val = new StringBuilder();
            AppendField(paketLength, FieldKeyInfo.GetBdtFieldName(FieldKey.FK8100), FieldKeyInfo.CanSplit(FieldKey.FK8100), val);
            sb.Insert(packageLength, val.ToString());
        }

        /// <summary>
        /// Hängt einen einzelnen <see cref="SubPackageData">Unterpacket</see> an den StringBuilder an.
        /// </summary>
        /// <param name="subPackageData">Datenstruktur des zu hängenden Unterpakets</param>
        /// <param name="sb">Der StringBuilder, in den geschrieben wird</param>
        private void AppendSubPackage(SubPackageData subPackageData, StringBuilder sb)
        {
            // The numbering state is saved so that a scope opened by this sub-package can be
            // undone after it and its children are done.
            int oldCustomField = _ActCustomField;
            string oldCustomFieldName = _ActCustomFieldName;
            int oldCustomFieldMin = _CustomFieldMin;
            int oldCustomFieldMax = _CustomFieldMax;

            // Fields flagged to open a sub-package in BDT start a fresh scope: the counter returns
            // to the current record type's minimum, so custom fields below it reuse numbers the
            // outer level may already hold.
            bool newCustomField = FieldKeyInfo.OpenSubPackageBdt(subPackageData.Field);

            if (newCustomField)
            {
                Reset();
                _CustomFieldMin = PackageDataTypeInfo.GetCustomFieldMin(_CurrentPackageType);
                _ActCustomField = _CustomFieldMin;
                _CustomFieldMax = PackageDataTypeInfo.GetCustomFieldMax(_CurrentPackageType);
            }

            switch (subPackageData.Type)
            {
                case FieldType.Normal:
                    AppendField(subPackageData.Value, FieldKeyInfo.GetBdtFieldName(subPackageData.Field), FieldKeyInfo.CanSplit(subPackageData.Field), sb);
                    // Clearing the name means a later custom value with the same name as before
                    // starts a new number pair instead of joining the earlier lines.
                    _ActCustomFieldName = null;
                    break;

                case FieldType.Custom:
                    AppendCustomSubPackage(subPackageData, sb);
                    break;

                default:
                    // Any other FieldType aborts the record; none of it has reached the writer
                    // yet, because WritePackage writes only after building.
                    throw new InvalidFieldTypeException();
            }

            // Children come after this sub-package's own line and share its numbering state, so
            // custom fields among them continue the same counter.
            var current = subPackageData.SubPackages.First;
            while (current != null)
            {
                AppendSubPackage(current.Value, sb);
                current = current.Next;
            }

            // A scope is rolled back only if it was opened here; otherwise, changes made by this
            // sub-package and its children carry on to its siblings.
            if (newCustomField)
            {
                _ActCustomField = oldCustomField;
                _ActCustomFieldName = oldCustomFieldName;
                _CustomFieldMin = oldCustomFieldMin;
                _CustomFieldMax = oldCustomFieldMax;
            }
        }

        /// <summary>
        /// Hängt ein Unterpacket der Art Custom an den StringBuilder an.
        /// </summary>
        /// <param name="subPackageData">Datenstruktur des zu hängenden Unterpakets</param>
        /// <param name="sb">Der StringBuilder, in den geschrieben wird</param>
        private void AppendCustomSubPackage(SubPackageData subPackageData, StringBuilder sb)
        {
            // Each LineEnd-separated line of the value is passed through Util.Split with
            // MaxDataLength, and every resulting piece becomes its own line.
            ICollection<string> customValues = Util.Split(subPackageData.Value.Split(new string[] { LineEnd }, StringSplitOptions.None), MaxDataLength);
            // CustomFieldName must not be null, because Equals is called on it.
            if (subPackageData.CustomFieldName.Equals(_ActCustomFieldName))
            {
                // ich befinde mich mit den Werten noch bei gleichem Feldnamen
                foreach (string val in customValues)
                {
                    sb.Append(Util.ToDataLength(9 + val.Length)).Append(_ActCustomField.ToString(CultureInfo.InvariantCulture)).Append(val).Append(LineEnd);
                }
            }
            else
            {
                if (_ActCustomField >= _CustomFieldMax)
                {
                    throw new TooMuchCustomFieldsException();
                }

                // Worked example with a record minimum m: the first name gets number m+1 and its
                // values m+2, and the next different name gets m+3 with its values at m+4.
                _ActCustomField++;
                _ActCustomFieldName = subPackageData.CustomFieldName;
                sb.Append(Util.ToDataLength(9 + _ActCustomFieldName.Length));
                sb.Append(_ActCustomField.ToString(CultureInfo.InvariantCulture)).Append(_ActCustomFieldName).Append(LineEnd);
                _ActCustomField++;
                string actCustomField = _ActCustomField.ToString(CultureInfo.InvariantCulture);
                foreach (string val in customValues)
                {
                    sb.Append(Util.ToDataLength(9 + val.Length)).Append(actCustomField).Append(val).Append(LineEnd);
                }
            }
        }

        /// <summary>
        /// Schreibt den Header des Datenpakets, so wie bei einem neuen Paket erforderlich
        /// </summary>
        protected override void WritePackageHeader()
        {
            StringBuilder sb = new StringBuilder();
            AppendField(PackageDataTypeInfo.GetBdtPackageName(PackageDataType.Package0020), FieldKeyInfo.GetBdtFieldName(FieldKey.FK8000), FieldKeyInfo.CanSplit(FieldKey.FK8000), sb);
            // Insertion point for FK8100 after the FK8000 line, as in the other records.
            int dataLength = sb.Length;
            AppendField(_SurgeryInfo.DoctorId, FieldKeyInfo.GetBdtFieldName(FieldKey.FK9100), FieldKeyInfo.CanSplit(FieldKey.FK9100), sb);
            AppendField(Util.GetTodayString(), FieldKeyInfo.GetBdtFieldName(FieldKey.FK9103), FieldKeyInfo.CanSplit(FieldKey.FK9103), sb);
            AppendField("0", FieldKeyInfo.GetBdtFieldName(FieldKey.FK9105), FieldKeyInfo.CanSplit(FieldKey.FK9105), sb);
            // The encoding code is taken from DestEncoding, the same property Open hands to the
            // StreamWriter.
            AppendField(Util.GetEncodingValue(DestEncoding), FieldKeyInfo.GetBdtFieldName(FieldKey.FK9106), FieldKeyInfo.CanSplit(FieldKey.FK9106), sb);
            int length = Util.GetDataLengthFieldValue(sb.Length, 9);
            string paketLength = (sb.Length + length).ToString(CultureInfo.InvariantCulture);
            StringBuilder val = new StringBuilder();
            AppendField(paketLength, FieldKeyInfo.GetBdtFieldName(FieldKey.FK8100), FieldKeyInfo.CanSplit(FieldKey.FK8100), val);
            sb.Insert(dataLength, val.ToString());
            WritePackageToDestStream(sb.ToString());
            // Zeroed after the 0020 record is written, so the total used by _WriteCloseBraces
            // counts from the 0022 record onward and leaves 0020 out.
            _TotalLength = 0;

            sb = new StringBuilder();
            AppendField(PackageDataTypeInfo.GetBdtPackageName(PackageDataType.Package0022), FieldKeyInfo.GetBdtFieldName(FieldKey.FK8000), FieldKeyInfo.CanSplit(FieldKey.FK8000), sb);
            dataLength = sb.Length;
            AppendField("01/05", FieldKeyInfo.GetBdtFieldName(FieldKey.FK9210), FieldKeyInfo.CanSplit(FieldKey.FK9210), sb);
            AppendField("02/94", FieldKeyInfo.GetBdtFieldName(FieldKey.FK9213), FieldKeyInfo.CanSplit(FieldKey.FK9213), sb);
            AppendField(_SurgeryInfo.FilingType, FieldKeyInfo.GetBdtFieldName(FieldKey.FK9600), FieldKeyInfo.CanSplit(FieldKey.FK9600), sb);
            AppendField(_SurgeryInfo.ExportTimeSpan, FieldKeyInfo.GetBdtFieldName(FieldKey.FK9601), FieldKeyInfo.CanSplit(FieldKey.FK9601), sb);
            AppendField(Util.GetTimeString(), FieldKeyInfo.GetBdtFieldName(FieldKey.FK9602), FieldKeyInfo.CanSplit(FieldKey.FK9602), sb);
            length = Util.GetDataLengthFieldValue(sb.Length, 9);
            paketLength = (sb.Length + length).ToString(CultureInfo.InvariantCulture);
            val = new StringBuilder();
            AppendField(paketLength, FieldKeyInfo.GetBdtFieldName(FieldKey.FK8100), FieldKeyInfo.CanSplit(FieldKey.FK8100), val);
            sb.Insert(dataLength, val.ToString());
            WritePackageToDestStream(sb.ToString());
            sb = new StringBuilder();
        }

        /// <summary>
        /// Öffnet die nächste Datei zum Schreiben; eine bereits vorhandene Datei wird vorher gelöscht.
        /// </summary>
        protected override void Open()
        {
            // Each Open advances FileNames and targets the name it now points at.
            FileNames.MoveNext();
            if (File.Exists(FileNames.Current))
            {
                // Any existing file of that name is deleted before it is created again for writing
                // only.
                File.Delete(FileNames.Current);
            }

            // The StreamWriter owns the FileStream, so disposing the writer in Finish also closes
            // the file.
            _DestStream = new StreamWriter(File.Open(FileNames.Current, FileMode.Create, FileAccess.Write), DestEncoding);
        }
    }
}
