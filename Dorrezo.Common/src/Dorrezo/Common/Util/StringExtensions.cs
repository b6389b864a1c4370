using System;
using System.Collections.Generic;
using System.Text;
using Evnotor.Utilities.UIConverter;

namespace Dorrezo.Common.Util
{
	/// <summary>
	/// StringExtensions includes helper methods why the .net class String does not support.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// Slices the text (from position). 
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="position">The position.</param>
		/// <returns>String</returns>
		public static string CutSafelyAfter(this string text, int position)
		{
			// Null and empty input both give an empty string, so callers never get null back.
			if (String.IsNullOrEmpty(text)) return "";
			// A position at or past the end returns the text unchanged; a negative position makes
			// Remove throw.
			return position >= text.Length ? text : text.Remove(position);
		}

	  /// <summary>
	  ///The maximum option. The trimming adds the triming chars ("...") 
	  /// </summary>
	  /// <param name="input">The input.</param>
	  /// <param name="trimLength">Length of the trim.</param>
	  /// <param name="trimchars">The trimchars.</param>
	  /// <returns></returns>
	  public static string TrimString(string input, int trimLength, string trimchars = "...")
	  {
	    // Null or empty input is returned as is, so a null input gives null back, unlike
	    // CutSafelyAfter.
	    if (string.IsNullOrEmpty(input) || input.Length <= trimLength ) {
				return input; }
			else if (input.Length > trimLength) {
				// An empty trim suffix falls back to "..." so the result always ends with a
				// visible marker.
				if (string.IsNullOrEmpty(trimchars)) trimchars = "...";
				// The suffix counts towards trimLength, e.g. 10 chars trimmed to 6 give 3 kept
				// chars plus "...", 6 in all. A trimLength shorter than the suffix makes Substring
				// throw.
				return input.Substring(0, trimLength - trimchars.Length) + trimchars;
		  }
		  else
			return input;
	  }

		// http://stackoverflow.com/questions/3260753/regular-expression-for-splitting-list-of-comma-separated-values
		// http://stackoverflow.com/questions/24617995/splitting-space-separated-values-and-commas-enclosed-in-quotes-in-c-sharp
		//http://stackoverflow.com/questions/12059516/split-a-string-by-delimiter-but-ignore-it-in-between-brackets/12086609#12086609
		//http://stackoverflow.com/questions/14655023/split-a-string-that-has-white-spaces-unless-they-are-enclosed-within-quotes
		/// <summary>
		/// Chunks the string.
		/// </summary>
		/// <param name="input"></param>
		/// <param name="chunkLength"></param>
		/// <param name="keepBrackets">Regard and keep some brackets "()[]&lt;&lt;&gt;&gt;{}" and do not break within of them.
		/// if a opening bracket is in the truncated line but the closing one isnt, the chunk will be end before bracket</param>
		/// <returns></returns>
		public static List<string> ChunkString(this string input, int chunkLength, bool keepBrackets = false)
		{
			var listOfChunks = new List<string>();
			if (!String.IsNullOrEmpty(input))
			{
				// Input no longer than chunkLength is returned as one untrimmed chunk.
				if (input.Length > chunkLength)
				{
					// IMPORTANT: Remove trailing and leading spaces, because otherwise they could cause
					// that strings are vanished.
					var tempInput = input.Trim();

					// Each pass takes a full chunk; the shorter rest is added after the loop.
					while (tempInput.Length >= chunkLength)
					{
            // chunkIndex is how much of tempInput this chunk used, so the next pass starts right
            // after it, even when brackets shortened the chunk.
            int chunkIndex = chunkLength;
						string x = tempInput.Substring(0, chunkLength);
						// Subroutine: Special conditions for special chars
						if (keepBrackets)
						{
							// The limiting regex can avoid ugly problems if someone do typographical things or made failures with special chars...
							// A typical problem is always the closing special char after corresponding line-break or rudiment of longer lines
							var charsOpen = new List<string> {"<<", "(", "[", "{"};
							// Open and close markers pair up by index, so both lists must keep the
							// same order.
							var charsClose = new List<string> {">>", ")", "]", "}"};

							for (var k = 0; k < charsOpen.Count; k++)
							{
								// Only the first unclosed bracket kind in list order cuts the
								// chunk. The check is by presence, not position, so a closer that
								// comes before the opener still counts as closed.
								if (x.Contains(charsOpen[k]) && !x.Contains(charsClose[k]))
								{
									// If a "special char" is likely to open something 
									// but the closing one isnt in the same chunk, we have to prevent it.
									// So the chunk will be end just before this sequence.
									var xx = x.Substring(0, x.IndexOf(charsOpen[k]));
									// A bracket at the very start cannot be cut before, so the full chunk is kept.
									if (xx.Length == 0) break;
									x = xx;
                  // Needed for further "chunking" parts of the string
                  chunkIndex = x.Length;
									break;
								}
							}
						}

						// A chunk is never empty, since a bracket at the start keeps the full chunk.
						listOfChunks.Add(x);
						if (tempInput.Length > chunkIndex)
						{
							// Trimming after every cut drops the spaces at the split, so no chunk
							// starts with a blank.
							tempInput = tempInput.Substring(chunkIndex).Trim();
						}
						else
						{
							tempInput = "";
						}
					}

					if (tempInput.Length > 0)
					{
						listOfChunks.Add(tempInput);
					}
				}
				else
				{
					listOfChunks.Add(input);
				}
			}
			return listOfChunks;
		}

