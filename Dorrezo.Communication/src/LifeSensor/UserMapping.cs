/*
 * Identifies a health record by an Id paired with a Root, as one IHealthRecordIdentifier
 * implementation. The one-argument constructor fills Root with DefaultRoot, while the
 * parameterless constructor leaves both values null.
 */
using System;

namespace Dorrezo.Communication.LifeSensor
{
    [Serializable]
    public class UserMapping : IHealthRecordIdentifier
    {
        public const string DefaultRoot = "lifesensor";

        private string _Root;
        private string _Id;

        public UserMapping()
        {
        }

        public UserMapping(string id)
        {
            _Id = id;
            _Root = DefaultRoot;
        }

        public UserMapping(string id, string root)
        {
            _Id = id;
            _Root = root;
        }

        public string Root
        {
            get { return _Root; }
            set { _Root = value; }
        }

        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
    }
}
