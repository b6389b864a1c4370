/*
 * Breaks a text into output strings of roughly maxCharsPerLine characters, splitting words with
 * German hyphenation patterns where they do not fit. Each string is built in one StringBuilder in
 * two phases. Phase one adds words up to charCountPerLine, marking its break with a newline, space
 * or hyphen. Phase two adds words up to maxCharsPerLine, then the builder is stored and a new one
 * starts. The count of strings returned is not capped by numberOfLines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NHyphenator;
using NHyphenator.Loaders;

namespace Dorrezo.Common.Util
{
   
    /// <summary>
    /// Hyphenate a string 
    /// </summary>
    public static class HyphenateString
    {
        /// <summary>
        /// Hyphanete the text
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="AddLineFeedAtMiddleOfEachLine">After every line add a "\n"</param>
        /// <param name="maxCharsPerLine">Max line width</param>
        /// <param name="numberOfLines">Split the text in line numbers</param>
        /// <returns>List of lines if capacity of lines exceeded, the lines splitting will be forced</returns>
        public static List<string> Execute(string text, bool AddLineFeedAtMiddleOfEachLine, int maxCharsPerLine, int numberOfLines = 2)
        {
            List<string> lines = new List<string>();
            // This is integer division: 40 and 2 give 20, and so do 41 and 2; a numberOfLines of
            // zero throws DivideByZeroException here.
            var charCountPerLine = maxCharsPerLine/numberOfLines;

            // Runs of spaces give no empty words; a null text throws NullReferenceException here.
            String[] words = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            StringBuilder sb = new StringBuilder();

            var loader = new ResourceHyphenatePatternsLoader(HyphenatePatternsLanguage.Deutsch);
            // Split points come back as spaces, which is why the results are split on spaces
            // below; the pieces carry no hyphen character.
            var hyphenator = new Hyphenator(loader, " ", 5, 3, true, false);

            foreach (var word in words)
            {

                // This is phase one. The builder is emptied only when phase two finishes a string,
                // so this test can be true again at the start of each new string.
                if (sb.Length < charCountPerLine && numberOfLines > 1)
                {

                    if (sb.Length + (word.Length + 1) <= charCountPerLine)
                    {
                        if (sb.Length > 0) { sb.Append(" "); }
                        sb.Append(word);
                    }
                    else
                    {

                        var remainingLineSpace = charCountPerLine - sb.Length;
                        var hyphenated = hyphenator.HyphenateText(word);

                        var hySplits = hyphenated.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                        // The fallback is taken when the hyphenator gives one piece, or when its
                        // first piece plus a hyphen does not fit.
                        if (hySplits.Length <= 1 || hySplits[0].Length + 1 > remainingLineSpace)
                        {

                            //too small +1 for "-"
                            if (remainingLineSpace > 4 && !(word.Length < 4) )
                            {
                                //hyphanate on the capacity point
                                sb.Append(" ");
                                // For example, with 8 spaces left and a 12-letter word, the
                                // builder gets a space, 7 letters, a hyphen or newline and the
                                // other 5 letters. The word did not fit, so its length is at least
                                // remainingLineSpace and both substrings stay in range.
                                sb.Append(word.Substring(0, remainingLineSpace -1));
                                if (AddLineFeedAtMiddleOfEachLine)
                                {
                                    sb.Append(Environment.NewLine);
                                }
                                else
                                {
                                    sb.Append("-");
                                }
                                sb.Append(word.Substring(remainingLineSpace -1 ));          
                            }
                            else
                            {
                                // With 4 or fewer spaces left, or a word under 4 letters, the
                                // whole word is moved past the break instead.
                                if (AddLineFeedAtMiddleOfEachLine)
                                {
                                    sb.Append(Environment.NewLine);
                                }
                                else
                                {
                                    sb.Append(" ");
                                }                                
                                sb.Append(word);
                            }

                        }
                        else
                        {
                            sb.Append(" ");

                            // Pieces are joined with nothing between them. The first piece that
                            // does not fit gets one newline or space before it, and every later
                            // piece is appended whatever its length.
                            bool lineChegkDone = false;
                            foreach (var hyword in hySplits)
                            {
                                if (hyword.Length < remainingLineSpace)
                                {
                                    sb.Append(hyword);
                                    remainingLineSpace -= hyword.Length;
                                }
                                else
                                {
                                    if (!lineChegkDone)
                                    {
                                        if (AddLineFeedAtMiddleOfEachLine)
                                        {
                                            sb.Append(Environment.NewLine);
                                            lineChegkDone = true;
                                        }
                                        else
                                        {
                                            sb.Append(" ");
                                            lineChegkDone = true;
                                        }
                                    }

                                    sb.Append(hyword);
                                }
                            }

                           
                        }

                    }

                }
                else
                {
                    //last line, we must hyphenate the word

                    if (sb.Length < maxCharsPerLine)
                    {
                        // The space before the word is counted when the line is not empty.
                        if (sb.Length + word.Length + (sb.Length > 0 ? 1 : 0) <= maxCharsPerLine)
                        {
                            if (sb.Length > 0) { sb.Append(" "); }
                            sb.Append(word);
                        }
                        else
                        {
                            // Phase two measures against the full maxCharsPerLine because the
                            // builder still holds the phase-one text.
                            var remainingLineSpace = maxCharsPerLine - sb.Length;
                            var hyphenated = hyphenator.HyphenateText(word);

                            var hySplits = hyphenated.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                            if (hySplits.Length <= 1 || hySplits[0].Length +1 > remainingLineSpace)
                            {
                                sb.Append(" ") ;
                                // The space and remainingLineSpace - 1 letters fill the string
                                // exactly: with maxCharsPerLine 40 and 35 characters so far, 1 + 4
                                // gives 40. The rest of the word starts the next builder, with no
                                // hyphen added.
                                sb.Append(word.Substring(0, remainingLineSpace - 1));
                                lines.Add(sb.ToString());

                                //rest at new line
                                sb = new StringBuilder(word.Substring(remainingLineSpace - 1));

                            }
                            else
                            {
                                sb.Append(" ");

                                bool lineChegkDone = false;
                                foreach (var hyword in hySplits)
                                {
                                    if (hyword.Length < remainingLineSpace)
                                    {
                                        sb.Append(hyword);
                                        remainingLineSpace -= hyword.Length;
                                    }
                                    else
                                    {
                                        if (!lineChegkDone)
                                        {
                                            // Here the break finishes the current string, and the
                                            // remaining pieces start a new one with the full width
                                            // available.
                                            lines.Add(sb.ToString());
                                            sb = new StringBuilder();
                                            lineChegkDone = true;
                                            remainingLineSpace = maxCharsPerLine;
                                        }

                                        sb.Append(hyword);
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // A builder already at full width is stored, and the word starts the next
                        // one unsplit.
                        if(sb.Length > 0)
                        { 
                            lines.Add(sb.ToString());
                            sb = new StringBuilder(word); 
                        }

                    }
                }
            }

            // The last builder is added only if it holds text, so an empty or all-space text
            // returns an empty list.
            if (sb.Length > 0) 
            {
                lines.Add(sb.ToString()); 
            }

            return lines;
        }
    }

}
