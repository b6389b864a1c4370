using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.DataExchange.Xdt.Exceptions;

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    /// <summary>
    /// Writes ADT (KVDT) packages to one file. The export parser hands over every record itself,
    /// container header and end included, so no header is written here; each package is the
    /// FK8000 line with the ADT package name, the five-digit FK8100 record length and its fields
    /// in ADT field names.
    /// </summary>
    internal class AdtPackageOutputStream : AbstractXdtPackageOutput
    {
        private StreamWriter _DestStream;

        /// <summary>
        /// Kept for the outputs' common constructor; the ADT records carry the practice data
        /// themselves.
        /// </summary>
        private SurgeryInfo _SurgeryInfo;

        internal AdtPackageOutputStream(SurgeryInfo praxInfo)
        {
            _SurgeryInfo = praxInfo;
        }

        internal override void Finish()
        {
            _DestStream.Dispose();
        }

        internal override int WritePackage(PackageData package)
        {
            if (!Enum.IsDefined(package.Type.GetType(), package.Type))
            {
                throw new InvalidPackageTypeException();
            }

            StringBuilder sb = new StringBuilder();
            AppendField(PackageDataTypeInfo.GetAdtPackageName(package.Type), FieldKeyInfo.GetAdtFieldName(FieldKey.FK8000), FieldKeyInfo.CanSplit(FieldKey.FK8000), sb);
            int lengthPosition = sb.Length;

            for (LinkedListNode<SubPackageData> node = package.SubPackages.First; node != null; node = node.Next)
            {
                AppendSubPackage(node.Value, sb);
            }

            // The record length counts the whole record, the length line included.
            int lengthLine = Util.GetDataLengthFieldValue(sb.Length, 9, true);
            StringBuilder length = new StringBuilder();
            AppendField((sb.Length + lengthLine).ToString(CultureInfo.InvariantCulture).PadLeft(5, '0'), FieldKeyInfo.GetAdtFieldName(FieldKey.FK8100), FieldKeyInfo.CanSplit(FieldKey.FK8100), length);
            sb.Insert(lengthPosition, length.ToString());

            _DestStream.Write(sb.ToString());
            return sb.Length;
        }

        private void AppendSubPackage(SubPackageData subPackageData, StringBuilder sb)
        {
            switch (subPackageData.Type)
            {
                case FieldType.Normal:
                    AppendField(subPackageData.Value, FieldKeyInfo.GetAdtFieldName(subPackageData.Field), FieldKeyInfo.CanSplit(subPackageData.Field), sb);
                    break;
                // A custom entry has no line of its own in ADT; only its children are written.
                case FieldType.Custom:
                    break;
                default:
                    throw new InvalidFieldTypeException();
            }

            for (LinkedListNode<SubPackageData> node = subPackageData.SubPackages.First; node != null; node = node.Next)
            {
                AppendSubPackage(node.Value, sb);
            }
        }

        protected override void WritePackageHeader()
        {
        }

        protected override void Open()
        {
            FileNames.MoveNext();
            _DestStream = new StreamWriter(File.Open(FileNames.Current, FileMode.Create, FileAccess.Write), DestEncoding);
        }
    }
}
