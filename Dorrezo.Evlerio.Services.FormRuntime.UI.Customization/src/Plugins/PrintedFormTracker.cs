using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    public class PrintedFormTracker
    {
        private List<string> _FormularIds = new List<string>();

        public PrintedFormTracker()
        {

        }
        public PrintedFormTracker(string formularId)
        {
            Add(formularId);
        }

        public List<string> FormularIds {
            get { return _FormularIds; }
            set { _FormularIds = value; }
        }
        /// <summary>
        /// Adds the Instance ID if not currently in the list.
        /// </summary>
        /// <param name="formularId"></param>
        public void Add(string formularId)
        {
            if (!_FormularIds.Contains(formularId))
            {
                _FormularIds.Add(formularId);
            }
        }

        public bool Contains(string formularId)
        {
            return _FormularIds.Contains(formularId);
        }

        /// <summary>
        /// Removes the Instance ID if contained in the list.
        /// </summary>
        /// <param name="formularId">FormInstanceID of the note.</param>
        public void Remove(string formularId)
        {
            if (_FormularIds.Contains(formularId))
            {
                _FormularIds.Remove(formularId);
            }
        }
    }
}
