/*
 * Collects rule results under a dialog title. It can order them by priority and merge all their
 * texts into one message string. The constructors always start Results as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq; 
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using System.Text;
using System.Diagnostics;
 
namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable, DebuggerDisplay("S3CResults -> DialogTitle: {DialogTitle}")]
    public class S3CResults
    {
        public List<S3CResult> Results { get; set; }

        public string DialogTitle { get; set; }

        /// <summary>
        /// Copies Results before sorting, so the stored order stays unchanged; the List constructor
        /// throws if Results has been set to null. The sort is unstable, so results with equal
        /// Priority may come out in any order.
        /// </summary>
        public List<S3CResult> SortedByPriority
        { 
            get
            {
                List<S3CResult> sortedResults = new List<S3CResult>(this.Results);
                sortedResults.Sort(delegate(S3CResult list1, S3CResult list2)
                                                   { return list1.Priority.CompareTo(list2.Priority); });
                return sortedResults; 
            }
        }


        /// <summary>
        /// Walks the results by priority and their texts by Ord. It skips empty texts and any text
        /// that already appears anywhere in the output, even as part of a longer text. Each text
        /// after the first gets an extra line break, so texts "A" then "B" produce A, a blank line,
        /// B, and a final line break.
        /// </summary>
        public string GetAllMessages
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                if (this.Results != null && this.Results.Count > 0)
                {
                    foreach (S3CResult sr in this.SortedByPriority)
                    {

                        if (sr.HasTexts)
                        {
                            foreach (S3CRuleText srt in sr.SortedTexts)
                            {
                                if (!string.IsNullOrEmpty(srt.Text))
                                {
                                    if (!sb.ToString().Contains(srt.Text))
                                    {
                                        if (!string.IsNullOrEmpty(sb.ToString())) sb.AppendLine();
                                        sb.AppendLine(srt.Text);
                                    }
                                }
                            }
                        }
                    }
                }

                return sb.ToString();
            }
        }

        public S3CResults(): base()
        {
            this.Results = new List<S3CResult>();
        }

        public S3CResults(string dialogTitle): base()
        {
            this.Results = new List<S3CResult>();
            this.DialogTitle = dialogTitle;
        }
    }
}