    /// <summary>
    /// Empty or whitespace-only input is not numeric. By default only decimal digits 0-9 count; the
    /// flag also lets through other Unicode number characters such as superscripts or fractions.
    /// </summary>
    public static bool IsNumeric(this string input, bool allowAnyUnicodeNumericValue = false)
    {
      if (string.IsNullOrWhiteSpace(input))
        return false;

      foreach (var c in input)
      {
        if (allowAnyUnicodeNumericValue)
        {
          if (!char.IsNumber(c))
            return false;
        }
        else
        {
          if (!char.IsDigit(c))
            return false;
        }
      }

      return true;
    }

		/// <summary>
		/// Unlike ChunkString this does no trimming and ignores brackets: fixed-width slices with
		/// the rest last, e.g. "abcdefg" by 3 gives "abc", "def", "g".
		/// </summary>
		public static List<string> Chunk(this string inputString, int chunkLength)
		{
			var listOfChunks = new List<string>();
			if (!String.IsNullOrEmpty(inputString))
			{
				if (inputString.Length > chunkLength)
				{
					string x = inputString;
					while (x.Length >= chunkLength)
					{
						string y = x.Substring(0, chunkLength);
						listOfChunks.Add(y);
						if (x.Length > chunkLength)
						{
							x = x.Substring(chunkLength);
						}
						else
						{
							x = "";
						}
					}

					if (x.Length > 0)
					{
						listOfChunks.Add(x);
					}
				}
				else
				{
					listOfChunks.Add(inputString);
				}
			}
			return listOfChunks;
		}
		/// <summary>
		/// Handles the splitting of a number of string parts on a number of different lines. This method acts dynamically 
		/// and bases the resulting (splitted) lines on the parameters being transferred, especially the number of lines and
		/// the possible length of a line.
		/// </summary>
		/// <param name="stringParts">The string parts.</param>
		/// <param name="LineLengthBigFontSize">Length of the line big font.</param>
		/// <param name="LineLengthMediumFontSize">Length of the line medium font.</param>
		/// <param name="LineLengthSmallFontSize">Length of the line small font.</param>
		/// <param name="LineCount">The line count.</param>
		/// <param name="LineLengthUsed">The line length used.</param>
		/// <returns>The string parts which got splitted into the resulting lines.</returns>
		public static List<string> SpreadStringPartsDynamicallyOnSeverealLines(List<SpecializedStringPart> stringParts,
			int LineLengthBigFontSize, int LineLengthMediumFontSize, int LineLengthSmallFontSize,
			int LineCount, out int LineLengthUsed)
		{
			var stringList = new List<string>();
			// The medium size is the default result; later steps only move the used length towards
			// medium or small.
			LineLengthUsed = LineLengthMediumFontSize;

			if (stringParts != null && !stringParts.IsNullOrEmpty())
			{
				// Parts marked IsNecessary must all fit; if even the small-font capacity over
				// every line is too short, the method throws.
				var minimalRequiredParts = stringParts.FindAll(sp => sp.Priority == SpecializedStringPartPriority.IsNecessary);
				var minimalRequiredLength = 0;
				// Step 1: Count the required minimal length
				if (minimalRequiredParts != null && !minimalRequiredParts.IsNullOrEmpty())
				{
					// minimal required length must not include any separators, because only minimal required parts are relevant for this
					minimalRequiredLength = CountCombinedLengthOfStringPartsList(minimalRequiredParts, false);
				}

				// These are the total character capacities across all lines for each font size,
				// e.g. 40 chars times 3 lines gives 120.
				var lineLengthBigFont = LineLengthBigFontSize*LineCount;
				var lineLengthMiddleFont = LineLengthMediumFontSize*LineCount;
				var lineLengthSmallFont = LineLengthSmallFontSize*LineCount;

				if (minimalRequiredLength > lineLengthSmallFont)
					throw new ArgumentOutOfRangeException("stringParts", "Die minimal erforderliche Länge übersteigt den maximal verfügbaren Platz.");

				// Step 2: Lets sort out lines which have default breaks
				var preDefinedBreaks = new List<List<SpecializedStringPart>>();
				var breakCheckList = new List<SpecializedStringPart>();
				// Only parts up to the last IsLineEnd are grouped. Trailing parts with no line end
				// are never output.
				for (var i = 0; i < stringParts.Count; i++)
				{
					breakCheckList.Add(stringParts[i]);
					if (stringParts[i].IsLineEnd)
					{
						preDefinedBreaks.Add(breakCheckList);
						breakCheckList = new List<SpecializedStringPart>();
					}
				}

				// Each predefined line needs at least one output line.
				if (preDefinedBreaks.Count > LineCount)
				{
					throw new ArgumentOutOfRangeException("stringParts",
						"Die Anzahl der vordefinierten Zeilen übersteigt die Anzahl der als Parameter übergebenen Zeilen.");
				}
				
				// Step 2b: Check the remaining parts and determine if we really have to break them
				var linesOK = new Dictionary<int, List<SpecializedStringPart>>();
				for (var i = 0; i < preDefinedBreaks.Count; i++)
				{
					var currentLine = preDefinedBreaks[i];
					var currentLength = CountCombinedLengthOfStringPartsList(currentLine, true);
					// A line counts as fitting if it fits at some font size and holds at least one
					// necessary part. Such lines are output whole, and the font may be shrunk to
					// fit them.
					if (currentLength > LineLengthBigFontSize)
					{
						if (currentLength > LineLengthMediumFontSize)
						{
							if (currentLength <= LineLengthSmallFontSize)
							{
								LineLengthUsed = LineLengthSmallFontSize;
								if (currentLine.Find(item => item.Priority == SpecializedStringPartPriority.IsNecessary) != null)
									linesOK.Add(i, currentLine);
							}
						}
						else
						{
							if (currentLength <= LineLengthMediumFontSize && LineLengthUsed < LineLengthMediumFontSize)
							{
								LineLengthUsed = LineLengthMediumFontSize;
								if (currentLine.Find(item => item.Priority == SpecializedStringPartPriority.IsNecessary) != null)
									linesOK.Add(i, currentLine);
							}
						}
					}
					else
					{
						if (currentLine.Find(item => item.Priority == SpecializedStringPartPriority.IsNecessary) != null)
							linesOK.Add(i, currentLine);
					}
				}

				// Lines left over for the lines that did not fit and may need shortening or
				// wrapping.
				var remainingLinesToUse = LineCount - linesOK.Keys.Count;
				for (var i = 0; i < preDefinedBreaks.Count; i++)
				{
					var currentLine = preDefinedBreaks[i];
					// The reference comparison makes sure the stored line is this exact list.
					if (linesOK.Count > 0 && linesOK.ContainsKey(i) && linesOK[i] == currentLine)
					{
						var stringBuilder = new StringBuilder();
						for (var j = 0; j < currentLine.Count; j++)
						{
							var part = currentLine[j];
							if (!String.IsNullOrEmpty(part.StringValue))
							{
								if (!String.IsNullOrEmpty(part.SeparatorBefore))
								{
									// A separator is never written before the first written part,
									// so lines do not start with one.
									if (stringBuilder.Length > 0)
									{
										stringBuilder.Append(part.SeparatorBefore);
									}
								}
								stringBuilder.Append(part.StringValue);
							}
						}
						stringList.Add(stringBuilder.ToString());
					}
					else
					{
						// if the line does not fit, but must not be shortened, we have to change the font size
						var minimalRequiredLengthInThisLine = 0;
						var minimalRequiredPartsInThisLine = currentLine.FindAll(part => part.Priority == SpecializedStringPartPriority.IsNecessary);
						if (minimalRequiredPartsInThisLine != null && !minimalRequiredPartsInThisLine.IsNullOrEmpty())
						{
							minimalRequiredLengthInThisLine =
								CountCombinedLengthOfStringPartsList(minimalRequiredPartsInThisLine, true);
						}

						if (minimalRequiredLengthInThisLine > 0)
						{
							// The loop moves the font to medium, then small, until the necessary
							// parts fit in the remaining lines or the small size is reached.
							while (minimalRequiredLengthInThisLine > (LineLengthUsed*remainingLinesToUse))
							{
								if (LineLengthUsed < LineLengthMediumFontSize)
								{
									LineLengthUsed = LineLengthMediumFontSize;
								}
								else if (LineLengthUsed <= LineLengthSmallFontSize)
								{
									LineLengthUsed = LineLengthSmallFontSize;
									break;
								}
							}
						}

						// Ok do we have now enough space for this line? If not, lets try step by step to increase the font size...
						var fullLengthOfCurrentLine = CountCombinedLengthOfStringPartsList(currentLine, true);
						// The same step-up is used for the full line, including optional parts.
						while (fullLengthOfCurrentLine > (LineLengthUsed*remainingLinesToUse))
						{
							if (LineLengthUsed < LineLengthMediumFontSize)
							{
								LineLengthUsed = LineLengthMediumFontSize;
							}
							else if (LineLengthUsed <= LineLengthSmallFontSize)
							{
								LineLengthUsed = LineLengthSmallFontSize;
								break;
							}
						}

						// lets construct the new line
						var stringBuilder = new StringBuilder();
						for (var j = 0; j < currentLine.Count; j++)
						{
							var part = currentLine[j];
							if (part.Priority == SpecializedStringPartPriority.IsNecessary)
							{
								if (!String.IsNullOrEmpty(part.StringValue))
								{
									if (!String.IsNullOrEmpty(part.SeparatorBefore))
									{
										if (stringBuilder.Length > 0)
										{
											stringBuilder.Append(part.SeparatorBefore);
										}
									}
									stringBuilder.Append(part.StringValue);
								}
							}
							else
							{
								var lengthOfPart = CountCombinedLengthOfStringPartsList(new List<SpecializedStringPart> {part}, true);
								// Space left for optional parts after the necessary ones, measured
								// over all remaining lines.
								var availableRestLength = (LineLengthUsed*remainingLinesToUse) - minimalRequiredLengthInThisLine;
								if (availableRestLength < 0)
									availableRestLength = 0;

								if (lengthOfPart > availableRestLength)
								{
									// shorten the part
									if (part.Priority == SpecializedStringPartPriority.CanBeShortened)
									{
										if (!String.IsNullOrEmpty(part.StringValue) && availableRestLength > (stringBuilder.Length > 0 && !String.IsNullOrEmpty(part.SeparatorBefore) ? part.SeparatorBefore.Length : 0))
										{
											if (!String.IsNullOrEmpty(part.SeparatorBefore))
											{
												if (stringBuilder.Length > 0)
												{
													stringBuilder.Append(part.SeparatorBefore);
													availableRestLength -= part.SeparatorBefore.Length;
												}
											}
											// Shortened parts keep availableRestLength minus 1
											// chars plus "."; a part shorter than that makes
											// Substring throw, and a budget below 1 drops the part.
											stringBuilder.Append(part.StringValue.Substring(0, (availableRestLength - 1)));
											stringBuilder.Append(".");
											// Counting the used space lowers the budget for the
											// next optional parts in this line.
											minimalRequiredLengthInThisLine += availableRestLength;
										}
									}
								}
								else
								{
									// take the complete part
									if (!String.IsNullOrEmpty(part.StringValue))
									{
										if (!String.IsNullOrEmpty(part.SeparatorBefore))
										{
											if (stringBuilder.Length > 0)
											{
												stringBuilder.Append(part.SeparatorBefore);
											}
										}
										stringBuilder.Append(part.StringValue);
										minimalRequiredLengthInThisLine += lengthOfPart;
									}
								}
							}
						}

						if (stringBuilder.Length > 0)
						{
							// A line longer than one output line is split into hard fixed-width
							// slices, and the used-up lines are taken from the remaining count.
							if (stringBuilder.Length > LineLengthUsed)
							{
								// truncate the line:
								var splittedCurrentLine = stringBuilder.ToString().Chunk(LineLengthUsed);
								stringList.AddRange(splittedCurrentLine);
								// The list from FindAll is never null, so this branch always
								// subtracts one less than the number of chunks.
								if (minimalRequiredPartsInThisLine != null)
									remainingLinesToUse -= (splittedCurrentLine.Count - 1);
								else
									remainingLinesToUse -= splittedCurrentLine.Count;
							}
							else
							{
								stringList.Add(stringBuilder.ToString());
							}
						}
					}
				}
			}
			return stringList;
		}

