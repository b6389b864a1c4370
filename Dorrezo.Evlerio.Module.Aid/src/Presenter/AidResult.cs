/*
 * Holds one row of aid search results: product, product type and producer names, product number,
 * id, amount, taking plan and display formatting.
 */
using System;
using Dorrezo.Evlerio.Module.Aid.Model;

namespace Dorrezo.Evlerio.Module.Aid.Presenter
{
    internal class AidResult
    {
        public string ProductName { get; set; }

        public string ProductTypeName { get; set; }

        public string ProducerName { get; set; }

        public string ProductNumber { get; set; }

        public Guid Id { get; set; }

        public int Amount { get; set; }

        public string TakingPlan { get; set; }

        /// <summary>
        /// Starts as an instance, so the Bold flag can be set on a new result without creating the
        /// options first.
        /// </summary>
        private FormattingOptions _FormattingOptions = new FormattingOptions();

        public FormattingOptions FormattingOptions
        {
            get { return _FormattingOptions; }
            set { _FormattingOptions = value; }
        }
    }
}
