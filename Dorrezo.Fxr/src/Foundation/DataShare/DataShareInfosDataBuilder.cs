using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Foundation.DataShare
{
	/// <summary>
	/// Used to create output for <see cref="IDataShareInfos"/>.
	/// </summary>
	public class DataShareInfosDataBuilder
	{
		/// <summary>
		/// Creates output for all <see cref="IDataShareInfo"/>s in <paramref name="dataShareInfos"/> based on the <paramref name="context"/>.
		/// </summary>
		/// <param name="dataShareInfos">The <see cref="IDataShareInfo"/>s to create output for.</param>
		/// <param name="context">The <see cref="DataShareContext"/> with the actual values.</param>
		/// <param name="delimeter">The delimeter used between the <see cref="IDataShareInfo"/>s.</param>
		/// <returns>The output generated.</returns>
		public string CreateDataShareInfosData(IDataShareInfos dataShareInfos, DataShareContext context, string delimeter)
		{
			Guard.ArgumentNotNull(dataShareInfos, "dataShareInfos");
			Guard.ArgumentNotNull(context, "context");

			string outputString = string.Empty;
			foreach(IDataShareInfo dataShareInfo in dataShareInfos)
			{
				// The delimiter goes only between pieces, and only after some output exists.
				// Because of that, empty pieces at the start add no delimiter.
				if(!string.IsNullOrEmpty(outputString) && !string.IsNullOrEmpty(delimeter))
				{
					outputString += delimeter;
				}

				string data = context.GetData(dataShareInfo.Id);
				
				outputString += CreateDataShareInfoData(dataShareInfo, data);
			}

			return outputString;
		}

		/// <summary>
		/// Creates output of <paramref name="value "/> given by the <paramref name="item"/> <see cref="IDataShareInfo"/>s specification.
		/// </summary>
		/// <param name="item">The <see cref="IDataShareInfo"/> defining the specification for how to transform <paramref name="value"/>.</param>
		/// <param name="value">The string to transform.</param>
		/// <returns>The tranformed string.</returns>
		public string CreateDataShareInfoData(IDataShareInfo item, string value)
		{
			Guard.ArgumentNotNull(item, "item");
			Guard.ArgumentNotNull(value, "value");

			// A non-empty AlternativeValue replaces the supplied value entirely.
			string theValue = item.AlternativeValue == "" ? value : item.AlternativeValue;

			char[] eachChar = theValue.ToCharArray();
			int maxChars = 0;
			char[] newValueArray;
			char replacementChar;
			try
			{
				 maxChars = Convert.ToInt32(item.MaxChars);
			}
			catch(FormatException formatException)
			{
                throw formatException;
			}

			// The output is always exactly maxChars long. With a maximum of 5, "abcdefg" becomes
			// "abcde" and "ab" becomes "ab" followed by three replacement characters.
			newValueArray = new char[maxChars];
			// Convert.ToChar needs a one-character string. The default padding is a space.
			replacementChar = string.IsNullOrEmpty(item.ReplacementValue) ? ' ' : Convert.ToChar(item.ReplacementValue);
			
			for(int index = 0; index < maxChars; index++)
			{
				newValueArray[index] = index < eachChar.Length ? eachChar[index] : replacementChar;
			}

			return new string(newValueArray);
		}
	}
}