		/// <summary>
		/// Counts the combined length of a list of strings.
		/// </summary>
		/// <param name="inputList">The input list.</param>
		/// <returns></returns>
		public static int CountCombinedLengthOfStringList(List<string> inputList)
		{
			// Null items in the list make this throw.
			if (inputList.IsNullOrEmpty()) return 0;

			var result = 0;
			foreach (var item in inputList)
			{
				result += item.Length;
			}
			return result;
		}

		/// <summary>
		/// Empty parts add nothing, and their separators are not counted either. With the flag,
		/// every non-empty part adds its separator, even the first one, which is never written out.
		/// </summary>
		private static int CountCombinedLengthOfStringPartsList(List<SpecializedStringPart> inputList, bool includeSeparators)
		{
			if (inputList.IsNullOrEmpty()) return 0;

			var result = 0;
			foreach (var item in inputList)
			{
				if (!String.IsNullOrEmpty(item.StringValue))
				{
					result += item.StringValue.Length;
					if (includeSeparators)
					{
						if (!String.IsNullOrEmpty(item.SeparatorBefore))
						{
							result += item.SeparatorBefore.Length;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Removes the given several parts from the given string.
		/// </summary>
		/// <param name="inputString"></param>
		/// <param name="partsToRemove"></param>
		/// <returns></returns>
		public static string RemoveSeveralPartsFromString(this string inputString, IEnumerable<string> partsToRemove)
		{
			string resultString = inputString;
			foreach (var parts in partsToRemove)
			{
				// Removals run in order, so an earlier removal can create or break a match for a
				// later one.
				resultString = resultString.Replace(parts, string.Empty);
			}
			return resultString;
		}


	}
}
