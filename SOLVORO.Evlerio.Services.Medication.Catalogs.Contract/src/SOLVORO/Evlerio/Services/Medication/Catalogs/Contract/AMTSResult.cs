using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// The outcome of a drug safety (AMTS) check: one row per message, shown as an HTML table.
    /// </summary>
    [Serializable]
    public class AMTSResult : BaseResult
    {
        public AMTSResult()
        {
            HTMLTableRows = new List<AMTSResultMessage>();
        }

        public List<AMTSResultMessage> HTMLTableRows { get; set; }

        /// <summary>
        /// An HTML page with a table of the rows (type, title, description), texts HTML-encoded;
        /// empty when there are no rows.
        /// </summary>
        public string ToHTMLTableString()
        {
            if (HTMLTableRows == null || HTMLTableRows.Count == 0)
            {
                return string.Empty;
            }
            var sb = new StringBuilder();
            sb.Append("<html><body><table border=\"1\">");
            foreach (AMTSResultMessage row in HTMLTableRows)
            {
                sb.Append("<tr><td>").Append(WebUtility.HtmlEncode(row.Type))
                  .Append("</td><td>").Append(WebUtility.HtmlEncode(row.Title))
                  .Append("</td><td>").Append(WebUtility.HtmlEncode(row.Description))
                  .Append("</td></tr>");
            }
            sb.Append("</table></body></html>");
            return sb.ToString();
        }
    }

    /// <summary>
    /// One message of an AMTS check.
    /// </summary>
    [Serializable]
    public class AMTSResultMessage
    {
        public AMTSResultMessage()
        {
        }

        public AMTSResultMessage(string type, string title, string description)
        {
            Type = type;
            Title = title;
            Description = description;
        }

        public string Type { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }
    }
}
