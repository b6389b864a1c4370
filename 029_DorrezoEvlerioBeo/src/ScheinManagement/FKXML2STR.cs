using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    [Serializable]
    public partial class FKXML2STR
    {
        public void Add(string p0) { throw new NotImplementedException(); }
        public void AddRange(string[] p0) { throw new NotImplementedException(); }
        public void Clear() { throw new NotImplementedException(); }
        public int Length { get; set; }
    }
}
