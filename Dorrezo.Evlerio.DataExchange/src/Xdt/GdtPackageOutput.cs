/*
 * Writes PackageData objects as GDT text to a file. Open takes the next name from FileNames and
 * creates a StreamWriter in DestEncoding; each WritePackage call builds one package in a
 * StringBuilder and writes it; Finish or Dispose closes the stream. A package starts with the
 * FK8000 field naming its type. It is followed by an FK8100 content-length field that is inserted
 * only after everything else is built, so the length covers the whole package.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;

using Dorrezo.Evlerio.DataExchange.Xdt.Exceptions;

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    public sealed class GdtPackageOutput: AbstractXdtPackageOutput, IDisposable
    {
		#region Private Fieldcs
		private StreamWriter _DestStream;
		#endregion


		#region Public Methods
		public GdtPackageOutput():base()
		{

		}

		internal override void Finish()
		{
			_DestStream.Dispose();
		}

		/// <summary>
		/// Returns the character count of the built text, not its encoded byte count. Undefined
		/// enum values throw; defined types missing from the switch write nothing and return 0.
		/// </summary>
		internal override int WritePackage(PackageData package)
		{
			if (Enum.IsDefined(package.Type.GetType(), package.Type) == false)
			{
				throw new InvalidPackageTypeException();
			}

			StringBuilder tempFieldBuilder = new StringBuilder();
            
			switch (package.Type)
			{
                case Xdt.Enums.PackageDataType.Package6301:
                case Xdt.Enums.PackageDataType.Package6302:
                case Xdt.Enums.PackageDataType.Package6303:
                case Xdt.Enums.PackageDataType.Package6304:
                case Xdt.Enums.PackageDataType.Package6310:
                case Xdt.Enums.PackageDataType.Package6311:
                case Xdt.Enums.PackageDataType.Package8301:
                case Xdt.Enums.PackageDataType.Package8302:
                case Xdt.Enums.PackageDataType.Package8310:
                    this.AppendPackage63XX(tempFieldBuilder, package);
                    break;
			}

			int packageLen = tempFieldBuilder.Length;
			WritePackageToDestStream(tempFieldBuilder.ToString());
            
			return packageLen;
		}
		#endregion


		#region Private Methods
		private void AppendPackage63XX(StringBuilder sb, PackageData package)
		{
			int dataLength;
			int packageContentLengthFieldPosition;
			string packageContentLength;
			string fieldData;
			StringBuilder tempContentBuilder = new StringBuilder();

			LinkedListNode<SubPackageData> subPackageNode = package.SubPackages.First;

			fieldData = FieldKeyInfo.GetGdtFieldName(Xdt.Enums.FieldKey.FK8000);
			AppendField(PackageDataTypeInfo.GetGdtPackageName(package.Type), fieldData, FieldKeyInfo.CanSplit(Xdt.Enums.FieldKey.FK8000), sb);
			// Remembering where the header ends lets the length field be inserted there once the
			// total size is known.
			packageContentLengthFieldPosition = sb.Length;
            
			for (; subPackageNode != null; subPackageNode = subPackageNode.Next)
			{
				AppendSubPackage(subPackageNode.Value, sb);
			}

			//content length
			dataLength = Util.GetDataLengthFieldValue(sb.Length, 9, true); // package idetifier & package length
            // The helper's result is added to the built length, then the sum is padded to at least
            // five digits, e.g. 300 characters plus a result of 14 gives "00314"; PadLeft never
            // truncates longer values.
            packageContentLength = (sb.Length + dataLength).ToString(CultureInfo.InvariantCulture).PadLeft(5, '0');
			fieldData = FieldKeyInfo.GetGdtFieldName(Xdt.Enums.FieldKey.FK8100);

			// The length field is built in its own builder and then inserted, which shifts the
			// sub-package text to the right.
			tempContentBuilder.Length = 0;
			AppendField(packageContentLength, fieldData, FieldKeyInfo.CanSplit(Xdt.Enums.FieldKey.FK8100), tempContentBuilder);
			sb.Insert(packageContentLengthFieldPosition, tempContentBuilder.ToString());
		}

		private void WritePackageToDestStream(string package)
		{
			_DestStream.Write(package);
		}

		/// <summary>
		/// Normal sub-packages write their own field and then their children, depth-first; Custom
		/// ones contribute only their children; any other type throws InvalidFieldTypeException.
		/// </summary>
		private void AppendSubPackage(SubPackageData subPackageData, StringBuilder sb)
		{
			switch (subPackageData.Type)
			{
				case Xdt.Enums.FieldType.Normal:
					// Position before the field, so an FK6226 length line can be inserted in front
					// of it.
					int svalLengthPosition = sb.Length;
					int svalLength = AppendField(subPackageData.Value, FieldKeyInfo.GetGdtFieldName(subPackageData.Field), FieldKeyInfo.CanSplit(subPackageData.Field), sb);

					//Sets the alphanumerical length field without the alphanumerical length field line (length of it is 3) 
					//included on colon. 
					if (subPackageData.Field == Xdt.Enums.FieldKey.FK6226)
					{
						StringBuilder tempFieldBuilder = new StringBuilder();
						AppendField(svalLength.ToString(CultureInfo.InvariantCulture), FieldKeyInfo.GetGdtFieldName(Xdt.Enums.FieldKey.FK6226), FieldKeyInfo.CanSplit(Xdt.Enums.FieldKey.FK6226), tempFieldBuilder);
						sb.Insert(svalLengthPosition, tempFieldBuilder.ToString());
					}

					for (LinkedListNode<SubPackageData> node = subPackageData.SubPackages.First; node != null; node = node.Next)
					{
						AppendSubPackage(node.Value, sb);
					}
					break;
				case Xdt.Enums.FieldType.Custom:
					for (LinkedListNode<SubPackageData> node = subPackageData.SubPackages.First; node != null; node = node.Next)
					{
						AppendSubPackage(node.Value, sb);
					}
					break;
				default:
					throw new InvalidFieldTypeException();
			}
		}
		#endregion

		#region AbstractXdtPackageOutput Implementation

		protected override void WritePackageHeader() { }

		protected override void Open()
		{
			// The enumerator advances once per Open, so each opened output goes to the next file
			// name; FileMode.Create truncates an existing file.
			FileNames.MoveNext();
			_DestStream = new StreamWriter(File.Open(FileNames.Current, FileMode.Create, FileAccess.Write), DestEncoding);
		}

		#endregion

		#region IDisposable Members

        public void Dispose() {
            this._DestStream.Dispose();
        }

		#endregion
	}
}
