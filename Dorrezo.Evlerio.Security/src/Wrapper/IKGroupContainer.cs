/*
 * A list of IK groups kept unique by Id, where FindById returns the first group with the given Id
 * or null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	#region IKGroupContainer
    [Serializable]
    [DebuggerDisplay("IKGroupContainer-> IKGroup: {IKGroup.Count}")]
    public class IKGroupContainer
    {
        public List<IKGroup> IKGroup { get; set; }

        public IKGroupContainer()
        {
            this.IKGroup = new List<IKGroup>();
        }

        public IKGroup FindById(long Id)
        {
            return (IKGroup.Find(p => p.Id.Equals(Id)));
        }

        public void Add(IKGroup v)
        {
            // A group whose Id is already present is ignored, so the first one added stays.
            if (!IKGroup.Exists(p => p.Id.Equals(v.Id)))
                IKGroup.Add(v);
        }
    }
	#endregion
}
