using System;
using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.DataExchange.Xdt.Exceptions;

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
	/// <summary>
	/// Base of the outputs that write xDT lines (BDT, GDT, ADT). A line is the three-digit line
	/// length, the four-digit field id, the content and CR LF; the length counts the whole line,
	/// so it is 9 plus the content length.
	/// </summary>
	public abstract class AbstractXdtPackageOutput : AbstractPackageOutput
	{
		/// <summary>
		/// End of every xDT line.
		/// </summary>
		protected const string LineEnd = "\r\n";

		/// <summary>
		/// Most characters of content one line can hold, so that the line length keeps three
		/// digits.
		/// </summary>
		protected static int MaxDataLength
		{
			get { return FieldAttribute.MaxDataLength; }
		}

		/// <summary>
		/// Appends the value as lines of the given field. A value with line breaks gives one line
		/// per text line; a text line longer than MaxDataLength is cut into several lines where the
		/// field allows it (canSplit) and is rejected otherwise. A null value writes nothing.
		/// </summary>
		/// <returns>The number of characters appended.</returns>
		protected static int AppendField(string value, string fieldName, bool canSplit, StringBuilder sb)
		{
			if (value == null)
			{
				return 0;
			}
			if (fieldName == null)
			{
				throw new InvalidFieldNameException();
			}

			string[] lines = value.Split(new string[] { LineEnd }, StringSplitOptions.None);
			List<string> parts;
			if (canSplit)
			{
				parts = Util.Split(lines, MaxDataLength);
			}
			else
			{
				foreach (string line in lines)
				{
					if (line.Length > MaxDataLength)
					{
						throw new FieldDataTooLongException(fieldName);
					}
				}
				parts = new List<string>(lines);
			}

			int start = sb.Length;
			foreach (string part in parts)
			{
				sb.Append(Util.ToDataLength(9 + part.Length)).Append(fieldName).Append(part).Append(LineEnd);
			}
			return sb.Length - start;
		}
	}
}
