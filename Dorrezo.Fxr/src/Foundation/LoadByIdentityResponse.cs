using System;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Represents a response from a request to load a form by its identity, <c>NDocument</c>.
    /// </summary>
    public class LoadByIdentityResponse
    {
        private readonly string _Template;
        private readonly DataContext _Data;
        private readonly DateTime _DateCreated;

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="template">the template</param>
        /// <param name="data">the found data context</param>
        /// <param name="dateCreated">the date the data context was created</param>
        public LoadByIdentityResponse(string template, DataContext data, DateTime dateCreated)
        {
            // Template must not be null or empty; creation date is not validated.
            Guard.ArgumentNotNullOrEmptyString(template, nameof(template));
            Guard.ArgumentNotNull(data, nameof(data));

            _Template = template;
            _Data = data;
            _DateCreated = dateCreated;
        }

        /// <summary>
        /// Gets the template.
        /// </summary>
        public string Template => _Template;

        /// <summary>
        /// Gets the data context.
        /// </summary>
        public DataContext Data => _Data;

        /// <summary>
        /// Gets the date the data context was created.
        /// </summary>
        public DateTime DateCreated => _DateCreated;
    }
}
