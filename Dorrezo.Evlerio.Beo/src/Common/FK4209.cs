using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Common
{
    /// <summary>
    /// FK 4209 (instructions of a referral), kept as its lines (stored as XML on the Schein).
    /// Length is the length of the text, so 0 means the field is empty.
    /// </summary>
    [Serializable]
    public partial class FK4209 : List<string>
    {
        public int Length
        {
            get { return ToString().Length; }
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, this);
        }
    }
}
