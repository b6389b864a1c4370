using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Filter
{
    /// <summary>
    /// A <see cref="ITemplateFilter"></see> implementation that ensures that the VAENDG template
    /// is filtered and presented correctly based upon whether it valid or not (i.e 1.7.2008).
    /// </summary>
    public class VaendGValidTemplateFilter
        : ITemplateFilter
    {
        #region Class Members

        /// <summary>
        /// Cut-off date: before it only older templates pass, from it only templates valid from the
        /// cut-off or later.
        /// </summary>
        private readonly DateTime _ValidUntilDate = new DateTime(2008, 7, 1);
        /// <summary>
        /// Taken once at construction, so an instance created before the cut-off keeps the old
        /// behaviour even when used after that day.
        /// </summary>
        private readonly DateTime _CurrentDate = DateTime.Now.Date;
        #endregion

        #region ITemplateFilter Members

        /// <summary>
        /// Determines whether [is valid] [the specified template key].
        /// </summary>
        /// <param name="templateKey">The template key.</param>
        /// <returns>
        /// 	<c>true</c> if [is valid] [the specified template key]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsFiltered(FormResolutionKey templateKey)
        {
            return !IsValidNow(templateKey);
        }

        /// <summary>
        /// Determines whether [is filtered] [the specified client version].
        /// </summary>
        /// <param name="clientVersion">The client version.</param>
        /// <returns>
        /// 	<c>true</c> if [is filtered] [the specified client version]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsFiltered(string clientVersion)
        {
            // no impl for this filter.
            return false;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Determines whether [is valid now] [the specified template key].
        /// </summary>
        /// <param name="templateKey">The template key.</param>
        /// <returns>
        /// 	<c>true</c> if [is valid now] [the specified template key]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsValidNow(FormResolutionKey templateKey)
        {
            var isValid = false;

            if (_CurrentDate >= _ValidUntilDate)
            {
                // Example: today after the cut-off, a template valid from 1.1.2008 is filtered and
                // one from 1.7.2008 is kept.
                isValid = templateKey.ValidFrom >= _ValidUntilDate;
            }
            else if (_CurrentDate < _ValidUntilDate)
            {
                isValid = templateKey.ValidFrom < _ValidUntilDate;
            }

            return isValid;
        }
        #endregion

    }
}
