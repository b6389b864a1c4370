using System;

namespace Dorrezo.Common.Services
{
    /// <summary>
    /// Base of common services: holds the id, name and description given at construction.
    /// Initialize and Shutdown do nothing unless a service overrides them.
    /// </summary>
    public abstract class CommonServiceBase : ICommonService
    {
        private readonly Guid _ServiceID;
        private readonly string _Name;
        private readonly string _Description;

        protected CommonServiceBase(Guid serviceID, string name, string description)
        {
            _ServiceID = serviceID;
            _Name = name;
            _Description = description;
        }

        public Guid ServiceID
        {
            get { return _ServiceID; }
        }

        public string Name
        {
            get { return _Name; }
        }

        public string Description
        {
            get { return _Description; }
        }

        public virtual void Initialize()
        {
        }

        public virtual void Shutdown()
        {
        }
    }
}
